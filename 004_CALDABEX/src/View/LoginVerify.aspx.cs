/*
 * Re-verifies a user's password in a second login step. User, company, role, module and database
 * come from hidden fields; only the password is typed. The click handler clears cached session
 * entries and sends the values to a C_Default controller with an M_Login model. On a LOGIN_SUBMIT
 * result, RenderView loads six result tables into Users, works out SQL query rights for ordinary
 * roles, and redirects to UrlPath. UrlPath only follows a requested return address that IsLocalUrl
 * accepts.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using EasyPay.Utils.Controls;
using EasyPay;
using EasyPay.Controller;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.Model;
using EasyPay.View;
using EasyPay.Utils;
using CustomizedValidators;
using System.Web.Configuration;
using System.Collections.Specialized;

namespace CALDABEX.View
{
    public class LoginVerify : BasePage, IView
    {
        #region Controls
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Panel pnlLoginMain;
        protected System.Web.UI.WebControls.Panel pnlLoginDE;
        protected Label Label3;
        protected Label lblMessage;
        protected Label lblLoginUsername;
        protected TextBox txtLoginUsername;
        protected Label lblLoginPassword;
        protected TextBox txtLoginPassword;
        protected System.Web.UI.WebControls.Button btnLoginSubmit;
        protected HiddenField hdnCompanyID;
        protected HiddenField hdnRoleCode;
        protected HiddenField hdnModule;
        protected HiddenField hdnDB;
        protected HiddenField hdnUsr;
        protected HiddenField hdnTanReg;
        #endregion

        #region Private Variables

        private IController controller;
        private CheckForm validators;
        Configuration rootWebConfig = WebConfigurationManager.OpenWebConfiguration("/CALDABEX");
        #endregion

        #region Public Functions and Methods

        /// <summary>
        /// Falls back to MainFrame.aspx when the decoded UrlPath value fails IsLocalUrl. It then
        /// appends "&amp;" or "?" so a parameter can follow, e.g. "/View/Home.aspx?pID=3" becomes
        /// "/View/Home.aspx?pID=3&amp;". If the BACKDATE query key is present, "BackDate=" plus
        /// hdnTanReg as an integer is added; without it, the result ends in "?" or "&amp;".
        /// </summary>
        public string UrlPath
        {
            get
            {
                string urlPath = HttpUtility.UrlDecode(QS("UrlPath"));
                if (!IsLocalUrl(urlPath))
                {
                    urlPath = "~/CALDABEX/View/MainFrame.aspx?pID=DEFAULT";
                }
                if (urlPath.Contains("?"))
                {
                    urlPath += "&";
                }
                else
                {
                    urlPath += "?";
                }
                if (Request.QueryString[C.BACKDATE] != null)
                {
                    urlPath += "BackDate=" + ValueConverter.Int(hdnTanReg.Value);
                }
                return urlPath;
            }
        }

        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return false;
            foreach (char ch in url)
            {
                if (ch < ' ') return false;
            }
            if (url.StartsWith("~/")) url = url.Substring(1);
            if (url[0] == '/') return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
            if (url[0] == '\\' || url[0] == ' ') return false;
            int colon = url.IndexOf(':');
            int sep = url.IndexOfAny(new[] { '/', '\\', '?', '#' });
            return colon < 0 || (sep >= 0 && sep < colon);
        }
        #endregion

        #region Events
        protected void Page_Init(object sender, EventArgs e)
        {

        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The validators and controller are rebuilt on each request; the validator makes the
            // password mandatory for btnLoginSubmit.
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            validators = new CheckForm(this, btnLoginSubmit);
            LoadValidators();

            controller = new C_Default(this);
            controller.DataModel = new M_Login();
        }

        protected void btnLoginSubmit_Click(object sender, EventArgs e)
        {
            // The database comes from the hidden field and is set before controller.Load.
            if (AppManager.MultiDatabase) AppManager.CurrentDatabase = hdnDB.Value;

            // These session entries are cleared before the new login, so nothing from an earlier
            // login stays cached under them.
            Session[C.APP_SQLQUERY] = null;
            Session[C.USER_RESOURCES]      = null;
            Session[C.APP_DATASET]     = null;
            Session[C.APP_PAGESCRIPTS]     = null;
            Session[C.APP_PROCESSES]       = null;

            Hash = new HybridDictionary();
            Hash[C.USR] = hdnUsr.Value;
            Hash[C.PWD] = base.GetTextData(txtLoginPassword);
            Hash[C.COMP_ID] = hdnCompanyID.Value;
            Hash["ROLE_CODE"] = hdnRoleCode.Value;
            Hash["MOD"] = hdnModule.Value;
            Hash["MDB"] = true;
            Hash[C.APP_PROCESS] = C.APP_PROCESS_LOGIN_VERIFY;
            // This string "False" replaces the earlier true, so the controller sees "False".
            Hash["MDB"] = "False";
            controller.Load(Hash);
        }

        private void LoadValidators()
        {
            validators.AddValidations(true, txtLoginPassword, lblLoginPassword, CustomizedValidators.GetSetValidations.TypeOfValidation.MANDATORY_CTL_SEL, "-1", null, "Password can't be blank");
        }

        #endregion

        #region IView Members
        void IView.Initialize()
        {
        }

        void IView.Notify(string evt, string message, Enums.Result result, string sqls)
        {
            if (result == Enums.Result.Error)
            {
                lblMessage.Text = message;
                lblMessage.ForeColor = System.Drawing.Color.Red;
            }
        }

        void IView.RenderView(object contentValue)
        {
            Hash = (HybridDictionary)contentValue;

            // Besides the four tables LoginMain reads, table 4 holds web parts, checked like the
            // app resources, and table 5 feeds the SQL query rights.
            if (ValueConverter.Str(Hash[C.APP_PROCESS]) == C.APP_PROCESS_LOGIN_SUBMIT)
            {
                System.Data.DataSet ds = (System.Data.DataSet)controller.DataModel.DataSource;

                Users.dtPages = ds.Tables[0];
                Users.dtPages.PrimaryKey = new System.Data.DataColumn[] { Users.dtPages.Columns["PageID"] };

                Users.DtAppResources = ds.Tables[1];
                Users.DtAppResources.PrimaryKey = new System.Data.DataColumn[] { Users.DtAppResources.Columns["Code"] };

                Users.DtCustomData = ds.Tables[2];
                Users.DtEmployee = ds.Tables[3];
                Users.DtWebPart = ds.Tables[4];
                Users.ModuleName = hdnModule.Value;

                AppResources.CheckCompanyCodes();
                UtilityRights.CheckApplicability(Users.DtAppResources, Users.DtEmployee.Rows.Count > 0 ? Users.DtEmployee.Rows[0] : null);
                AppResources.CheckApplicability(Users.DtAppResources);
                UtilityRights.CheckApplicability(Users.DtWebPart, Users.DtEmployee.Rows.Count > 0 ? Users.DtEmployee.Rows[0] : null);

                // Rights are computed only when table 5 has rows and the role is none of ADM, SA
                // or OTHERS; otherwise Users.SQLQueryRights keeps its value. The DAO is created by
                // name through ObjectFactory.
                if (ds.Tables[5].Rows.Count > 0 && Users.UserRoleCode != C.USER_ROLE_CODE_ADM && Users.UserRoleCode != C.USER_ROLE_CODE_SA && Users.UserRoleCode != C.USER_ROLE_CODE_OTHERS)
                {
                    IDao da = (IDao)ObjectFactory.CreateObject("DAO.EasyPayDAO");
                    HybridDictionary objects = new HybridDictionary();
                    objects[C.APP_PROCESS] = C.APP_PROCESS_SQLQUERYPERMIT;
                    objects["UserDS"] = ds.Tables[5];
                    string errMsg = string.Empty;
                    Users.SQLQueryRights = da.GetStringData(objects, out errMsg);
                }
                // Redirects whether or not rights were computed.
                Response.Redirect(UrlPath);
            }
        }
        #endregion
    }
}
