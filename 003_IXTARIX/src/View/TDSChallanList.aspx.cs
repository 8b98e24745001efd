/*
 * Lists challan rows for the TAN registration and TDS year taken from the page request, and lets
 * the user delete a row or print a challan report for it. Page_Load builds a fresh C_Default
 * controller with an M_TDSChallan model on every request. The first request and every later grid
 * refresh go through BindGrid, which hands a Load request dictionary to the controller. RenderView
 * binds the grid to the model's DataSource table only when the dictionary it receives names
 * Op.Load. Toolbar actions read the key of the first selected row, and a delete rebinds
 * afterwards, which routes back through dgData_NeedDataSource into BindGrid.
 */
using System;
using System.Web;
using EasyPay.View;
using Telerik.Web.UI;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay;
using Result = EasyPay.Enums.Result;
using msg;
using Helper;


namespace IXTARIX.View
{
    public class TDSChallan_View : BasePage, IView
    {
        /// <summary>
        /// Recreated in every Page_Load, so the toolbar and grid handlers, which ASP.NET runs after
        /// Load, see a controller bound to a new M_TDSChallan model.
        /// </summary>
        IController controller;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected msg.ActionMessage ActionMessage1;
        protected System.Web.UI.WebControls.Panel pnlGrid;
        protected Telerik.Web.UI.RadGrid dgData;
        #region Properties
        public string PageType
        {
            get
            {
                return QS(Req.PageType);
            }
        }
        /// <summary>
        /// Read through QS on every access rather than stored, so the load and print requests use
        /// the same year on postbacks as on the first request.
        /// </summary>
        public string TdsYear
        {
            get
            {
                return QS(Key.TdsYear);
            }
        }
        public string TanReg
        {
            get
            {
                return QS(Key.TanReg);
            }
        }
        #endregion

      
        public TDSChallan_View()
        {
        }
#region PAge Load

        protected void Page_Load(object sender, EventArgs e)
        {
            controller = new C_Default(this);
            controller.DataModel = new IXTARIX.Model.M_TDSChallan();
            if (!IsPostBack)
            {
                this.BindGrid();
            }
        }
        #endregion

        #region BindGrid/Load Data
        private void BindGrid()
        {
            // A new dictionary per call keeps keys left in the shared Hash by a delete or print
            // request out of the load request.
            Hash = new HybridDictionary();
            Hash[Key.QueryName] = Qry.Select;
            Hash[Key.Operation] = Op.Load;
            
            Hash[Key.TanReg] = this.TanReg;
            Hash[Key.TdsYear] = this.TdsYear;

            controller.Load(Hash);

        }
        #endregion




        void IView.Initialize()
        {

        }

        void IView.Notify(String p, string objectId, Result result, string returnResult)
        {
            ShowMessage(ActionMessage1, result, p, objectId, returnResult);
        }

        void IView.RenderView(Object o)
        {
            Hash = (HybridDictionary)o;
            if (Conversion.C.Str(Hash[Key.Operation]) == Op.Load)
            {
                dgData.DataSource = (DataTable)controller.DataModel.DataSource;
            }
        }


        protected void RadToolBar1_ButtonClick(object sender, RadToolBarEventArgs e)
        {
            if (((RadToolBarButton)e.Item).CommandName == Qry.Delete && dgData.SelectedItems.Count > 0)
            {
                Hash = new HybridDictionary();
                Hash[Key.QueryName] = Qry.Select;
                Hash[Key.Operation] = Op.Delete;
                // Requires a selected row; the click is ignored otherwise.
                Hash[IXTARIX.Model.Key.ChallanYrlDtlID] = dgData.MasterTableView.DataKeyValues[dgData.SelectedItems[0].ItemIndex][dgData.MasterTableView.ClientDataKeyNames[0]];
                controller.Delete(Hash);
                this.dgData.Rebind();
            }

            // Print passes the selected row's key as the report template together with year and
            // TAN. SetReportParams turns the dictionary into a string appended to the report URL,
            // and the application name value is derived from Hash[Key.Operation], which here holds
            // Op.Print.
            if (((RadToolBarButton)e.Item).CommandName == IXTARIX.View.Key.Print && dgData.SelectedItems.Count > 0)
            {
                Hash = new HybridDictionary();
                Hash[Key.QueryName] = Qry.Select;
                Hash[Key.Operation] = Op.Print;
                Hash[Key.TdsYear] = this.TdsYear;
                Hash[Key.TanReg] = this.TanReg;
                Hash[IXTARIX.View.Key.ReportTemplate] = dgData.MasterTableView.DataKeyValues[dgData.SelectedItems[0].ItemIndex][dgData.MasterTableView.ClientDataKeyNames[0]];

                //***Start Rpt*****
                string nrp = IXTARIX.Rpt.ReportParameters.SetReportParams(Hash);
                BasePage.Window.SetValue(this, "applicationName", IXTARIX.Model.DAO.TDSFunctions.GetCompanyUserKey(Conversion.C.Str(Hash[Key.Operation])));
                BasePage.Window.Execute(this, "Report.aspx?test=1ft698ik139u21cde11896529e4621" + nrp + "&ReportName=Challan");
                //***End Rpt*****
            }
        
        
        }

        /// <summary>
        /// Also reached from Rebind after a delete, so refreshed rows come from the same Load
        /// request as the first view.
        /// </summary>
        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            BindGrid();
        }

    }
    //End of class : TDSChallan_View
}
