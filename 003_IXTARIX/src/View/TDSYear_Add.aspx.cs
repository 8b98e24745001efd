/*
 * Code-behind for a page where the user picks a year from a combo box and submits it. Each request
 * builds a C_Default controller over M_TDSYearMaster. The first request loads the list under Task
 * "YEARDEFINED", and RenderView binds it. Submit sends the chosen text under Task "ADD". Both
 * hashes carry PageId "TDSYEAR".
 */
using System;
using IXTARIX.Model;
using System.Collections.Specialized;
using IXTARIX.Utils;
using static EasyPay.Enums;
using EasyPay.View;
using EasyPay.Controller;
using Telerik.Web.UI;
using Microsoft.VisualBasic.CompilerServices;


namespace IXTARIX.View
{
    public partial class TDSYear_Add : BasePage, IView
    {
        IController controller;
        public string PageType
        {
            get { return QS("PageType"); }
        }
        public string ItemID
        {
            get { return QS("ItemID"); }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            controller = new C_Default(this);
            controller.DataModel = new M_TDSYearMaster();
            // Returning the script's result lets window_onclose cancel the button's postback by
            // returning false.
            btnCancel.Attributes.Add("onClick", "return window_onclose();");

            if (!IsPostBack)
            {
                LoadPage();
            }
        }

        private void LoadPage()
        {
            Hash = new HybridDictionary();
            Hash["PageId"] = "TDSYEAR";
            Hash["Task"] = "YEARDEFINED";
            controller.Load(Hash);
        }


        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            // Text and value are both TDSYEAR_NAME, so the text read here is the year name itself.
            Hash["TDSYear"] = GetTextData(ddlYear);
            Hash["Task"] = "ADD";
            Hash["PageId"] = "TDSYEAR";
            controller.Create(Hash);
        }


        #region IView Members

        void IView.Initialize()
        {
        }

        void IView.Notify(string strMessage, string excMessage, Result resultType, string errorCode)
        {
            // Success closes the popup without showing a message; any other result goes to
            // ActionMessage1.
            if (resultType == Enums.Result.Successful)
            {
                Window.Close(this, "MElEIzVEMTU3NkNSJDol");
                return;
            }
            ShowMessage(ActionMessage1, resultType, strMessage, excMessage, errorCode);
        }

        void IView.RenderView(object obj)
        {
            Hash = (HybridDictionary)obj;
            // Only the "YEARDEFINED" result is bound; a missing Task key compares unequal instead
            // of throwing.
            if (Conversions.ToString(Hash["Task"]) == "YEARDEFINED")
            {
                SetListData(ddlYear, controller.DataModel.DataSource, "TDSYEAR_NAME", "TDSYEAR_NAME");

                PreSeedList(ddlYear, false, "preseed", "----Select-----");

            }
        }
        #endregion
    }
}
