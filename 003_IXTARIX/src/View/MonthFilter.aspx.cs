/*
 * Pop-up that lets the user tick months, stores them in the session under ReferencePeriods as
 * year|month pairs, and then closes itself. Cancel closes the window on the client without a
 * postback.
 */
using Conversion;
using EasyPay;
using EasyPay.Controller;
using EasyPay.Utils;
using EasyPay.View;
using Ionic.Zip;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using IXTARIX.Core;
using static EasyPay.Enums;


namespace IXTARIX.View
{
    public class MonthFilter : EasyPay.View.BasePage, EasyPay.View.IView
    {
        // Fields
        protected UpdatePanel UpdatePanel1;
        protected Panel pnlChk;
        protected CheckBox chk1;
        protected CheckBox chk2;
        protected CheckBox chk3;
        protected CheckBox chk4;
        protected CheckBox chk5;
        protected CheckBox chk6;
        protected CheckBox chk7;
        protected CheckBox chk8;
        protected CheckBox chk9;
        protected CheckBox chk10;
        protected CheckBox chk11;
        protected CheckBox chk12;
        protected Panel pnlButton;
        protected Button btnSubmit;
        protected Button btnCancel;

        // Methods
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            string str = string.Empty;
            // Checkbox number i is the month number: 1 to 3 pair with AppManager.EndYear and 4 to
            // 12 with AppManager.StartYear. For example, ticking chk2 and chk11 gives
            // "<EndYear>|2,<StartYear>|11".
            for (int i = 1; i <= 12; i++)
            {
                // Each of chk1 to chk12 has to be found under pnlChk; if FindControlRecursive
                // returns null, reading Checked throws.
                if (((CheckBox)FindControlRecursive(this.pnlChk, "chk" + i)).Checked)
                {
                    if (i < 4)
                    {
                        str = str + Conversion.C.Str(AppManager.EndYear) + "|" + i + ",";
                    }
                    else if (i < 10)
                    {
                        str = str + Conversion.C.Str(AppManager.StartYear) + "|" + i + ",";
                    }
                    else
                    {
                        str = str + Conversion.C.Str(AppManager.StartYear) + "|" + i + ",";
                    }
                }
            }
            // Only the trailing comma is trimmed; with nothing ticked an empty string is stored.
            str = str.TrimEnd(new[] {','});
            SessionValue.SetSessionValue("ReferencePeriods", str);
            Window.Close(this, "Month Filter");
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            btnCancel.Attributes.Add("OnClick", "javascript:self.close()");
        }
    }
}
