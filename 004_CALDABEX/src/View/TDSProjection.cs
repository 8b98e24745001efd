/*
 * Runs the TDS projection report for a TAN and year. On each request the page stores the TAN,
 * year, dialog mode and a company value through Window.SetValue. The first request also lists
 * report files for the page type and selects the projected option. The projection button builds a
 * parameter dictionary from the form and session, asks the controller to load it, turns the
 * dictionary into report parameters and opens the chosen report file through an openRpt script
 * call.
 */
using System;
using System.Collections.Specialized;

using System.Web;

using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Telerik.Web.UI;

using EasyPay.Model;
using EasyPay.View;
using EasyPay.Controller;
using EasyPay.Utils;

using CALDABEX.Utils;
using CALDABEX.Rpt;

using EasyPay;
using EasyPay.Rpt;

namespace CALDABEX.View {
    public class TDSProjection : BasePage, EasyPay.View.IView {

        #region "Declarations..."

        private IController c;

        protected msg.ActionMessage ActionMessage1;
        protected Button btnEmpFilter;
        protected Button btnPan;
        protected Label Label1;
        protected DropDownList ddlReimLimit;
        protected Label Label2;
        protected DropDownList ddlInvestments;
        protected Label Label3;
        protected RadDatePicker txtDateRev;
        protected RadioButton rdoProjected;
        protected RadioButton rdoActual;
        protected Label Label4;
        protected CheckBox chkPrevEmp;
        protected CheckBox chkEmail;
        protected Label Label5;
        protected DropDownList ddlReportType;
        protected Panel Panel2;
        protected Button btnProjection;
        protected Button btnCancel;

        #endregion "Declarations..."

        #region "Properties..."

        public string PageType {

            get {

                return QS("iFlag");
            }
        }
        /// <summary>
        /// Returns TDS Year
        /// </summary>
        public string TdsYear {

            get {

                return QS("xTds_Year");
            }
        }
        /// <summary>
        /// Returns TAN Reg ID
        /// </summary>
        public string TanReg {

            get {

                return QS("lTan_Reg_id");
            }
        }

        #endregion "Properties..."

        #region "Event Handlers..."

        protected void Page_Load(object sender, System.EventArgs e) {

            this.c = new EasyPay.Controller.C_Default(this);
            this.c.DataModel = new CALDABEX.Model.M_TDSProjection();

            // Attaches confirmation text to the cancel and projection buttons on every request.
            this.btnCancel.Attributes.Add(Util.Properties.ALERT, Util.Properties.CANCEL_MSG);
            this.btnProjection.Attributes.Add(Util.Properties.ALERT, Util.Properties.OK_MSG);

            // Set on every request, postbacks included, so the stored values follow the current
            // query string.
            Window.SetValue(this, Util.Properties.LTAN_REG_ID, TanReg);
            Window.SetValue(this, Util.Properties.XTDS_YEAR, TdsYear);
            Window.SetValue(this.Page, Util.Properties.WINDOW_MODE, Util.Properties.DIALOG);
            Window.SetValue(this, Util.Properties.ICOMPANY_ID, CALDABEX.Model.DAO.TDSFunctions.UrlEncode("iCompany_id"));

            if (!this.IsPostBack) {
                this.LoadReports();
                // The last file in the list becomes the default report; with an empty list the
                // index is -1.
                ddlReportType.SelectedIndex = ddlReportType.Items.Count - 1;
                this.SetBoolData(rdoProjected, true);
            }
            // Runs on every request, so the date picker is set to the current time on each round
            // trip.
            this.SetDateTimeData(txtDateRev, DateTime.Now);
        }

        #endregion "Event Handlers..."

        #region "Methods..."
        /// <summary>
        /// Loads file names into drop downs.
        /// </summary>
        public void LoadReports() {
            // The files offered depend on PageType, which is read from the iFlag query-string
            // value.
            FileSystem.LoadFiles(ddlReportType, PageType);
        }

        #endregion "Methods..."

        #region "IView Methods..."

        void EasyPay.View.IView.Initialize() {
        }

        void EasyPay.View.IView.Notify(string title, string message, Enums.Result type, string details) {
            this.ShowMessage(this.ActionMessage1, type, title, message, details);
        }
        /// <summary>
        /// Renders the view that is passed through as model
        /// </summary>
        /// <param name="model"></param>
        void EasyPay.View.IView.RenderView(object model) {

            // Only stores the model in Hash. btnProjection_Click later passes Hash to
            // SetReportParams.
            this.Hash = (HybridDictionary)model;

        }
        /// <summary>
        /// Redirects to Employee Selection Page.
        /// </summary>
        protected void btnEmpFilter_Click(object sender, EventArgs e) {
            Window.Execute_Sync(this, Util.JavaScript.OPEN_EMPLOYEE_SELECTION_PAGE);
        }
        /// <summary>
        /// Projects tax liability based on selected/declared investments.
        /// </summary>
        protected void btnProjection_Click(object sender, EventArgs e) {
            this.Hash = new HybridDictionary();
            this.Hash[Util.Properties.ACTION_TYPE] = Util.Properties.FILL_DATA;
            this.Hash[Util.Properties.RESULT_SET_TYPE] = Util.Properties.TDS_PROJECTION;
            this.Hash["lTan_Reg_id"] = this.TanReg;
            this.Hash["xTds_Year"] = this.TdsYear;
            this.Hash["iHousePropYrReimSet"] = this.GetTextData(this.ddlReimLimit);
            this.Hash["iMedicalReimSet"] = this.GetTextData(this.ddlInvestments);
            this.Hash["xEntr_Date"] = this.GetDateTimeData(txtDateRev);

            // When neither radio button is checked, cRetType is left out of the dictionary.
            if (rdoProjected.Checked) {
                this.Hash["cRetType"] = "RPT_TDS_PROJ_FEB_MAR_RETURN";
            } else if (rdoActual.Checked) {
                this.Hash["cRetType"] = "RPT_TDS_FORM_12B";
            }

            if (chkPrevEmp.Checked) {
                this.Hash["lEmp_off"] = true;
            }else {
                this.Hash["lEmp_off"] = false;
            }

            // cEmp_Id and the page id are taken from session values, not from the form.
            this.Hash["cEmp_Id"] = Conversion.C.Str(SessionValue.GetSessionValue(Util.Properties.LTAN_REG_ID));

            this.Hash[Util.Properties.IPAGE_ID] = Conversion.C.Str(SessionValue.GetSessionValue(Util.Properties.ICOMPANY_ID));

            this.c.Load(this.Hash);

            // SetReportParams reads this.Hash after Load. Because RenderView replaces Hash with
            // its model, a render during Load decides what is passed to the report.
            string lc_RepParams = ReportParameters.SetReportParams(this.Hash);
            string lc_FileName = this.GetTextData(ddlReportType);
            // The file name is URL-encoded and the parameter string is escaped for JavaScript;
            // each is placed inside a single-quoted literal.
            Window.Execute_Sync(this, @"openRpt('" + HttpUtility.UrlEncode(lc_FileName) + "','" + HttpUtility.JavaScriptStringEncode(lc_RepParams) + "')");

        }
        #endregion
    }

}
