using System;
using System.Linq;
using System.Web;
using EasyPay.View;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Controller;
using EasyPay.Model;
using Helper;
using EasyPay;
using Result = EasyPay.Enums.Result;
using msg;
using Telerik.Web.UI;


namespace IXTARIX.View
{
    /// <summary>
    /// Lists the banks that tax deposits go through and deletes the selected one; the grid is
    /// filled through the controller, which calls back into RenderView.
    /// </summary>
    public class TDSChallan_Bank : BasePage, IView
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected Telerik.Web.UI.RadGrid dgData;
        protected System.Web.UI.WebControls.Panel pnlGrid;

        #region Properties
        public string PageType
        {
            get
            {
                return QS(Req.PageType);
            }
        }

        public string ItemID
        {
            get
            {
                return QS(Req.SelectedItemIndex);
            }
        }
        #endregion

        #region Control Definitions
        IController controller;
        #endregion

        //Constructor
        public TDSChallan_Bank()
        {

        }

        #region PageLoad
        /// <summary>
        /// <para>Overrides Page_Load.</para>
        /// <para>Occurs on Page Load event</para>
        /// <para>Contains methods to be called on Page Load</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The controller and data model are rebuilt on every request, because event handlers
            // such as the toolbar click and NeedDataSource use them on postbacks too.
            controller = new C_Default(this);
            controller.DataModel = new IXTARIX.Model.M_TDSChallanBank();

            // On postbacks the grid gets its rows from NeedDataSource, so the initial load runs
            // only on the first request.
            if (!IsPostBack)
            {
                LoadData();
            
            }
        }


        #endregion


        #region LoadData
        private void LoadData()
        {
            Hash = new HybridDictionary();
            // RenderView only binds the grid when the operation comes back as Load, so this key
            // must match what RenderView checks.
            Hash[Key.QueryName] = Qry.Select;
            Hash[Key.Operation] = Op.Load;
            controller.Load(Hash);         
        }
        #endregion

        #region IView members
        /// <summary>
        /// Initialize a reference to the form.
        /// </summary>
        void IView.Initialize()
        {

        }

        /// <summary>
        /// Notify the View to a Controller
        /// </summary>
        /// <param name="p"></param>
        /// <param name="objectId"></param>
        /// <param name="result"></param>
        /// <param name="returnResult"></param>
        void IView.Notify(String p, string objectId, Result result, string returnResult)
        {
            // On success the hosting window is closed and receives the data source as text, which
            // the opener reads as the return value.
            if (result == EasyPay.Enums.Result.Success)
            {
                Window.Close(this, "radwindow_close = '" + Conversion.C.Str(controller.DataModel.DataSource) + "'");
            }
        }


        /// <summary>
        /// Render the view from the Datamodel
        /// </summary>
        /// <param name="o"></param>
        void IView.RenderView(Object o)
        {
            Hash = (HybridDictionary)o;
            if (Conversion.C.Str(Hash[Key.Operation]) == Op.Load)
            {
                dgData.DataSource = (DataTable)controller.DataModel.DataSource;
            }
        }
        #endregion

        #region Methods
        #endregion

        /// <summary>
        /// RadGrid raises this whenever it needs rows again, including after Rebind, so deletes and
        /// paging reload from the database.
        /// </summary>
        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            LoadData();
        }
        protected void RadToolBar1_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            if (((RadToolBarButton)e.Item).CommandName == Qry.Delete)
            {
                Hash = new HybridDictionary();
                Hash[Key.QueryName] = Qry.Select;
                Hash[Key.Operation] = Op.Delete;
                // Nothing is deleted when no row is selected. The key is read from the first
                // client data key name.
                if (dgData.SelectedItems.Count == 0)
                    return;
                Hash[IXTARIX.Model.Key.BankID] = dgData.MasterTableView.DataKeyValues[dgData.SelectedItems[0].ItemIndex][dgData.MasterTableView.ClientDataKeyNames[0]];
                controller.Delete(Hash);
                // Rebind raises NeedDataSource so the deleted bank disappears from the list.
                this.dgData.Rebind();
            }
        
        }

    }
    //End of class : TDSChallan_Bank
}
