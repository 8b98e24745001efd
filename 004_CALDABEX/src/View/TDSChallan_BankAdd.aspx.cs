/*
 * Add and edit form for one bank record of M_TDSChallanBank, opened with PageType and ItemID in
 * the query string. For View and Edit, Page_Load fetches the row on the first request only, and
 * RenderView copies its first row into the text boxes; later postbacks keep what the user typed.
 * btnSubmit_Click packs the six text boxes into a HybridDictionary and calls Create or Update
 * depending on the button text that Page_Load set. When the controller reports success, Notify
 * closes the window with a script carrying the bank name and the model's DataSource.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EasyPay;
using EasyPay.Controller;
using EasyPay.Utils;
using EasyPay.Model;
using EasyPay.View;
using CALDABEX.Model;
using CALDABEX.Utils;


namespace CALDABEX.View
{
	public class TDSChallan_BankAdd : BasePage, IView
	{
		//start of customized properties
		public string PageType
		{
			get { return QS("PageType"); }
		}
		public string ItemID
		{
			get { return QS("ItemID"); }
		}
		//end of customized properties

		#region "Variable Declaration"

		IController ctlr;

		protected System.Web.UI.UpdatePanel UpdatePanel1;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtBankCode;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox txtBankName;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox txtAccountBankNo;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.TextBox txtBSRCode;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.TextBox txtBankAddress;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.TextBox txtConcernedPerson;
		protected System.Web.UI.WebControls.Button btnSubmit;
		protected System.Web.UI.WebControls.Button btnCancel;
		#endregion

		protected void Page_Load(object sender, EventArgs e)
		{
			this.ctlr = new C_Default(this);
			this.ctlr.DataModel = new M_TDSChallanBank();
			// Cancel closes the window on the client and returns false, so it never posts back.
			this.btnCancel.Attributes.Add("onclick","javascript:{window.close(); return false;}"); 
			// View and Edit fetch the row by ItemID and label the button "Edit", and New labels it
			// "New"; the button text, not PageType, drives btnSubmit_Click.
			if (this.PageType == "View" || this.PageType == "Edit")
			{
				this.Hash = new HybridDictionary();
				this.Hash["Type"] = "DELETE";
				this.Hash["Action"] = "Fetch";
				this.Hash["ItemID"] = this.ItemID;
				if (!IsPostBack)
				{
					ctlr.Load(this.Hash);
				}
				this.SetTextData(this.btnSubmit,"Edit");
			}
			else if (this.PageType == "New")
			{
				this.SetTextData(this.btnSubmit,"New");
			}

		}

		protected void btnSubmit_Click(object sender, EventArgs e)
		{
			//start of customized view code
			this.Hash = new HybridDictionary();
			// Each request builds a fresh dictionary, so nothing from the Page_Load fetch
			// dictionary is carried into the save.
			this.Hash["BankCode"] = this.GetTextData(this.txtBankCode);
			this.Hash["BankName"] = this.GetTextData(this.txtBankName);
			this.Hash["AccountBankNo"] = this.GetTextData(this.txtAccountBankNo);
			this.Hash["BSRCode"] = this.GetTextData(this.txtBSRCode);
			this.Hash["BankAddress"] = this.GetTextData(this.txtBankAddress);
			this.Hash["ConcernedPerson"] = this.GetTextData(this.txtConcernedPerson);
			this.Hash["Type"] = "DELETE";
			// ItemID is sent for Create as well; there it is whatever the query string holds for
			// it.
			this.Hash["ItemID"] =  this.ItemID;

			//end of customized view code
			
			if (this.GetTextData(this.btnSubmit) == "New")
			{
				//start of customized view code
				Hash["Action"] = "Create";
				// A button text other than "New" or "Edit" reaches neither call, so the submit
				// then sends nothing.
				ctlr.Create(this.Hash);
				//end of customized view code
			}
			else if (this.GetTextData(this.btnSubmit) == "Edit")
			{
				//start of customized view code
				Hash["Action"] = "Fetch";
				ctlr.Update(this.Hash);
				//end of customized view code
			}

		}

		#region "View implementation"
		void IView.Initialize()
		{
		}

		void IView.Notify(string pVal, string cVal, Helper.Web.Data.Enums.Result action, string errmsg) 
		{ 
			// The bank name is JavaScript-string-encoded so a quote in it cannot end the
			// single-quoted literal; the value built is the name, an ampersand, then the
			// DataSource text, e.g. "Main Branch&" followed by that text.
			if (action == Helper.Web.Data.Enums.Result.Success)
			{
				//start of customized view code
				BasePage.Window.Close(this, "pTypes.Value = '" +  
					HttpUtility.JavaScriptStringEncode(this.GetTextData(this.txtBankName)) 
					+ "&" +
					Conversion.C.Str(ctlr.DataModel.DataSource) + "'");
				//end of customized view code
			}
		}

		void IView.RenderView(object dsBind) 
		{ 
			this.Hash = (HybridDictionary) dsBind;
			if (Conversion.C.Str(this.Hash["Action"]) == "Fetch")
			{
				//start of customized view code
				DataTable dt = ctlr.DataModel.DataSource as DataTable;
				// An empty result leaves every text box as it was; with several rows only the
				// first is shown.
				if (dt.Rows.Count > 0)
				{
					// Column names differ from the form's keys: BankIFSC fills the bank code box,
					// BankAccType the account number box and CenterCode the BSR code box, while
					// btnSubmit_Click sends these as BankCode, AccountBankNo and BSRCode.
					this.SetTextData(this.txtBankCode, dt.Rows[0]["BankIFSC"]);
					this.SetTextData(this.txtBankName, dt.Rows[0]["BankName"]);

					this.SetTextData(this.txtAccountBankNo, dt.Rows[0]["BankAccType"]);
					this.SetTextData(this.txtBSRCode, dt.Rows[0]["CenterCode"]);
					this.SetTextData(this.txtBankAddress, dt.Rows[0]["Address"]);
					this.SetTextData(this.txtConcernedPerson, dt.Rows[0]["ContactPerson"]);
				}
				//end of customized view code
			}
		}
		#endregion
	}
}
