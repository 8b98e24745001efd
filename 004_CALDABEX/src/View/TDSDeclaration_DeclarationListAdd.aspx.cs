/*
 * Lets a user add or edit one TDS declaration line for an employee, with the employee's name and
 * code taken from the query string. On the first request the controller fetches the declaration
 * types into the combo. For Edit or Copy it also fetches the existing line and fills the fields
 * from its first row. When the chosen type carries a DeclaredOrMade attribute of "MT", submit
 * copies the monthly amounts that the monthly page left in session under DeclaredAmtDt, MadeAmtDt
 * and Mode into the request. The submit button's caption, set on load, decides whether the
 * controller creates or updates the line, and a successful save closes the window.
 */
using System;
using System.Web.UI;
using CustomizedValidators;
using EasyPay.View;
using EasyPay.Utils;
using EasyPay.Controller;
using EasyPay.Model;
using static EasyPay.Enums;
using Telerik.Web.UI;
using Conversion;
using Encryption;
using System.Data;
using System.Web;
using msg;
using System.Web.UI.WebControls;
using System.Collections.Specialized;
using CALDABEX.Model;
using CALDABEX.Model.DAO;

namespace CALDABEX.View
{
    /// <summary>
    /// TDS Declaration List Add Page
    /// </summary>
    public partial class TDSDeclaration_DeclarationListAdd : BasePage, IView
    {
        /// <summary>
        /// Controller built again on every request in Page_Load; its DataModel supplies the
        /// DataTable that RenderView reads after each Load.
        /// </summary>
        IController c;
        /// <summary>
        /// Form validator bound to the submit button and the update panel's content; it holds the
        /// mandatory Remarks rule added in AddValidationSummary.
        /// </summary>
        CheckForm cf;

        #region querystrings
        public string PageType
        {
            get { return QS("PageType"); }
        }

        public string DeclarationListID
        {
            // Removes the encrypted form of "-1" from the query value, so a list ID passed as
            // encrypted "-1" reaches the controller as an empty string.
            get { return QS("DeclarationListID").Replace(CxEncryption.Encrypt("-1"), string.Empty); }
        }

        public string DeclarationID
        {
            get { return QS("DeclarationID"); }
        }

        public string TdsYearSMonth
        {
            get { return QS("TdsYearSMonth"); }
        }

        public string TdsYearEMonth
        {
            get { return QS("TdsYearEMonth"); }
        }

        public string EmpID
        {
            get { return QS("EmployeeID"); }
        }

        public string EmpName
        {
            get { return QS("EName"); }
        }

        public string EmpCode
        {
            get { return QS("EmpCode"); }
        }

        public string TdsYear
        {
            get { return QS("TdsYear"); }
        }

        public string TanReg
        {
            get { return QS("TanReg"); }
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // When the employee is not allowed, the page shows the message and returns before the
            // controller, validator and labels are set up, so no data is loaded.
            if(TDSFunctions.checkIfAllowed(EmpID) == false)
            {
                ShowMessage(ActionMessage1, Enums.Result.Information, "You're not allowed to submit TDS declaration for this employee.", "You're not allowed to submit TDS declaration for this employee.", string.Empty);
                return;
            }

            c = new C_Default(this);
            c.DataModel = new M_TDSDeclarationList();
            btnCancel.Attributes.Add("onclick", "window.close();");
            btnDeclaredMonth.Attributes.Add("onclick", "onDeclaredMonthClick();");
            btnMadeMonth.Attributes.Add("onclick", "onMadeMonthClick();");
            btnGratuityCalc.Attributes.Add("onclick", "onGratuityClick();");

            cf = new CheckForm(this, btnSubmit, UpdatePanel1.ContentTemplateContainer);
            AddValidationSummary();

            SetTextData(lblEmployeeName, EmpName);
            SetTextData(lblEmployeeCode, EmpCode);

            // Clearing these session keys on the first request drops monthly amounts and totals
            // left from an earlier declaration, so InsertMonthly only sends what was entered for
            // this one.
            if (!IsPostBack)
            {
                HttpContext.Current.Session["TotalAmt"] = null;
                HttpContext.Current.Session["DeclaredAmtDt"] = null;
                HttpContext.Current.Session["MadeAmtDt"] = null;
                HttpContext.Current.Session["Mode"] = null;
                InitializeData();
            }

            // The Hash is rebuilt on every request, but the existing line is loaded only on the
            // first one, so postbacks keep the user's edits; Edit and Copy both end in an update.
            if (PageType == "Edit" || PageType == "Copy")
            {
                Hash = new HybridDictionary();
                Hash["Mode"] = "Load";
                Hash["CommandType"] = "GetDeclarationList";
                Hash["DeclarationID"] = DeclarationID;
                Hash["DeclarationListID"] = DeclarationListID;

                if (!IsPostBack)
                    c.Load(Hash);

                SetTextData(btnSubmit, "Update");
            }
            else if (PageType == "Delete")
            {
                // Delete mode captions the button "Save", which makes submit call Create rather
                // than Update.
                SetTextData(btnSubmit, "Save");
            }
        }

        #region initializing
        /// <summary>
        /// Asks the controller for the declaration types available for this employee, TDS year,
        /// TanReg and month range; RenderView then fills the combo from the result.
        /// </summary>
        private void InitializeData()
        {
            Hash = new HybridDictionary();
            Hash["Mode"] = "Load";
            Hash["CommandType"] = "GetDeclarationType";
            Hash["EmployeeID"] = EmpID;
            Hash["TdsYear"] = TdsYear;
            Hash["TanReg"] = TanReg;
            Hash["TdsYearSMonth"] = TdsYearSMonth;
            Hash["TdsYearEMonth"] = TdsYearEMonth;

            c.Load(Hash);
        }
        #endregion

        #region IView Members

        /// <summary>
        /// To initialize the Page.
        /// </summary>
        void IView.Initialize()
        { }

        /// <summary>
        /// To notify the success, error or confirmation message to the User Interface.
        /// </summary>
        /// <param name="text">Display Message.</param>
        /// <param name="tooltip">ToolTip Message.</param>
        /// <param name="result">Result can be Success, Error, Confirmation or Information.</param>
        /// <param name="by">Used for any message.</param>
        void IView.Notify(String text, String tooltip, Enums.Result result, String by)
        {
            // A successful controller call closes the popup with "Yes"; any other result is shown
            // on the page and the window stays open.
            if (result == Enums.Result.Sucess)
                Window.Close(this, "Yes");
            else
                ShowMessage(ActionMessage1, result, text, tooltip, by);

        }

        /// <summary>
        /// To Render the view with the provided datasets from the controller.
        /// </summary>
        /// <param name="objdata">Datasets</param>
        void IView.RenderView(object objdata)
        {
            Hash = (HybridDictionary)objdata;
            // The CommandType echoed back in the hash tells which Load finished, so one RenderView
            // serves both requests.
            if (ValueConverter.Str(Hash["CommandType"]) == "GetDeclarationType")
            {
                // Each combo item keeps its DeclaredOrMade and Date values as attributes; submit
                // reads DeclaredOrMade to detect monthly types.
                DynamicCombo.SetComboAttribute(cboDeclarationType, (DataTable)c.DataModel.DataSource, "text", "value", new string[2] { "DeclaredOrMade", "Date" });
            }
            else if (ValueConverter.Str(Hash["CommandType"]) == "GetDeclarationList")
            {
                DataTable dt = (DataTable)c.DataModel.DataSource;
                // Only the first returned row is shown; the stored type value is lower-cased to
                // match the combo items.
                SetTextData(cboDeclarationType, ValueConverter.Str(dt.Rows[0]["iInfo"]).ToLower());
                // An iActive of 0 shows the creation date, and any other value shows the dInfo
                // date; iActive also fills the Made box below.
                if (ValueConverter.Dbl(dt.Rows[0]["iActive"]) == 0)
                    SetDateTimeData(txtDateInfo, dt.Rows[0]["dCreatedDt"]);
                else
                    SetDateTimeData(txtDateInfo, dt.Rows[0]["dInfo"]);

                SetTextData(txtDeclared, dt.Rows[0]["mDecAmount"]);
                SetTextData(txtMade, dt.Rows[0]["iActive"]);
                SetTextData(txtRemarks, dt.Rows[0]["cDescription"]);
            }
        }
        #endregion

        #region user events
        /// <summary>
        /// Builds one request from the form and the query string, then sends it to Create or Update
        /// depending on the button caption.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash["Mode"] = "Load";
            Hash["CommandType"] = "InsertUpdateDeclarationList";
            Hash["EmployeeID"] = EmpID;
            Hash["TdsYear"] = TdsYear;
            Hash["TanReg"] = TanReg;
            Hash["DeclarationType"] = GetTextData(cboDeclarationType);
            Hash["Date"] = GetDBDateTimeString(txtDateInfo);
            Hash["Declared"] = GetTextData(txtDeclared);
            Hash["Made"] = GetTextData(txtMade);
            Hash["Remarks"] = GetTextData(txtRemarks);
            Hash["DeclarationListID"] = DeclarationListID;
            Hash["DeclarationID"] = DeclarationID;
            // Joins the selected type's visible text and the remarks with a hyphen, so type "Rent"
            // with remarks "April" gives "Rent-April".
            Hash["Message"] = GetSelectedText(cboDeclarationType) + "-" + GetTextData(txtRemarks);


            // Monthly types add the session-held amounts; other types send only the single
            // Declared and Made values.
            if (GetAttributeData(cboDeclarationType, "DeclaredOrMade") == "MT")
            {
                Hash["IsMonthlyDeclaration"] = true;
                InsertMonthly();
            }

            // The caption set in Page_Load picks the call; a caption other than "Save" or "Update"
            // sends nothing.
            if (GetTextData(btnSubmit) == "Save")
            {
                c.Create(Hash);
            }
            else if (GetTextData(btnSubmit) == "Update")
            {
                c.Update(Hash);
            }
        }
        #endregion

        /// <summary>
        /// Must run after btnSubmit_Click has built Hash, since it adds to that same dictionary.
        /// Values are whatever the monthly page last stored; a key not set since the first load
        /// stays null because Page_Load cleared it.
        /// </summary>
        protected void InsertMonthly()
        {
            Hash["PageType"] = HttpContext.Current.Session["Mode"];
            Hash["DeclaredAmtDt"] = HttpContext.Current.Session["DeclaredAmtDt"];
            Hash["MadeAmtDt"] = HttpContext.Current.Session["MadeAmtDt"];
        }

        #region create form validation
        /// <summary>
        /// Validate input control in form
        /// </summary>
        private void AddValidationSummary()
        {
            // Blocks submit while Remarks is empty and shows the given message.
            cf.AddValidations(true, txtRemarks, lblRemarks, GetSetValidations.TypeOfValidation.Mandatory, "Remarks Can Not Be Empty.");
        }
        #endregion
    }
}
