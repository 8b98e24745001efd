/*
 * Edits one employee's twelve monthly values for a TDS year and TAN as drop-down selections,
 * ordered from April through March. On a first visit the page either restores values kept under
 * the TDSInfoMonthly session entry or asks the controller to fill data, and RenderView then
 * selects each month's drop-down from the second table of the model's DataSet. On submit the
 * twelve selections are gathered under month keys. In ADD mode they are saved through the
 * controller; otherwise they are stored in the session for a later first load to restore. The
 * window closes after either path.
 */
using System;
using System.Data;

using System.Collections.Specialized;

using System.Web;

using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using EasyPay.Model;
using EasyPay.View;
using EasyPay.Controller;
using EasyPay.Utils;
using EasyPay;

namespace CALDABEX.View {
    /// <summary>
    /// Implements IView so that the C_Default controller built in Page_Load, which receives this
    /// page, can call Notify and RenderView.
    /// </summary>
    public class TDSInformation_Monthly : BasePage, EasyPay.View.IView {

        #region "Declarations..."

        protected UpdatePanel UpdatePanel1;
        protected msg.ActionMessage ActionMessage1;
        protected Panel pnlControls;
        protected Label Label1;
        protected DropDownList ddl04;
        protected Button btn04;
        protected Label Label2;
        protected DropDownList ddl05;
        protected Button btn05;
        protected Label Label3;
        protected DropDownList ddl06;
        protected Button btn06;
        protected Label Label4;
        protected DropDownList ddl07;
        protected Button btn07;
        protected Label Label5;
        protected DropDownList ddl08;
        protected Button btn08;
        protected Label Label6;
        protected DropDownList ddl09;
        protected Button btn09;
        protected Label Label7;
        protected DropDownList ddl10;
        protected Button btn10;
        protected Label Label8;
        protected DropDownList ddl11;
        protected Button btn11;
        protected Label Label9;
        protected DropDownList ddl12;
        protected Button btn12;
        protected Label Label10;
        protected DropDownList ddl01;
        protected Button btn01;
        protected Label Label11;
        protected DropDownList ddl02;
        protected Button btn02;
        protected Label Label12;
        protected DropDownList ddl03;
        protected Button btnSubmit;
        protected Button btnCancel;

        /// <summary>
        /// Created anew in each Page_Load, and only after the TAN check passes. It stays null when
        /// the check fails, and btnSubmit_Click tests for that before doing anything.
        /// </summary>
        private IController c;

        #endregion "Declarations..."

        #region "Properties..."

        /// <summary>
        /// Each property below reads one query-string value through QS on every access; nothing is
        /// cached.
        /// </summary>
        public string PageType {

            get {

                return QS("iFlag");
            }
        }

        public string EmpId {

            get {

                return QS("cEmp_Id");
            }
        }

        public string TDSInformationType {

            get {

                return QS("cTDSInfoType");
            }
        }
        
        public string TdsYear {

            get {

                return QS("xTds_Year");
            }
        }

        public string TanReg {

            get {

                return QS("lTan_Reg_id");
            }
        }

        public string Mode {

            get {

                return QS("iselect");
            }
        }

        #endregion "Properties..."

        #region "Event Handlers..."

        protected void Page_Load(object sender, System.EventArgs e) {

            // The employee from the query string is checked first. On failure a message is shown
            // and the method returns before the controller exists, so no data loads and submit
            // does nothing.
            if (!CALDABEX.Model.DAO.TDSFunctions.checkIfAllowed(this.EmpId)) {
                this.ShowMessage(this.ActionMessage1, Enums.Result.Failed, "Employee does not belong to this Tan.", "Employee does not belong to this Tan.", String.Empty);
                return;
            }
           

            this.c = new EasyPay.Controller.C_Default(this);
            this.c.DataModel = new CALDABEX.Model.M_TDSInformationMonthly();

            // Attaches the CANCEL_MSG text to the cancel button under the ALERT attribute on every
            // request.
            this.btnCancel.Attributes.Add(Util.Properties.ALERT, Util.Properties.CANCEL_MSG);



            if (!this.IsPostBack) {



                // Session values take priority over a fresh load. When a non-ADD submit has stored
                // a dictionary under TDSInfoMonthly, those values are shown instead of loading
                // from the controller.
                if (HttpContext.Current.Session["TDSInfoMonthly"] != null) {

                    LoadDataInAddMode();

                } else {
                    // Builds the controller request. FILL_DATA is the action type RenderView
                    // checks before it reads the DataSet, and the year, TAN, employee and
                    // info-type keys are copied from the query string.
                    this.Hash = new HybridDictionary();
                    this.Hash[Util.Properties.ACTION_TYPE] = Util.Properties.FILL_DATA;
                    this.Hash[Util.Properties.RESULT_SET_TYPE] = Util.Properties.DATASET;
                    this.Hash["xTds_Year"] = this.TdsYear;
                    this.Hash["lTan_Reg_id"] = this.TanReg;

                    this.Hash["cEmp_Id"] = this.EmpId;
                    this.Hash["cTDSInfoType"] = this.TDSInformationType;

                    if (!IsPostBack) {
                        this.c.Load(this.Hash);
                    }
                }

            }

            // The submit button is relabelled Save on every request, postbacks included.
            this.SetTextData(this.btnSubmit, "Save");

        }
        /// <summary>
        /// Loads data when page is in ADD Mode
        /// </summary>
        protected void LoadDataInAddMode() {
            HybridDictionary dictAmounts = null;
            // Reads the session entry again rather than relying on the caller, so a call with no
            // entry leaves every drop-down as it is.
            if (HttpContext.Current.Session["TDSInfoMonthly"] != null) {
                dictAmounts = (HybridDictionary)HttpContext.Current.Session["TDSInfoMonthly"];
            }
            if (dictAmounts != null) {
                // Each control is named by its month number, as RenderView fills it: ddl04 holds
                // April, ddl12 December and ddl03 March. Keep this mapping in step with
                // btnSubmit_Click or saved values will come back in the wrong months.
                this.SetTextData(this.ddl04, Conversion.C.Str(dictAmounts["iApr_mm"]));
                this.SetTextData(this.ddl05, Conversion.C.Str(dictAmounts["iMay_mm"]));
                this.SetTextData(this.ddl06, Conversion.C.Str(dictAmounts["iJun_mm"]));
                this.SetTextData(this.ddl07, Conversion.C.Str(dictAmounts["iJul_mm"]));
                this.SetTextData(this.ddl08, Conversion.C.Str(dictAmounts["iAug_mm"]));
                this.SetTextData(this.ddl09, Conversion.C.Str(dictAmounts["iSep_mm"]));
                this.SetTextData(this.ddl10, Conversion.C.Str(dictAmounts["iOct_mm"]));
                this.SetTextData(this.ddl11, Conversion.C.Str(dictAmounts["iNov_mm"]));
                this.SetTextData(this.ddl12, Conversion.C.Str(dictAmounts["iDec_mm"]));
                this.SetTextData(this.ddl01, Conversion.C.Str(dictAmounts["iJan_mm"]));
                this.SetTextData(this.ddl02, Conversion.C.Str(dictAmounts["iFeb_mm"]));
                this.SetTextData(this.ddl03, Conversion.C.Str(dictAmounts["iMar_mm"]));
            }
        }

        protected void btnSubmit_Click(object sender, System.EventArgs e) {
            // c is null only when the TAN check in Page_Load failed, so nothing is saved or stored
            // then.
            if (this.c == null) {
                return;
            }
            HybridDictionary dict = new HybridDictionary();
            // A blank selection is sent as "0", so all twelve month keys are always present. For
            // example, an unselected ddl07 gives iJul_mm = "0".
            dict["iApr_mm"] = (ddl04.SelectedValue == string.Empty) ? "0" : ddl04.SelectedValue;
            dict["iMay_mm"] = (ddl05.SelectedValue == string.Empty) ? "0" : ddl05.SelectedValue;
            dict["iJun_mm"] = (ddl06.SelectedValue == string.Empty) ? "0" : ddl06.SelectedValue;
            dict["iJul_mm"] = (ddl07.SelectedValue == string.Empty) ? "0" : ddl07.SelectedValue;
            dict["iAug_mm"] = (ddl08.SelectedValue == string.Empty) ? "0" : ddl08.SelectedValue;
            dict["iSep_mm"] = (ddl09.SelectedValue == string.Empty) ? "0" : ddl09.SelectedValue;
            dict["iOct_mm"] = (ddl10.SelectedValue == string.Empty) ? "0" : ddl10.SelectedValue;
            dict["iNov_mm"] = (ddl11.SelectedValue == string.Empty) ? "0" : ddl11.SelectedValue;
            dict["iDec_mm"] = (ddl12.SelectedValue == string.Empty) ? "0" : ddl12.SelectedValue;
            dict["iJan_mm"] = (ddl01.SelectedValue == string.Empty) ? "0" : ddl01.SelectedValue;
            dict["iFeb_mm"] = (ddl02.SelectedValue == string.Empty) ? "0" : ddl02.SelectedValue;
            dict["iMar_mm"] = (ddl03.SelectedValue == string.Empty) ? "0" : ddl03.SelectedValue;

            // Only in ADD mode is anything sent to the controller. The dictionary carries
            // S_SAVE_DATA as its result-set type, together with the year, TAN and employee from
            // the query string.
            if ((Conversion.C.Str(base.QS(Util.Properties.iSELECT)) == Util.Properties.ADD)) {
                dict[Util.Properties.RESULT_SET_TYPE] = Util.Properties.S_SAVE_DATA;
                dict["xTds_Year"] = this.TdsYear;
                dict["lTan_Reg_id"] = this.TanReg;
                dict["cEmp_Id"] = this.EmpId;
                dict[Util.Properties.ACTION_TYPE] = Util.Properties.FILL_DATA;

                this.c.Create(dict);
                // Success is read from the model's ResultType after Create returns.
                if (this.c.DataModel.ResultType == Enums.Result.Success) {
                    this.ShowMessage(this.ActionMessage1, Enums.Result.Success, "Saved Successfully", string.Empty, string.Empty);
                }

            }
            else {
                // Outside ADD mode nothing is saved here. The dictionary is left in the session so
                // LoadDataInAddMode can restore it on the next first load.
                HttpContext.Current.Session["TDSInfoMonthly"] = dict;
            }
            // Runs after both branches, so the window closes whether or not Create succeeded.
            Window.Close(this);

        }

        #endregion "Event Handlers..."

        #region "IView Methods..."

        void EasyPay.View.IView.Initialize() {
        }

        void EasyPay.View.IView.Notify(string title, string message, Enums.Result type, string details) {
            // A success outside ADD mode closes the window with FORM_CHANGE instead of showing a
            // message. Every other case, including a success in ADD mode, shows the message.
            if ((type == Enums.Result.Success) && (QS("iselect") != "ADD")) {
                Window.Close(this, "FORM_CHANGE");
                return;
            }
            this.ShowMessage(this.ActionMessage1, type, title, message, details);
        }

        void EasyPay.View.IView.RenderView(object model) {

            this.Hash = (HybridDictionary)model;
            // Only FILL_DATA responses touch the drop-downs; for any other action type the model
            // is just kept in Hash.
            if (Conversion.C.Str(this.Hash[Util.Properties.ACTION_TYPE]) == Util.Properties.FILL_DATA) {

                DataSet ds = (DataSet)this.c.DataModel.DataSource;
                // Month rows come from the DataSet's second table (index 1); the first table is
                // not read here.
                DataTable dtDropDown = ds.Tables[1];
                DataView dv = dtDropDown.DefaultView;

                for (int i = 1; i <= 12; i++) {
                    // Months below 10 get a leading zero in both the filter and the control id.
                    // For example, i = 4 filters "iMonth = 04" and targets ddl04, while i = 11
                    // filters "iMonth = 11" and targets ddl11.
                    if (i < 10) {
                        dv.RowFilter = "iMonth = 0" + i;
                        if (dv.Count > 0) {
                            // Only the first matching row is used, and its cEmp_Code is
                            // upper-cased. A month with no row keeps its current selection.
                            this.SetTextData((DropDownList)FindControlRecursive(this.pnlControls, "ddl0" + i), dv == null ? string.Empty : Conversion.C.Str(dv[0]["cEmp_Code"]).ToUpper());
                        }
                        // The filter is cleared after each month so the next pass starts from the
                        // whole table.
                        dv.RowFilter = string.Empty;
                    } else {
                        dv.RowFilter = "iMonth = " + i;
                        if (dv.Count > 0) {
                            this.SetTextData((DropDownList)FindControlRecursive(this.pnlControls, "ddl" + i), dv == null ? string.Empty : Conversion.C.Str(dv[0]["cEmp_Code"]).ToUpper());
                        }
                        dv.RowFilter = string.Empty;
                    }
                }
            }

        }

        #endregion "IView Methods..."

    }

}
