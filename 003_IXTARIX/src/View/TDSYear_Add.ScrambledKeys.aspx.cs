/*
 * Code-behind for a page where the user picks a year from a combo box and submits it. Page_Load
 * builds a C_Default controller over M_TDSYearMaster. The first request asks the controller to
 * load the year list, and RenderView binds it. Submit passes the chosen text to Create. Each step
 * replaces the page's Hash with a fresh dictionary before filling it.
 */
using System;
using IXTARIX.Model;
using System.Collections.Specialized;
using IXTARIX.Utils;
using Enums;
using Message;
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
            get { return QS("e1zR3dEIm8xn"); }
        }
        public string ItemID
        {
            get { return QS("LxFBYDcu9ntd"); }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Page_Load runs before button handlers, so the controller is rebuilt here on every
            // request, postbacks included, before btnSubmit_Click uses it.
            controller = new C_Default(this);
            controller.DataModel = new M_TDSYearMaster();
            btnCancel.Attributes.Add("onClick", "gylVxF88HpK9J5TTDvmk();");

            if (!IsPostBack)
            {
                LoadPage();
            }
        }

        private void LoadPage()
        {
            Hash = new HybridDictionary();
            Hash["KLrMcfBGUiYl"] = "lJHwFGo6xcQh";
            Hash["DCzoC21rSXlq"] = "xtXQj0I4TUnP";
            controller.Load(Hash);
        }


        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash["nEJTwucNy4mW"] = GetTextData(ddlYear);
            Hash["DCzoC21rSXlq"] = "aRFWz60MgSxZ";
            Hash["KLrMcfBGUiYl"] = "lJHwFGo6xcQh";
            controller.Create(Hash);
        }


        #region IView Members

        void IView.Initialize()
        {
        }

        void IView.Notify(string strMessage, string excMessage, Result resultType, string errorCode)
        {
            // On success the popup closes and no message is shown; every other result goes to
            // ActionMessage1.
            if (resultType == Enums.Result.Successful)
            {
                Window.Close(this, "oACe5tTiZZTQ");
                return;
            }
            ShowMessage(ActionMessage1, resultType, strMessage, excMessage, errorCode);
        }

        void IView.RenderView(object obj)
        {
            Hash = (HybridDictionary)obj;
            // A missing key compares unequal rather than throwing, so hashes for other tasks are
            // ignored.
            if (Conversions.ToString(Hash["DCzoC21rSXlq"]) == "xtXQj0I4TUnP")
            {
                // Text and value both come from TDSYEAR_NAME, so the text that btnSubmit_Click
                // reads equals the value.
                SetListData(ddlYear, controller.DataModel.DataSource, "TDSYEAR_NAME", "TDSYEAR_NAME");

                PreSeedList(ddlYear, false, "NAT96bmFjpJJ", "EfMlnuNzsOfO");

            }
        }
        #endregion
    }
}
