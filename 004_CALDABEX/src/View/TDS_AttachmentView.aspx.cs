/*
 * Code-behind for a grid listing one employee's TDS attachments for a TAN registration and TDS
 * year, with a toolbar delete. Every load goes through getData, which asks the controller for page
 * P074. The controller then calls RenderView, which hands the model's table to the grid. The
 * grid's NeedDataSource event also calls getData, so the Rebind after a delete reloads the list.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using msg;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay.View;
using Telerik.Web.UI;
using static EasyPay.Enums;
using CALDABEX.Model.DAO;
using Conversion;

namespace CALDABEX.View
{
    public partial class Attachment_View : BasePage, IView
    {
        IController controller;
        public string PageType { get { return QS("Pg"); } }
        public string TdsYear { get { return QS("x"); } }
        public string TanReg { get { return QS("tan"); } }
        public string EmpID { get { return QS("Eid"); } }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!TDSFunctions.checkIfAllowed(EmpID))
            {
                ShowMessage(ActionMessage1, Result.Message, "Unauthorised Access. Protocol not allowed.", "Unauthorised Access. Protocol not allowed.", string.Empty);
                return;
            }
            controller = new C_Default(this);
            controller.DataModel = new M_WF_TDSDeclaration();
            if (!IsPostBack) getData();
        }
        private void getData()
        {
            Hash = new HybridDictionary();
            Hash["iMode"] = "01";
            Hash["pg"] = "P074";
            Hash["TAN_REGNO"] = TanReg;
            Hash["TDS_YEAR"] = TdsYear;
            Hash["EMP_ID"] = EmpID;
            controller.Load(Hash);
        }
        void IView.Initialize()
        {

        }
        void IView.Notify(string title, string msg, Result result, string tag)
        {
            // Every controller message is shown, success included; unlike the add page, this view
            // does not close the window.
            ShowMessage(ActionMessage1, result, title, msg, tag);
        }
        void IView.RenderView(object renderAs)
        {
            Hash = (HybridDictionary)renderAs;
            if (Hash["pg"].Str() == "P074")
            {
                dgData.DataSource = (DataTable)controller.DataModel.DataSource;
            }
        }
        protected void RadToolBar1_ButtonClick(object sender, RadToolBarEventArgs e)
        {

            // Command "01" deletes only the first selected row, sending its data key with P074D
            // and a confirmation message; nothing happens when no row is selected.
            if (((RadToolBarButton)e.Item).CommandName == "01" && dgData.SelectedItems.Count > 0)
            {
                Hash = new HybridDictionary();
                Hash["iMode"] = "01";
                Hash["pg"] = "P074D";
                Hash["pg.ConfirmMessage"] = "All the Data Mapped With This Head Will Be Removed <br />Confirm To Delete ???";
                Hash["ID"] = ((Hashtable)dgData.MasterTableView.DataKeyValues[dgData.SelectedItems[0].ItemIndex])[dgData.MasterTableView.ClientDataKeyNames[0]];
                controller.Delete(Hash);
                dgData.Rebind();
            }

        }

        /// <summary>
        /// The grid asks for data here whenever it rebinds, so the list is always fetched again
        /// through the controller.
        /// </summary>
        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            getData();
        }
    }
}
