/*
 * Lists the TDS declarations of one employee for a TAN registration and TDS year, showing the
 * employee's code and name from the query string, and deletes the selected declaration. Page_Load
 * first checks TDSFunctions.checkIfAllowed for the employee; a refused request shows an error and
 * returns before the controller is created. Otherwise a C_Default controller over
 * M_TDSDeclarationList loads the grid on the first request. Later binds go through
 * dgData_NeedDataSource, which the Rebind after a delete raises. RenderView binds only the
 * "FetchDeclarations" result, and Notify shows every outcome in ActionMessage1.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using CALDABEX.Model;
using CALDABEX.Model.DAO;
using EasyPay.View;
using EasyPay.Model;
using EasyPay.Controller;
using EasyPay;
using msg;

namespace CALDABEX.View
{
	public class TDSDeclaration_DeclarationList : BasePage, IView
    {

        //start of custom properties
        public string PageType
        {
            get
            {
                return this.QS("PageType");
            }
        }

        public string EmpID
        {
            get
            {
                return this.QS("EmployeeID");
            }
        }

        public string EmpName
        {
            get
            {
                return this.QS("EmpName");
            }
        }

        public string EmpCode
        {
            get
            {
                return this.QS("EmpCode");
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

        //end of custom properties

		#region Variable Declaration
		private IController ctlr;

        protected ActionMessage ActionMessage1;
        protected Label lbl1;
        protected Label lblEmployeeName;
        protected Label lbl2;
        protected Label lblEmployeeCode;
        protected Panel pnlGrid;
        protected RadGrid dgData;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!TDSFunctions.checkIfAllowed(this.EmpID))
            {
                // The same text is passed as both message values, and the return skips the labels,
                // the controller and the grid load.
                ShowMessage(this.ActionMessage1, Helper.Web.Data.Enums.Result.Error, "Sorry! You don't have permissions to this page", "Sorry! You don't have permissions to this page", string.Empty);
                return;
            }

            this.ctlr = new C_Default(this);
            this.ctlr.DataModel = new M_TDSDeclarationList();
            // Labels are refreshed from the query string on every request, postbacks included.
            SetTextData(this.lblEmployeeCode, EmpCode);
            SetTextData(this.lblEmployeeName, EmpName);
            if (!IsPostBack)
                BindGrid();
        }


		protected void BindGrid()
		{
            //start of customized view code
			BasePage.ApplyGridFormatting(this.dgData);
			this.Hash = new HybridDictionary();
            this.Hash["Type"] = "DELETE";
			this.Hash["Action"] = "FetchDeclarations";
            this.Hash["EmployeeID"] = this.EmpID;
            this.Hash["TdsYear"] = this.TdsYear;
            this.Hash["TanReg"] = this.TanReg;
            //end of customized view code
			this.ctlr.Load( this.Hash );
		}

        #region View implementation
        void IView.Initialize()
        {
        }

        void IView.Notify(string pVal, string cVal, Helper.Web.Data.Enums.Result action, string errmsg)
        {
            this.ShowMessage(this.ActionMessage1, action, pVal, cVal, errmsg);
        }

        void IView.RenderView(object dsBind)
        {
            this.Hash = (HybridDictionary)dsBind;
            if (Conversion.C.Str(this.Hash["Action"]) == "FetchDeclarations")
            {
                //start of customized view code
                this.dgData.DataSource = this.ctlr.DataModel.DataSource as System.Data.DataTable;

                //end of customized view code
            }
        }
        #endregion

		protected void RadToolBar1_ButtonClick(object sender, Telerik.Web.UI.RadToolBarEventArgs e)
		{

            //start of customized view code
			if(((Telerik.Web.UI.RadToolBarButton)e.Item).CommandName == "DELETE" && this.dgData.SelectedItems.Count > 0)
			{
				this.Hash = new HybridDictionary();
                this.Hash["Type"] = "DELETE";
                // The declaration ID is the second client data key (index 1) of the first selected
                // row, and the request carries only Type and this ID, with no Action.
                this.Hash["DeclarationID"] = this.dgData.MasterTableView.DataKeyValues[this.dgData.SelectedItems[0].ItemIndex]
                    [this.dgData.MasterTableView.ClientDataKeyNames[1]];
				this.ctlr.Delete( this.Hash );
				this.dgData.Rebind();
			}
            //end of customized view code
		}

		protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
		{
			// ctlr is still null when the permission check in Page_Load refused the request, so
			// the grid is then left without data.
			if (this.ctlr != null)
				this.BindGrid();
		}
	}
}
