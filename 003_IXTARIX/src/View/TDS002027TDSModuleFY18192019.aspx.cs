/*
 * Checks page permissions for the current user during Page_Init and redirects to the deny page
 * when they fail. Page_Load then sets the title, writes the user's and company's details into
 * client-side script variables, and loads TAN data for the TAN registration given in the query
 * string.
 */
using System;
using System.Data;

using EasyPay;
using EasyPay.View;
using EasyPay.Utils;
using EasyPay.Controller;

using IXTARIX.Model.DAO;
using IXTARIX.Mst;
using IXTARIX.Core;

namespace IXTARIX.View
{
    public class TDSModule : BasePage, IView
    {
        private IController controller;

        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected msg.ActionMessage ActionMessage1;
        protected Telerik.Web.UI.RadToolBar RadToolBar1;
        protected System.Web.UI.WebControls.Label lblCompany;

        public string PageType
        {
            get { return this.QS("PageType"); }
        }

        

        /// <summary>
        /// Returns the TanReg query value, which is passed to the client script as TDSItemID and to
        /// LoadTANData.
        /// </summary>
        public string ItemID
        {
            get { return this.QS("TanReg"); }
        }

         protected void Page_Init(object sender, EventArgs e)
        {
            // Permission on Page
            if (Users.dtPages != null)
            {
                // This block runs only when the page table is loaded; when it is null, no check is
                // made and the page loads.
                DataTable dt = Users.dtPages;
                string Role = Users.UserRoleID.ToString();

                int PageID = Conversion.C.Int(base.Request.QueryString["PageID"]);
                // Rows.Find looks up by the table's primary key, so dtPages must have one. A
                // PageID with no matching row skips every check below.
                DataRow drPageFromID = dt.Rows.Find(PageID);

                if (drPageFromID != null)
                {
                    string ResourceCode = Conversion.C.Str(drPageFromID["AR_CODE"]);
                    DataRow drResource = Users.DtAppResources.Rows.Find(ResourceCode);

                    // Response.Redirect with one argument ends the response, so a denied resource
                    // never reaches the role test.
                    if (drResource == null || !Conversion.C.Bool(drResource["IsRights"]))
                        base.Response.Redirect("~/Deny.Aspx");

                    // AppliedRole is matched as a comma-wrapped list: role 7 is searched as ",7,",
                    // which is found in ",3,7," but not in ",17,".
                    if (!(Conversion.C.Str(drPageFromID["AppliedRole"])).Contains(("," + Role.ToLower() + ",")))
                    {
                        // These two role codes pass even when their role id is not in the list.
                        if (Users.UserRoleCode != "211" && Users.UserRoleCode != "80401")
                        {
                            base.Response.Redirect("~/Deny.Aspx");
                        } 
                    }
                }
            }
        }
		
		protected void Page_Load( object sender, System.EventArgs e )
		{
            Title = "TDS Information For FY " + AppManager.AssessmentYear;
			controller = new C_Default( this );
            controller.DataModel = new IXTARIX.Model.M_TDSInvestment();

            // Text values are encoded as quoted strings. The numeric ids are placed into the
            // script as they stand.
            string script = "RCString = " + Users.CompanyID
                + "; UserID = " + Users.UserID
                + "; Role = " + System.Web.HttpUtility.JavaScriptStringEncode(Conversion.C.Str(Users.UserRoleCode), true)
                + "; ModuleName = " + System.Web.HttpUtility.JavaScriptStringEncode(Conversion.C.Str(Users.ModuleName), true)
                + "; Username = " + System.Web.HttpUtility.JavaScriptStringEncode(Conversion.C.Str(Users.LoginUsername), true)
                + "; DatabaseName = " + System.Web.HttpUtility.JavaScriptStringEncode(Conversion.C.Str(AppManager.CurrentDatabase), true)
                + "; TDSItemID = " + System.Web.HttpUtility.JavaScriptStringEncode(this.ItemID, true)
                + "; Page.Refresh();";

            // Besides setting the variables, the script calls Page.Refresh().
            Window.Execute_Sync(this, script);

            UsersReload.LoadTANData(Users.UserID, Users.CompanyID, this.ItemID);
		}
	}



}
