/*
 * Builds the salary, house-property, other-source and "VI-A" deduction rows of a per-employee TDS
 * report table. Each row is made with dtTDSReport.NewRow and stamped with the employee, the
 * contract id and payhead id from htParam, and Users.CompanyID. A helper then writes the amount
 * into DValue, ReportDesign is called with the current RowCount, the row is appended, and RowCount
 * is advanced through the ref parameter. Amounts also flow into static members shared by the
 * partial class: TotalIncome1, the IncomeHouseProperty and IncomeOtherSources calls, and the
 * running TotalIncome2. The deduction method has an order that matters: 80C runs first, because
 * its total and the later 80CCC amount are inputs to the section helpers that follow.
 */
using EasyPay;
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;

namespace IXTARIX.Model.DAO
{
   public partial class TDSFunctions
    {
       
        
        /// <summary>
        /// Adds the single "Income under the head 'Salaries'" row. The drow argument is replaced at
        /// once by a fresh row, and since it is passed by value the caller's reference is left as
        /// it was. Only RowCount, being ref, carries a change back to the caller.
        /// </summary>
        private static void CalculateTotalIncome(DataSet dataSet, DataTable dtMainReport, DataTable dtReportDesign, DataTable dtTDSReport, DataTable dtSalaryDetail, int EmployeeID, HybridDictionary htParam, bool OldRegime, DataRow dataRow, DataRow drow,ref double RowCount)
        {
            // The row must come from dtTDSReport.NewRow so that it has that table's columns and
            // can later be passed to Rows.Add on the same table.
            drow = dtTDSReport.NewRow();

            drow["SrNo"] = "";
            drow["Description"] = "Income under the head 'Salaries'";
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["EmpID"] = EmployeeID;
            drow["CompanyID"] = Users.CompanyID;

            // The salary amount comes from IncomeFromPreviousEmployer, which fills the row's
            // columns. DValue is read back only after this call returns.
            IncomeFromPreviousEmployer(dataSet, drow, htParam, dtSalaryDetail);
            // `=+` is a plain assignment with a unary plus, so TotalIncome1 takes this row's
            // DValue and keeps nothing it held before.
            TotalIncome1 = +Conversion.C.Dbl(drow["DValue"]);
            // ReportDesign sees the row before it is appended and receives the count of rows added
            // so far. For example, if the row is designed at RowCount 4, RowCount becomes 5 after
            // the add.
            ReportDesign(drow, false, false, RowCount);
            dtTDSReport.Rows.Add(drow);
            RowCount = RowCount + 1;
        }
        /// <summary>
        /// Adds the house-property row and then hands its amount to IncomeHouseProperty. That
        /// hand-off happens only after the row is appended and RowCount has been advanced.
        /// </summary>
        private static void CalculateIncomeFromHouseProperty(DataSet dataSet, DataTable dtMainReport, DataTable dtReportDesign, DataTable dtTDSReport, DataTable dtSalaryDetail, int EmployeeID, HybridDictionary htParam, bool OldRegime, DataRow dataRow, DataRow drow,ref double RowCount)
        {

            drow = dtTDSReport.NewRow();

            drow["SrNo"] = "";
            drow["Description"] = "Income under the head 'Income from house property'";
            drow["EmpID"] = EmployeeID;
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["CompanyID"] = Users.CompanyID;

            IncomeFromHouseProperty(dataSet, drow, htParam, dtSalaryDetail);

            // DValue is captured as soon as IncomeFromHouseProperty has filled the row, so the
            // amount passed on is the value read at that point.
            double RunningTotal = Conversion.C.Dbl(drow["DValue"]);
            ReportDesign(drow, false, false, RowCount);
            dtTDSReport.Rows.Add(drow);
            RowCount = RowCount + 1;

      
            // The shared house-property figure is updated last. By then, the report row for it
            // already sits in dtTDSReport.
            IncomeHouseProperty(RunningTotal);
        }
        /// <summary>
        /// Adds the other-sources row. Unlike the house-property method, this one reports the
        /// amount to IncomeOtherSources before the row is designed and appended.
        /// </summary>
        private static void CalculateIncomeFromOtherSource(DataSet dataSet, DataTable dtMainReport, DataTable dtReportDesign, DataTable dtTDSReport, DataTable dtSalaryDetail, int EmployeeID, HybridDictionary htParam, bool OldRegime, DataRow dataRow, DataRow drow,ref double RowCount)
        {
            drow = dtTDSReport.NewRow();

            drow["SrNo"] = "";
            drow["Description"] = "Income under the head 'Income from other sources'";
            drow["EmpID"] = EmployeeID;
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["CompanyID"] = Users.CompanyID;

            IncomeFromOtherSources(dataSet, drow, htParam, dtSalaryDetail);
            // The DValue written by IncomeFromOtherSources is passed straight on, so this call
            // runs after that helper has filled the row.
            IncomeOtherSources(Conversion.C.Dbl(drow["DValue"]));

            ReportDesign(drow, false, false, RowCount);
            dtTDSReport.Rows.Add(drow);
            RowCount = RowCount + 1;
        }
        /// <summary>
        /// Adds the "VI-A" deduction block: this employee's itemised 80C rows, then the 80C heading
        /// row, then one row per later section, labelled (b) to (r). Each section row's DValue is
        /// added to the static TotalIncome2, which is never reset here and therefore keeps growing
        /// from its value on entry.
        /// </summary>
        private static void CalculateDeductionsUnder(DataSet dataSet, DataTable dtMainReport, DataTable dtReportDesign, DataTable dtTDSReport, DataTable dtSalaryDetail, int EmployeeID, HybridDictionary htParam, bool OldRegime, DataRow dataRow, DataRow drow, ref double RowCount, DataTable dtSection80C)
        {


            // This row becomes the 80C heading. It is designed here but appended only after its
            // detail rows.
            drow = dtTDSReport.NewRow();

            drow["SrNo"] = "VI-A";
            drow["Description"] = "Deductions under the head 'Income'";

            // Deduction80C fills DValue for the heading, and it gets dtSection80C and EmployeeID
            // as well. The detail rows copied below are read from dtSection80C once this call
            // returns.
            Deduction80C(dataSet, drow, htParam, dtSalaryDetail, dtSection80C, EmployeeID);
            // The 80C total is kept because Deduction80CCC, Deduction80CCD, Deduction80CCG,
            // Deduction80CCDEmployer, Deduction80CCD1B, Deduction80GGC, Deduction80EE and
            // Deduction80TTA all take it as an input.
            double Deduction80TotalAmt = Conversion.C.Dbl(drow["DValue"]);
            drow["EmpID"] = EmployeeID;
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["CompanyID"] = Users.CompanyID;
            ReportDesign(drow, false, false, RowCount);

            //Get section80C amount
            int StartFindIndex = dtSection80C.Rows.Count + 1;
            // Walks dtSection80C backwards and stops at the first row whose EmpID differs, so only
            // a trailing run of this employee's rows is found. With EmpIDs [5, 7, 7] and
            // EmployeeID 7, StartFindIndex ends at 1. If the table is empty, or its last row
            // belongs to another employee, StartFindIndex stays at Count + 1 and no detail rows
            // are copied.
            for (int i = dtSection80C.Rows.Count - 1; i >= 0; i--)
            {
                if (Conversion.C.Int(dtSection80C.Rows[i]["EmpID"]) != EmployeeID)
                    break;
                else
                    StartFindIndex = i;
            }

            // Copies each row from StartFindIndex to the end into the report. All of them belong
            // to this employee, and their order in the source table is kept.
            for (int i = StartFindIndex; i < dtSection80C.Rows.Count; i++)
            {
                // Each detail row is a new report row, but it copies only SrNo, RowAmount, SVG and
                // ListDesc from the 80C source. The company and XML columns are set to DBNull.
                DataRow detailRow = dtTDSReport.NewRow();

                detailRow["SrNo"] = "(" + Conversion.C.Str(dtSection80C.Rows[i]["SrNo"]);
                detailRow["Description"] = "VI-A";
                detailRow["EmpID"] = EmployeeID;
                detailRow["con_id"] = Conversion.C.Int(htParam["contractid"]);
                detailRow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
                detailRow["CompanyID"] = Users.CompanyID;

                // RowAmount is copied as the raw column value, while SVG is converted to a double
                // first.
                detailRow["DValue"] = dtSection80C.Rows[i]["RowAmount"];
                detailRow["SVG"] = Conversion.C.Dbl(dtSection80C.Rows[i]["SVG"]);
                detailRow["ListDesc"] = dtSection80C.Rows[i]["ListDesc"];
                detailRow["BindCompanyName"] = DBNull.Value;
                detailRow["XMLDesc"] = DBNull.Value;
                detailRow["XMLSection"] = DBNull.Value;

                detailRow["XMLDesc"] = DBNull.Value;
                // Detail rows share the RowCount sequence with the heading. If RowCount is 10 on
                // entry, the heading is designed at 10, two detail rows at 10 and 11, and the
                // heading is appended when RowCount is 12.
                ReportDesign(detailRow, false, false, RowCount);
                dtTDSReport.Rows.Add(detailRow);
                RowCount = RowCount + 1;
            }

            //Add Title Row
            dtTDSReport.Rows.Add(drow);
            // Only the heading row's DValue is added to TotalIncome2. The detail amounts from
            // RowAmount are shown in the report but never summed here.
            RowCount = RowCount + 1;
            TotalIncome2 = TotalIncome2 + Conversion.C.Dbl(drow["DValue"]);

            //Deduction 80CCC
            drow = dtTDSReport.NewRow();
            drow["SrNo"] = "(b)";
            drow["Description"] = "Deductions under the head 'Income'";
            // The 80CCC helper receives the 80C total, and the DValue it writes is kept as
            // Deduction80CCCAmt for the 80CCD(1) and 80CCD(1B) helpers.
            Deduction80CCC(dataSet, drow, htParam, dtSalaryDetail, Deduction80TotalAmt);
            // This read must come after Deduction80CCC and before the (c) and (f) blocks, which
            // take this value as an argument.
            double Deduction80CCCAmt = Conversion.C.Dbl(drow["DValue"]);
            drow["EmpID"] = EmployeeID;
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["CompanyID"] = Users.CompanyID;
            ReportDesign(drow, false, false, RowCount);
            dtTDSReport.Rows.Add(drow);
            RowCount = RowCount + 1;
            TotalIncome2 = TotalIncome2 + Conversion.C.Dbl(drow["DValue"]);

            //Deduction 80CCD(1)
            drow = dtTDSReport.NewRow();
            drow["SrNo"] = "(c)";
            drow["Description"] = "Deductions under the head 'Income'";
            drow["EmpID"] = EmployeeID;
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["CompanyID"] = Users.CompanyID;
            // Here the identifying columns are set before the helper runs, whereas the (a) and (b)
            // rows set them after their helpers.
            Deduction80CCD(dataSet, drow, htParam, dtSalaryDetail, Deduction80TotalAmt, Deduction80CCCAmt);
            ReportDesign(drow, false, false, RowCount);
            dtTDSReport.Rows.Add(drow);
            RowCount = RowCount + 1;
            TotalIncome2 = TotalIncome2 + Conversion.C.Dbl(drow["DValue"]);

            //Deduction 80CCG
            drow = dtTDSReport.NewRow();
            drow["SrNo"] = "(d)";
            drow["Description"] = "Deductions under the head 'Income'";
            drow["EmpID"] = EmployeeID;
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["CompanyID"] = Users.CompanyID;
            // GrossTotalIncome is a shared member read at this point. Whatever value it holds when
            // this method is called is what 80CCG and the later helpers receive.
            Deduction80CCG(dataSet, drow, htParam, dtSalaryDetail, Deduction80TotalAmt, GrossTotalIncome);
            ReportDesign(drow, false, false, RowCount);
            dtTDSReport.Rows.Add(drow);
            RowCount = RowCount + 1;
            TotalIncome2 = TotalIncome2 + Conversion.C.Dbl(drow["DValue"]);

            //Deduction 80CCD(2)
            drow = dtTDSReport.NewRow();
            drow["SrNo"] = "(e)";
            drow["Description"] = "Deductions under the head 'Income'";
            drow["EmpID"] = EmployeeID;
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["CompanyID"] = Users.CompanyID;
            // The employer 80CCD(2) helper receives the same 80C total and GrossTotalIncome as
            // 80CCG, but not the 80CCC amount.
            Deduction80CCDEmployer(dataSet, drow, htParam, dtSalaryDetail, Deduction80TotalAmt, GrossTotalIncome);
            ReportDesign(drow, false, false, RowCount);
            dtTDSReport.Rows.Add(drow);
            RowCount = RowCount + 1;
            TotalIncome2 = TotalIncome2 + Conversion.C.Dbl(drow["DValue"]);

            //Deduction 80CCD(1B)
            drow = dtTDSReport.NewRow();
            drow["SrNo"] = "(f)";
            drow["Description"] = "Deductions under the head 'Income'";
            drow["EmpID"] = EmployeeID;
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["CompanyID"] = Users.CompanyID;
            // 80CCD(1B) is the only later helper that takes all three inputs: the 80C total,
            // GrossTotalIncome and the 80CCC amount.
            Deduction80CCD1B(dataSet, drow, htParam, dtSalaryDetail, Deduction80TotalAmt, GrossTotalIncome, Deduction80CCCAmt);
            ReportDesign(drow, false, false, RowCount);
            dtTDSReport.Rows.Add(drow);
            RowCount = RowCount + 1;
            TotalIncome2 = TotalIncome2 + Conversion.C.Dbl(drow["DValue"]);

            //Deduction 80GGC
            drow = dtTDSReport.NewRow();
            drow["SrNo"] = "(g)";
            drow["Description"] = "Deductions under the head 'Income'";
            drow["EmpID"] = EmployeeID;
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["CompanyID"] = Users.CompanyID;
            // 80GGC, 80EE and 80TTA follow the same pattern, each receiving the 80C total and
            // GrossTotalIncome.
            Deduction80GGC(dataSet, drow, htParam, dtSalaryDetail, Deduction80TotalAmt, GrossTotalIncome);
            ReportDesign(drow, false, false, RowCount);
            dtTDSReport.Rows.Add(drow);
            RowCount = RowCount + 1;
            TotalIncome2 = TotalIncome2 + Conversion.C.Dbl(drow["DValue"]);

            //Deduction 80EE
            drow = dtTDSReport.NewRow();
            drow["SrNo"] = "(h)";
            drow["Description"] = "Deductions under the head 'Income'";
            drow["EmpID"] = EmployeeID;
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["CompanyID"] = Users.CompanyID;
            Deduction80EE(dataSet, drow, htParam, dtSalaryDetail, Deduction80TotalAmt, GrossTotalIncome);
            ReportDesign(drow, false, false, RowCount);
            dtTDSReport.Rows.Add(drow);
            RowCount = RowCount + 1;
            TotalIncome2 = TotalIncome2 + Conversion.C.Dbl(drow["DValue"]);

            //Deduction 80TTA
            drow = dtTDSReport.NewRow();
            drow["SrNo"] = "(i)";
            drow["Description"] = "Deductions under the head 'Income'";
            drow["EmpID"] = EmployeeID;
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["CompanyID"] = Users.CompanyID;
            Deduction80TTA(dataSet, drow, htParam, dtSalaryDetail, Deduction80TotalAmt, GrossTotalIncome);
            ReportDesign(drow, false, false, RowCount);
            dtTDSReport.Rows.Add(drow);
            RowCount = RowCount + 1;
            TotalIncome2 = TotalIncome2 + Conversion.C.Dbl(drow["DValue"]);

            //Deduction 80CCF
            drow = dtTDSReport.NewRow();
            drow["SrNo"] = "(j)";
            drow["Description"] = "Deductions under the head 'Income'";
            drow["EmpID"] = EmployeeID;
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["CompanyID"] = Users.CompanyID;
            // From 80CCF onward, the helpers receive only the data set, the row, htParam and the
            // salary details, without any amount computed earlier in this method.
            Deduction80CCF(dataSet, drow, htParam, dtSalaryDetail);
            ReportDesign(drow, false, false, RowCount);
            dtTDSReport.Rows.Add(drow);
            RowCount = RowCount + 1;
            TotalIncome2 = TotalIncome2 + Conversion.C.Dbl(drow["DValue"]);

            //Deduction 80D
            drow = dtTDSReport.NewRow();
            drow["SrNo"] = "(k)";
            drow["Description"] = "Deductions under the head 'Income'";
            drow["EmpID"] = EmployeeID;
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["CompanyID"] = Users.CompanyID;
            // As in every block, the row is appended and RowCount advanced before its DValue is
            // added to TotalIncome2, so the running total always matches the rows already
            // appended.
            Deduction80D(dataSet, drow, htParam, dtSalaryDetail);
            ReportDesign(drow, false, false, RowCount);
            dtTDSReport.Rows.Add(drow);
            RowCount = RowCount + 1;
            TotalIncome2 = TotalIncome2 + Conversion.C.Dbl(drow["DValue"]);

            //Deduction 80DD
            drow = dtTDSReport.NewRow();
            drow["SrNo"] = "(l)";
            drow["Description"] = "Deductions under the head 'Income'";
            drow["EmpID"] = EmployeeID;
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["CompanyID"] = Users.CompanyID;
            Deduction80DD(dataSet, drow, htParam, dtSalaryDetail);
            ReportDesign(drow, false, false, RowCount);
            dtTDSReport.Rows.Add(drow);
            RowCount = RowCount + 1;
            TotalIncome2 = TotalIncome2 + Conversion.C.Dbl(drow["DValue"]);

            //Deduction 80DDB
            drow = dtTDSReport.NewRow();
            drow["SrNo"] = "(m)";
            drow["Description"] = "Deductions under the head 'Income'";
            drow["EmpID"] = EmployeeID;
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["CompanyID"] = Users.CompanyID;
            Deduction80DDB(dataSet, drow, htParam, dtSalaryDetail);
            ReportDesign(drow, false, false, RowCount);
            dtTDSReport.Rows.Add(drow);
            RowCount = RowCount + 1;
            TotalIncome2 = TotalIncome2 + Conversion.C.Dbl(drow["DValue"]);

            //Deduction 80E
            drow = dtTDSReport.NewRow();
            drow["SrNo"] = "(n)";
            drow["Description"] = "Deductions under the head 'Income'";
            drow["EmpID"] = EmployeeID;
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["CompanyID"] = Users.CompanyID;
            Deduction80E(dataSet, drow, htParam, dtSalaryDetail);
            ReportDesign(drow, false, false, RowCount);
            dtTDSReport.Rows.Add(drow);
            RowCount = RowCount + 1;
            TotalIncome2 = TotalIncome2 + Conversion.C.Dbl(drow["DValue"]);

            //Deduction 80G
            drow = dtTDSReport.NewRow();
            drow["SrNo"] = "(o)";
            drow["Description"] = "Deductions under the head 'Income'";
            drow["EmpID"] = EmployeeID;
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["CompanyID"] = Users.CompanyID;
            Deduction80G(dataSet, drow, htParam, dtSalaryDetail);
            ReportDesign(drow, false, false, RowCount);
            dtTDSReport.Rows.Add(drow);
            RowCount = RowCount + 1;
            TotalIncome2 = TotalIncome2 + Conversion.C.Dbl(drow["DValue"]);

            //Deduction 80GG
            drow = dtTDSReport.NewRow();
            drow["SrNo"] = "(p)";
            drow["Description"] = "Deductions under the head 'Income'";
            drow["EmpID"] = EmployeeID;
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["CompanyID"] = Users.CompanyID;
            Deduction80GG(dataSet, drow, htParam, dtSalaryDetail);
            ReportDesign(drow, false, false, RowCount);
            dtTDSReport.Rows.Add(drow);
            RowCount = RowCount + 1;
            TotalIncome2 = TotalIncome2 + Conversion.C.Dbl(drow["DValue"]);

            //Deduction 80L
            drow = dtTDSReport.NewRow();
            drow["SrNo"] = "(q)";
            drow["Description"] = "Deductions under the head 'Income'";
            drow["EmpID"] = EmployeeID;
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["CompanyID"] = Users.CompanyID;
            Deduction80L(dataSet, drow, htParam, dtSalaryDetail);
            ReportDesign(drow, false, false, RowCount);
            dtTDSReport.Rows.Add(drow);
            RowCount = RowCount + 1;
            TotalIncome2 = TotalIncome2 + Conversion.C.Dbl(drow["DValue"]);

            //Deduction 80U
            drow = dtTDSReport.NewRow();
            drow["SrNo"] = "(r)";
            drow["Description"] = "Deductions under the head 'Income'";
            drow["EmpID"] = EmployeeID;
            drow["con_id"] = Conversion.C.Int(htParam["contractid"]);
            drow["payheadid"] = Conversion.C.Int(htParam["payheadid"]);
            drow["CompanyID"] = Users.CompanyID;
            Deduction80U(dataSet, drow, htParam, dtSalaryDetail);
            ReportDesign(drow, false, false, RowCount);
            dtTDSReport.Rows.Add(drow);
            RowCount = RowCount + 1;
            // After the (r) row, TotalIncome2 holds its entry value plus the 80C heading amount
            // and each of the sections (b) to (r).
            TotalIncome2 = TotalIncome2 + Conversion.C.Dbl(drow["DValue"]);
        }

        


    }
}
