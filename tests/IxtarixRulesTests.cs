/*
 * Tests IXTARIX pages and TDS helpers, and holds the helpers that the CALDABEX tests import
 * statically. Control creates a control, stores it in a page's named field and returns it, so a
 * test can set inputs and read outputs that would otherwise come from markup. Run calls a
 * non-public handler with a null sender and null event args. Gratuity and LeaveEncashment fill a
 * calculator's inputs, plant its labels, call btnCalculate_Click and return the total, exempt and
 * taxable texts. The nested Nri gives the declaration print model a DAO that returns one table
 * name.
 */
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using EasyPay.Utils;
using Telerik.Web.UI;
using Xunit;

namespace EasyPay.Tests
{
    /// <summary>The IXTARIX pages' rules: the declaration grid's columns and the calculators' other branches.</summary>
    public class IxtarixRulesTests
    {
        internal static T Control<T>(object page, string name) where T : new()
        {
            var control = new T();
            // Public and non-public instance fields are searched; an unknown name makes GetField
            // return null and SetValue throw, so names must match the page's fields exactly.
            page.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(page, control);
            return control;
        }

        internal static void Run(object page, string handler)
        {
            // Two nulls fit the (sender, EventArgs) handler signature; a handler with another
            // parameter count makes Invoke throw.
            page.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, null });
        }

        /// <summary>Runs a gratuity calculator page (IXTARIX or CALDABEX) on its inputs: total, exempt, taxable.</summary>
        internal static string[] Gratuity(object page, string joined, string retired, string salary, string received, string previous, bool seasonal)
        {
            Control<TextBox>(page, "txtdateofjoining").Text = joined;
            Control<TextBox>(page, "txtRetDt").Text = retired;
            Control<TextBox>(page, "txtLastDrawnSal").Text = salary;
            Control<TextBox>(page, "txtGratuityReced").Text = received;
            Control<TextBox>(page, "txtGratuityRecedPrvEmp").Text = previous;
            Control<CheckBox>(page, "chkSeasonalEst").Checked = seasonal;
            // Outputs are planted here so their Text can be read back after the handler runs.
            TextBox total = Control<TextBox>(page, "txtTotal"), exempt = Control<TextBox>(page, "txtExempt"), taxable = Control<TextBox>(page, "txtTaxable");
            // The labels are planted only so the handler finds controls in those fields; their
            // text is never checked.
            foreach (string label in new[] { "lbl1", "lblGratuityReced", "lblHalf", "lblMaxamt", "lblComptYear" }) Control<Label>(page, label);
            Run(page, "btnCalculate_Click");
            // Every caller's expected array relies on this order: total, exempt, taxable.
            return new[] { total.Text, exempt.Text, taxable.Text };
        }

        /// <summary>Runs a leave encashment calculator page (IXTARIX or CALDABEX) on its inputs: total, exempt, taxable.</summary>
        internal static string[] LeaveEncashment(object page, string joined, string retired, string salary, string received, string previous, string perYear, string earlier, bool heirs)
        {
            Control<TextBox>(page, "txtdateofjoining").Text = joined;
            Control<TextBox>(page, "txtRetDt").Text = retired;
            Control<TextBox>(page, "txtLastDrawnSal").Text = salary;
            Control<TextBox>(page, "txtLeaveEncashmentReced").Text = received;
            Control<TextBox>(page, "txtLeaveEncashmentRecedPrvEmp").Text = previous;
            Control<TextBox>(page, "txtLeaveEntitledPerYear").Text = perYear;
            Control<TextBox>(page, "txtLeaveEnacashmentReceivedEarlier").Text = earlier;
            // Checked sends the calculation down the legal heirs branch.
            Control<CheckBox>(page, "chkLegalHeirs").Checked = heirs;
            TextBox total = Control<TextBox>(page, "txtTotal"), exempt = Control<TextBox>(page, "txtExempt"), taxable = Control<TextBox>(page, "txtTaxable");
            foreach (string label in new[] { "lblAmt1", "lblAmt2", "lblAmt3", "lblAmt4", "lblComptYear" }) Control<Label>(page, label);
            Run(page, "btnCalculate_Click");
            return new[] { total.Text, exempt.Text, taxable.Text };
        }

        /// <summary>Stands in for the DAO.IXTARIX.Nri that the declaration print model asks for and the source lacks: one table, AC_RENT.</summary>
        public class Nri : EasyPay.Model.BaseDao
        {
            /// <summary>
            /// Returns a one-column table with a single row naming AC_RENT, so the print model
            /// builds its union from one table; result is set empty.
            /// </summary>
            public override DataTable SelectData(object o, out string result)
            {
                result = string.Empty;
                var tables = new DataTable();
                tables.Columns.Add("TABLENAME");
                tables.Rows.Add("AC_RENT");
                return tables;
            }
        }

        [Fact]
        public void DeclarationPrintUnionEndsWithItsLastSelectNotWithUnionAll()
        {
            // SYSTEMFILE and DAOACTION select the DAO and method; the model is expected to write
            // the statement it builds back into the request under STR.
            var request = new HybridDictionary { { "SYSTEMFILE", "OPLIB" }, { "DAOACTION", "SelectData" } };
            ((EasyPay.Model.IModel)new IXTARIX.Model.M_TDSDeclarationPrintHorizontal()).Load(request);
            // The statement must end with the last SELECT's filter, so no trailing UNION ALL is
            // left.
            Assert.EndsWith("CASHFLOWTYPE='RENT'", (string)request["STR"]);
        }

        [Fact]
        public void ChallanBankSaveThatTheDatabaseRefusesIsReportedAsAnError()
        {
            EasyPay.Model.IModel model = new IXTARIX.Model.M_TDSChallanBank();
            // Whichever bank DAO the factory finds (IXTARIX's or CALDABEX's), its statement
            // reaches no database here and comes back with a message.
            model.Save(new HybridDictionary { { "SYSTEMFILE", "OPLIB" }, { "DAOACTION", "Save" }, { "operationName", "updateSaveSerialNoZeroWithTanMasterIs1" }, { "EXECUTION_TYPE", "BANK_QUERY_TYPE_SELECT" } });
            // The refused statement is expected to show up as an error result rather than an
            // exception.
            Assert.Equal(EasyPay.Enums.Result.Error, model.ResultType);
        }

        [Fact]
        public void DeclarationGridHidesTheKeyColumnsAndNamesEachValueColumnFromTheValueTable()
        {
            var data = new DataSet();
            DataTable rows = data.Tables.Add("data");
            // emp_id is the key; spr_value_ columns are values, some carrying a $update$ or
            // $remark$ suffix.
            foreach (string column in new[] { "emp_id", "emp_name", "spr_value_hra", "spr_value_hra_$update$", "spr_value_lta_$remark$", "spr_value_misc" })
                rows.Columns.Add(column);
            rows.Rows.Add("7", "Asha", "1200", "1500", "claimed", "50");
            DataTable values = data.Tables.Add("value");
            values.Columns.Add("ColumnName");
            values.Columns.Add("ColumnHeader");
            values.Rows.Add("hra", "House Rent");
            values.Rows.Add("lta", "Leave Travel");
            // The page reads its data from the session, so it is stored before Page_Load runs.
            SessionValue.SetSessionValue("SESSION_DECLARATION_DATA", data);
            var page = new IXTARIX.View.TDSDeclarationHorizontal_Display();
            RadGrid grid = Control<RadGrid>(page, "dgData");

            Run(page, "Page_Load");
            grid.DataBind();

            var html = new StringWriter();
            // Rendering checks that the headers and cell text reach the HTML, not only the column
            // objects.
            grid.RenderControl(new HtmlTextWriter(html));
            // The key column stays out of the grid; each value column takes its header from the
            // value table with the marker's suffix; a column the table lacks keeps its own name.
            GridColumn[] columns = grid.MasterTableView.AutoGeneratedColumns;
            Assert.False(columns.Single(c => c.UniqueName == "emp_id").Visible);
            // emp_name shows as Emp. Name; hra and lta take headers from the value table, with
            // suffixes shown as - Update and - Remark; misc has no value row and keeps its raw
            // name.
            Assert.Equal(new[] { "Emp. Name", "House Rent", "House Rent - Update", "Leave Travel - Remark", "spr_value_misc" },
                columns.Where(c => c.Visible).Select(c => c.HeaderText).ToArray());
            Assert.Contains(">House Rent - Update<", html.ToString());
            Assert.Contains(">Asha<", html.ToString());
            // The hidden key's value 7 must not appear in any cell.
            Assert.DoesNotContain(">7<", html.ToString());
        }

        [Fact]
        public void GratuityOfASeasonalEstablishmentCountsSevenDaysAYear()
        {
            // 20 years x 26000 x 7/26 (0.269231) = 140000, below the 400000 received.
            Assert.Equal(new[] { "400000", "140000", "260000" },
                Gratuity(new IXTARIX.View.TDSGratuityCalculator(), "2000-04-01", "2020-03-31", "26000", "400000", "0", true));
        }

        /// <summary>
        /// Here the ceiling is 2000000, and the non-seasonal factor is 15/26.
        /// </summary>
        [Fact]
        public void GratuityExemptionStopsAtTheCeilingLeftByThePreviousEmployersAmount()
        {
            // 30 years x 100000 x 15/26 = 1730769; the 2000000 ceiling less 1500000 already
            // received leaves 500000, the least with the 900000 received.
            Assert.Equal(new[] { "900000", "500000", "400000" },
                Gratuity(new IXTARIX.View.TDSGratuityCalculator(), "1990-04-01", "2020-03-31", "100000", "900000", "1500000", false));
        }

        [Fact]
        public void LeaveEncashmentPaidToLegalHeirsIsWhollyExempt()
        {
            // Heirs flag set; the 300000 from previous employers would otherwise use up the whole
            // ceiling.
            string[] result = LeaveEncashment(new IXTARIX.View.TDSLeaveEncashmentCalculator(), "2018-04-01", "2020-03-31", "10000", "400000", "300000", "30", "0", true);

            // The service, salary and ceiling limits (60 days: 20000; 100000; nothing left of
            // 300000) do not apply to heirs.
            Assert.Equal("400000", result[1]);
            Assert.Equal("0", result[2]);
        }

        [Fact]
        public void LeaveEncashmentWithMoreLeaveEncashedThanEarnedHasNothingExemptAndTheReceivedAmountTaxable()
        {
            // 200 days encashed earlier exceeds the 150 earned in 5 years.
            string[] result = LeaveEncashment(new IXTARIX.View.TDSLeaveEncashmentCalculator(), "2015-04-01", "2020-03-31", "30000", "100000", "0", "30", "200", false);

            // 5 years x 30 days - 200 days already encashed leaves no leave to exempt: the
            // 100000 received is all taxable, not more.
            Assert.Equal("0", result[1]);
            // Taxable stops at the 100000 received instead of growing with a negative exemption.
            Assert.Equal("100000", result[2]);
        }

        [Fact]
        public void Form16ListCarriesTheTaxableSalaryTotalOfEachEmployeesPayrollRows()
        {
            var data = new DataSet();
            // The method looks up each table by name and ties rows together by EmployeeRowID;
            // every row here belongs to employee 1.
            DataTable main = data.Tables.Add("GetEmployeeMAIN");
            main.Columns.Add("EmployeeRowID", typeof(int));
            foreach (string column in new[] { "FinalCodeProgID", "TransactionForYear", "EmployeeFUIDForUpdate", "EmployeePAN", "EmployeeDOB", "EmployeeStatus" })
                main.Columns.Add(column);
            main.Rows.Add(1, "F1", "2019", "U1", "ABCDE1234F", "", "A");
            DataTable salary = data.Tables.Add("GetPayrollMSTSalaryDT");
            salary.Columns.Add("EmployeeRowID", typeof(int));
            salary.Columns.Add("RelatedToEvent");
            salary.Columns.Add("DeleteRow", typeof(bool));
            salary.Rows.Add(1, "", false);
            DataTable rule = data.Tables.Add("GetIncomeTaxRuleSetting1819");
            rule.Columns.Add("EmployeeRowID", typeof(int));
            rule.Columns.Add("TaxLiteral");
            rule.Columns.Add("PTHeadValueinReportingCurrency", typeof(double));
            rule.Columns.Add("PTHeadValueinRupees", typeof(double));
            // The rule row's TaxLiteral, GrossSalary, gives the list its GrossSalaryORCurr column
            // with 520000.
            rule.Rows.Add(1, "GrossSalary", 520000.0, 520000.0);
            DataTable payroll = data.Tables.Add("GetPayrollTRNDetailDT");
            payroll.Columns.Add("EmployeeRowID", typeof(int));
            payroll.Columns.Add("PTHeadValueinReportingCurrency", typeof(double));
            payroll.Columns.Add("PTHeadValueinRupees", typeof(double));
            // Two payroll rows summing to 500000, different from the rule's 520000 so the two
            // columns cannot be confused.
            payroll.Rows.Add(1, 300000.0, 300000.0);
            payroll.Rows.Add(1, 200000.0, 200000.0);
            var information = new DataTable();
            information.Columns.Add("EmployeeRowID", typeof(int));
            information.Columns.Add("IsFormNo16", typeof(bool));
            information.Rows.Add(1, true);
            // Passed by ref; the method is expected to create the list.
            DataTable list = null;

            // IsLesserTaxableSalary is set true for this run; the information table marks the
            // employee for Form 16.
            IXTARIX.Model.DAO.TDSReturn.ManipulateSalaryDetails(data, ref list, new HybridDictionary { { "IsLesserTaxableSalary", true } }, information);

            // The rule's own heading and the taxable salary summed from the payroll rows
            // (300000 + 200000) both get their columns.
            Assert.Equal(520000.0, list.Rows[0]["GrossSalaryORCurr"]);
            Assert.Equal(500000.0, list.Rows[0]["TaxableSalaryORCurr"]);
            // One Form 16 for the employee, so IsSecondFormNo16 is false.
            Assert.Equal(false, list.Rows[0]["IsSecondFormNo16"]);
        }

        [Fact]
        public void TraineesMonthlyDataTakesASingleDigitPayMonth()
        {
            var pay = new DataTable();
            pay.Columns.Add("PAYMONTH", typeof(int));
            pay.Columns.Add("BASIC", typeof(double));
            pay.Columns.Add("ENDMONTH");
            pay.Columns.Add("DATEOFJOINING");
            // PAYMONTH 4 is a single-digit month; ENDMONTH and DATEOFJOINING are blank.
            pay.Rows.Add(4, 10000.0, "", "");
            var monthly = new DataTable();
            foreach (string column in new[] { "GRADE", "COUNTERNAME", "HEADCODE", "HEADGROUPTYPE", "TDSEMPID", "TAXABLE", "DEDUCTION", "FORMULATYPE", "ISARREAR" })
                monthly.Columns.Add(column);
            foreach (string column in new[] { "APRIL", "MAY", "JUNE", "JULY", "AUG", "SEPT", "OCTOBER", "NOV", "DECEMBER", "JANUARY", "FEBRUARY", "MARCH", "TOTALAMOUNT", "TOTALVALUE" })
                monthly.Columns.Add(column, typeof(double));
            DataRow month = monthly.NewRow();
            var heads = new DataTable();
            foreach (string column in new[] { "HEADCODE", "COUNTERNAME", "HEADGROUPTYPE", "FORMULATYPE", "ISARREAR", "EMPTYVALUEBASIC", "FORMULADAFIXED" })
                heads.Columns.Add(column);
            // The head code BASIC matches the pay table's BASIC column, from which the 10000 is
            // read.
            DataRow head = heads.Rows.Add("BASIC", "", "", "", "0", "0", "0");

            // ISTRAINEE true is what the test relies on for the shift by one month.
            IXTARIX.Model.DAO.TDSFunctions.PopulateMonthlyData(pay, month, head, 7, false, new DataTable(), new HybridDictionary { { "ISTRAINEE", true } }, new DataTable());

            // A trainee's April pay (PAYMONTH 4) is shifted to May.
            Assert.Equal(10000.0, month["MAY"]);
            // TOTALVALUE holds only the shifted May amount, 10000.
            Assert.Equal(10000.0, month["TOTALVALUE"]);
        }

        [Fact]
        public void Deduction80CTakesTheMonthlyRowOfTheCurrentQuarter()
        {
            var salary = new DataSet();
            salary.Tables.Add("Salary");
            var monthly = new DataTable();
            monthly.Columns.Add("Section");
            monthly.Columns.Add("QuarterNo", typeof(int));
            foreach (string column in new[] { "Amount", "Actual_Amount", "aaInvestment" })
                monthly.Columns.Add(column, typeof(double));
            // Two rows of one section, for quarters 1 and 2.
            monthly.Rows.Add("Gannoot - BC", 1, 20000.0, 20000.0, 20000.0);
            monthly.Rows.Add("Gannoot - BC", 2, 30000.0, 30000.0, 30000.0);
            var investments = new DataTable();
            investments.Columns.Add("Section");
            investments.Columns.Add("EmpID", typeof(int));
            var results = new DataTable();
            foreach (string column in new[] { "Amount", "Actual_Amount", "claimStatus", "itemHead", "aaSequence" })
                results.Columns.Add(column, typeof(double));
            DataRow result = results.NewRow();

            // QuarterNo 2 should pick 30000, not 20000 nor their 50000 sum.
            IXTARIX.Model.DAO.TDSFunctions.Deduction80C(salary, result, new HybridDictionary { { "QuarterNo", 2 } }, monthly, investments, 7);

            // Only the second quarter's life insurance premium counts in the second quarter.
            Assert.Equal(30000.0, result["Amount"]);
        }

        [Fact]
        public void Deduction80CCCIsHeldAtZeroWhen80CIsAboveTheLimit()
        {
            var salary = new DataSet();
            DataTable sheet = salary.Tables.Add("Salary");
            sheet.Columns.Add("Item");
            sheet.Columns.Add("Amount", typeof(double));
            sheet.Rows.Add("PQR Profession Tax paid", 20000.0);
            var results = new DataTable();
            foreach (string column in new[] { "Amount", "Actual_Amount", "claimStatus", "itemHead", "aaSequence" })
                results.Columns.Add(column, typeof(double));
            DataRow result = results.NewRow();

            // The last argument is the 80C amount already claimed, 160000, which is above the
            // 150000 limit.
            IXTARIX.Model.DAO.TDSFunctions.Deduction80CCC(salary, result, new HybridDictionary(), new DataTable(), 160000.0);

            // 80C of 160000 leaves no room under the 150000 limit, so 80CCC is 0, not -10000.
            Assert.Equal(0.0, result["Amount"]);
        }
    }
}
