/*
 * Builds the income and deduction rows of a tax report for one employee transaction and appends
 * them to dtbSource. Each method creates a row from dtbSource and stamps it with the employee,
 * year, transaction and company. A section method then fills the row's "values", ReportDesign
 * formats the row at the current ReportRows position, and the row is appended before ReportRows is
 * incremented. The amounts are also pushed into shared state through setters such as
 * SetIncomeFromHouseProperty and SetTotalDeduction, so later code can read them. The deduction
 * method runs its sections in a fixed order and passes the 80C and 80CCC figures forward to the
 * sections that need them.
 */
#region Using Directives
using System;
using System.Data;
using System.Data.Odbc;
using System.Collections.Specialized;
using EasyPay;

#endregion

namespace CALDABEX.Model.DAO
{
    public partial class TDSFunctions
    {
        #region Income Details Section
        /// <summary>
        /// This adds the single report row for income from a previous employer. The row's "values"
        /// is filled in by IncomeFromPreviousEmployer and stored with SetIncomeFromPreviousEmployer
        /// before the row is formatted. The drResult argument is replaced by a new row.
        /// </summary>
        private static void AddIncomeFromPreviousEmployerRow(DataSet dataSet, DataTable dtbCTG, DataTable dtbHead,
            DataTable dtbSource, DataTable dtEmployeeRows,
            int employeeTransactionID, HybridDictionary hybridParam,
            bool isForm16A, DataRow drFooter, DataRow drResult, ref double ReportRows)
        {

            // drResult is passed by value, so this assignment leaves the caller's row untouched.
            // The new row stays detached from dtbSource until Rows.Add near the end.
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomePreEmployerInfo";
            drResult["CC1"] = "";

            // The employee and year come from hybridParam, and IDSOURCE ties the row to
            // employeeTransactionID. These columns are set before IncomeFromPreviousEmployer runs,
            // so it can read them.
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["COMPANY_ID"] = Users.CompanyID;
            IncomeFromPreviousEmployer(dataSet, drResult, hybridParam, dtEmployeeRows);
            // "values" is read after IncomeFromPreviousEmployer returns and before ReportDesign is
            // called, so the stored amount is the one the section method left in the row.
            SetIncomeFromPreviousEmployer(Conversion.C.Dbl(drResult["values"]));
            // ReportDesign receives ReportRows as it was before this row is added. ReportRows is
            // incremented only once the row is in dtbSource, which keeps the two counts in step
            // for the next caller.
            ReportDesign(drResult, false, false, ReportRows);
            dtbSource.Rows.Add(drResult);
            ReportRows++;
        }
        #endregion

        #region Income Details Section
        /// <summary>
        /// Builds the house-property income row with the same steps as the previous-employer row.
        /// The main difference is ordering: here the amount is stored only after the row has been
        /// formatted and appended.
        /// </summary>
        private static void AddIncomeFromHousePropertyRow(DataSet dataSet, DataTable dtbCTG,
           DataTable dtbHead, DataTable dtbSource, DataTable dtEmployeeRows,
            int employeeTransactionID, HybridDictionary hybridParam,
           bool isForm16A, DataRow drFooter, DataRow drResult, ref double ReportRows)
        {

            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeHouseProperty";
            drResult["CC1"] = "";

            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);

            drResult["COMPANY_ID"] = Users.CompanyID;
            IncomeFromHouseProperty(dataSet, drResult, hybridParam, dtEmployeeRows);
            // The amount is captured before ReportDesign runs, so any later change made to the
            // row's "values" does not affect what SetIncomeFromHouseProperty receives.
            double income = Conversion.C.Dbl(drResult["values"]);
            ReportDesign(drResult, false, false, ReportRows);
            dtbSource.Rows.Add(drResult);
            ReportRows++;
            // The setter runs last, after ReportRows has been incremented, whereas the other two
            // income methods store their amount before formatting.
            SetIncomeFromHouseProperty(income);
        }
        #endregion

        #region Income Details Section
        /// <summary>
        /// Builds the other-sources income row. Its con2 label, "IncomeOtherSource", is also the
        /// label used on every row that AddDeductionRows adds.
        /// </summary>
        private static void AddIncomeFromOtherSourcesRow(DataSet dataSet, DataTable dtbCTG, DataTable dtbHead,
            DataTable dtbSource, DataTable dtEmployeeRows,
            int employeeTransactionID, HybridDictionary hybridParam,
           bool isForm16A, DataRow drFooter, DataRow drResult, ref double ReportRows)
        {
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "";

            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);

            drResult["COMPANY_ID"] = Users.CompanyID;
            IncomeFromOtherSources(dataSet, drResult, hybridParam, dtEmployeeRows);
            // As with the previous-employer row, the amount is taken straight from "values" before
            // ReportDesign is called.
            SetIncomeFromOtherSources(Conversion.C.Dbl(drResult["values"]));
            ReportDesign(drResult, false, false, ReportRows);
            dtbSource.Rows.Add(drResult);
            ReportRows++;

        }
        #endregion

        #region Deduction Details Section
        /// <summary>
        /// Builds the deduction block: the 80C detail lines first, then the 80C row, then one row
        /// per section in a fixed order ending with 80U. Each row's "values" is added to the
        /// running total through GetTotalDeduction and SetTotalDeduction. For example, a starting
        /// total of 0 followed by rows valued 150000, 0 and 50000 leaves the total at 200000 after
        /// those three rows.
        /// </summary>
        private static void AddDeductionRows(DataSet dataSet, DataTable dtbCTG, DataTable dtbHead,
           DataTable dtbSource, DataTable dtEmployeeRows,
           int employeeTransactionID, HybridDictionary hybridParam,
           bool isForm16A, DataRow drFooter, DataRow drResult, ref double ReportRows,
           DataTable dtbDeduction)
        {
            // The drResult argument is replaced here, so whatever row the caller passes in is never
            // used. The 80C row is built first but is added to dtbSource only after its detail
            // lines, so those lines appear above it in the report.
            drResult = dtbSource.NewRow();
            // The 80C row keeps CC1 empty, while its detail lines and every later section row
            // carry "IncomeOtherSource" in CC1.
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "";
            Deduction80C(dataSet, drResult, hybridParam, dtEmployeeRows, dtbDeduction, employeeTransactionID);
            // The 80C amount is captured straight after Deduction80C, before ReportDesign or any
            // later section touches drResult. It is passed to every later section that takes it, so
            // 80CCC, 80CCD, 80CCG, 80CCD1B, 80GGC, 80EE, 80EEA, 80TTA and 80TTB all see the same
            // 80C figure.
            double DecutionValuue80C = Conversion.C.Dbl(drResult["values"]);
            // These identifying columns are set only after Deduction80C returns, so Deduction80C
            // cannot read them from the row. It gets employeeTransactionID as an argument instead.
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);

            drResult["COMPANY_ID"] = Users.CompanyID;
            ReportDesign(drResult, false, false, ReportRows);

            // This finds the start of the trailing run of dtbDeduction rows whose IDSOURCE equals
            // employeeTransactionID. The scan stops at the first row from the end that does not
            // match. For example, with IDSOURCE values [1, 2, 2] and employeeTransactionID 2, the
            // index ends at 1, so rows 1 and 2 are copied. If the last row does not match, or the
            // table is empty, the index stays at Count + 1 and the copy loop below adds nothing.
            // Matching rows earlier in the table, before a non-matching one, are not picked up.
            int firstDetailIndex = dtbDeduction.Rows.Count + 1;
            // The scan walks backwards from the last row, so only the trailing block of rows for
            // this transaction is found.
            for (int count = dtbDeduction.Rows.Count - 1; count >= 0; count--)
            {
                if (Conversion.C.Int(dtbDeduction.Rows[count]["IDSOURCE"]) != employeeTransactionID)
                {
                    break;
                }
                firstDetailIndex = count;
            }
            // When firstDetailIndex was left at Count + 1, the loop condition is false on entry
            // and no detail lines are added.
            for (int count = firstDetailIndex; count < dtbDeduction.Rows.Count; count++)
            {
                DataRow rowTemp = dtbSource.NewRow();

                // Each detail line's label is the deduction row's con2 value with "H" in front of
                // it. The detail lines stay in the same order as in dtbDeduction.
                rowTemp["con2"] = "H" + Conversion.C.Str(dtbDeduction.Rows[count]["con2"]);
                rowTemp["CC1"] = "IncomeOtherSource";
                rowTemp["IDSOURCE"] = employeeTransactionID;
                rowTemp["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
                rowTemp["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);

                rowTemp["COMPANY_ID"] = Users.CompanyID;
                // The amount shown comes from the CTF_E_M column of the deduction row. rep is
                // converted to a double, font is copied unchanged, and fcolor is cleared to
                // DBNull.
                rowTemp["values"] = dtbDeduction.Rows[count]["CTF_E_M"];
                rowTemp["rep"] = Conversion.C.Dbl(dtbDeduction.Rows[count]["rep"]);
                rowTemp["font"] = dtbDeduction.Rows[count]["font"];
                rowTemp["fcolor"] = DBNull.Value;
                // Each detail line is formatted at its own ReportRows position, so the numbering
                // runs through the detail lines before the 80C row is added.
                ReportDesign(rowTemp, false, false, ReportRows);

                dtbSource.Rows.Add(rowTemp);
                ReportRows++;
            }
            dtbSource.Rows.Add(drResult);
            ReportRows++;
            // Unlike DecutionValuue80C, this amount is read after ReportDesign has processed the
            // row.
            SetTotalDeduction(GetTotalDeduction() + Conversion.C.Dbl(drResult["values"]));
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "IncomeOtherSource";
            // 80CCC is the first section after 80C and receives the 80C figure captured earlier.
            Deduction80CCC(dataSet, drResult, hybridParam, dtEmployeeRows, DecutionValuue80C);
            // The 80CCC figure is captured before ReportDesign runs. It is then passed to 80CCD
            // and 80CCD1B.
            double decVal80CCC = Conversion.C.Dbl(drResult["values"]);
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);

            drResult["COMPANY_ID"] = Users.CompanyID;
            ReportDesign(drResult, false, false, ReportRows);

            dtbSource.Rows.Add(drResult);
            ReportRows++;
            // Every section from here down to 80U follows the same pattern: add its row, increment
            // ReportRows, and add its value to the total deduction.
            SetTotalDeduction(GetTotalDeduction() + Conversion.C.Dbl(drResult["values"]));
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "IncomeOtherSource";
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);

            drResult["COMPANY_ID"] = Users.CompanyID;
            // Unlike the 80C and 80CCC rows, the identifying columns here are set before the
            // section method runs, so that method can read them from drResult.
            Deduction80CCD(dataSet, drResult, hybridParam, dtEmployeeRows, DecutionValuue80C, decVal80CCC);
            ReportDesign(drResult, false, false, ReportRows);

            dtbSource.Rows.Add(drResult);
            ReportRows++;
            SetTotalDeduction(GetTotalDeduction() + Conversion.C.Dbl(drResult["values"]));
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "IncomeOtherSource";
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);

            drResult["COMPANY_ID"] = Users.CompanyID;
            // GetIncomeForDidctnInvstCCGG is called again at each section that takes it rather
            // than once, so each section gets the value current at the moment of its call.
            Deduction80CCG(dataSet, drResult, hybridParam, dtEmployeeRows, DecutionValuue80C, GetIncomeForDidctnInvstCCGG());
            ReportDesign(drResult, false, false, ReportRows);

            dtbSource.Rows.Add(drResult);
            ReportRows++;
            SetTotalDeduction(GetTotalDeduction() + Conversion.C.Dbl(drResult["values"]));
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "IncomeOtherSource";
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);

            drResult["COMPANY_ID"] = Users.CompanyID;
            // The employer variant receives the same arguments as the 80CCG section.
            Deduction80CCDEmployer(dataSet, drResult, hybridParam, dtEmployeeRows, DecutionValuue80C, GetIncomeForDidctnInvstCCGG());
            ReportDesign(drResult, false, false, ReportRows);

            dtbSource.Rows.Add(drResult);
            ReportRows++;
            SetTotalDeduction(GetTotalDeduction() + Conversion.C.Dbl(drResult["values"]));
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "IncomeOtherSource";
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);

            drResult["COMPANY_ID"] = Users.CompanyID;
            // 80CCD1B is the only section that receives the 80C figure, the income value and the
            // 80CCC figure together.
            Deduction80CCD1B(dataSet, drResult, hybridParam, dtEmployeeRows, DecutionValuue80C, GetIncomeForDidctnInvstCCGG(), decVal80CCC);
            ReportDesign(drResult, false, false, ReportRows);

            dtbSource.Rows.Add(drResult);
            ReportRows++;
            SetTotalDeduction(GetTotalDeduction() + Conversion.C.Dbl(drResult["values"]));
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "IncomeOtherSource";
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);

            drResult["COMPANY_ID"] = Users.CompanyID;
            // 80GGC, 80EE, 80EEA, 80TTA and 80TTB share one argument shape: the 80C figure and the
            // current income value.
            Deduction80GGC(dataSet, drResult, hybridParam, dtEmployeeRows, DecutionValuue80C, GetIncomeForDidctnInvstCCGG());
            ReportDesign(drResult, false, false, ReportRows);

            dtbSource.Rows.Add(drResult);
            ReportRows++;
            SetTotalDeduction(GetTotalDeduction() + Conversion.C.Dbl(drResult["values"]));
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "IncomeOtherSource";
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);

            drResult["COMPANY_ID"] = Users.CompanyID;
            Deduction80EE(dataSet, drResult, hybridParam, dtEmployeeRows, DecutionValuue80C, GetIncomeForDidctnInvstCCGG());
            ReportDesign(drResult, false, false, ReportRows);

            dtbSource.Rows.Add(drResult);
            ReportRows++;
            SetTotalDeduction(GetTotalDeduction() + Conversion.C.Dbl(drResult["values"]));
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "IncomeOtherSource";
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);

            drResult["COMPANY_ID"] = Users.CompanyID;
            Deduction80EEA(dataSet, drResult, hybridParam, dtEmployeeRows, DecutionValuue80C, GetIncomeForDidctnInvstCCGG());
            ReportDesign(drResult, false, false, ReportRows);

            dtbSource.Rows.Add(drResult);
            ReportRows++;
            SetTotalDeduction(GetTotalDeduction() + Conversion.C.Dbl(drResult["values"]));
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "IncomeOtherSource";
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);

            drResult["COMPANY_ID"] = Users.CompanyID;
            Deduction80TTA(dataSet, drResult, hybridParam, dtEmployeeRows, DecutionValuue80C, GetIncomeForDidctnInvstCCGG());
            ReportDesign(drResult, false, false, ReportRows);

            dtbSource.Rows.Add(drResult);
            ReportRows++;
            SetTotalDeduction(GetTotalDeduction() + Conversion.C.Dbl(drResult["values"]));
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "IncomeOtherSource";
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);

            drResult["COMPANY_ID"] = Users.CompanyID;
            // 80TTB is the last section in the chain that receives the 80C figure.
            Deduction80TTB(dataSet, drResult, hybridParam, dtEmployeeRows, DecutionValuue80C, GetIncomeForDidctnInvstCCGG());
            ReportDesign(drResult, false, false, ReportRows);

            dtbSource.Rows.Add(drResult);
            ReportRows++;
            SetTotalDeduction(GetTotalDeduction() + Conversion.C.Dbl(drResult["values"]));
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "IncomeOtherSource";
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);

            drResult["COMPANY_ID"] = Users.CompanyID;
            // From 80CCF onward, the section methods receive only the data set, the row, the
            // parameters and the employee rows, with no 80C or income figure.
            Deduction80CCF(dataSet, drResult, hybridParam, dtEmployeeRows);
            ReportDesign(drResult, false, false, ReportRows);

            dtbSource.Rows.Add(drResult);
            ReportRows++;
            SetTotalDeduction(GetTotalDeduction() + Conversion.C.Dbl(drResult["values"]));
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "IncomeOtherSource";
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);

            drResult["COMPANY_ID"] = Users.CompanyID;
            // The 80D row is built the same way; its value joins the running total at the end of
            // this step.
            Deduction80D(dataSet, drResult, hybridParam, dtEmployeeRows);
            ReportDesign(drResult, false, false, ReportRows);

            dtbSource.Rows.Add(drResult);
            ReportRows++;
            SetTotalDeduction(GetTotalDeduction() + Conversion.C.Dbl(drResult["values"]));
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "IncomeOtherSource";
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);
            drResult["COMPANY_ID"] = Users.CompanyID;
            // In the rows from 80DD onward, COMPANY_ID is set directly after col4, which has no
            // effect on the values stored.
            Deduction80DD(dataSet, drResult, hybridParam, dtEmployeeRows);
            ReportDesign(drResult, false, false, ReportRows);

            dtbSource.Rows.Add(drResult);
            ReportRows++;
            SetTotalDeduction(GetTotalDeduction() + Conversion.C.Dbl(drResult["values"]));
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "IncomeOtherSource";
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);
            drResult["COMPANY_ID"] = Users.CompanyID;
            Deduction80DDB(dataSet, drResult, hybridParam, dtEmployeeRows);
            ReportDesign(drResult, false, false, ReportRows);

            dtbSource.Rows.Add(drResult);
            ReportRows++;
            SetTotalDeduction(GetTotalDeduction() + Conversion.C.Dbl(drResult["values"]));
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "IncomeOtherSource";
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);
            drResult["COMPANY_ID"] = Users.CompanyID;
            // The 80E row follows the same steps; its position in the report is fixed by this call
            // order.
            Deduction80E(dataSet, drResult, hybridParam, dtEmployeeRows);
            ReportDesign(drResult, false, false, ReportRows);

            dtbSource.Rows.Add(drResult);
            ReportRows++;
            SetTotalDeduction(GetTotalDeduction() + Conversion.C.Dbl(drResult["values"]));
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "IncomeOtherSource";
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);
            drResult["COMPANY_ID"] = Users.CompanyID;
            Deduction80G(dataSet, drResult, hybridParam, dtEmployeeRows);
            ReportDesign(drResult, false, false, ReportRows);

            dtbSource.Rows.Add(drResult);
            ReportRows++;
            SetTotalDeduction(GetTotalDeduction() + Conversion.C.Dbl(drResult["values"]));
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "IncomeOtherSource";
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);
            drResult["COMPANY_ID"] = Users.CompanyID;
            // The 80GG section is called with the same four arguments as the other sections from
            // 80CCF onward.
            Deduction80GG(dataSet, drResult, hybridParam, dtEmployeeRows);
            ReportDesign(drResult, false, false, ReportRows);

            dtbSource.Rows.Add(drResult);
            ReportRows++;
            SetTotalDeduction(GetTotalDeduction() + Conversion.C.Dbl(drResult["values"]));
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "IncomeOtherSource";
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);
            drResult["COMPANY_ID"] = Users.CompanyID;
            // The 80L row is added before the 80U row, so moving these blocks changes both the
            // report order and the ReportRows positions passed to ReportDesign.
            Deduction80L(dataSet, drResult, hybridParam, dtEmployeeRows);
            ReportDesign(drResult, false, false, ReportRows);

            dtbSource.Rows.Add(drResult);
            ReportRows++;
            SetTotalDeduction(GetTotalDeduction() + Conversion.C.Dbl(drResult["values"]));
            drResult = dtbSource.NewRow();
            drResult["con2"] = "IncomeOtherSource";
            drResult["CC1"] = "IncomeOtherSource";
            drResult["IDSOURCE"] = employeeTransactionID;
            drResult["IDCOLUMN"] = Conversion.C.Int(hybridParam["Employee_ID"]);
            drResult["col4"] = Conversion.C.Int(hybridParam["Year_Id"]);

            drResult["COMPANY_ID"] = Users.CompanyID;
            // 80U is the last section. After its row is added, the total deduction includes every
            // row this method appended except the detail lines, which are never added to it.
            Deduction80U(dataSet, drResult, hybridParam, dtEmployeeRows);
            ReportDesign(drResult, false, false, ReportRows);

            dtbSource.Rows.Add(drResult);
            ReportRows++;
            // The final accumulation step. The last row built is not returned, and the caller sees
            // only dtbSource, the updated ReportRows and the shared total.
            SetTotalDeduction(GetTotalDeduction() + Conversion.C.Dbl(drResult["values"]));
        }
        #endregion
    }
}
