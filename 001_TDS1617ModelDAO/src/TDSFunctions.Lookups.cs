using System;
using System.Data;

namespace TDS1617.Model.DAO
{
    /// <summary>
    /// The lookups and the flat-rate flag that the 2016-17 rules (20162017.cs) call.
    /// </summary>
    public partial class TDSFunctions
    {
        /// <summary>Raised while an employee's tax is the flat rate for a missing or invalid PAN.</summary>
        [ThreadStatic]
        private static bool flatRateApplied;

        /// <summary>
        /// The Amount of the first row whose keyColumn holds keyValue (the parameter rows are
        /// keyed by ParameterSrNo, as the monthly rows are); 0 when no row has it.
        /// </summary>
        private static double Lookup(DataTable dt, string keyColumn, string keyValue)
        {
            foreach (DataRow row in dt.Rows)
            {
                if (Conversion.C.Str(row[keyColumn]) == keyValue) return Conversion.C.Dbl(row["Amount"]);
            }
            return 0;
        }

        /// <summary>The value of the named variable in the first row of the variables table (GetVirtualIncomeValue).</summary>
        private static object LookupVariable(DataTable dt, string variableName)
        {
            return GetVirtualIncomeValue(dt, variableName);
        }

        /// <summary>The employee's gender (GenderFemaleOrMale of TDS_Employee) starts with F.</summary>
        private static bool IsFemale(DataTable dtEmpDetails)
        {
            return Conversion.C.Str(dtEmpDetails.Rows[0]["GenderFemaleOrMale"]).Trim().StartsWith("F", StringComparison.OrdinalIgnoreCase);
        }

        private static void SetFlatRateApplied(bool applied)
        {
            flatRateApplied = applied;
        }

        /// <summary>The flat rate for a missing PAN is not raised by the education cess.</summary>
        private static bool ChkNotEligibleEducessCalc()
        {
            return flatRateApplied;
        }
    }
}
