/*
 * Code-behind for a popup form that adds, edits or copies one TDS declaration entry for an
 * employee, sending dictionary requests through a C_Default controller bound to an
 * M_TDSDeclarationList model. On the first request it clears four session keys, then issues
 * Get_EmpData to fill the declaration-type combo and, for Add or Edit, Get_Declaration to fill the
 * form. RenderView applies each result according to its Action value. For monthly-salary types,
 * btnSubmit_Click picks up figures that the TDSDeclaration_Monthly popups left in session before
 * it calls Create or Update. The shared Hash field is rebuilt before every request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Specialized;
using System.Data;

using Telerik.Web.UI;

using EasyPay;
using EasyPay.View;
using CustomizedValidators;
using IXTARIX.Model;

namespace IXTARIX.View
{
    public partial class TDSDeclaration_DeclarationListAdd : EasyPay.View.BasePage, EasyPay.View.IView
    {
        #region Variables
        /// <summary>
        /// Built anew in each Page_Load, because a fresh page instance serves every request;
        /// btnSubmit_Click and RenderView rely on it having been set there.
        /// </summary>
        EasyPay.Controller.IController Controller;
        /// <summary>
        /// Validation helper tied to btnSubmit and the update panel's content, recreated on every
        /// request before AddValidations registers its rule.
        /// </summary>
        CheckForm Validations;
        #endregion

        #region Properties
        public string PageType
        {
            get { return QS("PageType"); }
        }

        public string DeclarationListID
        {
            // String.Replace with a null replacement deletes each occurrence of the all-zero GUID
            // text, so a value equal to it reaches the controller as an empty string.
            get { return QS("DeclarationListID").Replace("00000000-0000-0000-0000-000000000000", null); }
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
            get { return QS("EmpID"); }
        }

        public string EmpName
        {
            get { return QS("EmpName"); }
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

        #region Events

        #region Page Events
        protected void Page_Load(object sender, EventArgs e)
        {
            Controller = new EasyPay.Controller.C_Default(this);
            Controller.DataModel = new M_TDSDeclarationList();

            btnCancel.Attributes.Add("onclick", "javascript:CloseAndPostBack();");
            // Both monthly buttons open the same page and differ only in Mode, which decides which
            // session key the popup reads and writes.
            btnDeclaredMonth.Attributes.Add("onclick", "return PopUp('TDSDeclaration_Monthly.aspx?Mode=DeclaredMonthly', 'DeclaredTDSDeclarationMonthly', 750, 1000);");
            btnMadeMonth.Attributes.Add("onclick", "return PopUp('TDSDeclaration_Monthly.aspx?Mode=MadeMonthly', 'MadeTDSDeclarationMonthly', 750, 1000);");
            btnGratuityCalc.Attributes.Add("onclick", "");

            Validations = new CheckForm(this, btnSubmit, UpdatePanel1.ContentTemplateContainer);

            AddValidations();

            SetTextData(lblEmployeeName, EmpName);
            SetTextData(lblEmployeeCode, EmpCode);

            if (!IsPostBack)
            {
                // Clearing these keys on first load keeps monthly figures from an earlier
                // declaration in this session out of InsertMonthly; they fill again only when a
                // monthly popup is submitted.
                HttpContext.Current.Session["DeclarationMonthlyData"] = null;
                HttpContext.Current.Session["DeclaredMonthlyData"] = null;
                HttpContext.Current.Session["MadeMonthlyData"] = null;
                HttpContext.Current.Session["ActionModeData"] = null;

                // Issued before the Get_Declaration request, because the Get_Declaration render
                // sets a TaxCode into the combo that this request fills.
                GetDeclarationType();
            }

            // Add and Edit both label the button Update, so submitting calls Controller.Update;
            // only Copy leads to Create.
            if (PageType == "Add" || PageType == "Edit")
            {
                Hash = new HybridDictionary();
                Hash["Mode"] = "Q";
                Hash["Type"] = "Get_Declaration";
                Hash["DeclarationID"] = DeclarationID;
                Hash["DeclarationListID"] = DeclarationListID;

                // The stored declaration is fetched only on the first request, so postbacks keep
                // what the user has typed.
                if (!IsPostBack)
                    Controller.Load(Hash);
                
                // Set on every request because btnSubmit_Click chooses between Create and Update
                // by this text.
                SetTextData(btnSubmit, "Update");
            }
            else if (PageType == "Copy")
            {
                SetTextData(btnSubmit, "Save");
            }
        }
        #endregion


        #region Private Methods
        private void GetDeclarationType()
        {
            Hash = new HybridDictionary();
            Hash["Mode"] = "Q";
            Hash["Type"] = "Get_EmpData";
            Hash["EmpID"] = EmpID;
            Hash["TdsYear"] = TdsYear;
            Hash["TanReg"] = TanReg;
            Hash["TdsYearSMonth"] = TdsYearSMonth;
            Hash["TdsYearEMonth"] = TdsYearEMonth;
            Controller.Load(Hash);
        }
        #endregion
        #region IView Members
        void EasyPay.View.IView.Initialize()
        {
        }

        void EasyPay.View.IView.Notify(string Message, string Caption, EasyPay.Enums.Result Result, string Mode)
        {
            if (Result == Enums.Result.Yes)
            {
                // A Yes result closes the popup and passes "true" back; any other result is shown
                // in ActionMessage1 and the form stays open.
                EasyPay.View.BasePage.Window.Close(this, "true");
            }
            else
            {
                ShowMessage(ActionMessage1, Result, Message, Caption, Mode);
            }
        }

        void EasyPay.View.IView.RenderView(object e)
        {
            // The Action values handled here match the Type strings this page sends to
            // Controller.Load; any other Action is ignored.
            Hash = (HybridDictionary)e;
            if (Conversion.C.Str(Hash["Action"]) == "Get_EmpData")
            {
                // btnSubmit_Click later reads the MonthlySalary attribute of the selected item,
                // which is why that column is passed here as an attribute name.
                DynamicCombo.SetComboAttribute(cboDeclarationType, (DataTable)Controller.DataModel.DataSource, "TaxCode", "TaxType", new string[] { "MonthlySalary", "Gratuity" });
            }
            else if (Conversion.C.Str(Hash["Action"]) == "Get_Declaration")
            {
                DataTable oDT = (DataTable)Controller.DataModel.DataSource;
                
                // Only the first row is read, so the result must hold at least one row; TaxCode is
                // lower-cased before it is set into the combo.
                SetTextData(cboDeclarationType, Conversion.C.Str(oDT.Rows[0]["TaxCode"]).ToLower());
                // The date shown depends on Made: a Made value of 0 shows FromDate, while for
                // example 1500 shows ToDate.
                if (Conversion.C.Dbl(oDT.Rows[0]["Made"]) == 0)
                {
                    SetDateTimeData(txtDateInfo, oDT.Rows[0]["FromDate"]);
                }
                else
                {
                    SetDateTimeData(txtDateInfo, oDT.Rows[0]["ToDate"]);
                }
                SetTextData(txtDeclared, oDT.Rows[0]["FPAmount"]);
                SetTextData(txtMade, oDT.Rows[0]["Made"]);
                SetTextData(txtRemarks, oDT.Rows[0]["Remarks"]);
            }
        }
        #endregion

        #region Button Events
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash["Mode"] = "Q";
            Hash["Type"] = "Save";
            Hash["EmpID"] = EmpID;
            Hash["TdsYear"] = TdsYear;
            Hash["TanReg"] = TanReg;
            Hash["H_TaxCode"] = GetTextData(cboDeclarationType);
            Hash["Date1"] = GetDBDateTimeString(txtDateInfo);
            Hash["DeclaredMonthly"] = GetTextData(txtDeclared);
            Hash["MadeMonthly"] = GetTextData(txtMade);
            Hash["Remarks"] = GetTextData(txtRemarks);
            Hash["DeclarationListID"] = DeclarationListID;
            Hash["DeclarationID"] = DeclarationID;
            // Joins the selected combo text and the remarks, e.g. "Gratuity" and "arrears" give
            // "Gratuity - arrears"; empty remarks leave a trailing " - ".
            Hash["Paymenttype"] = GetSelectedText(cboDeclarationType) + " - " + GetTextData(txtRemarks);

            // If the selected item's MonthlySalary attribute is anything other than "1",
            // IsMonthlySalary is never set and no monthly data is attached.
            if (GetAttributeData(cboDeclarationType, "MonthlySalary") == "1")
            {
                Hash["IsMonthlySalary"] = true;
                InsertMonthly();
            }
            // If the button text is neither Save nor Update, nothing is sent.
            if (GetTextData(btnSubmit) == "Save")
            {
                Controller.Create(Hash);
            }
            else if (GetTextData(btnSubmit) == "Update")
            {
                Controller.Update(Hash);
            }
        }

        /// <summary>
        /// Writes into the Hash that btnSubmit_Click has just built, so it must run after that
        /// dictionary is filled. The entries are null unless a monthly popup was submitted after
        /// the first load. PageType here carries the mode of the last popup submitted.
        /// </summary>
        protected void InsertMonthly()
        {
            Hash["PageType"] = HttpContext.Current.Session["ActionModeData"];
            Hash["DeclaredMonthlyData"] = HttpContext.Current.Session["DeclaredMonthlyData"];
            Hash["MadeMonthlyData"] = HttpContext.Current.Session["MadeMonthlyData"];
        }



        #endregion




        #endregion


        #region Private Methods
        private void AddValidations()
        {
            // Registers the only validation rule, an OptLength check on txtRemarks labelled by
            // lblRemarks; it is registered again on every request.
            Validations.AddValidations(true, txtRemarks, lblRemarks, GetSetValidations.TypeOfValidation.OptLength, "(", null, ")");
        }
        #endregion
    }
}
