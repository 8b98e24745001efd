/*
 * Serves the TDS module entry page for a TAN. Page_Init sends users back to Menu.aspx when the
 * requested page's resource is missing or inactive, or when their role may not open it. Page_Load
 * then sets the title, writes the session's user, company, module, database and TAN into a
 * client-side global object, and loads TAN data for the user.
 */
using System;
using System.Data;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Telerik.Web.UI;

using EasyPay.Model;
using EasyPay.View;
using EasyPay.Controller;
using EasyPay.Utils;

using CALDABEX.Core;
using EasyPay;

namespace CALDABEX.View {

    public class TDSModule : BasePage, EasyPay.View.IView {

        #region "Declarations..."

        private IController c;

        protected UpdatePanel UpdatePanel1;
        protected msg.ActionMessage ActionMessage1;
        protected RadToolBar RadToolBar1;
        protected Label lblCompany;

        #endregion "Declarations..."

        #region "Properties..."

        public string PageType {

            get {

                return QS("iFlag");
            }
        }

        public string ItemID {

            get {

                return QS("lTan_Reg_id");
            }
        }

        #endregion "Properties..."


      

        #region "Event Handlers..."
        protected void Page_Init(object sender, EventArgs e) {
            // The checks run only when the user's page table is loaded. A page id not found in
            // that table passes without a redirect.
            if (Users.dtPages != null) {
                DataTable DtModules = Users.dtPages;
                string InformationFirstName = Users.UserRoleID.ToString();
                Int32 ivPageID = Conversion.C.Int(Request.QueryString["iPage_id"]);
                // Rows.Find searches by primary key, so dtPages is looked up by page id and
                // DtAppResources by page code.
                DataRow DrModules = DtModules.Rows.Find(ivPageID);
                if (DrModules != null) {
                    string PageCode = Conversion.C.Str(DrModules["cPage_cd"]);
                    DataRow DrAppResources = Users.DtAppResources.Rows.Find(PageCode);
                    if ((DrAppResources == null || !Conversion.C.Bool(DrAppResources["lActive"]))) {
                        Response.Redirect("Menu.aspx");
                    }
                    // cUserRoles is matched as a dash-wrapped list, so role id 7 passes when the
                    // list contains "-7-", as in "-3-7-". Role codes SA and ADM skip this check.
                    if (!Conversion.C.Str(DrModules["cUserRoles"]).Contains("-" + InformationFirstName.ToLower() + "-") && Users.UserRoleCode != "SA" && Users.UserRoleCode != "ADM") {
                        Response.Redirect("Menu.aspx");
                    }
                }
            }
        }

        protected void Page_Load(object sender, System.EventArgs e) {

            this.Title = "TDS - " + AppManager.AssessmentYear + "-";

            this.c = new EasyPay.Controller.C_Default(this);
            this.c.DataModel = new CALDABEX.Model.M_TDSInvestment();
            long tanRegId;
            // A numeric TAN id goes into the script as a bare number and anything else as null.
            // For example, "42" gives 42 and "abc" gives null.
            string tanRegLiteral = long.TryParse(this.ItemID, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out tanRegId)
                ? tanRegId.ToString(System.Globalization.CultureInfo.InvariantCulture)
                : "null";
           // Role code, module, login name and database are written by JavaScriptStringEncode with
           // the surrounding quotes added.
           Window.Execute_Sync(this, @"global = "
                                + " {iCompany_id : '" + Users.CompanyID + "'"
                                + ", lUser_id : '" + Users.UserID + "'"
                                + ", cUser_cd : " + HttpUtility.JavaScriptStringEncode(Users.UserRoleCode, true)
                                
                                + ", module : " + HttpUtility.JavaScriptStringEncode(Users.ModuleName, true)
                                + ", logName : " + HttpUtility.JavaScriptStringEncode(Users.LoginUsername, true)
                                + ", database : " + HttpUtility.JavaScriptStringEncode(AppManager.CurrentDatabase, true)
                                + ", lTan_Reg_id : " + tanRegLiteral + ""
                                + " }");



            // Receives the raw query-string TAN id, not the parsed number.
            UsersReload.LoadTANData(Users.UserID, Users.CompanyID, this.ItemID);
             
        }



        #endregion "Event Handlers..."

    }

}
