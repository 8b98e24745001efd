using System;
using System.Collections.Specialized;
using System.Data;

namespace TDS1617.Model.DAO
{
    /// <summary>
    /// The members that the pieces of TDSFunctions call and that no piece holds under the name
    /// they use. Most stand in another piece under another name with the same parameters and the
    /// same job, and the name the callers use hands over to it: Process (TDSFunctions.Process) calls
    /// the computation sheet of .ComputationSheet and the income and 80C blocks of
    /// .IncomeAndDeductionRows by names of its own, in the order of those pieces; the summary lines
    /// of the sheet (.ComputationSheet) call the component rules of .ComponentRules in their order,
    /// as the 2017-18 sheet (002's FillData) lists the same lines; the month, row and lookup readers
    /// of .SalaryHeads, .Allowances, .ComponentRules and .Section80Deductions are the readers of
    /// TDSFunctions.cs. The totals of one employee, which Process resets and reads and the sheet and
    /// the 80C block set, are fields.
    /// </summary>
    public partial class TDSFunctions
    {
        // One employee's totals; Process zeroes them before each employee. Per thread, as each
        // request computes its own employees.
        [ThreadStatic]
        private static double GrossIncome, GrossIncomeOnSalary, PreviousEmployerIncome, OtherSourcesIncome, HousePropertyIncome, TotalIncome, TotalIncomeOnSalary,
            TotalDeductions, TaxableIncome, TaxableIncomeOnSalary, IncomeTax, IncomeTaxOnSalary, Surcharge, SurchargeOnSalary,
            EducationCess, EducationCessOnSalary, TotalTax, TotalTaxOnSalary, OtherPetrolAmountPaid, OtherMotorAmountPaid,
            OtherIncomeAmountPaid, TotalAllowance, TotalExemptAllowance;

        // The sheet's income under the head salaries (before and after the allowance totals) is
        // Process's gross income; the allowance totals of its head loop are the two extra amounts.
        private static void SetTaxableIncome(double value) { GrossIncome = value; }
        private static double GetTaxableIncome() { return GrossIncome; }
        private static void SetTaxableIncomeAfterAllowance(double value) { GrossIncomeOnSalary = value; }
        private static double GetTotalAllowance() { return TotalAllowance; }
        private static void SetTotalAllowance(double value) { TotalAllowance = value; }
        private static double GetTotalExemptAllowance() { return TotalExemptAllowance; }
        private static void SetTotalExemptAllowance(double value) { TotalExemptAllowance = value; }
        // The three other incomes of .IncomeAndDeductionRows, the 80C block's running deductions
        // and the gross total income (Process's total income) that the 80C rules test.
        private static void SetIncomeFromPreviousEmployer(double value) { PreviousEmployerIncome = value; }
        private static void SetIncomeFromOtherSources(double value) { OtherSourcesIncome = value; }
        private static void SetIncomeFromHouseProperty(double value) { HousePropertyIncome = value; }
        private static double GetTotalIncomeOnDeductions() { return TotalDeductions; }
        private static void SetTotalIncomeOnDeductions(double value) { TotalDeductions = value; }
        private static double GetGrossTotalIncome() { return TotalIncome; }

        // Process (TDSFunctions.Process): the sheet, the three other incomes, the 80C block, the
        // amounts already paid and the progress key.
        private static void SetEmployeeMonthValues(DataSet ds, DataTable dtSalary, DataTable dtHeads, DataTable dtReport, DataTable dtMonthly, int employeeId, HybridDictionary hsh, bool flag, DataRow drMonthly, DataRow drReport, ref double serialNo) { BuildComputationSheet(ds, dtSalary, dtHeads, dtReport, dtMonthly, employeeId, hsh, flag, drMonthly, drReport, ref serialNo); }
        private static void ChallanOneMissingAmount(DataSet ds, DataTable dt1, DataTable dt2, DataTable dtReport, DataTable dtMonthly, int employeeId, HybridDictionary hsh, bool flag, DataRow dr1, DataRow dr2, ref double serialNo) { CalculateIncomeFromOtherSourcesSecondItem(ds, dt1, dt2, dtReport, dtMonthly, employeeId, hsh, flag, dr1, dr2, ref serialNo); }
        private static void ChallanOneMissingAmountFormat1(DataSet ds, DataTable dt1, DataTable dt2, DataTable dtReport, DataTable dtMonthly, int employeeId, HybridDictionary hsh, bool flag, DataRow dr1, DataRow dr2, ref double serialNo) { CalculateIncomeFromHouseProperty(ds, dt1, dt2, dtReport, dtMonthly, employeeId, hsh, flag, dr1, dr2, ref serialNo); }
        private static void ChallanOneMissingAmountFormat2(DataSet ds, DataTable dt1, DataTable dt2, DataTable dtReport, DataTable dtMonthly, int employeeId, HybridDictionary hsh, bool flag, DataRow dr1, DataRow dr2, ref double serialNo) { CalculateIncomeFromOtherSourceFirstItem(ds, dt1, dt2, dtReport, dtMonthly, employeeId, hsh, flag, dr1, dr2, ref serialNo); }
        private static void Amountofincome(DataSet ds, DataTable dt1, DataTable dt2, DataTable dtReport, DataTable dtMonthly, int employeeId, HybridDictionary hsh, bool flag, DataRow dr1, DataRow dr2, ref double serialNo, DataTable dtInvestments) { CalculateSection80C(ds, dt1, dt2, dtReport, dtMonthly, employeeId, hsh, flag, dr1, dr2, ref serialNo, dtInvestments); }
        private static double GetPetrolTaxPaid(DataSet ds, HybridDictionary hsh, DataTable dtMonthly) { return LookupDeductionAmount(ds, hsh, dtMonthly); }
        private static double GetMotorCarTaxPaid(DataSet ds, HybridDictionary hsh, DataTable dtMonthly) { return LookupOptionalDeductionAmount(ds, hsh, dtMonthly); }
        private static double GetOtherIncomeTaxPaid(DataSet ds, HybridDictionary hsh, DataTable dtMonthly) { return GetEmployerMonthlyAmount(ds, hsh, dtMonthly); }
        private static string GetNextProcID(string processType) { return GetModuleCompID(processType); }

        // CertificateProcess (TDSFunctions.CertificateProcess): the progress key and a month line
        // of the breakdown.
        private static string DefaultCertificateStatus(string dataType) { return GetModuleCompID(dataType); }
        private static void AddValueToComputeColumn(DataView dv, DataTable dt, string name, int serialNo, string id) { AddReportRow(dv, dt, name, serialNo, id); }

        // The summary lines of the sheet (.ComputationSheet) are the component rules of
        // .ComponentRules, line by line; the 2017-18 sheet reaches them through these names.
        protected static void Contribution(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dtMonthly) { SalaryCategoryAllowance(ds, dr, hsh, dtMonthly); }
        protected static void Depositlinked(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dtMonthly) { SalaryHikeArrears(ds, dr, hsh, dtMonthly); }
        protected static void AnyOtherDeduction(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dtMonthly) { ArrearsOfSalary(ds, dr, hsh, dtMonthly); }
        protected static void LifeInsurance(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dtMonthly) { GratuityAmountITActcommExmeption(ds, dr, hsh, dtMonthly); }
        protected static void LifeInsuranceUnrecognizedPFEL(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dtMonthly) { GratuityTaxApplied(ds, dr, hsh, dtMonthly); }
        protected static void LifeInsurancePremiumHUF(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dtMonthly) { EncashmentLeave(ds, dr, hsh, dtMonthly); }
        protected static void LifeInsuranceOwn(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dtMonthly, string prefix) { GratuityExemption155(ds, dr, hsh, dtMonthly, prefix); }
        protected static void PerksBreakup(DataSet ds, DataRow dr, HybridDictionary hsh, DataTable dtMonthly) { GratuityExemption155Preceding1998(ds, dr, hsh, dtMonthly); }

        /// <summary>
        /// The first summary line of the sheet, which no piece holds: the total of the employee's
        /// rows already in the report (the trailing run of rows of this employee, as the sheet's
        /// other scans read it), its amount and its exempt share, in the result columns that the
        /// other summary lines set.
        /// </summary>
        protected static void TotalArrears(DataSet dsSalaryData, DataRow drResult, HybridDictionary hsh, DataTable dtMonthlyData, DataTable dtReport)
        {
            double total = 0, exempt = 0;
            for (int k = dtReport.Rows.Count - 1; k >= 0; k--)
            {
                if (Conversion.C.Int(dtReport.Rows[k][a.j(1272652331)]) != Conversion.C.Int(drResult[a.j(1272652331)])) break;
                total += Conversion.C.Dbl(dtReport.Rows[k][a.j(1272661452)]);
                exempt += Conversion.C.Dbl(dtReport.Rows[k][a.j(1272666558)]);
            }
            drResult[RST.NETSALARY_GRADIVITY] = total;
            drResult[RST.NETSALARY_GROSSTOTAL] = total;
            drResult[RST.NETSALARY_TAXEXEMPTED] = exempt;
            drResult[RST.NETSALARY_NETSALARY] = exempt;
            drResult[RST.NETSALARY_TAXABLESALARY] = total - exempt;
        }

        // The readers of the head and deduction rules (.SalaryHeads, .Allowances, .ComponentRules
        // and .Section80Deductions).
        private static object GetValue(DataTable dt, string column) { return GetVirtualIncomeValue(dt, column); }
        private static object GetEmployeeValue(DataTable dt, string column) { return GetVirtualIncomeValue(dt, column); }
        private static object GetHasBoolInfo(DataTable dt, string column) { return GetVirtualIncomeValue(dt, column); }
        private static DataRow GetResultRow(DataView dv) { return GetFirstRow(dv); }
        private static DataRow GetRow(DataView dv) { return GetFirstRow(dv); }
        private static DataRow GetSingleRow(DataView dv) { return GetFirstRow(dv); }
        private static void SetRowValue(DataTable dt, string column, bool[] months) { GetMonthFlags(dt, column, months); }
        private static void SetRowValue(DataTable dt, string column, string[] months) { GetMonthStrings(dt, column, months); }
        private static void SetRowValue(DataTable dt, string column, double[] months) { GetMonthAmounts(dt, column, months); }
        private static void Info(DataTable dt, string column, bool[] months) { GetMonthFlags(dt, column, months); }
        private static void Info(DataTable dt, string column, string[] months) { GetMonthStrings(dt, column, months); }
        private static void Info(DataTable dt, string column, double[] months) { GetMonthAmounts(dt, column, months); }
        private static void GetMonthlydata(DataTable dt, string item, string[] months) { GetMonthsData(dt, item, months); }
        private static double GetMonthlydata(string month, DataTable dtStructure, DataRow drHead) { return GetYearDaysAmount(month, dtStructure, drHead); }
        private static double GetApproximateAmount(double monthlyLimit, DataRow drMonthly) { return CalculateActualProof(monthlyLimit, drMonthly); }
        private static string GetPayItemRemarks(DataTable dt, string section, string employeeId) { return GetSectionLimit(dt, section, employeeId); }
        // The declared amounts (GA, TDST_AMOUNT) of a section or head: the callers hand over the
        // employee, the year or the salary type, whose data the tables already are, where the
        // readers take the kind of amount.
        private static double GetExemptAmount(DataRow drHead, DataTable dt, string salaryType) { return CalculateDeductionAmount(drHead, dt, "TDST_AMOUNT"); }
        private static double GetPayItemAmount(DataTable dt, string section, string employeeId) { return GetSectionAmount(dt, section, "GA"); }
        private static double GetGross12Months(DataTable dt, string section, string financeYear) { return GetSectionAmount(dt, section, "GA"); }
        private static void GetMonthlyHraAmount(DataTable dt, string section, string financeYear, double[] months) { GetMonthwiseLimits(dt, section, "GA", months); }

        // Readers that no piece holds: a column of the row that belongs to the key (the employee
        // or the salary type).
        private static double GetNumeric(DataTable dt, string column, string employeeNo) { return Conversion.C.Dbl(KeyValue(dt, column, RST.EMPNO, employeeNo)); }
        private static object GetInfo(DataTable dt, string column, string employeeNo) { return KeyValue(dt, column, RST.EMPNO, employeeNo); }
        private static double GetValue(DataTable dt, string column, string salaryType) { return Conversion.C.Dbl(KeyValue(dt, column, "SalaryType", salaryType)); }

        /// <summary>
        /// The column of the first row whose key column holds the key (of the first row when the
        /// table has no key column); null when the table, the column or the row is missing.
        /// </summary>
        private static object KeyValue(DataTable dt, string column, string keyColumn, string key)
        {
            if (dt == null || !dt.Columns.Contains(column)) return null;
            foreach (DataRow row in dt.Rows)
            {
                if (!dt.Columns.Contains(keyColumn) || Conversion.C.Str(row[keyColumn]) == key) return row[column];
            }
            return null;
        }
    }
}
