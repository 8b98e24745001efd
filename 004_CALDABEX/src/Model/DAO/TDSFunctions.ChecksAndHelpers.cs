using System;
using System.Web;

namespace CALDABEX.Model.DAO
{
    /// <summary>
    /// The PAN check and the age checks that the other pieces of TDSFunctions and the pages call
    /// (the same rules as the TDS functions of the other TDS module), and the small helpers the
    /// pages and models call: year start, progress keys, report names.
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

        /// <summary>The procedure that lists the employees' TDS (bulk setting and PAN details pages).</summary>
        public const string Get_EmployeeTDS = "Get_EmployeeTDS";

        /// <summary>
        /// The first day of the financial year (1 April) that starts in the given year; the
        /// module's StartYear where the argument holds no year.
        /// </summary>
        public static string GetStartDateofYear(string year)
        {
            int startYear = Conversion.C.Int(year);
            return (startYear > 0 ? startYear : AppManager.StartYear) + "-04-01";
        }

        /// <summary>
        /// The key under which a long run of this client keeps its progress (ProgressInfo): the
        /// client's address followed by the run's name, so the progress page polled from the same
        /// browser reads it back.
        /// </summary>
        public static string GetIPAddress(string name)
        {
            return HttpContext.Current.Request.UserHostAddress + name;
        }

        /// <summary>The progress key of a certificate run (see GetIPAddress).</summary>
        public static string GetProgkey(string progKey)
        {
            return GetIPAddress(progKey);
        }

        /// <summary>The progress key of a projection run, named by its action code (see GetIPAddress).</summary>
        public static string GetProgressKey(string process)
        {
            return GetIPAddress(process);
        }

        /// <summary>The progress key that a form run (Form 24Q) writes its end state under (see GetIPAddress).</summary>
        public static string GenerateDestination(string manipulationType)
        {
            return GetIPAddress(manipulationType);
        }

        /// <summary>A value made safe to travel in a URL to the report pages.</summary>
        public static string UrlEncode(string value)
        {
            return HttpUtility.UrlEncode(value);
        }

        /// <summary>The page type of the print window: the print action's own name.</summary>
        public static string GetReportPageType(string action)
        {
            return action;
        }

        /// <summary>The report that the print window shows: named by the print command.</summary>
        public static string GetReportName(string command)
        {
            return command;
        }
    }
}
