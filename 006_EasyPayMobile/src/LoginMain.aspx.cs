/*
 * Drives the login page as a view for the C_Default controller. Each action fills the Hash
 * dictionary with a Type naming the request, Mode "D" and the form values, then passes it to
 * Ctr.Load. The IView members receive the outcomes: Notify shows errors, and RenderView branches
 * on Hash["Type"] to store the fetched menu, resource and employee tables in Users and redirect,
 * to fill the company list, or to fill the database list. Page_Load creates the controller and
 * model on every request, so the click handlers, which run after it, can use Ctr. The query-string
 * values mod, usn, code and Key preset or hide form fields.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.View;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay.Core;
using Conversion;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace EasyPayMobile
{
    public partial class LoginMain : BasePage, IView
    {
        /// <summary>
        /// Controller for the current request; Page_Load creates it anew because page fields do not
        /// survive between requests.
        /// </summary>
        IController Ctr;
        System.Configuration.Configuration config = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~");

        /// <summary>
        /// Value of the Key query-string entry passed through C.Str; an empty Key with
        /// MultiDatabase on shows the key entry panel instead of the login form.
        /// </summary>
        public string Key
        {
            get { return Conversion.C.Str(this.QS("Key")); }
        }

        protected void Page_Init(Object sender, System.EventArgs e)
        {
            // Loads the configuration on every request, before Page_Load sets the AppManager
            // flags.
            AppManager.LoadConfigFile();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Marks the response no-cache so browsers and proxies do not reuse a stored copy of
            // the page.
            Response.CacheControl = "no-cache";
            lbnAddCompany.Attributes.Add("onclick", "return OpenCompanyWindow();");
            Ctr = new C_Default(this);
            Ctr.DataModel = new M_Login();

            // The client-side script runs first and can cancel the postback by returning false.
            btnLoginSubmit.Attributes.Add("onclick", "return CheckValidation();");
            // First visit only: prefills the company, user and password boxes, sets
            // single-database ESS mode in AppManager, and requests the database list when
            // multi-database mode is on and a Key is present.
            if (!IsPostBack)
            {
                txtCompanyCode.Text = "evtevo";
                txtLoginUsername.Text = "00110";
                txtLoginPassword.Text = "<password>";
                AppManager.MultiDatabase = false;
                AppManager.ESS = true;
                AppManager.MSS = false;
                LoadModules();
                if (AppManager.MultiDatabase && Key != "")
                {
                    Hash = new HybridDictionary();
                    Hash["Mode"] = "D";
                    Hash["Type"] = "DatabaseList";
                    Hash["Key"] = Key;
                    Ctr.Load(Hash);
                }
            }
            // Shows only the key panel when multi-database mode has no Key. Otherwise the key
            // panel is hidden, the ordinary login table is shown on the first visit, and the
            // database list is hidden while multi-database mode is off.
            if (AppManager.MultiDatabase && Key == "")
            {
                pnlKey.Visible = true;
                pnlSuperAdmin.Visible = false;
                pnlLoginDE.Visible = false;
            }
            else
            {
                pnlKey.Visible = false;
                if (!IsPostBack)
                {
                    this.ControlVisibility(false);
                }
                if ((AppManager.MultiDatabase && Key == "") || (!AppManager.MultiDatabase))
                {
                    cboDatabaseList.Visible = false;
                    lblList.Visible = false;
                }
            }
            // The query-string presets apply on every request, postbacks included: mod selects the
            // module and hides its selector, usn fills the user name, and code fills the company
            // code.
            if (Request.QueryString["mod"] != null)
            {
                cboModule.SelectedValue = Request.QueryString["mod"];
                cboModule.Visible = false;
                lblApplication.Visible = false;
            }
            if (Request.QueryString["usn"] != null)
            {
                txtLoginUsername.Text = Request.QueryString["usn"];
            }
            if (Request.QueryString["code"] != null)
            {
                txtCompanyCode.Text = Request.QueryString["code"];
                if (Request.QueryString["mod"] != null)
                {
                    // Case-insensitive match on ESS or MSS; for these modules the company code box
                    // and its label are hidden, because code already supplies the value.
                    if (Request.QueryString["mod"].ToLower() == "ESS".ToLower() || Request.QueryString["mod"].ToLower() == "MSS".ToLower())
                    {
                        txtCompanyCode.Visible = false;
                        lblCompCode.Visible = false;
                    }
                }
            }
        }

        private void LoadModules()
        {
        }

        /// <summary>
        /// true shows the super-admin company chooser and hides the login table; false does the
        /// reverse.
        /// </summary>
        private void ControlVisibility(bool isvisible)
        {
            pnlSuperAdmin.Visible = isvisible;
            pnlLoginDE.Visible = !isvisible;
        }

        protected void lbnBack_Click(object sender, EventArgs e)
        {
            this.SetTextData(lblMessage, "");
            this.ControlVisibility(false);
        }

        protected void btnKeySubmit_Click(object sender, EventArgs e)
        {
            if (txtKey.Text != "")
            {
                // Reloads the page with the key in the query string, where the Key property reads
                // it.
                Response.Redirect("LoginMain.aspx?Key=" + txtKey.Text);
            }
        }

        protected void btnLoginSubmit_Click(object sender, EventArgs e)
        {
            this.SetTextData(lblMessage, "");
            // Counts the attempt before the request is sent, so a failed check still adds to
            // Users.LoginTried.
            Users.LoginTried++;
            Users.ModuleName = C.Str(this.GetTextData(cboModule));
            AppManager.DBProvider = "MsSql";
            Hash = new HybridDictionary();
            Hash["LoginName"] = this.GetTextData(txtLoginUsername);
            Hash["LoginPassword"] = this.GetTextData(txtLoginPassword);
            Hash["ModuleName"] = this.GetTextData(cboModule);
            Hash["CompanyCode"] = this.GetTextData(txtCompanyCode);
            if (AppManager.MultiDatabase)
            {
                // The chosen database must be set on AppManager before Ctr.Load runs.
                AppManager.CurrentDatabase = this.GetTextData(cboDatabaseList);
            }
            Hash["Type"] = "CheckLogIn";
            Hash["Mode"] = "D";
            Ctr.Load(Hash);
        }

        protected void btnCompanySubmit_Click(object sender, EventArgs e)
        {
            this.SetTextData(lblMessage, "");
            Hash = new HybridDictionary();
            // Reuses the credentials kept in Users rather than the text boxes, and takes
            // CompanyCode from the selected value of the company list.
            Hash["LoginName"] = Users.LoginUsername;
            Hash["LoginPassword"] = Users.LoginPassword;
            Hash["ModuleName"] = this.GetTextData(cboModule);
            Hash["CompanyCode"] = this.GetTextData(cboCompanyList); //company name
            Hash["Type"] = "GetCompanyDataSuper";
            Hash["Mode"] = "D";
            Ctr.Load(Hash);
        }

        protected void btnRefreshCompanyDdl_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash["Type"] = "CompanyList";
            Hash["Mode"] = "D";
            Ctr.Load(Hash);
            // Selects the company held in hdnCompanyID after Load, so the choice applies to the
            // list as it stands once Load returns.
            this.SetTextData(cboCompanyList, hdnCompanyID.Value);
        }

        void IView.Initialize()
        {

        }

        void IView.Notify(string strMessage, string excMessage, Enums.Result resultType, string errorCode)
        {
            // Only Error results are displayed; other result types leave the page unchanged.
            if (resultType == Enums.Result.Error)
            {
                lblMessage.Text = HttpUtility.HtmlEncode(excMessage);
                lblMessage.ForeColor = System.Drawing.Color.Red;
                // Exact text match: only this message disables the login button through RenderCtl.
                if (excMessage == "You have exceeded maximum tries, please contact your administrator.")
                {
                    this.RenderCtl(btnLoginSubmit, false);
                }
            }
        }

        void IView.RenderView(object obj)
        {
            // Hash is replaced by the object passed in, and its Type entry picks the branch.
            Hash = (HybridDictionary)obj;

            if (C.Str(Hash["Type"]) == "FetchMenu")
            {
                // FetchMenu expects a DataSet of at least four tables: pages keyed by page_id,
                // application resources keyed by res_pid, custom data, and the employee table. Its
                // first row, or null when it has no rows, goes to
                // UtilityRights.CheckApplicability.
                DataSet ds = (DataSet)Ctr.DataModel.DataSource;
                Users.dtPages = ds.Tables[0];
                Users.dtPages.PrimaryKey = new DataColumn[] { Users.dtPages.Columns["page_id"] };
                Users.DtAppResources = ds.Tables[1];
                Users.DtAppResources.PrimaryKey = new DataColumn[] { Users.DtAppResources.Columns["res_pid"] };
                Users.DtCustomData = ds.Tables[2];
                Users.DtEmployee = ds.Tables[3];
                UtilityRights.CheckApplicability(Users.DtAppResources, Users.DtEmployee.Rows.Count > 0 ? Users.DtEmployee.Rows[0] : null);
                AppManager.ActiveUsers++;

                // Starts with ?1=1 so that every later part can begin with &; for example, mod=ESS
                // and code=X give ?1=1&mod=ESS&code=X.
                string queryStr = "?1=1";
                if (Request.QueryString["mod"] != null)
                {
                    queryStr = queryStr + "&mod=" + Request.QueryString["mod"];
                }
                if (Request.QueryString["code"] != null)
                {
                    queryStr = queryStr + "&code=" + Request.QueryString["code"];
                }
                if (Request.QueryString["usn"] != null)
                {
                    queryStr = queryStr + "&usn=" + Request.QueryString["usn"];
                }


                // Response.Redirect ends the response here, so nothing after this branch runs for
                // FetchMenu.
                Response.Redirect("EmployeeProfile.htm?");
            }
            else if (C.Str(Hash["Type"]) == "CompanyList")
            {
                this.ControlVisibility(true);
                // Shows the company chooser and binds companyname as the text and companycode as
                // the value.
                this.SetListData(cboCompanyList, (DataTable)Ctr.DataModel.DataSource, "companyname", "companycode");
            }
            #region DatabaseList
            if (C.Str(Hash["Type"]) == "DatabaseList")
            {
                // A null data source leaves the list untouched.
                if (Ctr.DataModel.DataSource == null)
                    return;
                DataTable dt = (DataTable)Ctr.DataModel.DataSource;
                if (dt.Rows.Count > 0)
                {
                    // The first row's databaselist holds comma-separated names; "db1,db2" gives
                    // the items Please Select (value 0), db1 and db2, with db1 selected.
                    string strDatabaseList = C.Str(dt.Rows[0]["databaselist"]);
                    cboDatabaseList.Items.Clear();
                    if (strDatabaseList.Length > 0)
                    {
                        string[] databaseList = strDatabaseList.Split(',');
                        for (int i = 0; i < databaseList.GetLength(0); i++)
                        {
                            ListItem list = new ListItem();
                            list.Text = databaseList[i];
                            list.Value = databaseList[i];
                            cboDatabaseList.Items.Add(list);
                        }
                        cboDatabaseList.Items.Insert(0, new ListItem("Please Select", "0"));
                        if (cboDatabaseList.Items.Count > 1)
                        {
                            cboDatabaseList.SelectedIndex = 1;
                        }
                    }
                }
            }
            #endregion
        }
    }
}
