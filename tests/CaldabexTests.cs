using System.Reflection;
using System.Web.UI.WebControls;
using Xunit;

namespace EasyPay.Tests
{
    public class CaldabexTests
    {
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
            foreach (string label in new[] { "lbl1", "lblGratuityReced", "lblHalf", "lblMaxamt", "lblComptYear" }) Control<Label>(page, label);

            page.GetType().GetMethod("btnCalculate_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, null });

            // 20 completed years x 20000 x 15/26 = 230769, below the 300000 limit and the 500000 received.
            Assert.Equal("500000", total.Text);
            Assert.Equal("230769", exempt.Text);
            Assert.Equal("269231", taxable.Text);
        }
    }
}
