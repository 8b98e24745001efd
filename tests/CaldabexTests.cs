/*
 * Exercises three parts of the CALDABEX module: the gratuity calculator page, the Form 16
 * deduction-row builder and the month date lookup. The page runs without a request: its control
 * fields are filled by reflection, its private click handler is invoked, and the output boxes are
 * read. The deduction case builds input tables, zeroes a static running total, calls a private
 * static method by reflection, and reads back the result table, the total and a counter written
 * into the argument array.
 */
using System.Collections.Specialized;
using System.Data;
using System.Reflection;
using System.Web.UI.WebControls;
using Xunit;

namespace EasyPay.Tests
{
    public class CaldabexTests
    {
        /// <summary>
        /// Creates a fresh T, stores it in the page's non-public instance field of that name and
        /// returns it for filling or reading. A misspelt name makes GetField return null, so
        /// SetValue fails with a NullReferenceException.
        /// </summary>
        private static T Control<T>(object page, string name) where T : new()
        {
            var control = new T();
            page.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, control);
            return control;
        }

        [Fact]
        public void GratuityCalculatorExemptsTheLeastOfReceivedLimitAndFifteenDaysPerYear()
        {
            var page = new CALDABEX.View.TDSGratuityCalculator();
            Control<TextBox>(page, "txtdateofjoining").Text = "2000-04-01";
            Control<TextBox>(page, "txtRetDt").Text = "2020-03-31";
            Control<TextBox>(page, "txtLastDrawnSal").Text = "20000";
            Control<TextBox>(page, "txtGratuityReced").Text = "500000";
            Control<TextBox>(page, "txtGratuityRecedPrvEmp").Text = "0";
            Control<CheckBox>(page, "chkSeasonalEst").Checked = false;
            TextBox total = Control<TextBox>(page, "txtTotal"), taxable = Control<TextBox>(page, "txtTaxable"), exempt = Control<TextBox>(page, "txtExempt");
            // The labels are only created so the handler finds an object in each field; their text
            // is not checked.
            foreach (string label in new[] { "lbl1", "lblGratuityReced", "lblHalf", "lblMaxamt", "lblComptYear" }) Control<Label>(page, label);

            // Sender and event arguments are null; an exception thrown inside the handler arrives
            // wrapped in a TargetInvocationException.
            page.GetType().GetMethod("btnCalculate_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, null });

            // 20 completed years x 20000 x 15/26 = 230769, below the 300000 limit and the 500000 received.
            Assert.Equal("500000", total.Text);
            Assert.Equal("230769", exempt.Text);
            // The taxable part is the amount received less the exemption: 500000 - 230769 =
            // 269231.
            Assert.Equal("269231", taxable.Text);
        }

        [Fact]
        public void Form16ListsThe80CItemsAboveTheSectionAndTotalsChapterVIA()
        {
            var ds = new DataSet();
            DataTable sections = ds.Tables.Add("SalarySectionWiseTemp");
            sections.Columns.Add("SectionName");
            sections.Columns.Add("QualifyingAmount", typeof(double));
            sections.Rows.Add("80C", 150000);
            sections.Rows.Add("80D", 25000);
            sections.Rows.Add("Sec 80CCD(1B)", 50000);
            DataTable items = ds.Tables.Add("SalaryDeductionTemp");
            items.Columns.Add("Description");
            items.Columns.Add("SectionName");
            items.Columns.Add("DeductionAmount", typeof(double));
            items.Rows.Add("PPF", "80C", 100000);
            items.Rows.Add("LIC", "80C", 70000);
            items.Rows.Add("Mediclaim", "80D", 25000);
            DataSet report = new CALDABEX.Dataset.DSReports();
            DataTable result = report.Tables["Result"];
            var functions = typeof(CALDABEX.Model.DAO.TDSFunctions);
            // DeductionTotal is static, so it is zeroed first; a total left by an earlier call
            // would otherwise add into the 225000 checked below.
            functions.GetField("DeductionTotal", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 0d);

            // The array is kept because Invoke copies by-reference parameters back into it;
            // args[10], the serial counter starting at 1, is read after the call.
            object[] args = { ds, null, null, result, report.Tables["EmployeeDetails"], 1, new HybridDictionary(), false, null, null, 1d, report.Tables["SalaryDetails"] };
            functions.GetMethod("AddDeductionRows", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);

            // The two 80C items come first, then the 80C row, then one row per other section.
            Assert.Equal(new object[] { 100000d, 70000d, 150000d }, new[] { result.Rows[0]["values"], result.Rows[1]["values"], result.Rows[2]["values"] });
            Assert.Equal(1d, result.Rows[0]["serialno"]);
            // 225000 is the sum of the three sections' QualifyingAmount values (150000 + 25000 +
            // 50000), not of the item amounts.
            Assert.Equal(225000d, functions.GetField("DeductionTotal", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
            // The counter grows by one for each row added to the result table.
            Assert.Equal(1d + result.Rows.Count, args[10]);
        }

        [Fact]
        public void DateInfoGivesTheFirstAndLastDayOfEachMonth()
        {
            // The module's year is 2019-20: February and March fall in 2020, August in 2019.
            Assert.Equal("2020-02-01", CALDABEX.Utils.DateInfo.GetYearStart("FEBRUARY"));
            Assert.Equal("2020-03-01", CALDABEX.Utils.DateInfo.GetYearStart("MARCH"));
            Assert.Equal("2020-03-31", CALDABEX.Utils.DateInfo.GetYearEnd("MARCH"));
            Assert.Equal("2019-08-31", CALDABEX.Utils.DateInfo.GetYearEnd("AUGUST"));
        }
    }
}
