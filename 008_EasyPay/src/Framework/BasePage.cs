using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

namespace EasyPay.View
{
    /// <summary>
    /// Base of the EasyPay pages: the page base of the TDS module (003_IXTARIX/src/View/
    /// BasePage.aspx.cs, compiled into this assembly as it stands) under the EasyPay name.
    /// </summary>
    public class BasePage : IXTARIX.View.BasePage
    {
        /// <summary>The window scripts of the page base, with the cancel button's: close the window.</summary>
        protected new class Window : IXTARIX.View.BasePage.Window
        {
            public const string _doCancel = "window.close(); return false;";
        }

        /// <summary>
        /// The push notice to the mobile app of the employees in the rows of dt. No push service
        /// runs here: a plain stand-in that writes each notice (the row's values) to the trace.
        /// </summary>
        public static void SendMobileNotification(System.Data.DataTable dt)
        {
            if (dt == null) return;
            foreach (System.Data.DataRow row in dt.Rows)
            {
                System.Diagnostics.Trace.WriteLine(string.Join(" | ", System.Array.ConvertAll(row.ItemArray, Conversion.ValueConverter.Str)), "MobileNotification");
            }
        }

        /// <summary>
        /// Shows a value in a control: the text of a text box, label, button or numeric box, the
        /// value of a hidden field, the selected value of a list (when the list holds it).
        /// </summary>
        protected void SetTextData(Control ctl, object value)
        {
            string text = Conversion.ValueConverter.Str(value);
            if (ctl is TextBox) ((TextBox)ctl).Text = text;
            else if (ctl is Label) ((Label)ctl).Text = text;
            else if (ctl is Button) ((Button)ctl).Text = text;
            else if (ctl is LinkButton) ((LinkButton)ctl).Text = text;
            else if (ctl is HiddenField) ((HiddenField)ctl).Value = text;
            else if (ctl is RadNumericTextBox) ((RadNumericTextBox)ctl).Text = text;
            else if (ctl is RadTextBox) ((RadTextBox)ctl).Text = text;
            else if (ctl is ListControl)
            {
                ListItem item = ((ListControl)ctl).Items.FindByValue(text);
                if (item != null) ((ListControl)ctl).SelectedValue = text;
            }
            else if (ctl is RadComboBox)
            {
                RadComboBoxItem item = ((RadComboBox)ctl).FindItemByValue(text);
                if (item != null) ((RadComboBox)ctl).SelectedValue = text;
            }
        }
    }
}

namespace IXTARIX
{
    /// <summary>
    /// The application settings as the TDS module's page base (compiled into this assembly, see
    /// above) names them: EasyPay.AppManager.
    /// </summary>
    public class AppManager : EasyPay.AppManager
    {
    }
}
