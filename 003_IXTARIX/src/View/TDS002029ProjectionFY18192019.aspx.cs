/*
 * Shows options for a TDS projection report and opens the chosen report in a popup viewer.
 * Page_Load writes TAN, year, button and employee values into hidden fields on every request. On
 * first load only, it also fills the report list and sets default options. The projection click
 * gathers the options into a hash, passes it to the controller's Load and turns it into a
 * report-parameter key. It then opens the viewer page with the report name and that key in the
 * URL.
 */
using System;
using System.Collections.Specialized;

using EasyPay;
using EasyPay.View;
using static EasyPay.Enums;
using EasyPay.Utils;
using EasyPay.Controller;

namespace IXTARIX.View
{
    /// <summary>
    /// This form is used to show TDS Reports
    /// </summary>
    public class TDSProjection : BasePage, IView
    {
        protected msg.ActionMessage ActionMessage1;
        protected System.Web.UI.WebControls.Button btnEmpFilter;
        protected System.Web.UI.WebControls.Button btnPan;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.DropDownList ddlReimLimit;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.DropDownList ddlInvestments;
        protected System.Web.UI.WebControls.Label Label3;
        protected Telerik.Web.UI.RadDatePicker txtDateRev;
        protected System.Web.UI.WebControls.RadioButton rdoProjected;
        protected System.Web.UI.WebControls.RadioButton rdoActual;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.CheckBox chkPrevEmp;
        protected System.Web.UI.WebControls.CheckBox chkEmail;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.DropDownList ddlReportType;
        protected System.Web.UI.WebControls.Panel Panel2;
        protected System.Web.UI.WebControls.Button btnProjection;
        protected System.Web.UI.WebControls.Button btnCancel;

        /// <summary>
        /// Set in every Page_Load, before the click handlers that use it run.
        /// </summary>
        private IController controller;

        public string PageType
        {
            get { return this.QS("PageType"); }
        }

        public string TdsYear
        {
            get { return this.QS("TDSYear"); }
        }

        public string TanReg
        {
            get { return this.QS("TanReg"); }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            controller = new C_Default(this);
            controller.DataModel = new IXTARIX.Model.M_TDSProjection();

            btnCancel.Attributes.Add("onClick", @"javascript:Page_Close();");
            // The button's onclick returns the result of the client showPrj() function, so a false
            // result stops the postback and btnProjection_Click does not run.
            btnProjection.Attributes.Add("onClick", @"javascript:return showPrj();");

            // These hidden values are rewritten on each request, postbacks included, for the
            // client scripts to read.
            Window.SetValue(this, "hdnTanReg", TanReg);
            Window.SetValue(this, "hdnTdsYear", TdsYear);

            Window.SetValue(this, "hdnOkButtonID", "btnProjection");

            Window.SetValue(this, "hdnEmpId", IXTARIX.Model.DAO.TDSFunctions.GetCompanyUserKey("EmpId"));

            if (!IsPostBack)
            {
                // The report list is filled only on first load; on postbacks, view state restores
                // it and keeps the user's selection.
                LoadReports();

                // Defaults to the last report in the list; with an empty list this is -1, which
                // leaves nothing selected.
                ddlReportType.SelectedIndex = ddlReportType.Items.Count - 1;

                SetBoolData(this.rdoProjected, true);
            }
            // Runs on every request, not only the first, so the revision date is set to now each
            // time the page loads.
            SetDateTimeData(this.txtDateRev, DateTime.Now);
        }

        public void LoadReports()
        {
            // The report names placed in the list are what btnProjection_Click later puts into the
            // viewer URL.
            IXTARIX.Utils.FileSystem.LoadFiles(this.ddlReportType, PageType);
        }

        #region IView Members

        void IView.Initialize()
        {
        }

        void IView.Notify(string Message, string MessageDetails, Result Result, string Extra)
        {
            ShowMessage(this.ActionMessage1, Result, Message, MessageDetails, Extra);
        }

        void IView.RenderView(object DataSource)
        {
            // Only keeps the hash; no controls are changed here.
            Hash = (HybridDictionary)DataSource;
        }
        #endregion


        protected void btnEmpFilter_Click(object sender, System.EventArgs e)
        {
            // Sends a call to the client filter() function back to the browser.
            Window.Execute_Sync(this, "return filter();");
        }

        protected void btnProjection_Click(object sender, System.EventArgs e)
        {
            // The same hash object is given to the controller's Load and then to SetReportParams.
            Hash = new HybridDictionary();
            Hash["Mode"] = "DDLProjection";
            Hash["Action"] = "EmpId";
            Hash["TanReg"] = TanReg;
            Hash["TDSYear"] = TdsYear;

            Hash["DDLReimLimit"] = GetTextData(ddlReimLimit);
            Hash["DDLInvestments"] = GetTextData(ddlInvestments);

            Hash["DateRev"] = GetDateTimeData(txtDateRev);

            // With neither radio checked, the Projection key is left out of the hash.
            if (rdoProjected.Checked)
            {
                Hash["Projection"] = "Projected";
            }
            else if (rdoActual.Checked)
            {
                Hash["Projection"] = "Actual";
            }

            if (chkPrevEmp.Checked)
            {
                Hash["chkPrevEmp"] = true;
            }
            else
            {
                Hash["chkPrevEmp"] = false;
            }


            // Employee id and code come from session values, not from the query string.
            Hash["EmpID"] = Conversion.C.Str(EasyPay.Utils.SessionValue.GetSessionValue("EmpId"));
            Hash["EmployeeCode"] = Conversion.C.Str(EasyPay.Utils.SessionValue.GetSessionValue("EmpCode"));

            // Load runs before SetReportParams on the same hash, so the parameters are built only
            // after the controller has seen it.
            controller.Load(Hash);

            // SetReportParams returns a key that the viewer URL carries as hPara; only the report
            // name is URL-encoded.
            string ProductID = IXTARIX.Rpt.ReportParameters.SetReportParams(Hash);

            string cryRpt = GetTextData(this.ddlReportType);
            Window.Execute_Sync(this, "jPopup('../RptViewer/CrystalReportViewer.Aspx?rptname="
                            + System.Web.HttpUtility.UrlEncode(cryRpt)
                            + "&hPara="
                            + ProductID
                            + "');");
        }
    }
}
