/*
 * Page for TDS declaration adjustments that holds an update panel, a message control and a grid
 * but adds no behaviour of its own.
 */
using System;
using Helper.Web;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using EasyPay.Utils;
using CALDABEX.Model.DAO;
using CALDABEX.Utils;
using EasyPay.View;
using EasyPay.Model;
using EasyPay;
using msg;

namespace CALDABEX.View
{
	public class TDSDeclaration_Adjustment : BasePageDefault
	{
		protected UpdatePanel UpdatePanel1;
        protected msg.ActionMessage ActionMessage1;

        protected System.Web.UI.WebControls.Panel pnlGrid;
		protected Telerik.Web.UI.RadGrid dgData;
		/// <summary>
		/// Empty: this class loads and binds nothing.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{

		}
	}
}
