/*
 * Serves polling requests for a long-running job. It fetches the progress entry named by the PID
 * query value and passes its fields, plus a completion percentage, to the browser as two script
 * variables. Once the job reads as complete, the entry is reset.
 */
using System;
using Conversion;
using Helper.Web;

namespace CALDABEX.View
{
	public class ProgressBarStatus : BasePageDefault
	{
		#region Code Dont Touch
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		#endregion Code Dont Touch
		
		private double ProgressPercentage;

		protected void Page_Load(object sender, EventArgs e)
		{
			Response.CacheControl="no-cache";
			EasyPay.EntityProgStatus v_status = EasyPay.ProgressInfo.GetEntityStatus(C.Str(Request.QueryString["PID"]));

			string buf = "ProcCode=" + v_status.Code +
				"~Name=" + v_status.Name +
				"~Current=" + v_status.CurrentPosition +
				"~Max=" + v_status.Count +
				"~Status=" + v_status.Description;

			if (v_status.Count > 0)
			{
				// Rounded to two places, so position 37 of 80 gives 46.25; a zero count gives 0
				// instead of dividing.
				ProgressPercentage = System.Math.Round(((double)v_status.CurrentPosition / v_status.Count) * 100, 2) ;
			}
			else
			{
				ProgressPercentage = 0;
			}

			ClientScript.RegisterClientScriptBlock(this.GetType(), "myInfo", @"var ProgInfo='" + System.Web.HttpUtility.JavaScriptStringEncode(buf.Replace("~", "&")) + @"';", true);
			ClientScript.RegisterClientScriptBlock(this.GetType(), "myScript", "var Percentage=" + ProgressPercentage + ";", true);

			if (ProgressPercentage == 100)
			{
				v_status = new EasyPay.EntityProgStatus();
				EasyPay.ProgressInfo.SetEntityStatus(C.Str(Request.QueryString["PID"]), v_status);
			}
		}
	}
}
