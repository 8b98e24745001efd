using System.Web.UI.WebControls;
using Xunit;
using static EasyPay.Tests.IxtarixRulesTests;

namespace EasyPay.Tests
{
    /// <summary>The CALDABEX calculators: the leave encashment job and the gratuity rule's other branches.</summary>
    public class CaldabexRulesTests
    {
        [Fact]
        public void LeaveEncashmentExemptsTheLeastOfLeaveEarnedTenMonthsCeilingAndReceived()
        {
            var page = new CALDABEX.View.TDSLeaveEncashmentCalculator();
            Control<TextBox>(page, "txtdateofjoining").Text = "2010-04-01";
            Control<TextBox>(page, "txtRetDt").Text = "2020-03-31";
            Control<TextBox>(page, "txtLeaveEncashmentReced").Text = "180000";
            Control<TextBox>(page, "txtLeaveEncashmentRecedPrvEmp").Text = "100000";
            Control<TextBox>(page, "txtLeaveEntitledPerYear").Text = "45";
            Control<TextBox>(page, "txtLeaveEnacashmentReceivedEarlier").Text = "60";
            Control<TextBox>(page, "txtLastDrawnSal").Text = "15000";
            Control<CheckBox>(page, "chkLegalHeirs");
            TextBox total = Control<TextBox>(page, "txtTotal"), exempt = Control<TextBox>(page, "txtExempt"), taxable = Control<TextBox>(page, "txtTaxable");
            foreach (string label in new[] { "lblAmt1", "lblAmt2", "lblAmt3", "lblAmt4", "lblComptYear" }) Control<Label>(page, label);

            Run(page, "btnCalculate_Click");

            // 10 whole years x 30 days (45 capped) - 60 days = 240 days: 8 months, 120000; ten
            // months 150000; 300000 less 100000 from earlier employers 200000; received 180000.
            Assert.Equal("180000", total.Text);
            Assert.Equal("120000", exempt.Text);
            Assert.Equal("60000", taxable.Text);
        }

        [Fact]
        public void GratuityOfASeasonalEstablishmentCountsSevenDaysAYear()
        {
            // 20 years x 20000 x 7/26 (0.269231) = 107692, below the 300000 limit.
            Assert.Equal(new[] { "500000", "107692", "392308" },
                Gratuity(new CALDABEX.View.TDSGratuityCalculator(), "2000-04-01", "2020-03-31", "20000", "500000", "0", true));
        }

        [Fact]
        public void GratuityLimitIsReducedByThePreviousEmployersAmount()
        {
            // 300000 less the 250000 already received leaves 50000, below 20 x 20000 x 15/26.
            Assert.Equal(new[] { "500000", "50000", "450000" },
                Gratuity(new CALDABEX.View.TDSGratuityCalculator(), "2000-04-01", "2020-03-31", "20000", "500000", "250000", false));
        }
    }
}
