/*
 * Master page that turns off caching for every page it wraps and exposes values from the current
 * query string as read-only properties.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
namespace IXTARIX.View
{
    public class MasterMain : System.Web.UI.MasterPage
    {
        // Fields
        protected ContentPlaceHolder head;
        protected HtmlForm form1;
        protected ScriptManager ScriptManager1;
        protected ContentPlaceHolder ContentPlaceHolder1;

        // Methods
        protected void Page_Init(object sender, EventArgs e)
        {
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            base.Response.CacheControl ="no-cache";
        }


        // Properties
        public string CompID
        {
            get
            {
                // Needs CompanyID in the query string: when it is absent, ToString on null throws
                // NullReferenceException, while UserID, Mod and DBN just return null.
                return base.Request.QueryString["CompanyID"].ToString();
            }
        }

        public string UserID
        {
            get
            {
                // Reads LoginUser, the name that LoginMain's redirect gives to the Usr value.
                return base.Request.QueryString["LoginUser"];
            }
        }
        public string Mod
        {
            get
            {
                return base.Request.QueryString["Module"];
            }
        }
        public bool MDB
        {
            get
            {
                return Conversion.C.Bool(base.Request.QueryString["MultiDB"]);
            }
        }
        public string TanReg
        {
            get
            {
                // TanReg is read from the Menu parameter.
                return Conversion.C.Str(base.Request.QueryString["Menu"]);
            }

        }
        public string DBN
        {
            get
            {
                return base.Request.QueryString["DBN"];
            }
        }
    }
}
