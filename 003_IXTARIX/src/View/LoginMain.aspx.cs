/*
 * Runs the login screen and its two follow-up steps: picking a database when several are
 * configured, and picking a company from a list after login. Each button puts its inputs into a
 * fresh HybridDictionary with a Switch value (Login, Additional, CompanyList or DatabaseList) and
 * passes it to controller.Load. The controller is built with this page as its view and an M_Login
 * model, and it answers through Notify for errors and RenderView for results. A Login result
 * copies the returned tables into the static Users state and then redirects to the module menu.
 * Three tables act as panels, and Page_Load and LoadLoginControl decide which of them show.
 */
using Conversion;
using EasyPay;
using EasyPay.Controller;
using static EasyPay.Enums;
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
using IXTARIX.Core;


namespace IXTARIX.View
{
    public class LoginMain : EasyPay.View.BasePage, EasyPay.View.IView
    {
        // Fields
        private IController controller;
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

        // Methods
        protected void btnCompanySubmit_Click(object sender, EventArgs e)
        {
            // Sends the company chosen in the super admin panel under the Additional switch, with
            // the credentials already held in Users rather than those typed in the text boxes.
            this.SetTextData(this.lblMessage, string.Empty);
            this.Hash = new HybridDictionary();
            this.Hash[NPointers.UserName] = EasyPay.Users.LoginUsername;
            this.Hash[NPointers.UserPassword] = EasyPay.Users.LoginPassword;
            this.Hash["Module"] = this.GetTextData(this.cboModule);
            this.Hash["CompanyCode"] = this.GetTextData(this.cboCompanyList);
            this.Hash[NPointers.Switch] = "Additional";
            this.Hash[NPointers.GetType] = NPointers.Submit;
            this.controller.Load(this.Hash);
        }

        protected void btnKeySubmit_Click(object sender, EventArgs e)
        {
            // An empty key does nothing; otherwise the text is appended to "~", so a key of
            // "/Page.aspx" redirects to "~/Page.aspx".
            if (this.txtKey.Text != string.Empty)
            {
                base.Response.Redirect("~" + this.txtKey.Text);
            }
        }

        protected void btnLoginSubmit_Click(object sender, EventArgs e)
        {
            this.SetTextData(this.lblMessage, string.Empty);
            // The attempt is counted before controller.Load, so every click counts whatever the
            // outcome.
            EasyPay.Users.LoginTried++;
            EasyPay.Users.ModuleName = Conversion.C.Str(this.GetTextData(this.cboModule));
            this.Hash = new HybridDictionary();
            this.Hash[NPointers.UserName] = this.GetTextData(this.txtLoginUsername);
            this.Hash[NPointers.UserPassword] = this.GetTextData(this.txtLoginPassword);
            this.Hash["Module"] = this.GetTextData(this.cboModule);
            // The company code comes from the text box here, whereas btnCompanySubmit takes it
            // from cboCompanyList.
            this.Hash["CompanyCode"] = this.GetTextData(this.txtCompanyCode);
            if (EasyPay.AppManager.MultiDatabase)
            {
                // The chosen database is stored in AppManager before Load instead of being passed
                // in the dictionary.
                EasyPay.AppManager.CurrentDatabase = this.GetTextData(this.cboDatabaseList);
            }
            this.Hash[NPointers.GetType] = NPointers.Submit;
            this.Hash[NPointers.Switch] = NPointers.Login;
            this.controller.Load(this.Hash);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            EasyPay.AppManager.LoadConfigFile();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            base.Response.CacheControl="no-cache" ;
            this.lbnAddCompany.Attributes.Add("OnClick", "javaScript: return OnSREEmployee('-1')");
            // The controller and its model are created again on each request, ahead of the
            // postback event handlers that call controller.Load.
            this.controller = new EasyPay.Controller.C_Default(this);
            this.controller.DataModel = new EasyPay.Model.M_Login();
            this.btnLoginSubmit.Attributes.Add("OnClick", "javaScript: return OnClientClick()");
            if (!base.IsPostBack)
            {
                // The three feature flags are read from appSettings and stored in AppManager only
                // on the first, non-postback request.
                EasyPay.AppManager.MultiDatabase = Conversion.C.Bool(ConfigurationManager.AppSettings[Conversion.C.Encrypt("MultiDatabase")]);
                EasyPay.AppManager.ESS = Conversion.C.Bool(ConfigurationManager.AppSettings[Conversion.C.Encrypt("ESS")]);
                EasyPay.AppManager.MSS = Conversion.C.Bool(ConfigurationManager.AppSettings[Conversion.C.Encrypt("MSS")]);
                this.PreSeedModules();
                // With several databases and a non-empty Key, the database names for that ID are
                // requested, and RenderView's DatabaseList branch fills cboDatabaseList.
                if (EasyPay.AppManager.MultiDatabase && (this.Key != string.Empty))
                {
                    this.Hash = new HybridDictionary();
                    this.Hash[NPointers.GetType] = NPointers.Submit;
                    this.Hash[NPointers.Switch] = "DatabaseList";
                    this.Hash["ID"] = this.Key;
                    this.controller.Load(this.Hash);
                }
            }


            // MultiDatabase without a Key shows only the key panel, where a key is entered and
            // submitted through btnKeySubmit.
            if (EasyPay.AppManager.MultiDatabase && (this.Key == string.Empty))
            {
                this.pnlKey.Visible = true;
                this.pnlSuperAdmin.Visible = false;
                this.pnlLoginDE.Visible = false;
            }
            else
            {
                this.pnlKey.Visible = false;
                if (!base.IsPostBack)
                {
                    // On first load the login panel is shown and the super admin panel hidden.
                    this.LoadLoginControl(false);
                }
                // Inside this branch the first clause cannot hold, so the database list and its
                // label are hidden exactly when MultiDatabase is false.
                if ((EasyPay.AppManager.MultiDatabase && (this.Key == string.Empty)) || (EasyPay.AppManager.MultiDatabase == false))
                {
                    this.cboDatabaseList.Visible = false;
                    this.lblList.Visible = false;
                }
            }

            // A Module in the query string preselects the module and hides the choice; the value
            // has to match an item added by PreSeedModules.
            if (base.Request.QueryString["Module"] != null)
            {
                this.cboModule.SelectedValue = base.Request.QueryString["Module"];
                this.cboModule.Visible = false;
                this.lblApplication.Visible = false;
            }
            if (base.Request.QueryString["Usr"] != null)
            {
                this.txtLoginUsername.Text = base.Request.QueryString["Usr"];
            }
            // CompanyCode prefills the text box; when Module is also ess or mss, in any letter
            // case, the company code field and its label are hidden as well.
            if (base.Request.QueryString["CompanyCode"] != null)
            {
                this.txtCompanyCode.Text = base.Request.QueryString["CompanyCode"];
                if (base.Request.QueryString["Module"] != null)
                {
                    if ((base.Request.QueryString["Module"].ToLower() == "ess") || (base.Request.QueryString["Module"].ToLower() == "mss"))
                    {
                        this.txtCompanyCode.Visible = false;
                        this.lblCompCode.Visible = false;
                    }
                }
            }
           
        }

        /// <summary>
        /// Items are added in MSS, ESS, HR order, the first two only when their flags are on; with
        /// both flags off the list holds only the HRM/HR entry.
        /// </summary>
        private void PreSeedModules()
        {
            if (EasyPay.AppManager.MSS)
            {
                this.PreSeedList(this.cboModule, false, new string[] { "MSS", "MSS" });
            }
            if (EasyPay.AppManager.ESS)
            {
                this.PreSeedList(this.cboModule, false, new string[] { "ESS", "ESS" });
            }
            this.PreSeedList(this.cboModule, false, new string[] { "HRM", "HR" });
        }

        /// <summary>
        /// Shows exactly one of the two panels: true shows the super admin company panel, false
        /// shows the login panel.
        /// </summary>
        private void LoadLoginControl(bool e)
        {
            this.pnlSuperAdmin.Visible = e;
            this.pnlLoginDE.Visible = e == false;
        }

        protected void lbnBack_Click(object sender, EventArgs e)
        {
            this.SetTextData(this.lblMessage, string.Empty);
            this.LoadLoginControl(false);
        }

        protected void btnRefreshCompanyDdl_Click(object sender, EventArgs e)
        {
            // Reloads the company list, then reselects the value in hdnCompanyID; the selection is
            // applied after Load so it targets the list as rebound by RenderView's CompanyList
            // branch.
            this.Hash = new HybridDictionary();
            this.Hash[NPointers.Switch] = "CompanyList";
            this.Hash[NPointers.GetType] = NPointers.Submit;
            this.controller.Load(this.Hash);
            this.SetTextData(this.cboCompanyList, this.hdnCompanyID.Value);
        }


        void EasyPay.View.IView.Initialize()
        {
        }

        void EasyPay.View.IView.Notify(string message, string otherDetails, Result result, string actionTaken)
        {
            // Only errors are shown, in red; other results leave the label unchanged. Only the
            // exact, case-sensitive text "Invalid Login credentials" also passes the login button
            // to RenderCtl with false.
            if (result == Result.Error)
            {
                this.lblMessage.Text = otherDetails;
                this.lblMessage.ForeColor = Color.Red;
                if (otherDetails == "Invalid Login credentials")
                {
                    this.RenderCtl(this.btnLoginSubmit, false);
                }
            }
        }

        void EasyPay.View.IView.RenderView(object e)
        {
            // The Switch value echoed back in the dictionary selects the branch; values matching
            // no branch do nothing.
            this.Hash = (HybridDictionary)e;
            if (Conversion.C.Str(this.Hash[NPointers.Switch]) == "Login")
            {
                // Tables are taken by position: 0 pages, 1 app resources, 2 custom data and 3
                // employee, so the model has to return them in this order.
                DataSet source = (DataSet)this.controller.DataModel.DataSource;
                EasyPay.Users.dtPages = source.Tables[0];
                // ID becomes the primary key so rows can be looked up with Rows.Find, as MstForm
                // does with the pos value; Find on a table without a primary key throws.
                EasyPay.Users.dtPages.PrimaryKey = new DataColumn[] { EasyPay.Users.dtPages.Columns["ID"] };
                EasyPay.Users.DtAppResources = source.Tables[1];
                EasyPay.Users.DtAppResources.PrimaryKey = new DataColumn[] { EasyPay.Users.DtAppResources.Columns["ID"] };
                EasyPay.Users.DtCustomData = source.Tables[2];
                EasyPay.Users.DtEmployee = source.Tables[3];
                EasyPay.Core.AppResources.CheckCompanyCodes();
                // The first employee row is passed when one exists, otherwise null.
                EasyPay.Core.UtilityRights.CheckApplicability(EasyPay.Users.DtAppResources, (EasyPay.Users.DtEmployee.Rows.Count > 0) ? EasyPay.Users.DtEmployee.Rows[0] : null);
                EasyPay.Core.AppResources.CheckApplicability(EasyPay.Users.DtAppResources);

                EasyPay.AppManager.ActiveUsers++;
                // The query always starts with an empty DBN; for example Module=ESS and Usr=u give
                // "DBN=&Module=ESS&LoginUser=u". Usr is renamed to LoginUser, the name MasterMain
                // and MstForm read.
                string str = "DBN=";
                if (base.Request.QueryString["Module"] != null)
                {
                    str = str + "&Module=" + base.Request.QueryString["Module"];
                }
                if (base.Request.QueryString["CompanyCode"] != null)
                {
                    str = str + "&CompanyCode=" + base.Request.QueryString["CompanyCode"];
                }
                if (base.Request.QueryString["Usr"] != null)
                {
                    str = str + "&LoginUser=" + base.Request.QueryString["Usr"];
                }
                
                   
                // Redirect ends the response here, so nothing later in the method runs after a
                // login.
                base.Response.Redirect("~/Module Menu/Default.aspx?" + str);
            }
            else if (Conversion.C.Str(this.Hash[NPointers.Switch]) == "CompanyList")
            {
                // The super admin panel is shown and the list bound from the COMPANYCODE and
                // COMPANYCODE_AND_COMPANYNAME columns.
                this.LoadLoginControl(true);
                this.SetListData(this.cboCompanyList, (DataTable)this.controller.DataModel.DataSource, "COMPANYCODE", "COMPANYCODE_AND_COMPANYNAME");
            }
            // Checked apart from the chain above; only DATABASELIST in the first row is used.
            if (Conversion.C.Str(this.Hash[NPointers.Switch]) == "DatabaseList")
            {
                // A null data source leaves the current list untouched.
                if (this.controller.DataModel.DataSource == null)
                {
                    return;
                }
                DataTable table = (DataTable)this.controller.DataModel.DataSource;
                if (table.Rows.Count > 0)
                {
                    string[] databaseNames;
                    int index;
                    ListItem item;
                    string databaseList = Conversion.C.Str(table.Rows[0]["DATABASELIST"]);
                    // The list is cleared before parsing, so an empty DATABASELIST leaves it empty
                    // with no placeholder.
                    this.cboDatabaseList.Items.Clear();
                    if (databaseList.Length > 0)
                    {
                        // For example "DB1,DB2" yields "Select Option" with an empty value, then
                        // DB1 and DB2, and DB1 is selected; names are not trimmed, so "DB1, DB2"
                        // keeps a leading space on the second name.
                        databaseNames = databaseList.Split(new char[] { ',' });
                        index = 0;
                        while (index < databaseNames.GetLength(0))
                        {
                            item = new ListItem();
                            item.Text = databaseNames[index];
                            item.Value = databaseNames[index];
                            this.cboDatabaseList.Items.Add(item);
                            index++;
                        }
                        this.cboDatabaseList.Items.Insert(0, new ListItem("Select Option", string.Empty));
                        if (this.cboDatabaseList.Items.Count > 1)
                        {
                            this.cboDatabaseList.SelectedIndex = 1;
                        }
                    }
                }
            }
        }
        

        
        // Properties
        public string Key
        {
            // Wraps QS("ID"); Page_Load compares the result with string.Empty to choose between
            // the key panel and the login panel.
            get
            {
                return Conversion.C.Str(this.QS("ID"));
            }
        }

        // Fields
        private Configuration webConfig = WebConfigurationManager.OpenWebConfiguration("/TDS060/Web.config");
    }
}
