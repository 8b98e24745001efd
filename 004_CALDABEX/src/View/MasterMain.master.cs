/*
 * Master page that turns off client caching on load and exposes query-string values to content
 * pages. MDB and TanReg go through ValueConverter, while UserID, Mod and DBN are returned raw and
 * can be null.
 */
using System;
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
    public class MasterMain : System.Web.UI.MasterPage
    {
        protected ContentPlaceHolder head;
        protected HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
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

        public string Mod
        {
            get { return Request.QueryString["Mod"]; }
        }

        public Boolean MDB
        {
            get { return ValueConverter.Bool(Request.QueryString["MDB"]); }
        }

        public string TanReg
        {
            get { return ValueConverter.Str(Request.QueryString["TanReg"]); }
        }

        public string DBN
        {
            get { return Request.QueryString["DBN"];  }
        }

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.CacheControl = "no-cache";
        }

        protected void Page_Init(object sender, EventArgs e)
        {

        }
        #endregion


    }
}
