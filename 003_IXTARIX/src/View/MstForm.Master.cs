/*
 * Master page that guards the pages it wraps during Page_Init, before their content loads. When
 * the login tables are in Users, roles other than Admin and PWRON are checked against the dtPages
 * row named by pos, and the request goes to ErrorPage.aspx when the role is not listed. Without
 * those tables the request goes to LoginMain with its URL in NPV. When both Menu and pos are
 * present, TAN data for the current user and company is reloaded.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
namespace IXTARIX.View
{
    public class MstForm : System.Web.UI.MasterPage
    {
        // Fields
        protected ContentPlaceHolder head;
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected Panel pnlMainContainer;
        protected ContentPlaceHolder ContentPlaceHolder1;

        // Methods
        protected void Page_Init(object sender, EventArgs e)
        {
            if ((EasyPay.Users.dtPages != null) && ((EasyPay.Users.UserRoleCode != "Admin") && (EasyPay.Users.UserRoleCode != "PWRON")))
            {
                var roleId = EasyPay.Users.UserRoleID.ToString();
                int num = Conversion.C.Int(this.Request.QueryString["pos"]);
                // Rows.Find relies on the ID primary key set when the login tables were stored; a
                // pos with no matching row passes the check.
                DataRow row = EasyPay.Users.dtPages.Rows.Find(num);
                // ROLECODE is searched for the role ID wrapped in commas, so it must be a
                // comma-wrapped list: ",3,7," matches role 7 but not role 37. ErrorPage.aspx is
                // exempt, so its own request is not redirected again.
                if (((row != null) && (!Conversion.C.Str(row["ROLECODE"]).Contains("," + roleId.ToLower() + ","))) && (Path.GetFileName(this.Page.Request.Path.ToString()).ToLower() != "errorpage.aspx"))
                {
                    this.Response.Redirect("~/ErrorPage.aspx");
                }
            }
            else if ((EasyPay.Users.dtPages == null) && !this.Page.Request.RawUrl.ToLower().Contains("loginmain.aspx"))
            {
                // The raw URL is URL-encoded into NPV; LoginMain.aspx itself is exempt, so it can
                // load before login.
                this.Response.Redirect("~/IXTARIX/View/LoginMain.aspx?NPV=" + HttpUtility.UrlEncode(this.Page.Request.RawUrl));
            }
            if ((EasyPay.Users.dtPages != null) && (this.Request.QueryString["Menu"] != null) && (this.Request.QueryString["pos"] != null))
            {
                IXTARIX.Core.UsersReload.LoadTANData(EasyPay.Users.UserID, EasyPay.Users.CompanyID, Conversion.C.Int(this.Request.QueryString["Menu"]).ToString());
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            this.Response.CacheControl = "no-cache";
        }
        // Properties


        public string CompID
        {
            get
            {
                // CompanyID is required here; a missing value throws on ToString.
                return this.Request.QueryString["CompanyID"].ToString();
            }
        }

        public string UserID
        {
            get
            {
                return this.Request.QueryString["LoginUser"];
            }
        }
        public string Mod
        {
            get
            {
                return this.Request.QueryString["Module"];
            }
        }
        public string TanReg
        {
            get
            {
                return this.Request.QueryString["Menu"];
            }
        }
    }
}
