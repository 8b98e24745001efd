/*
 * Code-behind for a progress page with no server logic: Page_Load is empty, and the status labels,
 * hidden close field and cancel button are only declared for the markup.
 */
using System;


using Helper.Web;

namespace CALDABEX.View
{
	public class ProgressBar1 : BasePageDefault
	{
		#region Code Dont Touch
		protected System.Web.UI.HtmlControls.HtmlHead Head1;
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden hdnClose;
		protected System.Web.UI.WebControls.Label lblStatus;
		protected System.Web.UI.WebControls.Label lblPerc;
		protected System.Web.UI.WebControls.Button btnCancel;
		#endregion Code Dont Touch

		protected void Page_Load(object sender, EventArgs e)
		{
		}
	}
}
