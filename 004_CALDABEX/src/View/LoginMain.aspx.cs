/*
 * Runs the first login screen. It reads the multi-database, ESS and MSS switches from app
 * settings, fills the module list, and shows one of three panels: a key entry panel, the
 * username/password panel, or a company picker. Each button handler packs its inputs into a
 * HybridDictionary tagged with an APP_PROCESS value and passes it to a C_Default controller with
 * an M_Login model. RenderView reads the result from controller.DataModel.DataSource and branches
 * on the same process tag. A successful login copies the returned tables into Users and redirects
 * to MainFrame.aspx, forwarding the Mod, CompCode and Usr query values.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EasyPay;
using EasyPay.Controller;
using EasyPay.Core;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Utils;
using EasyPay.View;
using EasyPay.Utils.Controls;
using System.Web.Configuration;
using System.Collections.Specialized;

namespace CALDABEX.View
{
    using AppManager = EasyPay.AppManager;
    public class LoginMain : BasePage, IView
    {
        #region Controls
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected HtmlTable pnlLoginDE;
        protected HtmlTableRow trDatabaseList;
        protected Label lblList;
        protected DropDownList cboDatabaseList;
        protected LinkButton btnLoginSubmit;
        protected Label lblApplication;
        protected DropDownList cboModule;
        protected Label lblCompCode;
        protected TextBox txtCompanyCode;
        protected Label Label6;
        protected TextBox txtLoginUsername;
        protected Label Label7;
        protected TextBox txtLoginPassword;
        protected LinkButton lbnForgotPassword;
        protected HtmlTable pnlSuperAdmin;
        protected Label Label2;
        protected Label Label1;
        protected LinkButton btnCompanySubmit;
        protected DropDownList cboCompanyList;
        protected LinkButton lbnAddCompany;
        protected LinkButton lbnConfig;
        protected LinkButton lbnBack;
        protected HtmlTable pnlKey;
        protected Label Label8;
        protected Label Label9;
        protected LinkButton btnKeySubmit;
        protected TextBox txtKey;
        protected Label Label4;
        protected Button btnRefreshCompanyDdl;
        protected HiddenField hdnCompanyID;
        protected Label lblMessage;
        #endregion

        #region Private Variables

        /// <summary>
        /// Recreated on every request in Page_Load, which runs before the click handlers, so the
        /// handlers can always use it. It carries the M_Login model whose DataSource RenderView
        /// reads.
        /// </summary>
        private IController controller;
        Configuration rootWebConfig = WebConfigurationManager.OpenWebConfiguration("/CALDABEX");
        #endregion

        #region Public Functions and Methods
        /// <summary>
        /// The DB query-string value as a string. Empty means no database key was supplied; in
        /// multi-database mode that shows the key panel instead of the login panels.
        /// </summary>
        public string Key
        {
            get { return ValueConverter.Str(QS("DB")); }
        }
        #endregion

        #region Delegates and Events
        protected void Page_Init(object sender, EventArgs e)
        {
            // Runs in Page_Init, ahead of every Page_Load step that uses AppManager.
            AppManager.LoadConfigFile();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Response.CacheControl = "no-cache";
            // Returning false stops the link's own postback, so Add Company only opens the popup.
            lbnAddCompany.Attributes.Add("onclick", "OpenDefaultWindow('SupAdmLogin_Add.aspx',400,300,event);return false;");
            controller = new C_Default(this);
            controller.DataModel = new M_Login();

            // If the client function VerifyValue returns false, the click does not post back.
            btnLoginSubmit.Attributes.Add("onclick", "javascript: return VerifyValue();");

            if (!IsPostBack)
            {
                // The three switches are looked up under keys passed through
                // ValueConverter.Encrypt, not under the plain names. They are stored on
                // AppManager, where the rest of this page reads them.
                AppManager.MultiDatabase = ValueConverter.Bool(System.Configuration.ConfigurationManager.AppSettings[ValueConverter.Encrypt("MDB")]);
                AppManager.ESS = ValueConverter.Bool(System.Configuration.ConfigurationManager.AppSettings[ValueConverter.Encrypt("ESS")]);
                AppManager.MSS = ValueConverter.Bool(System.Configuration.ConfigurationManager.AppSettings[ValueConverter.Encrypt("MSS")]);
                // Runs only on the first request, so the module items are not added again on
                // postbacks.
                LoadModule();
                // With a database key present, asks the controller for the database list.
                // RenderView's APP_PROCESS_LIST_DB branch fills cboDatabaseList from that result.
                if (AppManager.MultiDatabase && Key != String.Empty)
                {
                    Hash = new HybridDictionary();
                    Hash["MDB"] = "False";
                    Hash[C.APP_PROCESS] = C.APP_PROCESS_LIST_DB;
                    Hash["DB"] = Key;
                    controller.Load(Hash);
                }
            }

            // In multi-database mode without a key, only the key panel shows. btnKeySubmit_Click
            // then reloads the page with ?DB= set.
            if (AppManager.MultiDatabase && Key == String.Empty)
            {
                pnlKey.Visible = true;
                pnlSuperAdmin.Visible = false;
                pnlLoginDE.Visible = false;
            }
            else
            {
                pnlKey.Visible = false;
                // On first load, PanelToogle() shows the login panel and hides the company panel;
                // on postbacks the event handlers decide.
                if (!IsPostBack) PanelToogle();
                // Inside this else branch the first condition cannot hold, so the database list is
                // hidden exactly when multi-database mode is off.
                if ((AppManager.MultiDatabase && Key == String.Empty) || (!AppManager.MultiDatabase))
                {
                    cboDatabaseList.Visible = false;
                    lblList.Visible = false;
                }
            }

            // A Mod value selects the matching module ignoring case, e.g. ?Mod=ess selects the ESS
            // item. The picker is hidden even when no item matches, in which case the seeded
            // selection stays.
            if (Request.QueryString["Mod"] != null)
            {
                foreach (ListItem modItem in cboModule.Items)
                {
                    if (string.Equals(modItem.Value, Request.QueryString["Mod"], StringComparison.OrdinalIgnoreCase))
                    {
                        cboModule.SelectedValue = modItem.Value;
                        break;
                    }
                }
                cboModule.Visible = false;
                lblApplication.Visible = false;
            }

            if (Request.QueryString["Usr"] != null)
            {
                txtLoginUsername.Text = Request.QueryString["Usr"];
            }

            // A company code from the query string pre-fills the box. For module ESS or MSS, in
            // any case, the box and its label are also hidden.
            if (Request.QueryString["CompCode"] != null)
            {
                txtCompanyCode.Text = Request.QueryString["CompCode"];
                if (Request.QueryString["Mod"] != null)
                {
                    if (Request.QueryString["Mod"].ToLower() == "ess".ToLower() || Request.QueryString["Mod"].ToLower() == "mss".ToLower())
                    {
                        txtCompanyCode.Visible = false;
                        lblCompCode.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// The MSS and ESS items are added only when their switches are on; System is added every
        /// time.
        /// </summary>
        private void LoadModule()
        {
            if (AppManager.MSS)
            {
                base.PreSeedList(cboModule, false, new string[2] { "MSS", "MSS" });
            }
            if (AppManager.ESS)
            {
                base.PreSeedList(cboModule, false, new string[2] { "ESS", "ESS" });
            }
            base.PreSeedList(cboModule, false, new string[2] { "System", "System" });
        }

        /// <summary>
        /// Passing true shows the company picker and hides the login panel; the default false does
        /// the reverse.
        /// </summary>
        private void PanelToogle(bool bool_val = false)
        {
            pnlSuperAdmin.Visible = bool_val;
            pnlLoginDE.Visible = !bool_val;
        }

        protected void lbnBack_Click(object sender, EventArgs e)
        {
            base.SetTextData(lblMessage, string.Empty);
            PanelToogle();
        }

        protected void btnKeySubmit_Click(object sender, EventArgs e)
        {
            // An empty key is ignored. Otherwise the page reloads with the key as the DB query
            // value, which Key reads.
            if (txtKey.Text != string.Empty)
            {
                Response.Redirect("?DB=" + txtKey.Text);
            }
        }

        protected void btnLoginSubmit_Click(object sender, EventArgs e)
        {
            base.SetTextData(lblMessage, string.Empty);

            // Counts each attempt before the controller call, whether or not the attempt succeeds.
            Users.LoginTried++;
            Users.ModuleName = ValueConverter.Str(GetTextData(cboModule));

            Hash = new HybridDictionary();
            Hash[C.USR] = base.GetTextData(txtLoginUsername);
            Hash[C.PWD] = base.GetTextData(txtLoginPassword);
            Hash["MOD"] = base.GetTextData(cboModule);
            Hash["CompID"] = base.GetTextData(txtCompanyCode);

            // Set before controller.Load so the login call runs with the chosen database in place.
            if (AppManager.MultiDatabase)
            {
                AppManager.CurrentDatabase = base.GetTextData(cboDatabaseList);
            }

            Hash[C.APP_PROCESS] = C.APP_PROCESS_LOGIN_SUBMIT;
            Hash["MDB"] = "False";


            controller.Load(Hash);
        }

        protected void btnCompanySubmit_Click(object sender, EventArgs e)
        {
            base.SetTextData(lblMessage, string.Empty);

            Hash = new HybridDictionary();
            // Credentials come from Users, not from the text boxes. The company comes from
            // cboCompanyList.
            Hash[C.USR] = Users.LoginUsername;
            Hash[C.PWD] = Users.LoginPassword;
            Hash["MOD"] = base.GetTextData(cboModule);
            Hash["CompID"] = base.GetTextData(cboCompanyList);

            Hash[C.APP_PROCESS] = C.APP_PROCESS_LOGIN_COMPANY_SUBMIT;
            Hash["MDB"] = "False";


            controller.Load(Hash);
        }

        protected void btnRefreshCompanyDdl_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash[C.APP_PROCESS] = C.APP_PROCESS_LIST_COMPCODE;
            Hash["MDB"] = "False";
            controller.Load(Hash);
            // Placed after controller.Load so the value is chosen from the list as rebound by
            // RenderView's APP_PROCESS_LIST_COMPCODE branch.
            base.SetTextData(cboCompanyList, hdnCompanyID.Value);
        }
        #endregion

        #region IView Members
        void IView.Initialize()
        {
        }

        void IView.Notify(string evt, string message, Enums.Result result, string sqls)
        {
            // Only errors are shown, in red. When the message is "No data returned", the login
            // button is also passed to RenderCtl with false.
            if (result == Enums.Result.Error)
            {
                lblMessage.Text = message;
                lblMessage.ForeColor = System.Drawing.Color.Red;
                if (message=="No data returned")
                {
                    base.RenderCtl(btnLoginSubmit, false);
                }
            }
        }

        void IView.RenderView(object contentValue)
        {
            DataTable dtblResult;
            
            Hash = (HybridDictionary)contentValue;

            // For a LOGIN_SUBMIT result, DataSource is a DataSet whose first four tables are, in
            // order: pages, app resources, custom data and employee rows.
            if (ValueConverter.Str(Hash[C.APP_PROCESS]) == C.APP_PROCESS_LOGIN_SUBMIT)
            {
                System.Data.DataSet ds = (System.Data.DataSet)controller.DataModel.DataSource;

                Users.dtPages = ds.Tables[0];
                // PageID and Code become primary keys so rows can be looked up with Rows.Find, as
                // MstForm.Page_Init does with pID.
                Users.dtPages.PrimaryKey = new System.Data.DataColumn[] { Users.dtPages.Columns["PageID"] };

                Users.DtAppResources = ds.Tables[1];
                Users.DtAppResources.PrimaryKey = new System.Data.DataColumn[] { Users.DtAppResources.Columns["Code"] };

                Users.DtCustomData = ds.Tables[2];
                Users.DtEmployee = ds.Tables[3];

                AppResources.CheckCompanyCodes();
                // Passes the first employee row, or null when table 3 is empty.
                UtilityRights.CheckApplicability(Users.DtAppResources, Users.DtEmployee.Rows.Count > 0 ? Users.DtEmployee.Rows[0] : null);
                AppResources.CheckApplicability(Users.DtAppResources);

                AppManager.ActiveUsers++;

                // Query values are forwarded under the names MstForm reads: CompCode becomes
                // CompID and Usr becomes UserID. For example, ?Mod=ESS&Usr=u1 gives
                // MainFrame.aspx?pID=DEFAULT&Mod=ESS&UserID=u1&NoRefresh=true.
                string urlPath = "CALDABEX/View/MainFrame.aspx?pID=DEFAULT";
                if (Request.QueryString["Mod"] != null)
                {
                    urlPath = urlPath + "&Mod=" + Request.QueryString["Mod"];
                }
                if (Request.QueryString["CompCode"] != null)
                {
                    urlPath = urlPath + "&CompID=" + Request.QueryString["CompCode"];
                }
                if (Request.QueryString["Usr"] != null)
                {
                    urlPath = urlPath + "&UserID=" + Request.QueryString["Usr"];
                }

                // NoRefresh=true is always appended. MstForm.Page_Init needs it, together with
                // BackDate, before it reloads TAN data.
                Response.Redirect("~/" + urlPath + "&NoRefresh=true");
            }
            else if (ValueConverter.Str(Hash[C.APP_PROCESS]) == C.APP_PROCESS_LIST_COMPCODE)
            {
                // A company list result switches to the company panel and binds Company_Code as
                // value and Company_Name as text.
                PanelToogle(true);
                base.SetListData(cboCompanyList, (System.Data.DataTable)controller.DataModel.DataSource, "Company_Code", "Company_Name");
            }

            if (ValueConverter.Str(Hash[C.APP_PROCESS]) == C.APP_PROCESS_LIST_DB)
            {
                // A null DataSource leaves the database list untouched.
                if (controller.DataModel.DataSource == null) return;
                dtblResult = (DataTable)controller.DataModel.DataSource;

                if (dtblResult.Rows.Count > 0)
                {
                    // Only the first row's DatabaseList is used, as a comma-separated string.
                    // "A,B" yields "-- Select Database List --" (value -1), A and B, with A
                    // selected at index 1. Spaces are kept, so "A, B" gives " B". An empty string
                    // leaves the cleared list empty.
                    string data = ValueConverter.Str(dtblResult.Rows[0]["DatabaseList"]);
                    cboDatabaseList.Items.Clear();
                    if (data.Length > 0)
                    {
                        string[] val = data.Split(',');
                        for (int i = 0; i < val.GetLength(0); i++)
                        {
                            ListItem list = new ListItem();
                            list.Text = val[i];
                            list.Value = val[i];
                            cboDatabaseList.Items.Add(list);
                        }

                        cboDatabaseList.Items.Insert(0, new ListItem("-- Select Database List --", "-1"));
                        if (cboDatabaseList.Items.Count > 1) cboDatabaseList.SelectedIndex = 1;
                    }
                }
            }
        }
        #endregion
    }
}
