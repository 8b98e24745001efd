/*
 * Month picker popup. The cancel button closes the window in the browser. Submit turns the twelve
 * month check boxes into a year-month list, stores it in the session under "Filter", and closes
 * the window with "Refresh".
 */
using System;
using EasyPay.Utils.Controls;
using EasyPay;
using EasyPay.Controller;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.Model;
using EasyPay.View;
using EasyPay.Utils;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace CALDABEX.View
{
    public class MonthFilter : BasePage, IView
    {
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

        protected void Page_Load(object sender, EventArgs e)
        {
            btnCancel.Attributes.Add("onclick", "javascript:self.close();");
        }

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            string value = string.Empty;

            // Boxes chk1 to chk12 stand for month numbers. Months 1–3 take AppManager.EndYear and
            // months 4–12 take StartYear, with no zero padding. With StartYear S and EndYear E,
            // ticking 2, 4 and 12 gives "E-2,S-4,S-12".
            for (int i = 1; i <= 12; i++)
            {
                if (((CheckBox)BasePage.FindControlRecursive(pnlChk, "chk" + i)).Checked == true)
                {


                    if (i < 4) value = value + ValueConverter.Str(AppManager.EndYear) + "-" + i + ",";
                    if (i > 3 && i < 10) value = value + ValueConverter.Str(AppManager.StartYear) + "-" + i + ","; ;
                    if (i > 9) value = value + ValueConverter.Str(AppManager.StartYear) + "-" + i + ",";

                }
            }

            // Drops the last comma; with nothing ticked, the stored filter is an empty string.
            value = value.TrimEnd(',');


            SessionValue.SetSessionValue("Filter", value);
            BasePage.Window.Close(this, "Refresh");
        }

    }
}
