/*
 * Code-behind for a grid page that lists records under Task "VIEW" and deletes the selected one
 * from a toolbar button. Page_Load only builds the C_Default controller over M_TDSYearMaster. The
 * grid pulls its rows through NeedDataSource, which calls LoadPage, and RenderView binds them.
 * After a delete the grid rebinds so the list is reloaded.
 */
using System;
using System.Data;
using IXTARIX.Utils;
using static EasyPay.Enums;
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
            get { return QS("PageType"); }
        }
        public string ItemID
        {
            get { return QS("ItemID"); }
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
            Hash["PageId"] = "TDSYEAR";
            Hash["Task"] = "VIEW";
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
            if (Conversions.ToString(Hash["Task"]) == "VIEW")
            {
                dgData.DataSource = (DataTable)controller.DataModel.DataSource;
            }
        }
        #endregion

        /// <summary>
        /// Deletes the selected year. With no row selected, nothing is deleted.
        /// </summary>
        protected void RadToolBar1_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            if (((RadToolBarButton)(e.Item)).CommandName == "TDSYEAR")
            {
                Hash = new HybridDictionary();
                // PageId here is "DELETE", not "TDSYEAR". Hash is replaced before the selection
                // check, so even an early return leaves it holding only this key.
                Hash["PageId"] = "DELETE";
                if (dgData.SelectedItems.Count == 0)
                    return;
                // Reads the first selected row's data-key entry named by ClientDataKeyNames[0].
                Hash["ItemID"] = (dgData.MasterTableView.DataKeyValues[dgData.SelectedItems[0].ItemIndex])[dgData.MasterTableView.ClientDataKeyNames[(0)]];
                controller.Delete(Hash);
                // Rebind raises NeedDataSource, which calls LoadPage to reload the list after the
                // delete.
                dgData.Rebind();

            }

        }

        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            LoadPage();
        }
    }
}
