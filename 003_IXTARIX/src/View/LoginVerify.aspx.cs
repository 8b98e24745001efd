/*
 * Confirms a login by asking only for the password, while user, company, role, module and database
 * arrive in hidden fields. The submit button resets several session entries, packs the values into
 * a HybridDictionary under the Login switch and passes it to the controller that Page_Load
 * rebuilds on every request. A Login result makes RenderView store the returned tables in Users,
 * apply the rights checks, and possibly load dashboard SQL rights. It then redirects to UrlPath,
 * which follows NPV only when IsLocalUrl accepts it. Logout, in the same file, empties the session
 * and sets a hidden field.
 */
using Conversion;
using EasyPay.Controller;
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using EasyPay;
using EasyPay.Core;
using static EasyPay.Enums;
using IXTARIX.Core;
using EasyPay.Model.DAO;


namespace IXTARIX.View
{
    public class LoginVerify : EasyPay.View.BasePage, EasyPay.View.IView
    {
        // Fields
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected Panel pnlLoginMain;
        protected Panel pnlLoginDE;
        protected Label Label3;
        protected Label lblMessage;
        protected Label lblLoginUsername;
        protected TextBox txtLoginUsername;
        protected Label lblLoginPassword;
        protected TextBox txtLoginPassword;
        protected Button btnLoginSubmit;
        protected HiddenField hdnCompanyID;
        protected HiddenField hdnRoleCode;
        protected HiddenField hdnModule;
        protected HiddenField hdnDB;
        protected HiddenField hdnUsr;
        protected HiddenField hdnTanReg;
        private CustomizedValidators.CheckForm checkForm;
        private Configuration webConfig = WebConfigurationManager.OpenWebConfiguration("/TDS060/Web.config");
        private IController controller;
        // Properties
        public string UrlPath
        {
            get
            {
                // NPV is URL-decoded, and anything IsLocalUrl rejects, including a missing value,
                // falls back to the module menu. A separator is then added: "/A.aspx?x=1" becomes
                // "/A.aspx?x=1&" and the fallback becomes "~/Module Menu/Default.aspx?".
                string str = HttpUtility.UrlDecode( this.QS("NPV"));
                if (!IsLocalUrl(str))
                {
                    str = "~/Module Menu/Default.aspx";
                }
                if (str.Contains("?"))
                {
                    str = str + "&";
                }
                else
                {
                    str = str + "?";
                }
                if (base.Request.QueryString["ReportType"] != null)
                {
                    // When ReportType is present, Menu is taken from hdnTanReg, so "3" gives
                    // "...?Menu=3"; without ReportType the trailing ? or & stays.
                    str = str + "Menu=" + Conversion.C.Int(this.hdnTanReg.Value);
                }
                return str;
            }

           
        }

        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            if (url.StartsWith("~/"))
            {
                return true;
            }
            return url.StartsWith("/") && !url.StartsWith("//") && !url.StartsWith("/\\");
        }

        // Methods
        protected void btnLoginSubmit_Click(object sender, EventArgs e)
        {
            // CurrentDatabase comes from hdnDB when MultiDatabase is on, and is set before Load.
            if (EasyPay.AppManager.MultiDatabase)
            {
                EasyPay.AppManager.CurrentDatabase = this.hdnDB.Value;
            }
            // These five session entries are reset to null before every login attempt.
            this.Session["NPV"] = null;
            this.Session["Prefix"] = null;
            this.Session["hdnFinancialProvisioning"] = null;
            this.Session["hdnPFTrust"] = null;
            this.Session["hdnAddtional"] = null;
            this.Hash = new HybridDictionary();
            // The username comes from hdnUsr, not txtLoginUsername; only the password is typed on
            // this page.
            this.Hash[NPointers.UserName] = this.hdnUsr.Value;
            this.Hash[NPointers.UserPassword] = this.GetTextData(this.txtLoginPassword);
            this.Hash["CompanyID"] = this.hdnCompanyID.Value;
            this.Hash["RoleCode"] = this.hdnRoleCode.Value;
            this.Hash["Module"] = this.hdnModule.Value;
            // LogInSubmit is set to true here, an entry that LoginMain's login request does not
            // carry.
            this.Hash["LogInSubmit"] = true;
            this.Hash[NPointers.Switch] = NPointers.Login;
            this.Hash[NPointers.GetType] = NPointers.Submit;
            this.controller.Load(this.Hash);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            base.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            // The validator and controller are rebuilt on every request before event handlers run;
            // the password is registered as required for btnLoginSubmit.
            this.checkForm = new CustomizedValidators.CheckForm(this, this.btnLoginSubmit);
            this.AddValidations();
            this.controller = new C_Default(this);
            this.controller.DataModel = new EasyPay.Model.M_Login();
        }

        private void AddValidations()
        {
            this.checkForm.AddValidations(true, this.txtLoginPassword, this.lblLoginPassword, CustomizedValidators.GetSetValidations.TypeOfValidation.UstrRequired, "N", null, "Password");
        }

        #region Overrides
        void EasyPay.View.IView.Initialize()
        {

        }

        void EasyPay.View.IView.Notify(string message, string otherDetails, Result result, string actionTaken)
        {
            // Only errors are shown, in red; any other result is ignored.
            if (result == Result.Error)
            {
                this.lblMessage.Text = otherDetails;
                this.lblMessage.ForeColor = Color.Red;
            }
        }




        #endregion

        void EasyPay.View.IView.RenderView(object e)
        {
            this.Hash = (HybridDictionary)e;
            // Only the Login switch is handled; other values leave the page as it is.
            if (Conversion.C.Str(this.Hash[NPointers.Switch]) == "Login")
            {
                // The DataSet needs at least six tables: 0 pages, 1 app resources, 2 custom data,
                // 3 employee, 4 web parts and 5 rights rows. Pages and app resources get ID as
                // primary key for later Rows.Find lookups.
                DataSet source = (DataSet)this.controller.DataModel.DataSource;
                EasyPay.Users.dtPages = source.Tables[0];
                EasyPay.Users.dtPages.PrimaryKey = new DataColumn[] { EasyPay.Users.dtPages.Columns["ID"] };
                EasyPay.Users.DtAppResources = source.Tables[1];
                EasyPay.Users.DtAppResources.PrimaryKey = new DataColumn[] { EasyPay.Users.DtAppResources.Columns["ID"] };

                EasyPay.Users.DtCustomData = source.Tables[2];
                EasyPay.Users.DtEmployee = source.Tables[3];
                EasyPay.Users.DtWebPart = source.Tables[4];
                // The module comes from hdnModule here, whereas LoginMain takes it from its
                // dropdown.
                EasyPay.Users.ModuleName = this.hdnModule.Value;

                EasyPay.Core.AppResources.CheckCompanyCodes();
                EasyPay.Core.UtilityRights.CheckApplicability(EasyPay.Users.DtAppResources, (EasyPay.Users.DtEmployee.Rows.Count > 0) ? EasyPay.Users.DtEmployee.Rows[0] : null);
                EasyPay.Core.AppResources.CheckApplicability(EasyPay.Users.DtAppResources);
                // Web parts go through the same rights check as app resources, with the first
                // employee row or null.
                EasyPay.Core.UtilityRights.CheckApplicability(EasyPay.Users.DtWebPart, (EasyPay.Users.DtEmployee.Rows.Count > 0) ? EasyPay.Users.DtEmployee.Rows[0] : null);

                // Dashboard SQL rights are loaded only when table 5 has rows and the role code is
                // none of Admin, PWRON and CONSULT; otherwise SQLQueryRights keeps its earlier
                // value.
                if ((source.Tables[5].Rows.Count > 0) && (EasyPay.Users.UserRoleCode != "Admin") && (EasyPay.Users.UserRoleCode != "PWRON") && (EasyPay.Users.UserRoleCode != "CONSULT"))
                {
                    // The DAO is created by type name through ObjectFactory and receives the
                    // rights table under the DashBoard switch; the out string is not used.
                    IDao objectValue = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.SQLDao");
                    HybridDictionary hash = new HybridDictionary();
                    hash[NPointers.Switch] = "DashBoard";
                    hash["CheckRights"] = source.Tables[5];
                    string inString = string.Empty;
                    EasyPay.Users.SQLQueryRights = objectValue.GetStringData(hash, out inString);
                }

                this.Response.Redirect(this.UrlPath); 
            }
        }
    }
}


namespace IXTARIX.View
{
    public class Logout : Helper.Web.BasePageDefault
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.HtmlControls.HtmlForm form2;
        protected System.Web.UI.HtmlControls.HtmlInputHidden hdnClose;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Abandon ends the session once the request completes, while Clear and RemoveAll empty
            // its items at once, so the rest of this request sees no session values.
            Session.Abandon();

            Session.Clear();

            Session.RemoveAll();
            // CloseWindow is written into the hidden input so it reaches the rendered page.
            hdnClose.Value = "CloseWindow";
        }
    }
}
