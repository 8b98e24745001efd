/*
 * Lists the bank records of the M_TDSChallanBank model in a Telerik grid and deletes the selected
 * one. Each request builds a new C_Default controller around this page, so the controller calls
 * back into RenderView and Notify. A load with Action "Fetch" ends in RenderView binding the
 * model's DataTable to dgData. The first request loads directly, and later binds go through
 * dgData_NeedDataSource, which the Rebind after a delete raises. On success Notify closes the
 * window with a script that assigns the model's DataSource, as text, to pTypes.Value.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using EasyPay;
using EasyPay.Controller;
using EasyPay.Utils;
using EasyPay.Model;
using EasyPay.View;
using CALDABEX.Model;
using CALDABEX.Utils;

namespace CALDABEX.View
{
	public class TDSChallan_Bank : BasePage, IView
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
		protected System.Web.UI.WebControls.Panel pnlGrid;
		protected Telerik.Web.UI.RadGrid dgData;
		#endregion

		protected void Page_Load(object sender, EventArgs e)
		{
			// Created on every request, before any postback event handler runs, because the
			// controller is not kept between requests.
			this.ctlr = new C_Default(this);
			this.ctlr.DataModel = new M_TDSChallanBank();
			if (!IsPostBack)
			{
				this.LoadGridValues();
			}
		}

		private void LoadGridValues()
		{
			this.Hash = new HybridDictionary();
			this.Hash["Type"] = "DELETE";
			this.Hash["Action"] = "Fetch";
			this.ctlr.Load(this.Hash);
		}

		void IView.Initialize()
		{
		}

		void IView.Notify(string pVal, string cVal, Helper.Web.Data.Enums.Result action, string errmsg) 
		{ 
			if (action == Helper.Web.Data.Enums.Result.Success)
			{
				//start of customized view code
				BasePage.Window.Close(this, "pTypes.Value = '" + Conversion.C.Str(this.ctlr.DataModel.DataSource) + "'");
				//end of customized view code
			}
		}

		void IView.RenderView(object dsBind) 
		{ 
			this.Hash = (HybridDictionary) dsBind;
			// Only a fetch result is bound; any other action in the returned dictionary leaves the
			// grid source untouched.
			if (Conversion.C.Str(this.Hash["Action"]) == "Fetch")
			{
				//start of customized view code
				this.dgData.DataSource = this.ctlr.DataModel.DataSource as DataTable;
				//end of customized view code
			}
		}

		/// <summary>
		/// Nothing is deleted when no row is selected.
		/// </summary>
		protected void RadToolBar1_ButtonClick(object sender, Telerik.Web.UI.RadToolBarEventArgs e)
		{

			if (((Telerik.Web.UI.RadToolBarButton) e.Item).CommandName == "DELETE" && this.dgData.SelectedItems.Count > 0)
			{
				//start of customized view code
				this.Hash = new HybridDictionary();
				this.Hash["Action"] = "DELETE";
				this.Hash["Type"] = "DELETE";
				// The key comes from the first selected row under the first name in
				// ClientDataKeyNames, so with several rows selected only the first is deleted.
				this.Hash["ItemID"] = this.dgData.MasterTableView.DataKeyValues[this.dgData.SelectedItems[0].ItemIndex]
					[this.dgData.MasterTableView.ClientDataKeyNames[0]];
				ctlr.Delete(this.Hash);
				this.dgData.Rebind();
				//end of customized view code
			}

		}

		protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
		{
			this.LoadGridValues();
		}
	}
}
