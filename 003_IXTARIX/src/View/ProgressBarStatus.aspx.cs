/*
 * Reports a long-running job's progress to client script. Page_Load looks up the stored status for
 * the "type" query value, emits it as an EntityStatus object plus a per percentage string, and
 * resets the stored status to a fresh EntityProgStatus once the rounded percentage reaches 100.
 */
using System;
using Conversion;
using static EasyPay.Enums;
using Helper;
using Helper.Web;
using EasyPay;
using EasyPay.View;

namespace IXTARIX.View
{
    public class ProgressBarStatus : Helper.Web.BasePageDefault
    {

        #region " Web Form Designer Generated Code "

        protected System.Web.UI.HtmlControls.HtmlForm form1;

        #endregion

        double dblPercentage;

        #region " Events "
        protected void Page_Load(object sender, System.EventArgs e)
        {
            Response.CacheControl = "no-cache";
            EntityProgStatus oStatus = ProgressInfo.GetEntityStatus(C.Str(Request.QueryString["type"]));
            // Builds the object with single quotes, which are swapped for double quotes when it is
            // registered. Name and Description are JavaScript-escaped first.
            string strStatus = "{'Code':'" + oStatus.Code + "','Name':'" + System.Web.HttpUtility.JavaScriptStringEncode(C.Str(oStatus.Name)) + "','CurrentPosition':'" + oStatus.CurrentPosition + "','Count':'" + oStatus.Count + "','Description':'" + System.Web.HttpUtility.JavaScriptStringEncode(C.Str(oStatus.Description)) + "'}";
            if (oStatus.Count > 0)
            {
                // Rounds to two decimals; position 37 of 150 gives 24.67. A zero Count yields 0,
                // avoiding a division by zero.
                dblPercentage = Math.Round(((double)oStatus.CurrentPosition / (double)oStatus.Count) * 100, 2);
            }
            else
            {
                dblPercentage = 0;
            }

            this.ClientScript.RegisterClientScriptBlock(GetType(), "statusDisplay", "EntityStatus = " + strStatus.Replace("'", "\"") + ";", true);
            this.ClientScript.RegisterClientScriptBlock(GetType(), "perFinished", "var per = '" + dblPercentage + "%';", true);

            // Clears the stored status after the page has reported completion, so the next poll
            // for this type starts from an empty status.
            if (dblPercentage == 100)
            {
                oStatus = new EntityProgStatus();
                ProgressInfo.SetEntityStatus(C.Str(Request.QueryString["type"]), oStatus);
            }
        }
        #endregion
    }
}
