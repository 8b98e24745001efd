/*
 * Lets the user choose salary payment codes and hands the selection back through session state.
 * Page_Load creates the controller on every request, wires Cancel to close the window on the
 * client, and on first load requests Records, which RenderView binds to the checkbox list. Submit
 * joins the ticked values with commas, stores them under "SalaryPaymentCodes" and closes the
 * window with "Window_Event".
 */
using System;
using System.Collections.Specialized;
using Conversion;
using EasyPay;
using EasyPay.View;
using EasyPay.Model;
using EasyPay.Controller;
using Helper.Web;
using static EasyPay.Enums;
using Helper;
using System.Web.UI;
using System.Web.UI.WebControls;
using EasyPay.Utils;

namespace IXTARIX.View
{
    public class SalaryPaymentFilter : EasyPay.View.BasePage, EasyPay.View.IView
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.CheckBoxList chkSPayment;
        protected System.Web.UI.WebControls.Panel Panel2;
        protected System.Web.UI.WebControls.Button btnSubmit;
        protected System.Web.UI.WebControls.Button btnCancel;

        #region " Variables "
        IController controller;

       

        #endregion


        #region " Events "

        protected void Page_Load(object sender, System.EventArgs e)
        {

            // Created in Page_Load rather than Page_Init; this still happens before
            // btnSubmit_Click, because click handlers run after Page_Load.
            controller = new C_Default(this);
            controller.DataModel = new IXTARIX.Model.M_SPayment();
            // Returning false closes the window on the client without posting back.
            btnCancel.Attributes.Add("onClick", "window.close(); return false;");
            if (!(IsPostBack))
            {
                LoadData();
            }
        }
        #endregion

        #region " Methods "
        protected void LoadData()
        {
            Hash = new HybridDictionary();
            Hash["template_type"] = "IModel";
            Hash["fetch_type"] = "Records";
            controller.Load(Hash);
        }
        #endregion

        #region " IView Members "

        void IView.Initialize()
        {
        }

        void IView.Notify(string code, string message, Enums.Result result, string process_name)
        {
            // The window closes only on a successful result; any other result is ignored here.
            if (result == Result.Success)
            {
                
                Window.Close(this, "Window_Event");
            }
        }

        void IView.RenderView(object p_data)
        {
            Hash = ((HybridDictionary)(p_data));
            if (C.Str(Hash["fetch_type"]) == "Records")
            {
                // The SalaryPaymentCode column supplies both the text and the value of each
                // checkbox.
                SetListData(this.chkSPayment, controller.DataModel.DataSource, "SalaryPaymentCode", "SalaryPaymentCode");
                
            }

        }
        #endregion

        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            // Ticking A and C gives "A,C," and then "A,C". With nothing ticked, an empty string is
            // stored.
            string strData = string.Empty;
            for (int i = 0; i < chkSPayment.Items.Count; i++)
            {
                if (chkSPayment.Items[i].Selected == true)
                    strData = strData + chkSPayment.Items[i].Value + ",";
            }
            strData = strData.TrimEnd(',');
            SessionValue.SetSessionValue("SalaryPaymentCodes", strData);

            Window.Close(this, "Window_Event");


        }
    }
}
