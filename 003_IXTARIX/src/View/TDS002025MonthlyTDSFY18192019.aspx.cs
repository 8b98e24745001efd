/*
 * Lets a user enter twelve monthly amounts, one dropdown per month, for the employee, TDS year and
 * TAN registration given in the query string. On first load the dropdowns are filled from a hash
 * kept in session under a fixed key. When that key is empty, the page instead asks the controller
 * to load data, and RenderView spreads the result over the dropdowns by month number. Submit
 * gathers the twelve values into a hash. In Add mode it passes the hash to the controller as a
 * temporary save; in any other mode it stores the hash in that session key for the next first load
 * to pick up. Both paths then call Window.Close.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Web.UI.WebControls;

using Telerik.Web.UI;

using EasyPay;
using EasyPay.View;
using EasyPay.Utils;
using EasyPay.Controller;
using static EasyPay.Enums;

namespace IXTARIX.View
{
	/// <summary>
	/// Implements IView and hands itself to C_Default in Page_Load, so results from that controller
	/// are handled in Notify and RenderView.
	/// </summary>
	public class TDSInformation_Monthly : EasyPay.View.BasePage, IView
	{
		protected System.Web.UI.UpdatePanel UpdatePanel1;
		protected msg.ActionMessage ActionMessage1;
		protected System.Web.UI.WebControls.Panel pnlControls;
		protected System.Web.UI.WebControls.Label Label1;
		/// <summary>
		/// Month dropdowns are named by two-digit month number, ddl01 to ddl12. RenderView builds
		/// these IDs from the month number and looks them up under pnlControls, so renaming one
		/// breaks that lookup.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList ddl04;
		protected System.Web.UI.WebControls.Button btn04;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DropDownList ddl05;
		protected System.Web.UI.WebControls.Button btn05;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.DropDownList ddl06;
		protected System.Web.UI.WebControls.Button btn06;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.DropDownList ddl07;
		protected System.Web.UI.WebControls.Button btn07;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.DropDownList ddl08;
		protected System.Web.UI.WebControls.Button btn08;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.DropDownList ddl09;
		protected System.Web.UI.WebControls.Button btn09;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.DropDownList ddl10;
		protected System.Web.UI.WebControls.Button btn10;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.DropDownList ddl11;
		protected System.Web.UI.WebControls.Button btn11;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.DropDownList ddl12;
		protected System.Web.UI.WebControls.Button btn12;
		protected System.Web.UI.WebControls.Label Label10;
		protected System.Web.UI.WebControls.DropDownList ddl01;
		protected System.Web.UI.WebControls.Button btn01;
		protected System.Web.UI.WebControls.Label Label11;
		protected System.Web.UI.WebControls.DropDownList ddl02;
		protected System.Web.UI.WebControls.Button btn02;
		protected System.Web.UI.WebControls.Label Label12;
		protected System.Web.UI.WebControls.DropDownList ddl03;
		protected System.Web.UI.WebControls.Button btnSubmit;
		protected System.Web.UI.WebControls.Button btnCancel;

		/// <summary>
		/// Rebuilt on every request in Page_Load, so handlers that run after it, such as
		/// btnSubmit_Click, find it set.
		/// </summary>
		private IController controller;

		/// <summary>
		/// These properties read the query string on each access, so their values hold only as long
		/// as the URL carries them.
		/// </summary>
		public string PageType
		{
			get { return this.QS("PageType"); }
		}

		public string EmpId
		{
			get { return this.QS("EmpId"); }
		}

		public string TDSInformationType
		{
			get { return this.QS("TDSInformationType"); }
		}

        public string TdsYear
        {
            get { return this.QS("TDSYear"); }
        }

        public string TanReg
        {
            get { return this.QS("TanReg"); }
        }

        public string Mode
        {
            get { return this.QS("Mode"); }
        }

		protected void Page_Load( object sender, System.EventArgs e )
		{
			// Controller and model are created before the IsPostBack check because
			// btnSubmit_Click, which runs after Page_Load on a postback, uses both.
			controller = new C_Default( this );
            controller.DataModel = new IXTARIX.Model.M_TDSInformationMonthly();

            btnCancel.Attributes.Add("onClick", @"javascript:Page_Close();");
		
			if ( !IsPostBack )
			{
                // A hash left in session by a non-Add submit takes priority: its values are shown
                // and the controller is not called.
                if (System.Web.HttpContext.Current.Session["DDLEstimatedIt_TDSInformation_Monthly"] != null)
                {
                    LoadDataInAddMode();
                }
                else
                {
                    // Assigns the page-level Hash inherited from BasePage. RenderView later reads
                    // Action from the hash it receives to decide whether to fill the dropdowns.
                    Hash = new HybridDictionary();
                    Hash["Mode"] = "DDLEstimatedIt";
                    Hash["Action"] = "LoadData";

                    Hash["TDSYear"] = TdsYear;
                    Hash["TanReg"] = TanReg;
                    Hash["EmpID"] = EmpId;
                    Hash["TDSInformationType"] = TDSInformationType;

                    if (!IsPostBack)
                    {
                        controller.Load(Hash);

                    }
                }
            }

            // Runs on every request, postbacks included, not only on first load.
            SetTextData(this.btnSubmit, "Submit");


        }

        protected void LoadDataInAddMode()
        {
            // Local variable that hides the inherited Hash, so the page-level Hash is left
            // unchanged here.
            HybridDictionary Hash = null;

            if (System.Web.HttpContext.Current.Session["DDLEstimatedIt_TDSInformation_Monthly"] != null)
            {
                Hash = (HybridDictionary)System.Web.HttpContext.Current.Session["DDLEstimatedIt_TDSInformation_Monthly"]; 
            }

            // Null when the session key is missing, in which case the dropdowns keep their default
            // selection.
            if (Hash != null)
            {
                // Keys are DDLEstimatedIt plus the two-digit month, the same keys btnSubmit_Click
                // writes, so a stored hash round-trips into the same dropdowns.
                SetTextData(this.ddl04, Conversion.C.Str(Hash["DDLEstimatedIt04"]));
                SetTextData(this.ddl05, Conversion.C.Str(Hash["DDLEstimatedIt05"]));
                SetTextData(this.ddl06, Conversion.C.Str(Hash["DDLEstimatedIt06"]));
                SetTextData(this.ddl07, Conversion.C.Str(Hash["DDLEstimatedIt07"]));
                SetTextData(this.ddl08, Conversion.C.Str(Hash["DDLEstimatedIt08"]));
                SetTextData(this.ddl09, Conversion.C.Str(Hash["DDLEstimatedIt09"]));
                SetTextData(this.ddl10, Conversion.C.Str(Hash["DDLEstimatedIt10"]));
                SetTextData(this.ddl11, Conversion.C.Str(Hash["DDLEstimatedIt11"]));
                SetTextData(this.ddl12, Conversion.C.Str(Hash["DDLEstimatedIt12"]));
                SetTextData(this.ddl01, Conversion.C.Str(Hash["DDLEstimatedIt01"]));
                SetTextData(this.ddl02, Conversion.C.Str(Hash["DDLEstimatedIt02"]));
                SetTextData(this.ddl03, Conversion.C.Str(Hash["DDLEstimatedIt03"]));
            }
        }

        protected void btnSubmit_Click(object sender, System.EventArgs e)
        {
            // Local hash, separate from the inherited one; in non-Add mode this same object is
            // what goes into session.
            HybridDictionary Hash = new HybridDictionary();

            // An empty selection is stored as "0", so each of the twelve keys always has a value;
            // for example, ddl04 with no value selected gives DDLEstimatedIt04 = "0".
            Hash["DDLEstimatedIt04"] = (ddl04.SelectedValue == string.Empty ? "0" : ddl04.SelectedValue);
            Hash["DDLEstimatedIt05"] = (ddl05.SelectedValue == string.Empty ? "0" : ddl05.SelectedValue);
            Hash["DDLEstimatedIt06"] = (ddl06.SelectedValue == string.Empty ? "0" : ddl06.SelectedValue);
            Hash["DDLEstimatedIt07"] = (ddl07.SelectedValue == string.Empty ? "0" : ddl07.SelectedValue);
            Hash["DDLEstimatedIt08"] = (ddl08.SelectedValue == string.Empty ? "0" : ddl08.SelectedValue);
            Hash["DDLEstimatedIt09"] = (ddl09.SelectedValue == string.Empty ? "0" : ddl09.SelectedValue);
            Hash["DDLEstimatedIt10"] = (ddl10.SelectedValue == string.Empty ? "0" : ddl10.SelectedValue);
            Hash["DDLEstimatedIt11"] = (ddl11.SelectedValue == string.Empty ? "0" : ddl11.SelectedValue);
            Hash["DDLEstimatedIt12"] = (ddl12.SelectedValue == string.Empty ? "0" : ddl12.SelectedValue);
            Hash["DDLEstimatedIt01"] = (ddl01.SelectedValue == string.Empty ? "0" : ddl01.SelectedValue);
            Hash["DDLEstimatedIt02"] = (ddl02.SelectedValue == string.Empty ? "0" : ddl02.SelectedValue);
            Hash["DDLEstimatedIt03"] = (ddl03.SelectedValue == string.Empty ? "0" : ddl03.SelectedValue);

            // Reads Mode straight from the query string, the same value the Mode property returns.
            if (Conversion.C.Str(this.QS("Mode")) == "Add")
            {
                // Unlike the load hash built in Page_Load, this one does not include
                // TDSInformationType.
                Hash["Action"] = "SaveDataTemp";
                Hash["TDSYear"] = TdsYear;
                Hash["TanReg"] = TanReg;
                Hash["EmpID"] = EmpId;

                Hash["Mode"] = "DDLEstimatedIt";

                controller.Create(Hash);

                // The success message is shown only when the model's ResultType is Success after
                // Create.
                if (controller.DataModel.ResultType == Result.Success)
                {
                    ShowMessage(this.ActionMessage1, Result.Success, "Data Un-savedly Saved Successfully", string.Empty, string.Empty);
                }
            }
            else
            {
                // Kept for a later first load of this page, where LoadDataInAddMode reads it back
                // into the dropdowns.
                System.Web.HttpContext.Current.Session["DDLEstimatedIt_TDSInformation_Monthly"] = Hash;
            }

            // Reached on both paths, whatever the save result was.
            Window.Close(this);
        }

		#region IView Members

		void IView.Initialize()
		{
		}

		void IView.Notify( string Message, string MessageDetails, Result Result, string Extra )
		{
			// In Add mode, a success is also shown on the page through ShowMessage instead of
			// closing the window with a message.
			if ( Result == Result.Success && Conversion.C.Str(this.QS("Mode")) != "Add" )
			{
                Window.Close( this, "Information Saved Successfully." );
			}
            else
            {
                ShowMessage( this.ActionMessage1, Result, Message, MessageDetails, Extra );
            }
		}

		void IView.RenderView( object DataSource )
		{
			// Overwrites the page-level Hash with the hash passed in.
			Hash = (HybridDictionary)DataSource;

			if ( Conversion.C.Str( Hash["Action"] ) == "LoadData" )
			{
                // Only the second table, index 1, is used; its rows are expected to carry
                // IM_PAY_MONTH and IM_AMOUNT.
                System.Data.DataSet ds = (System.Data.DataSet)controller.DataModel.DataSource;

                System.Data.DataTable dt = ds.Tables[1];
                System.Data.DataView dv = dt.DefaultView;

                // For each month 1 to 12, the default view is filtered to that month, the first
                // match's amount goes to the matching dropdown, and the filter is cleared. The two
                // branches differ only in the control ID: a = 4 gives "ddl0" + 4 = "ddl04", and a
                // = 11 gives "ddl" + 11 = "ddl11". A month with no row leaves its dropdown as it
                // was.
                for (int a = 1; a <= 12; a++)
                {
                    if (a < 10)
                    {
                        dv.RowFilter = "IM_PAY_MONTH = " + a;

                        if (dv.Count > 0)
                        {
                            SetTextData((System.Web.UI.WebControls.DropDownList)FindControlRecursive(pnlControls, "ddl0" + a), (dv == null ? string.Empty : Conversion.C.Str(dv[0]["IM_AMOUNT"]).ToUpper()));
                        }

                        // Clearing the filter leaves the table's shared DefaultView unfiltered for
                        // the next month and for any later use.
                        dv.RowFilter = string.Empty;
                    }
                    else
                    {
                        dv.RowFilter = "IM_PAY_MONTH = " + a;

                        if (dv.Count > 0)
                        {
                            SetTextData((System.Web.UI.WebControls.DropDownList)FindControlRecursive(pnlControls, "ddl" + a), (dv == null ? string.Empty : Conversion.C.Str(dv[0]["IM_AMOUNT"]).ToUpper()));
                        }

                        dv.RowFilter = string.Empty;
                    }
                }

			}

		}

		#endregion
	}
}
