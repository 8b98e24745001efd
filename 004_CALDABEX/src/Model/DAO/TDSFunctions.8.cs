using System;

namespace CALDABEX.Model.DAO
{
    /// <summary>
    /// The PAN check and the age checks that the other pieces of TDSFunctions and the pages call:
    /// the same rules as the TDS functions of the other TDS module.
    /// </summary>
    public partial class TDSFunctions
    {
        /// <summary>
        /// A PAN is ten characters: five letters (the fourth one of P, C, H, F, A, T, B, L, J or
        /// G), four digits and a letter. Lower case is accepted.
        /// </summary>
        public static bool checkpan(string passpan)
        {
            passpan = passpan.ToUpper();
            if (passpan.Trim().Length != 10 || passpan.Length != 10)
            {
                return false;
            }
            for (int m = 0; m < 5; m++)
            {
                if (passpan[m] < 'A' || passpan[m] > 'Z')
                {
                    return false;
                }
            }
            for (int m = 5; m < 9; m++)
            {
                if (passpan[m] < '0' || passpan[m] > '9')
                {
                    return false;
                }
            }
            if ("PCHFATBLJG".IndexOf(passpan[3]) < 0)
            {
                return false;
            }
            return passpan[9] >= 'A' && passpan[9] <= 'Z';
        }

        /// <summary>Sixty or more at 31 March of the module's end year.</summary>
        public static bool ChkSeniorCitizen(DateTime DOB)
        {
            return AgeAtYearEnd(DOB) >= 60;
        }

        /// <summary>Eighty or more at 31 March of the module's end year.</summary>
        public static bool ChkSuperSeniorCitizen(DateTime DOB)
        {
            return AgeAtYearEnd(DOB) >= 80;
        }

        /// <summary>
        /// Age in whole years from a day count up to 31 March of AppManager.EndYear, less one day
        /// for every four calendar years.
        /// </summary>
        private static int AgeAtYearEnd(DateTime DOB)
        {
            DateTime curDate = new DateTime(AppManager.EndYear, 3, 31);
            int totalDays = curDate.Subtract(DOB).Days + 1;
            int leapDays = (curDate.Year - DOB.Year) / 4;
            return (totalDays - leapDays) / 365;
        }
    }
}
