/*
 * Collects certificate issue details and four quarter fields from the form and hands them to a
 * controller to build TDS certificate reports, then queues browser script that opens a report
 * viewer or an Excel export. On the first request, Page_Load runs ProcessMode and then LoadData,
 * each sending a dictionary to the controller under a different ProcessType. RenderView branches
 * on that same ProcessType: CheckLock sets YearLocked and relabels the process buttons, and
 * TDSReturns pre-fills the form from a two-table DataSet. The three report handlers rebuild the
 * inherited Hash from the form, session and query string, call Create, and open the report.
 */
namespace IXTARIX.View
{
    #region NameSpaces

using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using EasyPay.Controller;
using EasyPay;
using EasyPay.Utils;
using EasyPay.View;
using IXTARIX.Model.DAO;
using IXTARIX.Rpt;
using Enums = EasyPay.Enums;
using Telerik.Web.UI;

    #endregion NameSpaces

    /// <summary>
    /// Implements IView so the controller built with this page can pass results back through
    /// Initialize, Notify and RenderView; only RenderView does any work here.
    /// </summary>
    public class TDSCertificates : EasyPay.View.BasePage, IView
    {
        #region Variables
        /// <summary>
        /// Protected fields whose names match the control IDs in the markup, so ASP.NET binds each
        /// one to its control when the page is built.
        /// </summary>
        protected UpdatePanel UpdatePanel1;
        protected Panel Panel1;
        protected Label Label1;
        protected RadDatePicker txtDateofIssue;
        protected Label Label2;
        protected TextBox txtPlaceofIssue;
        protected Label Label3;
        protected TextBox txtSignatory;
        protected Label Label4;
        protected TextBox txtFatherName;
        protected Label Label5;
        protected TextBox txtDesignation;
        protected Panel Panel4;
        protected Label Label10;
        protected TextBox txtQ1;
        protected Label Label11;
        protected TextBox txtQ2;
        protected Label Label12;
        protected TextBox txtQ3;
        protected Label Label13;
        protected TextBox txtQ4;
        protected Panel Panel0;
        protected Label Labe21;
        protected TextBox txtCITAddress;
        protected Label Labe22;
        protected TextBox txtcitcity;
        protected Label Labe23;
        protected TextBox txtcitpincode;
        protected Panel Panel2;
        protected CheckBox chkpartb;
        protected CheckBox chkExport;
        protected Button btnEmployeeFilter;
        protected Button btnProcess16;
        protected Button btnAnnexure2Return;
        protected Button btnProcess12BA;
        protected Button btnCancel;
        /// <summary>
        /// Rebuilt on every request in Page_Load, which runs before any button click handler, so
        /// the handlers can use it without checking for null.
        /// </summary>
        private IController _controller;
        #endregion Variables

        public TDSCertificates()
        {
        }

        #region Properties
        /// <summary>
        /// Gets Page Type from the Query Strings of page.
        /// </summary>
        public string PageType { get { return QS("pagetype"); } }

        /// <summary>
        /// Gets DepositSalaryID from the Query Strings of page.
        /// </summary>
        public string DepositSalaryID { get { return QS("DepositSalaryID"); } }

        /// <summary>
        /// Gets Tds Year from the Query Strings of page.
        /// </summary>
        public string TdsYear { get { return QS("TdsYear"); } }

        /// <summary>
        /// Gets Tan Reg from the Query Strings of page.
        /// </summary>
        public string TanReg { get { return QS("TanReg"); } }

        /// <summary>
        /// Gets or sets Year Locked.
        /// </summary>
        public string YearLocked
        {
            // Kept in ViewState so the lock flag read on the first request survives postbacks;
            // Convert.ToString turns a missing entry into an empty string, not null.
            get { return Convert.ToString(ViewState["YearLocked"]); }
            set { ViewState["YearLocked"] = value; }
        }
        #endregion Properties
        #region EventHandlers

        /// <summary>
        /// Handle Page Lod event and Controller instantiation
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The data model must be attached before any Load or Create call, because RenderView
            // reads the result back from DataModel.DataSource.
            this._controller = new C_Default(this);
            this._controller.DataModel = new IXTARIX.Model.M_TDSCertificates();
            // Cancel only closes the browser window on the client and never posts back.
            btnCancel.Attributes.Add("OnClick", "javascript:self.close();");
            // Returning false from the client click cancels the browser's default submit for these
            // four buttons.
            btnProcess12BA.Attributes.Add("OnClick", "return false;");
            btnProcess16.Attributes.Add("OnClick", "return false;");
            btnEmployeeFilter.Attributes.Add("OnClick", "return false");
            btnAnnexure2Return.Attributes.Add("OnClick", "return false");
            // Runs on every request, including postbacks, so client script always sees the TAN and
            // year from the query string.
            Window.SetValue(this, "TanReg", this.TanReg);
            Window.SetValue(this, "strtdsYear", this.TdsYear);
            // Only on first load; on postback the text boxes keep their posted values, and
            // YearLocked comes from ViewState.
            if (!this.IsPostBack)
            {
                // The lock check runs first, so YearLocked and the button labels are set before
                // the saved certificate values are loaded.
                this.ProcessMode();
                this.LoadData();
            }
        }
        /// <summary>
        /// Initiates Load
        /// </summary>
        protected void LoadData()
        {
            // A fresh dictionary per request keeps keys from an earlier call out of this one.
            this.Hash = new HybridDictionary();
            this.Hash["Process"] = "Load";
            this.Hash["ProcessType"] = "TDSReturns";
            this.Hash["TdsYear"] = this.TdsYear;
            this.Hash["TanReg"] = this.TanReg;
            this._controller.Load(this.Hash);
        }

        /// <summary>
        /// Initiates Process Mode
        /// </summary>
        protected void ProcessMode()
        {
            // This request sends the year under the key "strtdsYear", the same name Page_Load
            // gives the client-side value, while the other requests use "TdsYear".
            this.Hash = new HybridDictionary();
            this.Hash["Process"] = "Load";
            this.Hash["ProcessType"] = "CheckLock";
            this.Hash["strtdsYear"] = this.TdsYear;
            this._controller.Load(this.Hash);
        }

        /// <summary>
        /// Initiates Create
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        protected void btnProcess16_Click(object sender, EventArgs e)
        {
            // Builds the full parameter set for the certificate report; 12BA and the annexure
            // handler build the same keys, differing only in ProcessType and, for the annexure, an
            // added autocal flag.
            this.Hash = new HybridDictionary();
            this.Hash["Process"] = "Load";
            this.Hash["ProcessType"] = "TDSReturns16";
            // The date goes through GetDBDateTimeString, while every other field is read as plain
            // text with GetTextData.
            this.Hash["dateofissue"] = this.GetDBDateTimeString(this.txtDateofIssue);
            this.Hash["placeofissue"] = this.GetTextData(this.txtPlaceofIssue);
            this.Hash["signatory"] = this.GetTextData(this.txtSignatory);
            this.Hash["Fathername"] = this.GetTextData(this.txtFatherName);
            this.Hash["designation"] = this.GetTextData(this.txtDesignation);
            this.Hash["df1"] = this.GetTextData(this.txtQ1);
            this.Hash["df2"] = this.GetTextData(this.txtQ2);
            this.Hash["df3"] = this.GetTextData(this.txtQ3);
            this.Hash["df4"] = this.GetTextData(this.txtQ4);
            this.Hash["deductoraddress"] = this.GetTextData(this.txtCITAddress);
            this.Hash["deductorcity"] = this.GetTextData(this.txtcitcity);
            this.Hash["deductorpincode"] = this.GetTextData(this.txtcitpincode);
            this.Hash["TdsYear"] = this.TdsYear;
            this.Hash["TanReg"] = this.TanReg;
            this.Hash["YearLocked"] = this.YearLocked;
            // Fixed values sent on every report request, whatever the form holds.
            this.Hash["criteria"] = "L";
            this.Hash["EntryMode"] = "W";
            this.Hash["Flag"] = "L";
            this.Hash["Timestamp"] = DateTime.Now;
            this.Hash["IsFresh"] = true;
            // Company and financial year come from the session, not the query string, so they
            // follow the logged-in context.
            this.Hash["company_code"] = Convert.ToString(SessionValue.GetSessionValue(PayConstants.PAYSESSIONCOMPCODE));
            this.Hash["Session_FinYear"] = Convert.ToString(SessionValue.GetSessionValue(PayConstants.PAYSESSIONFINYEAR));
            this.Hash["DBYear"] = PayConstants.CURRENTFINYEAR;
            // Serialised before strrsPath is added to the hash, so the report path is not part of
            // these parameters, and JavaScript-escaped because the text is placed inside single
            // quotes in the script below.
            string reportParams = HttpUtility.JavaScriptStringEncode(ReportParameters.SetReportParams(this.Hash));
            // The report key is chosen by ProcessType, so this handler and the annexure handler
            // share the key "TDSReturns16", while 12BA gets its own.
            string strrsPath = TDSFunctions.GetCompanyUserKey(Convert.ToString(this.Hash["ProcessType"]));
            // The viewer scripts below read strrsPath as a client variable outside the quoted URL,
            // so this call must run before they are queued.
            Window.SetValue(this, "strrsPath", strrsPath);
            this.Hash["strrsPath"] = strrsPath;
            // Create runs on the server before the script is queued; the browser opens the report
            // only after this response arrives.
            this._controller.Create(this.Hash);
            // Four cases: view with Part B ticked replaces the current page, view without it opens
            // a popup named "towin", and both export branches queue the same Excel export script.
            if (!this.chkExport.Checked)
            {
                if (this.chkpartb.Checked)
                {
                    Window.Execute(this, "window.location.href = '../ShowReport/ReportViewer.aspx?" + reportParams + "&ReportPath=' + strrsPath;");
                }
                else
                {
                    Window.Execute(this, "window.open('../ShowReport/ReportViewer.aspx?" + reportParams + "&ReportPath=' + strrsPath, 'towin',  'width=750,status=no, scrollbars=yes,resizable=yes');");
                }
            }
            else
            {
                // The export script embeds the escaped path directly in the URL instead of reading
                // the client variable.
                if (this.chkpartb.Checked)
                    Window.Execute(this, "window.open('../ShowReport/ReportExportHandler.aspx?" + reportParams + "&reportpathnexp=" + HttpUtility.JavaScriptStringEncode(strrsPath) + "&reporttype=EXCEL');");
                else
                    Window.Execute(this, "window.open('../ShowReport/ReportExportHandler.aspx?" + reportParams + "&reportpathnexp=" + HttpUtility.JavaScriptStringEncode(strrsPath) + "&reporttype=EXCEL');");
            }
        }

        /// <summary>
        /// Initiates Create
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        protected void btnAnnexure2Return_Click(object sender, EventArgs e)
        {
            // Sends the same request as the Form 16 handler, including ProcessType "TDSReturns16",
            // plus autocal = true; it ignores chkpartb and always opens a popup or export.
            this.Hash = new HybridDictionary();
            this.Hash["Process"] = "Load";
            this.Hash["ProcessType"] = "TDSReturns16";
            this.Hash["dateofissue"] = this.GetDBDateTimeString(this.txtDateofIssue);
            this.Hash["placeofissue"] = this.GetTextData(this.txtPlaceofIssue);
            this.Hash["signatory"] = this.GetTextData(this.txtSignatory);
            this.Hash["Fathername"] = this.GetTextData(this.txtFatherName);
            this.Hash["designation"] = this.GetTextData(this.txtDesignation);
            this.Hash["df1"] = this.GetTextData(this.txtQ1);
            this.Hash["df2"] = this.GetTextData(this.txtQ2);
            this.Hash["df3"] = this.GetTextData(this.txtQ3);
            this.Hash["df4"] = this.GetTextData(this.txtQ4);
            this.Hash["deductoraddress"] = this.GetTextData(this.txtCITAddress);
            this.Hash["deductorcity"] = this.GetTextData(this.txtcitcity);
            this.Hash["deductorpincode"] = this.GetTextData(this.txtcitpincode);
            this.Hash["TdsYear"] = this.TdsYear;
            this.Hash["TanReg"] = this.TanReg;
            this.Hash["YearLocked"] = this.YearLocked;
            this.Hash["criteria"] = "L";
            this.Hash["EntryMode"] = "W";
            this.Hash["Flag"] = "L";
            this.Hash["Timestamp"] = DateTime.Now;
            this.Hash["IsFresh"] = true;
            this.Hash["company_code"] = Convert.ToString(SessionValue.GetSessionValue(PayConstants.PAYSESSIONCOMPCODE));
            this.Hash["Session_FinYear"] = Convert.ToString(SessionValue.GetSessionValue(PayConstants.PAYSESSIONFINYEAR));
            this.Hash["DBYear"] = PayConstants.CURRENTFINYEAR;
            // Set before SetReportParams so the flag is also carried in the report parameters.
            this.Hash["autocal"] = true;
            string reportParams = HttpUtility.JavaScriptStringEncode(ReportParameters.SetReportParams(this.Hash));
            string strrsPath = TDSFunctions.GetCompanyUserKey(Convert.ToString(this.Hash["ProcessType"]));
            Window.SetValue(this, "strrsPath", strrsPath);
            this.Hash["strrsPath"] = strrsPath;
            this._controller.Create(this.Hash);
            if (!this.chkExport.Checked)
            {
                Window.Execute(this, "window.open('../ShowReport/ReportViewer.aspx?" + reportParams + "&ReportPath=' + strrsPath, 'towin',  'width=750,status=no, scrollbars=yes,resizable=yes');");
            }
            else
                Window.Execute(this, "window.open('../ShowReport/ReportExportHandler.aspx?" + reportParams + "&reportpathnexp=" + HttpUtility.JavaScriptStringEncode(strrsPath) + "&reporttype=EXCEL');");
        }

        /// <summary>
        /// Initiates Create
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        protected void btnProcess12BA_Click(object sender, EventArgs e)
        {
            // Same parameters as the other handlers, but ProcessType "TDSReturns12BA" selects a
            // different report key from GetCompanyUserKey.
            this.Hash = new HybridDictionary();
            this.Hash["Process"] = "Load";
            // This value also becomes the ProcessType in the serialised report parameters.
            this.Hash["ProcessType"] = "TDSReturns12BA";
            this.Hash["dateofissue"] = this.GetDBDateTimeString(this.txtDateofIssue);
            this.Hash["placeofissue"] = this.GetTextData(this.txtPlaceofIssue);
            this.Hash["signatory"] = this.GetTextData(this.txtSignatory);
            this.Hash["Fathername"] = this.GetTextData(this.txtFatherName);
            this.Hash["designation"] = this.GetTextData(this.txtDesignation);
            this.Hash["df1"] = this.GetTextData(this.txtQ1);
            this.Hash["df2"] = this.GetTextData(this.txtQ2);
            this.Hash["df3"] = this.GetTextData(this.txtQ3);
            this.Hash["df4"] = this.GetTextData(this.txtQ4);
            this.Hash["deductoraddress"] = this.GetTextData(this.txtCITAddress);
            this.Hash["deductorcity"] = this.GetTextData(this.txtcitcity);
            this.Hash["deductorpincode"] = this.GetTextData(this.txtcitpincode);
            this.Hash["TdsYear"] = this.TdsYear;
            this.Hash["TanReg"] = this.TanReg;
            this.Hash["YearLocked"] = this.YearLocked;
            this.Hash["criteria"] = "L";
            this.Hash["EntryMode"] = "W";
            this.Hash["Flag"] = "L";
            this.Hash["Timestamp"] = DateTime.Now;
            this.Hash["IsFresh"] = true;
            this.Hash["company_code"] = Convert.ToString(SessionValue.GetSessionValue(PayConstants.PAYSESSIONCOMPCODE));
            this.Hash["Session_FinYear"] = Convert.ToString(SessionValue.GetSessionValue(PayConstants.PAYSESSIONFINYEAR));
            this.Hash["DBYear"] = PayConstants.CURRENTFINYEAR;
            string reportParams = HttpUtility.JavaScriptStringEncode(ReportParameters.SetReportParams(this.Hash));
            string strrsPath = TDSFunctions.GetCompanyUserKey(Convert.ToString(this.Hash["ProcessType"]));
            Window.SetValue(this, "strrsPath", strrsPath);
            this.Hash["strrsPath"] = strrsPath;
            this._controller.Create(this.Hash);
            // When not exporting, this always opens the "towin" popup; chkpartb plays no part in
            // 12BA.
            if (!this.chkExport.Checked)
            {
                Window.Execute(this, "window.open('../ShowReport/ReportViewer.aspx?" + reportParams + "&ReportPath=' + strrsPath, 'towin', 'width=750,status=no, scrollbars=yes, resizable=yes');");
            }
            else
                Window.Execute(this, "window.open('../ShowReport/ReportExportHandler.aspx?" + reportParams + "&reportpathnexp=" + HttpUtility.JavaScriptStringEncode(strrsPath) + "&reporttype=EXCEL');");
        }

        /// <summary>
        /// Initiates Create
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        protected void btnEmployeeFilter_Click(object sender, EventArgs e)
        {
            // Runs only if a postback reaches it, because the client click returns false, and it
            // then just calls the client function OnbtnEmployeeFilter.
            Window.Execute(this, "OnbtnEmployeeFilter();");
        }
        #endregion EventHandlers
        #region Interface Methods

        /// <summary>
        /// Initializes data in the View
        /// </summary>
        void IView.Initialize()
        {
            // intentionally left blank (or) Unused
        }

        /// <summary>
        /// Handle the valid(Valid, Invalid, Error) events and process the messages
        /// </summary>
        /// <param name="msgType">Type of the Message</param>
        /// <param name="btn">Button Name</param>
        /// <param name="type">Result type</param>
        /// <param name="message">message</param>
        void IView.Notify(string msgType, string btn, Enums.Result type, string message)
        {
            // intentionally left blank (or) Unused
        }

        /// <summary>
        /// Renders the Model in View
        /// </summary>
        /// <param name="data">Data Source </param>
        void IView.RenderView(object data)
        {
            // The result must be a HybridDictionary; any other type makes this cast throw an
            // InvalidCastException.
            this.Hash = (HybridDictionary)data;
            // Any ProcessType other than CheckLock or TDSReturns, such as the report requests sent
            // by Create, falls through with no change to the page.
            if (Convert.ToString(this.Hash["ProcessType"]) == "CheckLock")
            {
                // Only the exact string "1" counts as locked; empty, null or any other value shows
                // the first-time labels. For example, a DataSource of 1 converts to "1" and shows
                // "Re-Generate 16".
                this.YearLocked = Convert.ToString(this._controller.DataModel.DataSource);
                if (this.YearLocked == "1")
                {
                    this.SetTextData(this.btnProcess16, "Re-Generate 16");
                    this.SetTextData(this.btnProcess12BA, "Re-Generate 12BA");
                }
                else
                {
                    this.SetTextData(this.btnProcess16, "Process 16 File");
                    this.SetTextData(this.btnProcess12BA, "Process 12BA");
                }
            }
            else if (Convert.ToString(this.Hash["ProcessType"]) == "TDSReturns")
            {
                // Expects a DataSet with at least two tables: table 0 holds the saved certificate
                // fields and table 1 the deductor details; with fewer tables, Tables[1] throws.
                DataSet dsTel = (DataSet)this._controller.DataModel.DataSource;
                DataTable dt = dsTel.Tables[0];
                DataTable dtDed = dsTel.Tables[1];
                // Only the first row of each table is used; an empty table leaves those controls
                // as rendered.
                if (dt.Rows.Count > 0)
                {
                    // Column names here must match the query results; a missing column throws an
                    // ArgumentException rather than being skipped.
                    this.SetDateTimeData(this.txtDateofIssue, dt.Rows[0]["dateofissue"]);
                    this.SetTextData(this.txtPlaceofIssue, dt.Rows[0]["placeofissue"]);
                    this.SetTextData(this.txtSignatory, dt.Rows[0]["signatory"]);
                    this.SetTextData(this.txtFatherName, dt.Rows[0]["fathername"]);
                    this.SetTextData(this.txtDesignation, dt.Rows[0]["designation"]);
                    this.SetTextData(this.txtQ1, dt.Rows[0]["df1"]);
                    this.SetTextData(this.txtQ2, dt.Rows[0]["df2"]);
                    this.SetTextData(this.txtQ3, dt.Rows[0]["df3"]);
                    this.SetTextData(this.txtQ4, dt.Rows[0]["df4"]);
                }
                // The three deductor fields come from table 1 and fill the address, city and PIN
                // code boxes sent back as deductoraddress, deductorcity and deductorpincode.
                if (dtDed.Rows.Count > 0)
                {
                    this.SetTextData(this.txtCITAddress, dtDed.Rows[0]["AUTHORISED_PERSON_ADDRESS"]);
                    this.SetTextData(this.txtcitcity, dtDed.Rows[0]["place_of_resi"]);
                    this.SetTextData(this.txtcitpincode, dtDed.Rows[0]["DEPUTY_PINCODE"]);

                }

            }
        }

        #endregion Interface Methods
    }
}
