/*
 * Lists the challans for the TAN registration and TDS year given in the query string, through a
 * C_Default controller over M_TDSChallan, and deletes or prints the selected one. Page_Load
 * fetches on the first request; afterwards the grid asks again through dgData_NeedDataSource,
 * which the Rebind after a delete raises. RenderView binds the model's DataTable only for the
 * "FetchChallans" action, and Notify reports every outcome in ActionMessage1 instead of closing
 * the page. Printing does not go through the controller: it turns the request dictionary into
 * report parameters and hands them to a client script.
 */
using System;
using System.Collections.Specialized;
using Telerik.Web.UI;
using CALDABEX.Utils;
using CALDABEX.Model;
using CALDABEX.Model.DAO;
using CALDABEX.Rpt;
using EasyPay.Rpt;
using EasyPay.View;
using EasyPay.Model;
using EasyPay.Controller;
using EasyPay;
using System.Data;

namespace CALDABEX.View
{
	public class TDSChallan_View : BasePage, IView
    {

        #region Custom Properties

        public string PageType
        {
            get
            {
                return this.QS("PageType");
            }
        }

        public string TdsYear
        {
            get
            {
                return this.QS("TdsYear");
            }
        }

        public string TanReg
        {
            get
            {
                return this.QS("TanReg");
            }
        }

        #endregion

        # region Variable Declaration
        private IController ctlr;

        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected msg.ActionMessage ActionMessage1;
        protected System.Web.UI.WebControls.Panel pnlGrid;
        protected Telerik.Web.UI.RadGrid dgData;
		# endregion

		protected void Page_Load(object sender, EventArgs e)
		{
			// Rebuilt on each request so that toolbar and grid events, which run after Page_Load,
			// have a controller.
			this.ctlr = new C_Default( this );
			this.ctlr.DataModel = new M_TDSChallan();

            if (!IsPostBack)
			{
                this.LoadGridValues();
            }
		}

        private void LoadGridValues()
        {
            this.Hash = new HybridDictionary();
            this.Hash["Type"] = "DELETE";
            this.Hash["Action"] = "FetchChallans";
            // TanReg and TdsYear are read from the query string on every fetch, so the grid stays
            // limited to that registration and year across postbacks.
            this.Hash["TanReg"] = this.TanReg;
            this.Hash["TdsYear"] = this.TdsYear;

            this.ctlr.Load(this.Hash);
        }

		void IView.Initialize() {}

		void IView.Notify( string pVal, string cVal, Helper.Web.Data.Enums.Result action, string errmsg ) 
		{ 
            //start of customized view code
			this.ShowMessage( this.ActionMessage1, action, pVal, cVal, errmsg );
            //end of customized view code
		}

		void IView.RenderView( object dsBind ) 
		{ 
			this.Hash = (HybridDictionary) dsBind;
			// Results for other actions are ignored here, so the grid keeps its previous source.
			if ( Conversion.C.Str( this.Hash["Action"] ) == "FetchChallans" )
			{
                //start of customized view code
                this.dgData.DataSource = this.ctlr.DataModel.DataSource as DataTable;
                //end of customized view code
			}
		}

		protected void RadToolBar1_ButtonClick(object sender, Telerik.Web.UI.RadToolBarEventArgs e)
		{
			if(((Telerik.Web.UI.RadToolBarButton)e.Item).CommandName == "DELETE" && this.dgData.SelectedItems.Count > 0)
			{
                //start of customized view code
				this.Hash = new HybridDictionary();
				this.Hash["Type"] = "DELETE";
				this.Hash["Action"] = "Delete";
				// Both delete and print need a selected row (the click is ignored otherwise) and
				// take the challan reference from the first client data key.
				this.Hash["ChallanRefNo"] = this.dgData.MasterTableView.DataKeyValues[this.dgData.SelectedItems[0].ItemIndex]
					[this.dgData.MasterTableView.ClientDataKeyNames[0]];
				this.ctlr.Delete( this.Hash );
                this.dgData.Rebind();
                //end of customized view code
			} 
            else if (((Telerik.Web.UI.RadToolBarButton)e.Item).CommandName == "PRINT" && this.dgData.SelectedItems.Count > 0)
            {
                //start of customized view code
                this.Hash = new HybridDictionary();
                this.Hash["Type"] = "DELETE";
                this.Hash["Action"] = "ViewChallan";
                this.Hash["TdsYear"] = this.TdsYear;
                this.Hash["TanReg"] = this.TanReg;
                this.Hash["ChallanRefNo"] = this.dgData.MasterTableView.DataKeyValues[this.dgData.SelectedItems[0].ItemIndex]
                    [this.dgData.MasterTableView.ClientDataKeyNames[0]];
                string reportParams = ReportParameters.SetReportParams(this.Hash);
                // pageType is derived from the action name, here "ViewChallan", and is set before
                // PrintView is queued with the parameter string.
                BasePage.Window.SetValue(this, "pageType", TDSFunctions.GetReportPageType(Conversion.C.Str(this.Hash["Action"])));
                BasePage.Window.Execute(this, "PrintView('" + reportParams + "');");
                //end of customized view code
            }
        }

		protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
		{
			this.LoadGridValues();
		}

    }
}
