/*
 * Backs a per-employee TDS projection settings page that loads one saved settings row into
 * checkboxes, drop-downs and text boxes, and saves the edited values back. Page_Load first runs
 * TDSFunctions.checkIfAllowed on EmpID, then builds a C_Default controller around this view with
 * an M_TDSDeclarationProjectionSetting model. LoadData and btnSave_Click each fill the inherited
 * Hash dictionary with a FunctionToCall name plus the employee, year and TAN keys, and pass it to
 * controller.Load or controller.Create. RenderView fills the controls only when the dictionary it
 * receives names LoadDataForDL. Notify closes the window once a Success result arrives.
 */
namespace CALDABEX.View {
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using System.IO;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    using C = Conversion.C;
    using EasyPay.Controller;
    using EasyPay.Model;
    using EasyPay.View;
    using static EasyPay.Enums;
    using msg;

    public partial class TDSDeclaration_ProjectionSettings : BasePage, IView {

        /// <summary>
        /// Rebuilt on every Page_Load and not kept between requests, so btnSave_Click only works
        /// after Page_Load has run in the same request and passed the permission check.
        /// </summary>
        private IController controller;

        public TDSDeclaration_ProjectionSettings() {

        }

        public string PageType {
            get { return (QS("PageType")); }
        }

        public string EmpID {
            get { return (QS("EmpId")); }
        }

        public string TdsYear {
            get { return (QS("TdsYear")); }
        }

        /// <summary>
        /// Exposes the AuditTanNo query key under a different name; LoadData and btnSave_Click send
        /// it back under the AuditTanNo key.
        /// </summary>
        public string TanReg {
            get { return (QS("AuditTanNo")); }
        }

        protected void Page_Load(object sender, EventArgs e) {
            // When the check fails, the method returns before the controller exists, and hiding
            // btnSave keeps a save click from reaching the unset controller field.
            if (!CALDABEX.Model.DAO.TDSFunctions.checkIfAllowed(this.EmpID)) {
                ShowMessage(ActionMessage1, Enums.Result.Failure, "All good, but you can not update salary", "All good, but you can not update salary", string.Empty);
                btnSave.Visible = false;
                return;
            }
            controller = new C_Default(this);
            controller.DataModel = new CALDABEX.Model.M_TDSDeclarationProjectionSetting();
            // These client handlers are attached on every request, postbacks included, so the
            // browser script keeps running after a partial update.
            btnCancel.Attributes.Add("OnClick", "return Cancel()");
            ddlHRACalc.Attributes.Add("onchange", "checkmethod();");
            btnMonthlyHRACalc.Attributes.Add("OnClick", "javascript:return EditHRAEntry();return false;");
            BasePage.Window.SetValue(this, "ControlID", "btnRefresh");

            // Session is cleared and data loaded only on the first request, so a postback keeps
            // the user's edits instead of reloading the stored row over them.
            if (!IsPostBack) {
                // Clears any ReCalHRA value left from an earlier visit, so a save forwards only a
                // value set during this visit.
                Session["ReCalHRA"] = null;
                LoadData();
                // Permission code ENTDTA decides save visibility on the first request only;
                // postbacks keep whatever visibility that request set.
                btnSave.Visible = SetPermissions("ENTDTA");
            }
        }

        /// <summary>
        /// Gathers every control value into one dictionary for controller.Create. The keys must
        /// match the names the controller's SaveData function reads. Both chkDeposit and Check come
        /// from chkDepositDetails.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e) {
            Hash = new HybridDictionary();
            Hash["Action"] = "Save";
            Hash["FunctionToCall"] = "SaveData";
            Hash["chkSevereDisablity"] = GetBoolData(chkSevereDisablity80DD);
            Hash["chkSeniorCitizen"] = GetBoolData(chkSeniorCitizen);
            Hash["chkVerySeniorCitizen"] = GetBoolData(chkVerySeniorCitizen);
            Hash["chkPhysicallyHandicapped"] = GetBoolData(chkPhysicallyHandicapped80U);
            Hash["chkSevereDisability"] = GetBoolData(chkSevereDisability80U);
            Hash["chkDirectorCompany"] = GetBoolData(chkDirectorCompany);
            Hash["HRACalc"] = GetTextData(ddlHRACalc);
            Hash["RentPaid"] = GetTextData(ddlRentPaid);
            // Forwards the raw session object without conversion, so null is sent when nothing has
            // set it since the first load.
            Hash["ReCalHRA"] = Session["ReCalHRA"];
            Hash["chkDeposit"] = GetBoolData(chkDepositDetails);
            Hash["ChildField"] = GetTextData(txtChild);
            Hash["EmpId"] = this.EmpID;
            Hash["TdsYear"] = this.TdsYear;
            Hash["AuditTanNo"] = this.TanReg;
            Hash["NameofLandlord"] = GetTextData(txtNameofLandlord);
            Hash["Pan"] = GetTextData(txtpan);
            Hash["Check"] = GetBoolData(chkDepositDetails);
            Hash["HigherRate"] = GetBoolData(chkHigherRate);
            Hash["NameofLandlord2"] = GetTextData(txtNameofLandlord2);
            Hash["Pan2"] = GetTextData(txtpan2);
            Hash["NameofLandlord3"] = GetTextData(txtNameofLandlord3);
            Hash["Pan3"] = GetTextData(txtpan3);
            Hash["NameofLandlord4"] = GetTextData(txtNameofLandlord4);
            Hash["Pan4"] = GetTextData(txtpan4);
            Hash["DepLander1"] = GetTextData(txtLender1);
            Hash["DepLander1Pan"] = GetTextData(txtLender1Pan);
            Hash["DepLander2"] = GetTextData(txtLender2);
            Hash["DepLander2Pan"] = GetTextData(txtLender2Pan);
            Hash["DepLander3"] = GetTextData(txtLender3);
            Hash["DepLander3Pan"] = GetTextData(txtLender3Pan);
            Hash["DepLander4"] = GetTextData(txtLender4);
            Hash["DepLander4Pan"] = GetTextData(txtLender4Pan);
            Hash["IS_STDDED_CHECKED"] = GetBoolData(chkLimitStandardDeduction);
            Hash["STDDED"] = GetTextData(TextDeduction);

            // Success or failure comes back through IView.Notify rather than a return value.
            controller.Create(Hash);
        }

        /// <summary>
        /// Requests the LoadDataForDL function for the current employee, year and TAN. RenderView
        /// recognises its reply by that same FunctionToCall value.
        /// </summary>
        protected void LoadData() {
            Hash = new HybridDictionary();
            Hash["Action"] = "Save";
            Hash["FunctionToCall"] = "LoadDataForDL";
            Hash["EmpId"] = this.EmpID;
            Hash["TdsYear"] = this.TdsYear;
            Hash["AuditTanNo"] = this.TanReg;
            controller.Load(Hash);
        }

        #region IView Members

        void IView.Initialize() {
        }

        /// <summary>
        /// Non-success results are ignored here, so the window stays open. On success, the Action
        /// value is compared case-sensitively with "save". Only an exact match passes "Update" to
        /// Window.Close; "Save", missing or any other value passes an empty string.
        /// </summary>
        void IView.Notify(string e, string o, Enums.Result @as, string by) {
            if (@as == Result.Success) {
                if (C.Str(QS("Action")) == "save")
                    BasePage.Window.Close(this, "Update");
                else
                    BasePage.Window.Close(this, string.Empty);
            }
        }

        /// <summary>
        /// Acts only on a LoadDataForDL reply. Only the first row of the model's table is read, and
        /// any other FunctionToCall leaves the controls untouched.
        /// </summary>
        void IView.RenderView(object e) {
            Hash = (HybridDictionary)e;
            if (C.Str(Hash["FunctionToCall"]) == "LoadDataForDL") {
                DataTable dt = ((DataTable)controller.DataModel.DataSource);
                // With zero rows every field keeps its markup value, but the employee labels below
                // are still filled.
                if (dt.Rows.Count > 0) {
                    SetBoolData(chkSevereDisablity80DD, dt.Rows[0]["Severe_disability_80DD"]);
                    SetBoolData(chkSeniorCitizen, dt.Rows[0]["Senior_citizen"]);
                    SetBoolData(chkVerySeniorCitizen, dt.Rows[0]["VerySenior_citizen"]);
                    SetBoolData(chkPhysicallyHandicapped80U, dt.Rows[0]["Physically_Handicapped_80U"]);
                    SetBoolData(chkSevereDisability80U, dt.Rows[0]["Severe_Disability_80U"]);
                    SetBoolData(chkDirectorCompany, dt.Rows[0]["Director_of_Company"]);
                    SetTextData(ddlHRACalc, dt.Rows[0]["HRACalc"]);
                    SetTextData(ddlRentPaid, dt.Rows[0]["Rent_Paid"]);

                    SetBoolData(chkLimitStandardDeduction, dt.Rows[0]["IS_STDDED_CHECKED"]);
                    // Each flag column gates its text fields: when C.Bool of the flag gives false
                    // the stored values are copied in, and when it gives true the boxes keep their
                    // markup values. For example, Check_Nameoflandlord_And_Pan_2 true leaves
                    // txtNameofLandlord2 and txtpan2 unchanged.
                    if (!C.Bool(dt.Rows[0]["IS_CHILD_CHECKED"])) {
                        SetTextData(txtChild, dt.Rows[0]["Arrears_Rent"]);
                    }
                    if (!C.Bool(dt.Rows[0]["Chk_5kPer_Month_And_Check_NameofPan_Tosay"])) {
                        SetTextData(txtNameofLandlord, dt.Rows[0]["NameofLandlord"]);
                        SetTextData(txtpan, dt.Rows[0]["Pan"]);
                    }
                    SetBoolData(chkDepositDetails, dt.Rows[0]["isCheckBoxDeposit"]);
                    SetBoolData(chkHigherRate, dt.Rows[0]["HigherRate"]);
                    if (!C.Bool(dt.Rows[0]["Check_Nameoflandlord_And_Pan_2"])) {
                        SetTextData(txtNameofLandlord2, dt.Rows[0]["NameofLandlord2"]);
                        SetTextData(txtpan2, dt.Rows[0]["Pannofland2"]);
                    }
                    if (!C.Bool(dt.Rows[0]["Check_Nameoflandlord_And_Pan_3"])) {
                        SetTextData(txtNameofLandlord3, dt.Rows[0]["NameofLandlord3"]);
                        SetTextData(txtpan3, dt.Rows[0]["Pannofland3"]);
                    }
                    if (!C.Bool(dt.Rows[0]["Check_Nameoflandlord_And_Pan_4"])) {
                        SetTextData(txtNameofLandlord4, dt.Rows[0]["NameofLandlord4"]);
                        SetTextData(txtpan4, dt.Rows[0]["Pannofland4"]);
                    }

                    // Lenders 1 and 2 and the deduction amount are always filled, while lenders 3
                    // and 4 depend on the Arrears_Rent_2 and Arrears_Rent_3 flags below.
                    SetTextData(txtLender1, dt.Rows[0]["DepLander1"]);
                    SetTextData(txtLender1Pan, dt.Rows[0]["DepLander1Pan"]);
                    SetTextData(txtLender2, dt.Rows[0]["DepLander2"]);
                    SetTextData(txtLender2Pan, dt.Rows[0]["DepLander2Pan"]);
                    SetTextData(TextDeduction, dt.Rows[0]["STDDED"]);
                    if (!C.Bool(dt.Rows[0]["Arrears_Rent_2"])) {
                        SetTextData(txtLender3, dt.Rows[0]["DepLander3"]);
                        SetTextData(txtLender3Pan, dt.Rows[0]["DepLander3Pan"]);
                    }
                    if (!C.Bool(dt.Rows[0]["Arrears_Rent_3"])) {
                        SetTextData(txtLender4, dt.Rows[0]["DepLander4"]);
                        SetTextData(txtLender4Pan, dt.Rows[0]["DepLander4Pan"]);
                    }
                }
                // The employee code comes from the ID key rather than EmpId, and both labels are
                // set whether or not a row was found.
                SetTextData(lblEmpCode, C.Str(this.QS("ID")));
                SetTextData(lblEmpName, C.Str(this.QS("emp_name")));
            }
        }

        #endregion
    }
}
