/*
 * Checks the IXTARIX module: the gratuity and leave encashment calculator pages, the
 * April-to-March month dates built from AppManager's start and end years, and M_Print's answer to
 * a session key with no entry. The calculator pages run without a request: their control fields
 * are filled by reflection, the private click handler is invoked, and the total, taxable and
 * exempt boxes are read.
 */
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using Xunit;

namespace EasyPay.Tests
{
    public class IxtarixTests
    {
        /// <summary>
        /// Public is included in the binding flags, so the named field may be public or non-public;
        /// a missing field ends in a NullReferenceException.
        /// </summary>
        private static T Control<T>(object page, string name) where T : new()
        {
            var control = new T();
            page.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(page, control);
            return control;
        }

        private static void Calculate(object page)
        {
            // Sender and event arguments are null; an error in the handler arrives wrapped in a
            // TargetInvocationException.
            page.GetType().GetMethod("btnCalculate_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, null });
        }

        [Fact]
        public void GratuityCalculatorExemptsTheLeastOfReceivedCeilingAndFifteenDaysPerYear()
        {
            var page = new IXTARIX.View.TDSGratuityCalculator();
            Control<TextBox>(page, "txtdateofjoining").Text = "2000-04-01";
            Control<TextBox>(page, "txtRetDt").Text = "2020-03-31";
            Control<TextBox>(page, "txtLastDrawnSal").Text = "26000";
            Control<TextBox>(page, "txtGratuityReced").Text = "400000";
            Control<TextBox>(page, "txtGratuityRecedPrvEmp").Text = "500000";
            // The checkbox is created but left unchecked.
            Control<CheckBox>(page, "chkSeasonalEst");
            TextBox total = Control<TextBox>(page, "txtTotal"), taxable = Control<TextBox>(page, "txtTaxable"), exempt = Control<TextBox>(page, "txtExempt");
            foreach (string label in new[] { "lbl1", "lblGratuityReced", "lblHalf", "lblMaxamt", "lblComptYear" }) Control<Label>(page, label);

            Calculate(page);

            // 239 months round to 20 years; 20 x 26000 x 15/26 = 300000, below the 2000000 ceiling
            // less the 500000 already received (1500000) and the 400000 received.
            Assert.Equal("400000", total.Text);
            Assert.Equal("300000", exempt.Text);
            // The taxable part is the 400000 received less the 300000 exemption.
            Assert.Equal("100000", taxable.Text);
        }

        [Fact]
        public void LeaveEncashmentCalculatorExemptsTheLeastOfTheFourLimits()
        {
            var page = new IXTARIX.View.TDSLeaveEncashmentCalculator();
            Control<TextBox>(page, "txtdateofjoining").Text = "2000-04-01";
            Control<TextBox>(page, "txtRetDt").Text = "2020-03-31";
            Control<TextBox>(page, "txtLeaveEncashmentReced").Text = "400000";
            Control<TextBox>(page, "txtLeaveEncashmentRecedPrvEmp").Text = "50000";
            Control<TextBox>(page, "txtLeaveEntitledPerYear").Text = "45";
            Control<TextBox>(page, "txtLeaveEnacashmentReceivedEarlier").Text = "100";
            Control<TextBox>(page, "txtLastDrawnSal").Text = "30000";
            // Left unchecked, like the seasonal checkbox in the gratuity case.
            Control<CheckBox>(page, "chkLegalHeirs");
            TextBox total = Control<TextBox>(page, "txtTotal"), taxable = Control<TextBox>(page, "txtTaxable"), exempt = Control<TextBox>(page, "txtExempt");
            foreach (string label in new[] { "lblAmt1", "lblAmt2", "lblAmt3", "lblAmt4", "lblComptYear" }) Control<Label>(page, label);

            Calculate(page);

            // 20 years x 30 days (45 capped) - 100 days = 500 days: 500000; ten months: 300000;
            // 300000 - 50000 from the previous employer: 250000, the least with 400000 received.
            Assert.Equal("400000", total.Text);
            Assert.Equal("250000", exempt.Text);
            // The taxable part is 400000 - 250000 = 150000.
            Assert.Equal("150000", taxable.Text);
        }

        [Fact]
        public void FinancialYearStartsInAprilOfTheStartYearAndEndsInMarchOfTheEndYear()
        {
            // Both a full month name and a three-letter form are accepted; April falls in the
            // start year and March in the end year.
            Assert.Equal(EasyPay.AppManager.StartYear + "-04-01", IXTARIX.Utils.DateInfo.GetYearStart("April"));
            Assert.Equal(EasyPay.AppManager.StartYear + "-04-30", IXTARIX.Utils.DateInfo.GetYearEnd("April"));
            Assert.Equal(EasyPay.AppManager.EndYear + "-03-01", IXTARIX.Utils.DateInfo.GetYearStart("Mar"));
            Assert.Equal(EasyPay.AppManager.EndYear + "-03-31", IXTARIX.Utils.DateInfo.GetYearEnd("Mar"));
        }

        [Fact]
        public void PrintLoadWithAnExpiredSessionEntryIsReportedInvalid()
        {
            // A bare HttpContext, with a dummy request and a response writing to a StringWriter,
            // is made current. An empty in-process session is added so HttpContext.Current.Session
            // is not null, and the key expired has no entry in it.
            var context = new HttpContext(new HttpRequest(string.Empty, "http://localhost/", string.Empty), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = context;
            try
            {
                EasyPay.Model.IModel model = new IXTARIX.Model.M_Print();
                // The SessionKey names an entry that the session does not hold.
                model.Load(new HybridDictionary { { "ActionCode", "SelectCode" }, { "ActionType", "TypeCode" }, { "SessionKey", "expired" } });
                Assert.Equal(EasyPay.Enums.Result.INVALID, model.ResultType);
            }
            finally
            {
                // Cleared in finally so code that runs later on this thread does not see this
                // context.
                HttpContext.Current = null;
            }
        }
    }
}
