/*
 * Code-behind for a grid page that lists records and deletes the selected one from a toolbar.
 * Page_Load only builds the C_Default controller over M_TDSYearMaster. The grid pulls its rows
 * through NeedDataSource, which calls LoadPage, and RenderView binds them when the hash carries
 * LoadPage's task value. A delete sends the selected row's first client key to Delete, then
 * rebinds.
 */
using System;
using System.Data;
using IXTARIX.Utils;
using Enums;
using Message;
using EasyPay.View;
using EasyPay.Controller;
using IXTARIX.Model;
using System.Collections.Specialized;
using Telerik.Web.UI;
using Microsoft.VisualBasic.CompilerServices;

namespace IXTARIX.View
{
    public partial class TDSYear_View : BasePage, IView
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
            // No first-load call is needed, because the grid requests its data through
            // dgData_NeedDataSource.
            controller = new C_Default(this);
            controller.DataModel = new M_TDSYearMaster();
        }
        #region Methods


        private void LoadPage()
        {
            Hash = new HybridDictionary();
            Hash["KLrMcfBGUiYl"] = "lJHwFGo6xcQh";
            Hash["DCzoC21rSXlq"] = "FVV999HOYBbV";
            controller.Load(Hash);
        }

        #endregion

        #region IView Members

        void IView.Initialize()
        {
        }

        void IView.Notify(string strMessage, string excMessage, Result resultType, string errorCode)
        {
            // Every outcome, success included, is shown in ActionMessage1, and the page stays
            // open.
            ShowMessage(ActionMessage1, resultType, strMessage, excMessage, errorCode);
        }

        void IView.RenderView(object obj)
        {
            Hash = (HybridDictionary)obj;
            if (Conversions.ToString(Hash["DCzoC21rSXlq"]) == "FVV999HOYBbV")
            {
                dgData.DataSource = (DataTable)controller.DataModel.DataSource;
            }
        }
        #endregion

        protected void RadToolBar1_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            if (((RadToolBarButton)(e.Item)).CommandName == "lJHwFGo6xcQh")
            {
                Hash = new HybridDictionary();
                Hash["KLrMcfBGUiYl"] = "S4x8Et4qCNy5";
                // Takes the first selected row and reads its data-key entry named by
                // ClientDataKeyNames[0].
                Hash["FdqgXNRSIjjF"] = (dgData.MasterTableView.DataKeyValues[dgData.SelectedItems[0].ItemIndex])[dgData.MasterTableView.ClientDataKeyNames[(0)]];
                controller.Delete(Hash);
                // Rebind raises NeedDataSource again, which calls LoadPage so the grid reloads
                // after the delete.
                dgData.Rebind();

            }

        }

        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            LoadPage();
        }
    }
}
