/*
 * Master page that guards its content pages on each request. Page_Init can reload TAN data, then
 * checks the requested pID against the user's page table. Users other than ADM and SA whose role
 * is missing from the page's MenuPath are sent to home.aspx. Requests with no loaded page table go
 * to LoginMain.aspx with the current URL as UrlPath. The query-string properties expose values the
 * login pages forward.
 */
using System;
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

namespace CALDABEX.View
{
    public class MstForm : System.Web.UI.MasterPage
    {
        protected ContentPlaceHolder head;
        protected HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Panel pnlMainContainer;
        protected ContentPlaceHolder ContentPlaceHolder1;

        public string UserID
        {
            get { return Request.QueryString["UserID"]; }
        }

        public string CompID
        {
            // Calls ToString on the raw value, so it fails when CompID is absent.
            get { return Request.QueryString["CompID"].ToString(); }
        }

        public string TanReg
        {
            get { return Request.QueryString["TanReg"]; }
        }

        public string Mod
        {
            get { return Request.QueryString["Mod"]; }
        }

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.CacheControl = "no-cache";
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // The TAN data is reloaded for every role, before the page check can return.
            if (Users.dtPages != null && this.Request.QueryString["NoRefresh"] != null && this.Request.QueryString["BackDate"] != null)
            {
                Core.UsersReload.LoadTANData(Users.UserID, Users.CompanyID, ValueConverter.Int(this.Request.QueryString["BackDate"]).ToString());
            }
            // The login pages key the page table on PageID, which Rows.Find relies on. A pID with
            // no matching row skips the role check.
            if (Users.dtPages != null && Users.UserRoleCode != "ADM" && Users.UserRoleCode != "SA")
            {
                string roleCode = Users.UserRoleID.ToString();
                int pageID = ValueConverter.Int(Request.QueryString["pID"]);
                DataRow drow = Users.dtPages.Rows.Find(pageID);
                if (drow == null) { return; }
                string menuPath = ValueConverter.Str(drow["MenuPath"]);

                // Role IDs are matched between dashes: role 5 passes for MenuPath "-1-5-7-" but
                // not for "-15-". A failing user is sent to home.aspx unless already on it, which
                // keeps home.aspx from redirecting to itself.
                if (!menuPath.Contains("-" + roleCode.ToLower() + "-"))
                {
                    if (System.IO.Path.GetFileName(this.Page.Request.Path.ToString()).ToLower() != "home.aspx")
                    {
                        this.Response.Redirect("home.aspx");
                        return;
                    }
                }
            }
            else
            {
                // ADM and SA users with a page table pass without a check. With no page table, any
                // page other than the redirect page sends the user to log in, passing the encoded
                // raw URL as UrlPath.
                if (Users.dtPages == null && !this.Page.Request.RawUrl.ToLower().Contains(C.APP_REDIRECT_PAGE.ToLower()))
                {
                    Response.Redirect("~/CALDABEX/View/LoginMain.aspx?UrlPath=" +
                        HttpUtility.UrlEncode(this.Page.Request.RawUrl));
                    return;
                }
            }
        }
        #endregion


    }
}
