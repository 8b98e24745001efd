/*
 * Declares the controls of a progress page (a hidden close field, status and percentage labels and
 * a cancel button) but adds no server-side logic, since its Page_Load is empty.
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
    public class ProgressBar1 : Helper.Web.BasePageDefault
    {

        /// <summary>
        /// Only calls the base constructor.
        /// </summary>
        public ProgressBar1() : base()
        { }

        #region " Web Form Designer Generated Code "
        protected System.Web.UI.HtmlControls.HtmlHead Head1;

        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.HtmlControls.HtmlInputHidden hdnClose;
        protected System.Web.UI.WebControls.Label lblStatus;
        protected System.Web.UI.WebControls.Label lblPerc;
        protected System.Web.UI.WebControls.Button btnCancel;

        #endregion


        #region " Events "
        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

        #endregion
    }
}
