/*
 * Ends the user's session when the page loads. The session is abandoned and emptied, and the
 * hidden field hdnClose receives the script text "logout()" for the page to use.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EasyPay;
using EasyPay.Controller;
using EasyPay.Core;
using EasyPay.Model;
using EasyPay.Utils;
using EasyPay.Utils.Controls;
using EasyPay.Model.DAO;


namespace CALDABEX.View
{
    public class Logout : Helper.Web.BasePageDefault
    {
        protected HtmlForm form1;
        protected HtmlForm form2;
        protected HtmlInputHidden hdnClose;

        protected void Page_Load(object sender, EventArgs e)
        {
            Session.Abandon();
            Session.Clear();
            Session.RemoveAll();

           hdnClose.Value = "logout()";
        }
    }
}
