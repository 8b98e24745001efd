/*
 * Lists provisional tax computations per employee for a TAN registration and TDS year from the
 * query string, and opens a chosen report for one or more employees. The grid fetch through
 * C_Default and M_TDSComputation takes its EmployeeID from the "EmpFilter" session value, which
 * the first request clears so a value left from an earlier visit is not reused; Button1_Click
 * rebinds to pick up a filter set later. btnView_Click takes employees either from the
 * "pEmpFilter" session list, when hdnFilter is true, or from the selected grid row. It then opens
 * the report page in the browser with the report file name and the parameters built from the
 * request dictionary. Each fetch render also shows or hides four grid columns according to Users
 * settings.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using CALDABEX.Model;
using CALDABEX.Model.DAO;
using CALDABEX.Utils;
using CALDABEX.Rpt;
using msg;
using EasyPay.View;
using EasyPay.Model;
using EasyPay.Controller;
using EasyPay;
using EasyPay.Utils;
using EasyPay.Rpt;

namespace CALDABEX.View
{
	public class TDSComputation : BasePage, IView
    {

        //start of custom properties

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

        //end of custom properties

        #region Variable Declaration
        private IController ctlr;

        protected ActionMessage ActionMessage1;
        protected Button btnEmpFilter;

        protected Panel pnlGrid;
        protected RadGrid dgData;
        protected Panel Panel1;
        protected Label Label1;
        protected DropDownList ddlReportType;
        protected Button btnView;
        protected Button btnPan;
        protected Button btnCancel;
        protected Button Button1;
        protected HiddenField hdnFilter;
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            this.ctlr = new C_Default(this);
            this.ctlr.DataModel = new M_TDSComputation();
            // Cancel, View and the employee filter button run client script; View and the filter
            // button post back only when view() or openEmpFilter() does not return false.
            this.btnCancel.Attributes.Add("onclick", "javascript:{window.close(); return false;}");
            this.btnView.Attributes.Add("onclick", "javascript:{ return view()}");
            this.btnEmpFilter.Attributes.Add("onclick", "javascript:{ return openEmpFilter()}");
            // Written on every request, postbacks included, so the values are on the page after
            // each round trip.
            BasePage.Window.SetValue(this, "TanReg", this.TanReg);
            BasePage.Window.SetValue(this, "TDSYear", this.TdsYear);
            if (!IsPostBack)
            {
                SessionValue.DeleteSessionValue("EmpFilter");
                SessionValue.DeleteSessionValue("pEmpFilter");
                LoadGridValues();
                this.LoadReports();
                // Visibility is set only on the first request; the label and report list show with
                // either the SR or DELETE permission, the PAN button only with SR.
                this.Label1.Visible = SetPermissions("SR") || SetPermissions("DELETE");
                this.ddlReportType.Visible = SetPermissions("SR") || SetPermissions("DELETE");
                this.btnPan.Visible = SetPermissions("SR");
            }
        }

        public void LoadReports()
        {
            // Fills the report drop-down through FileSystem.LoadFiles, keyed by PageType.
            FileSystem.LoadFiles(this.ddlReportType, this.PageType);
        }


        private void LoadGridValues()
        {
            this.Hash = new HybridDictionary();
            this.Hash["Type"] = "DELETE";
            this.Hash["Action"] = "FetchComputation";
            this.Hash["EmployeeID"] = Conversion.C.Str(SessionValue.GetSessionValue("EmpFilter"));
            this.Hash["TanReg"] = this.TanReg;
            this.Hash["TdsYear"] = this.TdsYear;
            this.ctlr.Load(this.Hash);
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
            if (Conversion.C.Str(this.Hash["Action"]) == "FetchComputation")
            {
                this.dgData.DataSource = this.ctlr.DataModel.DataSource as System.Data.DataTable;
                this.RenderGridCols();
            }
        }
        #endregion


        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            this.LoadGridValues();
        }

        protected void btnView_Click(object sender, EventArgs e)
        {

            string filename = this.GetTextData(this.ddlReportType);

            this.Hash = new HybridDictionary();
            this.Hash["Type"] = "DELETE";
            this.Hash["Action"] = "pEmpFilter";
            this.Hash["TanReg"] = this.TanReg;
            this.Hash["TdsYear"] = this.TdsYear;
            this.Hash["ReportType"] = "Computation";
            this.Hash["TaxName"] = "Provisional";
            this.Hash["TaxNature"] = "Computation";
            this.Hash["EffectiveDate"] = DateTime.Now;
            this.Hash["IsProvisional"] = true;

            string empids = string.Empty;

            // hdnFilter chooses where employee IDs come from; either branch returns without
            // opening a report when it yields no employee.
            if (Conversion.C.Bool(this.hdnFilter.Value))
            {
                empids = Conversion.C.Str(SessionValue.GetSessionValue("pEmpFilter"));
                if (Conversion.C.IsBlank(empids.Trim(new char[] { ',' })))
                    return;
            }
            else
            {
                if (this.dgData.SelectedItems.Count <= 0)
                    return;
                // A trailing comma is added so both branches end in the same comma-separated form.
                empids = this.dgData.MasterTableView.DataKeyValues[this.dgData.SelectedItems[0].ItemIndex]
                            [this.dgData.MasterTableView.ClientDataKeyNames[0]] + ",";
            }
            // Leading and trailing commas are trimmed: a grid key "E12" becomes "E12," and then
            // "E12", and a session list ",E1,E2," becomes "E1,E2".
            this.Hash["EmployeeID"] = empids.Trim(new char[] { ',' });
            string reportParams = ReportParameters.SetReportParams(this.Hash);
            // The file name is URL-encoded; reportParams is appended as already-formed query text.
            BasePage.Window.Execute(this, "ReportOpen('../Rpt/TDSConsolidatedExcelStoredProc.aspx?filename=" + HttpUtility.UrlEncode(filename) 
                +"&" + reportParams + "');");
         
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            this.dgData.Rebind();
        }

        public void RenderGridCols()
        {
            // Each of the four columns is shown only when the matching Users master setting is
            // enabled; every unique name here has to exist among the grid's columns.
            this.dgData.Columns.FindByUniqueName("EmpCatCode").Visible = Users.EnableEmpCatMaster;
            this.dgData.Columns.FindByUniqueName("DivisionCode").Visible = Users.EnableDivisionMaster;
            this.dgData.Columns.FindByUniqueName("ProjectCode").Visible = Users.EnableProjectMaster;
            this.dgData.Columns.FindByUniqueName("UnitCode").Visible = Users.EnableUnitMaster;
        }
    }
}
