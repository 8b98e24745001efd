/*
 * Code-behind for a page that lists one employee's attachments for a TAN registration and TDS year
 * from the query string and offers a toolbar delete. Load_Data asks the controller for the list
 * with Action T. RenderView places the model's DataTable into dgData when a hash carrying that
 * action comes back. After a delete, Rebind makes the grid raise NeedDataSource, which calls
 * Load_Data again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EasyPay;
using EasyPay.View;
using System.Collections.Specialized;
using EasyPay.Controller;

namespace IXTARIX.View
{
    public partial class Attachment_View : EasyPay.View.BasePage, EasyPay.View.IView
    {
        private IController iController;
        public string PageType
        {
            get { return QS("PageType"); }
        }
        public string TdsYear
        {
            get { return QS("TdsYear"); }
        }
        public string TanReg
        {
            get { return QS("TanReg"); }
        }
        public string EmpID
        {
            get { return QS("EmpID"); }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            iController = new C_Default(this);
            iController.DataModel = new EasyPay.Model.M_WF_TDSDeclaration();
            // Only the first request loads here; later loads run through dgData_NeedDataSource.
            if (!IsPostBack)
            {
                Load_Data();
            }
        }
        private void Load_Data()
        {
            Hash = new HybridDictionary();
            Hash["Task"] = "DoPageLoad";
            Hash["Action"] = "T";
            Hash["TANReg"] = TanReg;
            Hash["TdsYear"] = TdsYear;
            Hash["EmpID"] = EmpID;
            iController.Load(Hash);
        }
        void IView.Initialize()
        {
        }
        void IView.Notify(string Title, string Message, Enums.Result Result, string ApplicationPath)
        {
            ShowMessage(ActionMessage1, Result, Title, Message, ApplicationPath);
        }
        void IView.RenderView(object Data)
        {
            Hash = (HybridDictionary)Data;
            if (Conversion.C.Str(Hash["Action"]) == "T")
            {
                dgData.DataSource = (DataTable)iController.DataModel.DataSource;
            }
        }
        protected void RadToolBar1_ButtonClick(object sender, Telerik.Web.UI.RadToolBarEventArgs e)
        {
            // Runs only for the DoPageLoad command with a row selected. Only the first selected
            // row is deleted, identified by the grid's first client data key and passed under the
            // property name DeclareID.
            if (((Telerik.Web.UI.RadToolBarButton)e.Item).CommandName == "DoPageLoad" && dgData.SelectedItems.Count > 0)
            {
                Hash = new HybridDictionary();
                Hash["Task"] = "DoPageLoad";
                Hash["Action"] = "D";
                Hash["PropertyName"] = "DeclareID";
                Hash["PropertyValue"] = dgData.MasterTableView.DataKeyValues[dgData.SelectedItems[0].ItemIndex][dgData.MasterTableView.ClientDataKeyNames[0]];
                iController.Delete(Hash);
                dgData.Rebind();
            }
        }
        protected void dgData_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
        {
            Load_Data();
        }
    }
}
