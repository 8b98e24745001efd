using System;
using System.Data;
using EasyPay;
using TDS1617.Model.DAO;

namespace TDS1617.Dataset
{
    /// <summary>
    /// The report tables of the 2016-17 return and certificate: Process (TDSFunctions.Process)
    /// fills ReportData, PDBPData, ChallanData, Header and EmployeeHeader, and CertificateProcess
    /// (TDSFunctions.CertificateProcess) the certificate tables. The pieces reach every table and column by name
    /// only, so this is a plain DataSet of named tables; the columns are the ones the pieces and the
    /// rules they hand the rows to read and write (the names behind a.j are its numbers' digits).
    /// Amounts, ids and counters are numbers, so Compute can sum them; captions and codes are text.
    /// </summary>
    public class DSReports : DataSet
    {
        public DSReports()
        {
            DataSetName = "DSReports";
            // The computation sheet: Process's statement lines, the head and summary rows of
            // BuildComputationSheet, the income and deduction rows of
            // TDSFunctions.IncomeAndDeductionRows and the result columns the head and deduction rules
            // set on them.
            Add("ReportData",
                Names("Heading CTO") + Cols(TDSColumns.TDS_WageComponent, TDSColumns.TDS_RuleDescription, TDSColumns.TDS_StructureExemptionDescription, a.j(1272661392), a.j(1272661344), a.j(1272661142)),
                Names("TotalAmount OtherThanSalary EmployeeID FromDate ToDate CompanyID SerialNo MaximumAllowed AmountAllowed AmountLeastToDeduct SummaryID ActualDeduct AmtExempted TotalAnnualAmount Perquisites NetSalaryExempted NetTaxableSalary")
                + Cols(TDSColumns.TDS_TDSRecordID, TDSColumns.TDS_TDSEmployeeID, TDSColumns.TDS_MonthID, TDSColumns.TDS_CompanyId, TDSColumns.TDS_WageComponentValue, TDSColumns.TDS_CalculatedValue, TDSColumns.TDS_StructureComponentId, TDSColumns.TDS_StructureExemptionLimit, TDSColumns.TDS_StructureLimit)
                + Cols(StringConstants.AMOUNT, RST.NETSALARY_GRADIVITY, RST.NETSALARY_GROSSTOTAL, RST.NETSALARY_TAXEXEMPTED, RST.NETSALARY_NETSALARY, RST.NETSALARY_TAXABLESALARY, RST.NETSALARY_PROFESSIONTAXPAID)
                + Cols(Fields.Deduction80CAmt, Fields.Total80CDed, Fields.Deduction80CRemarks, Fields.DeductionMaxAmt, Fields.Deduction80CAdjAmt)
                + Cols(a.j(1272652331), a.j(1272661452), a.j(1272661428), a.j(1272685809), a.j(1272661269), a.j(1272666558), a.j(1272673576), a.j(1272673626), a.j(1272673590), a.j(1272690835), a.j(1272690880)),
                Names("Active TDST_ISBOLD TDST_ISOVERLINE") + Cols(a.j(1272660089)));
            // One row per head and employee with the twelve months (PopulateMonthlyData), read by
            // the head rules, the summary lines and the 80C rules as the employee's monthly data.
            Add("PDBPData",
                Names("ParameterType EarningOrDeductionType") + Cols(StringConstants.COLUMN_NAME, StringConstants.CODE1, StringConstants.CODE, StringConstants.DESC, StringConstants.APRIL, StringConstants.JULY, Fields.TDSRemarks, SalDB.Parameter, a.j(1272661344), a.j(1272661142)),
                Names("EmployeeID ParameterSrNo Amount TotalAnnualAmount") + Cols(StringConstants.EMP_ID, StringConstants.START_MONTH, StringConstants.END_MONTH, StringConstants.APR, StringConstants.MAY, StringConstants.JUN, StringConstants.JUL, StringConstants.AUG, StringConstants.SEP, StringConstants.OCT, StringConstants.NOV, StringConstants.DEC, StringConstants.JANUARY, StringConstants.FEB, StringConstants.MAR, StringConstants.Q1, StringConstants.CURRENT_VALUE, StringConstants.TOTAL)
                + Cols(RST.NETSALARY_GRADIVITY, RST.NETSALARY_GROSSTOTAL, RST.NETSALARY_PROFESSIONTAXPAID, Fields.PayMonth, Fields.Deduction80CAmt, Fields.Total80CDed, Fields.AdjustedChgOnEOM, a.j(1272661428), a.j(1272685809), a.j(1272660074)),
                "");
            // The 80C investments: the rows Deduct80C adds and CalculateSection80C lists.
            Add("ChallanData",
                Names("TDST_SECTION_CODE") + Cols(TDSColumns.TDS_WageComponent, Fields.TDSRemarks),
                Names("EmployeeID TDST_SECTION_NAME TDST_MONTH_ALL TDST_IT_NAME TDST_DUMMY TDST_OVERLINE TDST_BOLD") + Cols(TDSColumns.TDS_MonthID, TDSColumns.TDS_WageComponentValue, TDSColumns.TDS_CalculatedValue, TDSColumns.TDS_StructureComponentId, Fields.Total80CDed, Fields.AdjustedChgOnEOM),
                "");
            Add("Header", Names("Data PersonAPAN TanNo TanCircle AccYear AssYear TanAddressLine TANAddressLine1 TANAddressLine2 TANAddressLine3 TANAddressLine4 TANCityName TANPostCode TANStateName Date TanAddressLineCIT TANCityNameCIT TANPostCodeCIT"), Names("ComapnyID"), "");
            Add("EmployeeHeader", Names("DesignationName DateOfInc CityName"), Names("ProfessionalTax OtherPerks OtherInterests OtherAllowance CompanyID"), "");
            // The certificate (CertificateProcess).
            Add("TDS", Names("AssessmentYear Month FiscalStartDate FiscalEndDate"),
                Names("tdscode payablesalary fyamt totalpayable totaltax MaxAmountToBeTaken MaxTxblAmt AlreadyTaken AmountTaken TxblAmt TotalTaxAfter PayableTaxDue LoanTax LoanInterestTax OtherRebateTax TotalRebate TotalTaxBefore BankAccount FYBankAccount PF FYPF LIFE INS Union TaxExempted FYUnion SavingCertificate BankBroker FiscalTax MaxRelief PayableTax year month day LastDedDate LLT FYLLT VehicleLoan HouseRent RemainingTax MonthRelief MonthTax"), "");
            Add("TDSDOCS", Names("monthname TDST_IT_NAME"), Names("tdscode srno payamt taxamt netamt TDST_DUMMY SerialNo TDST_MONTH_TOTAL TDST_BC_TOTAL TDST_OL_TOTAL"), "");
            Add("TDSASPAYMENT", Names("EmployeeCode"), Names("amounttaken tdscode"), "");
            Add("TDSTAXBRK", Names("EmployeeCode"), Names("amount taxableamt paidamt tdscode"), "");
            Add("DEDBRK", "", Names("employeecode endyear endmonth enddate deddate"), "");
            Add("DEDCTBRK", Names("Org_Name VAT_REGD_NO EMP_CODE EMP_NAME EMP_FNAME EMP_DESIG"), Names("Years isperformanceathalf"), "");
            Add("Transaction", Names("EmployeeCode employee_code joinyearmonth resigndate joindate"),
                Names("tdscode employeecode payablesalary fyamt TotalPayable amounttaken taxamt LoanTax LoanInterestTax OtherRebateTax BankAccount FYBankAccount PF FYPF LIFE INS Union FYUnion SavingCertificate MaxRelief dedmonth MonthAmount1 BCAmount OLAmount"), "");
            Add("SalaryNo", "", Names("employeecode remainingAmt RMonth"), "");
        }

        private static string Names(string names) { return names + " "; }

        private static string Cols(params object[] names) { return string.Join(" ", names) + " "; }

        /// <summary>Adds a table with its text, number and flag columns (names apart by spaces).</summary>
        private void Add(string name, string text, string numbers, string flags)
        {
            DataTable table = Tables.Add(name);
            Add(table, text, typeof(string));
            Add(table, numbers, typeof(double));
            Add(table, flags, typeof(bool));
        }

        private static void Add(DataTable table, string names, Type type)
        {
            foreach (string column in names.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)) table.Columns.Add(column, type);
        }
    }
}
