/*
 * Exercises CALDABEX pages and TDS helpers by building their controls, data sets and request
 * contexts by hand, then calling their handlers and checking the text boxes, session entries and
 * data rows they write. Control, Run, LeaveEncashment and Gratuity come from IxtarixRulesTests
 * through the static using. Control must plant every field a handler touches before the handler
 * runs, or that field is null. Model-driven tests put a DataSet into a model, the model into a
 * C_Default controller, and the controller into the page's private field before calling
 * RenderView. WithRequest supplies a query string and an in-process session so pages that read
 * Request or Session can run outside a web server.
 */
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using Xunit;
using static EasyPay.Tests.IxtarixRulesTests;

namespace EasyPay.Tests
{
    /// <summary>The CALDABEX calculators (the leave encashment job, the gratuity rule's other branches) and form pages.</summary>
    public class CaldabexRulesTests
    {
        /// <summary>Runs a page's handler within a request with the given query string and a session.</summary>
        private static void WithRequest(System.Web.UI.Page page, string query, System.Action action)
        {
            // Only the query string differs between callers; the file name and URL are the same
            // for every test.
            var context = new HttpContext(new HttpRequest(string.Empty, "http://localhost/", query), new HttpResponse(new StringWriter()));
            // The page's Request property is backed by this private field, which is set only when
            // a page runs through the ASP.NET pipeline, so it is set by reflection here; without
            // it the page could not read the query string.
            typeof(System.Web.UI.Page).GetField("_request", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, context.Request);
            // Attaches a new, writable in-process session with id s and a 20-minute timeout;
            // handlers that read or write Session, such as the monthly form saving under
            // TDSInfoMonthly, need it present.
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            // HttpContext.Current is shared by everything on the thread, so it is cleared in
            // finally even when the action throws, keeping one test's context out of the next.
            HttpContext.Current = context;
            try { action(); }
            finally { HttpContext.Current = null; }
        }

        /// <summary>
        /// Opening the bank form with PageType=New must leave the submit button captioned for a
        /// create.
        /// </summary>
        [Fact]
        public void BankAddFormOpenedAsNewSubmitsACreate()
        {
            var page = new CALDABEX.View.TDSChallan_BankAdd();
            // Planted so the field is not null if Page_Load uses it; only btnSubmit is checked.
            Control<Button>(page, "btnCancel");
            Button submit = Control<Button>(page, "btnSubmit");
            // PageType reaches Page_Load through the Request that WithRequest set on the page.
            WithRequest(page, "PageType=New", () => Run(page, "Page_Load"));

            // The caption "New" sends btnSubmit_Click to Create; "Edit" would update a bank that does not exist.
            Assert.Equal("New", submit.Text);
        }

        /// <summary>
        /// Month numbers from the database are calendar numbers, while the form's lists and saved
        /// keys follow the TDS year from April.
        /// </summary>
        [Fact]
        public void MonthlySelectionsFilledFromTheDatabaseAreSavedUnderTheirOwnMonths()
        {
            var page = new CALDABEX.View.TDSInformation_Monthly();
            Panel panel = Control<Panel>(page, "pnlControls");
            // Twelve lists, ddl01 to ddl12, each offering 0 and the two employee codes the data
            // will select.
            foreach (string month in new[] { "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12" })
            {
                DropDownList list = Control<DropDownList>(page, "ddl" + month);
                // Control only assigns the field, so the ID is set here so that a lookup by ID
                // inside pnlControls can find each list.
                list.ID = "ddl" + month;
                list.Items.Add("0"); list.Items.Add("E4"); list.Items.Add("E5");
                panel.Controls.Add(list);
            }
            var data = new DataSet();
            // Table 0 is left empty; the selections sit in the second table, at index 1.
            data.Tables.Add();
            DataTable selections = data.Tables.Add();
            selections.Columns.Add("iMonth", typeof(int)); selections.Columns.Add("cEmp_Code");
            // iMonth 4 is April and 5 is May; the expected save keys iApr_mm and iMay_mm follow
            // from that.
            selections.Rows.Add(4, "E4");
            selections.Rows.Add(5, "E5");
            var model = new CALDABEX.Model.M_TDSInformationMonthly { DataSource = data };
            var controller = new EasyPay.Controller.C_Default((EasyPay.View.IView)page) { DataModel = model };
            // The page reaches its data through the controller in its private field c, so the
            // controller is injected by reflection.
            page.GetType().GetField("c", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, controller);

            // Read inside WithRequest because the session exists only while that context is
            // current.
            HybridDictionary saved = null;
            WithRequest(page, "iselect=EDIT", () =>
            {
                ((EasyPay.View.IView)page).RenderView(new HybridDictionary { { "ACTION_TYPE", "FILL_DATA" } });
                // Submitting is expected to store the chosen codes in Session under TDSInfoMonthly
                // as a HybridDictionary keyed by month names such as iApr_mm.
                Run(page, "btnSubmit_Click");
                saved = (HybridDictionary)HttpContext.Current.Session["TDSInfoMonthly"];
            });

            // Month 4 (April, the first month of the TDS year) fills ddl04 and is saved as April, not May.
            Assert.Equal("E4", saved["iApr_mm"]);
            // A second month guards against a shift of one month in either direction.
            Assert.Equal("E5", saved["iMay_mm"]);
        }

        /// <summary>
        /// Arguments run joined, retired, last salary, received, previous employers, leave per
        /// year, leave encashed earlier, legal heirs; results are total, exempt, taxable. The
        /// exemption is the least of 120000, 150000, 200000 and 180000, so 120000, and taxable is
        /// 180000 - 120000 = 60000.
        /// </summary>
        [Fact]
        public void LeaveEncashmentExemptsTheLeastOfLeaveEarnedTenMonthsCeilingAndReceived()
        {
            // 10 whole years x 30 days (45 capped) - 60 days = 240 days: 8 months, 120000; ten
            // months 150000; 300000 less 100000 from earlier employers 200000; received 180000.
            Assert.Equal(new[] { "180000", "120000", "60000" },
                LeaveEncashment(new CALDABEX.View.TDSLeaveEncashmentCalculator(), "2010-04-01", "2020-03-31", "15000", "180000", "100000", "45", "60", false));
        }

        /// <summary>
        /// Taxable is the received amount less the exemption: 500000 - 107692 = 392308.
        /// </summary>
        [Fact]
        public void GratuityOfASeasonalEstablishmentCountsSevenDaysAYear()
        {
            // 20 years x 20000 x 7/26 (0.269231) = 107692, below the 300000 limit.
            Assert.Equal(new[] { "500000", "107692", "392308" },
                Gratuity(new CALDABEX.View.TDSGratuityCalculator(), "2000-04-01", "2020-03-31", "20000", "500000", "0", true));
        }

        /// <summary>
        /// Without the seasonal flag the factor is 15/26: 20 x 20000 x 15/26 = 230769, above the
        /// 50000 left, so 50000 is exempt and 450000 taxable.
        /// </summary>
        [Fact]
        public void GratuityLimitIsReducedByThePreviousEmployersAmount()
        {
            // 300000 less the 250000 already received leaves 50000, below 20 x 20000 x 15/26.
            Assert.Equal(new[] { "500000", "50000", "450000" },
                Gratuity(new CALDABEX.View.TDSGratuityCalculator(), "2000-04-01", "2020-03-31", "20000", "500000", "250000", false));
        }

        /// <summary>
        /// Calls the DAO's static Gratuity head directly on hand-built structure, month and result
        /// rows instead of going through a page.
        /// </summary>
        [Fact]
        public void GratuityHeadIsCappedByTheGratuityLimitNotTheLeaveEncashmentLimit()
        {
            var data = new DataSet();
            // The structure row carries both limits, 300000 for gratuity and 100000 for leave
            // encashment, so the result shows which one the head applied.
            DataTable structure = data.Tables.Add("EmployeeStructure");
            structure.Columns.Add("GratuityLmt", typeof(double));
            structure.Columns.Add("LeaveEncashmentLmt", typeof(double));
            structure.Rows.Add(300000, 100000);
            var months = new DataTable();
            months.Columns.Add("total", typeof(double));
            DataRow month = months.Rows.Add(500000);
            var results = new DataTable();
            results.Columns.Add("pay_amount", typeof(double));
            DataRow result = results.Rows.Add(0);

            // 500000 received, capped at the 300000 gratuity limit.
            CALDABEX.Model.DAO.TDSFunctions.Gratuity(data, result, null, new HybridDictionary(), month, null);
            // Had the leave encashment limit been used, pay_amount would read 100000.
            Assert.Equal(300000.0, result["pay_amount"]);
        }

        [Fact]
        public void NegativeSalaryOfADeducteeIsSetOffAgainstAnEarlierPayment()
        {
            var deductees = new DataTable();
            deductees.Columns.Add("Pan_Deductee_Id", typeof(int));
            deductees.Columns.Add("Payment_Year_Id", typeof(int));
            deductees.Columns.Add("Amount_Paid_Credited", typeof(double));
            // Both rows belong to deductee 5; payment year 1 comes before payment year 2.
            DataRow earlier = deductees.Rows.Add(5, 1, 1000);
            DataRow negative = deductees.Rows.Add(5, 2, -300);

            // The table is changed in place, so the asserts read the same DataRow objects created
            // above.
            new CALDABEX.Model.DAO.MsSql.TDSQuarterlyReturns().ManipulateNegativeSalary(deductees);

            // The -300 is taken from the earlier 1000, which leaves 700 and 0.
            Assert.Equal(700.0, earlier["Amount_Paid_Credited"]);
            // The negative row ends at zero once absorbed, and 1000 + (-300) = 700 keeps the
            // deductee's total unchanged.
            Assert.Equal(0.0, negative["Amount_Paid_Credited"]);
        }

        [Fact]
        public void LeaveEncashmentOfAResignedEmployeeCountsServiceFromJoiningToResignation()
        {
            var page = new CALDABEX.View.TDSLeaveEncashmentCalculator();
            // The date boxes start empty; RenderView is expected to fill them from the employee
            // record.
            TextBox joined = Control<TextBox>(page, "txtdateofjoining"), retired = Control<TextBox>(page, "txtRetDt");
            Control<TextBox>(page, "txtLeaveEncashmentReced").Text = "180000";
            Control<TextBox>(page, "txtLeaveEncashmentRecedPrvEmp").Text = "100000";
            Control<TextBox>(page, "txtLeaveEntitledPerYear").Text = "45";
            Control<TextBox>(page, "txtLeaveEnacashmentReceivedEarlier").Text = "60";
            Control<TextBox>(page, "txtLastDrawnSal").Text = "15000";
            // Planted unchecked, so the service, salary and ceiling limits apply rather than the
            // heirs' full exemption.
            Control<CheckBox>(page, "chkLegalHeirs");
            TextBox exempt = Control<TextBox>(page, "txtExempt"), taxable = Control<TextBox>(page, "txtTaxable");
            foreach (string label in new[] { "lblAmt1", "lblAmt2", "lblAmt3", "lblAmt4", "lblComptYear" }) Control<Label>(page, label);

            // The employee record: joined 2010-04-01, retires 2040-03-31, resigned 2020-03-31.
            var data = new DataSet();
            // Table 0 holds the join, retirement and resignation dates; the second table is added
            // empty.
            DataTable employee = data.Tables.Add();
            employee.Columns.Add("xJoin_dt"); employee.Columns.Add("xRet_dt"); employee.Columns.Add("xResign_dt");
            employee.Rows.Add("2010-04-01", "2040-03-31", "2020-03-31");
            data.Tables.Add();
            var model = new CALDABEX.Model.M_TDSLeaveEncashmentCalculator { DataSource = data };
            var controller = new EasyPay.Controller.C_Default((EasyPay.View.IView)page) { DataModel = model };
            page.GetType().GetField("c", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, controller);
            ((EasyPay.View.IView)page).RenderView(new HybridDictionary { { "iResult_set", "S_LEAVE_ENCASHMENT_REC" } });
            // The calculation runs on the boxes RenderView just filled, with the resignation date
            // in txtRetDt.
            Run(page, "btnCalculate_Click");

            // Service runs from joining to resignation: 10 whole years x 30 days - 60 = 240 days,
            // 8 months, 120000 exempt of the 180000 received.
            Assert.Equal("2010-04-01", joined.Text);
            // txtRetDt holds the resignation date, not the 2040 retirement date, which is why
            // service counts 10 years and not 30.
            Assert.Equal("2020-03-31", retired.Text);
            Assert.Equal("120000", exempt.Text);
            // 180000 received less 120000 exempt.
            Assert.Equal("60000", taxable.Text);
        }

        [Fact]
        public void LeaveEncashedEarlierBeyondTheLeaveEarnedLeavesNoExemptionAndNoMoreThanTheAmountTaxable()
        {
            // 90 days encashed earlier exceeds the 60 earned; the exemption is expected to stop at
            // zero instead of going negative.
            string[] result = LeaveEncashment(new CALDABEX.View.TDSLeaveEncashmentCalculator(), "2018-04-01", "2020-03-31", "15000", "180000", "0", "30", "90", false);

            // 2 whole years x 30 days - 90 days encashed earlier leaves no leave to exempt (not
            // -30 days, -15000), so the 180000 received is wholly taxable, not 195000.
            Assert.Equal("0", result[1]);
            // Taxable equals the amount received; a negative exemption of -15000 would have made
            // it 195000.
            Assert.Equal("180000", result[2]);
        }

        [Fact]
        public void BulkSettingFillsEachEmployeesColumnsFromHisOwnDetailRows()
        {
            var page = new CALDABEX.View.TDS_Bulksetting();
            // Planted so the page has a grid to bind the filled employee table to.
            Control<Telerik.Web.UI.RadGrid>(page, "dgData");
            var data = new DataSet();
            // Table 0 lists the employees, one row each; the page adds the St_ columns to it and
            // fills them.
            DataTable employees = data.Tables.Add();
            employees.Columns.Add("EmpCode", typeof(int));
            employees.Rows.Add(1);
            employees.Rows.Add(2);
            // Table 1 holds two amount rows per employee, keyed by EmpCode.
            DataTable amounts = data.Tables.Add();
            amounts.Columns.Add("EmpCode", typeof(int)); amounts.Columns.Add("Head"); amounts.Columns.Add("Amt", typeof(double)); amounts.Columns.Add("Alw", typeof(double));
            amounts.Rows.Add(1, "Basic", 100, 10);
            amounts.Rows.Add(1, "HRA", 200, 20);
            amounts.Rows.Add(2, "LTA", 300, 30);
            amounts.Rows.Add(2, "Bonus", 400, 40);
            // Table 2 holds one text setting per employee; columns A to D are left empty.
            DataTable texts = data.Tables.Add();
            foreach (string column in new[] { "EmpCode", "A", "B", "C", "D", "Head", "Text" }) texts.Columns.Add(column);
            texts.Rows.Add("1", "", "", "", "", "Basic", "40%");
            texts.Rows.Add("2", "", "", "", "", "HRA", "12");
            var model = new CALDABEX.Model.M_TDSEmployeePANDetails();
            // DataSource is a public field on ModelBase, set by reflection; the model is cast to
            // IModel for the controller.
            typeof(EasyPay.Model.ModelBase).GetField("DataSource").SetValue(model, data);
            var controller = new EasyPay.Controller.C_Default((EasyPay.View.IView)page) { DataModel = (EasyPay.Model.IModel)model };
            // This page keeps its controller in itsController rather than c.
            page.GetType().GetField("itsController", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, controller);

            ((EasyPay.View.IView)page).RenderView(new HybridDictionary { { "ModelAction", "GetDataTable" } });

            // The second employee's LTA and Bonus rows, not the first employee's Basic and HRA labels.
            DataRow second = employees.Rows[1];
            // Values are expected by position among employee 2's own rows, not by head name: first
            // row Amt 300 and Alw 30, second row Amt 400 and Alw 40, and its text 12.
            Assert.Equal(new object[] { 300.0, 400.0, 30.0, 40.0, "12" },
                new[] { second["St_HraTdsTaxAmt"], second["St_LtaTdsTaxAmt"], second["St_ReimbTdsTaxAmt"], second["St_LeaveEncTdsTaxAmt"], second["St_HraTdsDur"] });
            // Columns that only employee 1's Basic and 40% entries would fill stay DBNull on
            // employee 2.
            Assert.Equal(System.DBNull.Value, second["St_BasicAmt"]);
            Assert.Equal(System.DBNull.Value, second["St_HraPer"]);
        }
    }
}
