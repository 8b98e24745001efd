/*
 * Builds the column layouts used to import spreadsheet data. Each definition class fills an
 * OrderedDictionary named FieldDefinitions by calling DataImportTableDefinitionStore.addfield once
 * per column, in column order. Each call gives a key, a caption, a mandatory flag and an expected
 * .NET type. Some calls add true and three more strings naming another table and its columns, such
 * as "Employee" and "EmployeeExternalID". Most layouts are fixed lists, but
 * ExpenseImportDefinition2 asks the DAO for rows and adds one column per row. UdfFieldLoader only
 * fetches a UDF master dictionary for the type string it is given.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using EasyPay.Model.DAO;
using EasyPay;

/// <summary>
/// Layout for salary batch rows. Its employee, salary code, batch, pay period and transaction code
/// columns carry lookup arguments naming the tables they refer to.
/// </summary>
internal sealed class PayrollImportDefinition2
{
    public OrderedDictionary FieldDefinitions;
    IDao objDAO = (IDao)ObjectFactory.CreateObject("EasyPayDomain.EasyPayDAO");
	public PayrollImportDefinition2()
    {
        // OrderedDictionary keeps insertion order, so the order of the addfield calls below is the
        // column order of the import; reordering them reorders the expected columns.
        FieldDefinitions = new OrderedDictionary();
                                                    // id, name, mandatory: true
                                                    DataImportTableDefinitionStore.addfield(FieldDefinitions, "SalaryBatchID", "SalaryBatchID", true, typeof(string), false);                    // full name (show on upload)
                                                    // The key is "EmpNo" but the caption is "EMPID", so
                                                    // code that reads by key and text shown to users use
                                                    // different names for this column.
                                                    DataImportTableDefinitionStore.addfield(FieldDefinitions, "EmpNo", "EMPID", true, typeof(string), false, true, "EmployeeExternalID", "Employee", "EmployeeExternalID");
                                                    DataImportTableDefinitionStore.addfield(FieldDefinitions, "SalaryAbbreviation", "Code", true, typeof(string), false, true, "SalaryCode", "Salary", "SalaryCode");
                                                    DataImportTableDefinitionStore.addfield(FieldDefinitions, "SalaryBatchCode", "Batch", false, typeof(string), false, true, "Batch", "AdHocPaymentMaster", "Batch");
                                                    DataImportTableDefinitionStore.addfield(FieldDefinitions, "PayPeriodID", "PayPeriodID", true, typeof(string), false, true, "PayPeriodID", "PayPeriodDetails", "PayPeriodID");
                                                    DataImportTableDefinitionStore.addfield(FieldDefinitions, "TransactionCode", "TransactionCode", false, typeof(string), false, true, "TransactionCode", "TransactionsCode", "TransactionCode");
                                                    // FromPayPeriod is mandatory while ToPayPeriod is
                                                    // optional, so a row may give a start period with no
                                                    // end period.
                                                    DataImportTableDefinitionStore.addfield(FieldDefinitions, "FromPayPeriod", "FromPayPeriodID", true, typeof(DateTime), false);
                                                    DataImportTableDefinitionStore.addfield(FieldDefinitions, "ToPayPeriod", "ToPayPeriodID", false, typeof(DateTime), false);
                                                    // Column9 to Column16 have generic keys and captions
                                                    // and are all optional; Column9 expects a DateTime
                                                    // and Column10 to Column16 expect int.
                                                    DataImportTableDefinitionStore.addfield(FieldDefinitions, "Column9", "Column 9", false, typeof(DateTime), false);
                                                    DataImportTableDefinitionStore.addfield(FieldDefinitions, "Column10", "Column 10", false, typeof(int), false);
                                                    DataImportTableDefinitionStore.addfield(FieldDefinitions, "Column11", "Column 11", false, typeof(int), false);
                                                    DataImportTableDefinitionStore.addfield(FieldDefinitions, "Column12", "Column 12", false, typeof(int), false);
                                                    DataImportTableDefinitionStore.addfield(FieldDefinitions, "Column13", "Column 13", false, typeof(int), false);
                                                    DataImportTableDefinitionStore.addfield(FieldDefinitions, "Column14", "Column 14", false, typeof(int), false);
                                                    DataImportTableDefinitionStore.addfield(FieldDefinitions, "Column15", "Column 15", false, typeof(int), false);
                                                    DataImportTableDefinitionStore.addfield(FieldDefinitions, "Column16", "Column 16", false, typeof(int), false);
    }
}

// For import employee o/t rate
internal sealed class ReimbursementBillDefinition
{
    /// <summary>
    /// Filled once by the constructor below and then read by whatever runs the import.
    /// </summary>
    public OrderedDictionary FieldDefinitions;
    public ReimbursementBillDefinition()
    {
        FieldDefinitions = new OrderedDictionary();
        // The key comes from the ReimbursementBill.employeecode member rather than a literal, so
        // it follows that value; the caption is "EmpNo".
        DataImportTableDefinitionStore.addfield(FieldDefinitions, ReimbursementBill.employeecode, "EmpNo", true, typeof(string), false, true, "EmployeeExternalID", "Employee", "EmployeeExternalID");
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "FullPaidOTRateSalaryCode", "FullPaidOTRateSalaryCode", true, typeof(string), false, true, "SalaryCode", "Salary", "SalaryCode");
        // Mandatory like the full-rate code above, but this call passes no lookup arguments, so
        // only the type is set for this column.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "HalfPaidOTRateSalaryCode", "HalfPaidOTRateSalaryCode", true, typeof(string), false);
    }
}

/// <summary>
/// Layout for per-employee values: the employee column, a mandatory double "Value", and two
/// optional bool flags.
/// </summary>
internal sealed class EmployeeImportDefinition
{
    public OrderedDictionary FieldDefinitions;
    IDao objDAO = (IDao)ObjectFactory.CreateObject("EasyPayDomain.EasyPayDAO");
    public EmployeeImportDefinition()
    {

        FieldDefinitions = new OrderedDictionary();
        // Uses the same ReimbursementBill.employeecode key as the reimbursement layout, so both
        // layouts share one employee column key.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, ReimbursementBill.employeecode, "EmpNo", true, typeof(string), false, true, "EmployeeExternalID", "Employee", "EmployeeExternalID");
        // Value is the only mandatory column besides the employee; HasUDF and HasProrate below may
        // be left blank.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "Value", "Value", true, typeof(double), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "HasUDF", "HasUDF", false, typeof(bool), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "HasProrate", "HasProrate", false, typeof(bool), false);
    }

}

/// <summary>
/// Unlike the other classes this holds no column layout. It holds the dictionary that
/// UDFList.GetUDFMaster returns for the string passed in.
/// </summary>
internal sealed class UdfFieldLoader
{
    public OrderedDictionary UdfMaster;
    public UdfFieldLoader(string mt)
    {
        EasyPay.Model.DAO.UDFList objUDFL = new EasyPay.Model.DAO.UDFList();
        // The fetch runs in the constructor, so each new UdfFieldLoader makes a fresh call and
        // UdfMaster is set before the object is used.
        UdfMaster = objUDFL.GetUDFMaster(mt);
    } 
}

// For import loan transactions
internal sealed class LoanImportDefinition
{
    /// <summary>
    /// Layout for loan transaction rows. The employee, loan code, transaction date, disbursement
    /// number, payroll grid code and disbursement amount columns are mandatory; all other columns
    /// are optional.
    /// </summary>
    public OrderedDictionary FieldDefinitions;
    IDao objDAO = (IDao)ObjectFactory.CreateObject("EasyPayDomain.EasyPayDAO");
    public LoanImportDefinition()
    {
        FieldDefinitions = new OrderedDictionary();
        // The key comes from LoanTransaction.employeecode, while the caption "EmpNo" matches the
        // other layouts.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, LoanTransaction.employeecode, "EmpNo", true, typeof(string), false, true, "EmployeeExternalID", "Employee", "EmployeeExternalID");
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "LoanCode", "LoanCode", true, typeof(string), false, true, "Code", "LoanDetails", "Code");
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "TransactionDate", "TransactionDate", true, typeof(DateTime), false, true, "DisbursementNo", "TransactionDate", "TransactionDate");
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "DisbursementNo", "DisbursementNo", true, typeof(int), false, true, "DisbursementNo", "BackDatedDisbursementEntries", "DisbursementNo");
        // DisbursementAmt is mandatory but DisbursementPayAmt further down is optional, and both
        // expect double.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "DisbursementAmt", "DisbursementAmt", true, typeof(double), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "DisbursementCurrency", "DisbursementCurrency", false, typeof(string), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "PayrollGridCode", "PayrollGridCode", true, typeof(string), false, true, "PayrollGridCode", "PayrollGrid", "PayrollGridCode");
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "DisbursementPayAmt", "DisbursementPayAmt", false, typeof(double), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "CapitalizeInterest", "CapitalizeInterest", false, typeof(bool), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "SalaryComponentAmount", "SalaryComponentAmount", false, typeof(string), false, true, "Column10Format", "Column10Table", "Column10Field");    
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "TransactionPrincipalAmount", "TransactionPrincipalAmount", false, typeof(string), false, true, "Column11Format", "Column11Table", "Column11Field");
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "Column12", "Column 12", false, typeof(double), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "CoopyOverride", "CoopyOverride", false, typeof(string), false);
        // Checked against the Currency table's Code column. DisbursementCurrency above has no
        // lookup arguments, so it gets only a type.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "RepaymentModeCurrency", "RepaymentModeCurrency", false, typeof(string), false, true, "Code", "Currency", "Code");
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "Column15", "Column15", false, typeof(bool), false);
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "Column16", "Column 16", false, typeof(string), false, true, "Column16Format", "Column16Table", "Column16Field");
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "Column17", "Column 17", false, typeof(string), false, true, "Column17Format", "Column17Table", "Column17Field");
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "BillingFrequency", "BillingFrequency", false, typeof(int), false, true, "DisbursementNo", "DisbursementNo", "DisbursementNo");
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "NoOfBillingPeriodPaid", "NoOfBillingPeriodPaid", false, typeof(int), false, true, "DisbursementNo", "DisbursementNo", "DisbursementNo");
        
    }
}

/// <summary>
/// Layout whose columns depend on data. After the employee column it has one optional double column
/// for each row the DAO returns for the Contribution function indicator.
/// </summary>
internal sealed class ExpenseImportDefinition2
{
    public OrderedDictionary FieldDefinitions;
    /// <summary>
    /// Field initializers run before the constructor body, so objDAO already exists when SelectData
    /// is called below.
    /// </summary>
    IDao objDAO = (IDao)ObjectFactory.CreateObject("EasyPayDomain.EasyPayDAO");
    public ExpenseImportDefinition2()
    {
        FieldDefinitions = new OrderedDictionary();
        // The filter holds one entry, "Function Indicator", set to the integer value of
        // SalaryComponentFunction.Contribution as a string; SelectData uses it to pick the rows.
        System.Collections.Specialized.HybridDictionary sc = new System.Collections.Specialized.HybridDictionary();
        sc["Function Indicator"] = ((int)EasyPayDomain.SalaryComponentFunction.Contribution).ToString();
        string format = string.Empty;
        System.Data.DataTable dt = objDAO.SelectData(sc, out format);

        FieldDefinitions = new OrderedDictionary();
        // Added before the loop, so EMPID is always the first column and the row-driven columns
        // come after it.
        DataImportTableDefinitionStore.addfield(FieldDefinitions, "EMPID", "EMPID", true, typeof(string), false, true, "EmployeeExternalID", "Employee", "EmployeeExternalID");

        // Each row gives a column keyed by its SalaryCode and captioned by its
        // AbbreviatedDescription. For example, if two rows come back, the layout has three
        // columns: EMPID and then those two codes in row order. If no rows come back, only EMPID
        // remains.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            DataImportTableDefinitionStore.addfield(FieldDefinitions, ValueConverter.Str(dt.Rows[i]["SalaryCode"]), ValueConverter.Str(dt.Rows[i]["AbbreviatedDescription"]), false, typeof(double), false);
        }
    }
}
