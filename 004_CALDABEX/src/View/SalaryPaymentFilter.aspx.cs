using System;
using System.Collections.Specialized;


using Conversion;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay.Utils;
using EasyPay.View;

using CALDABEX.Model;
using CALDABEX.Message;

namespace CALDABEX.View
{
    /// <summary>
    /// This class is ChildWindow to Select the Salary Payment Filters
    /// </summary>
    public class SalaryPaymentFilter : EasyPay.View.BasePage, EasyPay.View.IView
    {
        private IController controller = null;

        #region Code Dont Touch
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.CheckBoxList chkSPayment;
        protected System.Web.UI.WebControls.Panel Panel2;
        protected System.Web.UI.WebControls.Button btnSubmit;
        protected System.Web.UI.WebControls.Button btnCancel;
        #endregion Code Dont Touch

        #region Page Events & Methods
        /// <summary>
        /// This methos is page load event
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            //----The Hierarchy Page Exposes Methods/Properties will be interacted here
            controller = new C_Default(this);
            controller.DataModel = new M_SPayment();
            // Cancel closes the popup on the client without a postback.
            btnCancel.Attributes.Add("onclick", "javascript:window.close();");
            if (!IsPostBack)
            {
                LoadData();
            }
        }

        #endregion Page Events & Methods

        #region DataProcess
        protected void LoadData()
        {
            Hash = new HybridDictionary();
            Hash[ConstantProvider.c_last_event] = ConstantProvider.c_welcome;
            Hash[ConstantProvider.c_processmode] = ConstantProvider.c_onload;
            controller.Load(Hash);
        }        
        #endregion DataProcess
        
        #region Button Events
        /// <summary>
        /// This is button click event for OK button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            string selectedvalues = string.Empty;
            for (int i = 0; i < chkSPayment.Items.Count; i++)
            {
                if (chkSPayment.Items[i].Selected)
                {
                    // Selected values are joined with commas in list order; for example, A and C
                    // selected give "A,C".
                    selectedvalues = selectedvalues + chkSPayment.Items[i].Value + ",";
                }
            }
            //----remove last , from the string
            selectedvalues = selectedvalues.TrimEnd(',');

            //----store the required params in session variable
            SessionValue.SetSessionValue("SPaymentOption", selectedvalues);

            //----close the pop up
            Window.Close(this, ConstantProvider.c_printmail);
        }
        #endregion Button Events

        #region IView Members

        void IView.Initialize()
        {
            //----Intentionally kept this method definition intact
        }

        void IView.Notify(string actionmessge, string actiontag, Enums.Result result, string errorDescription)
        {
            if (result == Enums.Result.Success)
            {
                // A successful result closes the popup with the same key that btnSubmit_Click
                // uses.
                Window.Close(this, ConstantProvider.c_printmail);
            }
        }

        void IView.RenderView(object dataSource)
        {
            //Set the Params in the Hash Table
            Hash = (HybridDictionary)dataSource;

            if (C.Str(Hash[ConstantProvider.c_processmode]) == ConstantProvider.c_onload)
            {
                // The payment options are listed with the option column as the value and the
                // description column as the text.
                SetListData(chkSPayment, controller.DataModel.DataSource, ConstantProvider.c_consReportOption, ConstantProvider.c_spConsDescri);
            }
        }
        #endregion IView Members
    }
}
