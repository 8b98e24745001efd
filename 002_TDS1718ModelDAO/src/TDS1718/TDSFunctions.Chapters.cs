using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay;
using RST = TDS1617.Model.DAO.RST;

namespace TDS1718.Model.DAO
{
    /// <summary>
    /// The 2017-18 rules are the 2016-17 TDSFunctions with this year's own head rules
    /// (TDSFunctions.SalaryHeads.cs), as the 2019-20 TDSFunctions is: the computation sheet of this year
    /// (FillData) calls the 2016-17 allowance rules, ReportDesign, AnyOtherPerquisite and
    /// ProfessionTax by their names, and its chapter lines are the summary lines of the 2016-17
    /// sheet, which lists the same lines in the same order under other names.
    /// </summary>
    public partial class TDSFunctions : TDS1617.Model.DAO.TDSFunctions
    {
        // The sheet's totals of one employee: the allowances beyond the 80C limit and their part
        // within it, and the income under the head salaries before and after them.
        [ThreadStatic]
        private static double MaxQLicTotal, MaxGTICTotal, IncomeSalary, IncomeSalaryFinal;

        private static void LeaveTravelConcession(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dtMonthly) { Contribution(ds, dr, hsh, dtMonthly); }
        private static void NPS(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dtMonthly) { Depositlinked(ds, dr, hsh, dtMonthly); }
        private static void Gratuity(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dtMonthly) { AnyOtherDeduction(ds, dr, hsh, dtMonthly); }
        private static void CommutationofPension(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dtMonthly) { LifeInsurance(ds, dr, hsh, dtMonthly); }
        private static void CashEquivalentofEarnedLeave(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dtMonthly) { LifeInsuranceUnrecognizedPFEL(ds, dr, hsh, dtMonthly); }
        private static void CommutedValueofPension(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dtMonthly) { LifeInsurancePremiumHUF(ds, dr, hsh, dtMonthly); }
        private static void SuperannuationPFBenefit(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dtMonthly, Enums.TDSSuperannuationPFTypes type) { LifeInsuranceOwn(ds, dr, hsh, dtMonthly, type.ToString()); }
        private static void ExemptPortionOfSuperannuation(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dtMonthly) { PerksBreakup(ds, dr, hsh, dtMonthly); }

        /// <summary>
        /// The total line after the allowance rows (as TotalArrears is in 2016-17), on this year's
        /// report columns: the amount and the exempt pay of the employee's rows already in the
        /// report (the trailing run of rows of this employee), in the summary lines' result columns.
        /// </summary>
        private static void HillAreaAllowancesTotal(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData, DataTable dtReport)
        {
            double total = 0, exempt = 0;
            for (int k = dtReport.Rows.Count - 1; k >= 0; k--)
            {
                if (Conversion.C.Int(dtReport.Rows[k]["empid"]) != Conversion.C.Int(drResult["empid"])) break;
                total += Conversion.C.Dbl(dtReport.Rows[k]["TotalAmount"]);
                exempt += Conversion.C.Dbl(dtReport.Rows[k]["ExemptedPay"]);
            }
            drResult[RST.NETSALARY_GRADIVITY] = total;
            drResult[RST.NETSALARY_GROSSTOTAL] = total;
            drResult[RST.NETSALARY_TAXEXEMPTED] = exempt;
            drResult[RST.NETSALARY_NETSALARY] = exempt;
            drResult[RST.NETSALARY_TAXABLESALARY] = total - exempt;
        }
    }
}
