/*
 * Declares an update panel, message control and grid but attaches no data or events to them. It
 * derives from Helper.Web.BasePageDefault and does not implement IView, so it has no controller.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using EasyPay;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay.View;
using msg;
using Helper;

namespace IXTARIX.View
{
    public class TDSDeclaration_Adjustment : Helper.Web.BasePageDefault
    {
        #region Control Definition
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected msg.ActionMessage ActionMessage1;
        protected System.Web.UI.WebControls.Panel pnlGrid;
        protected Telerik.Web.UI.RadGrid dgData;
        #endregion

        #region Constructor

        public TDSDeclaration_Adjustment()
        {

        }
        #endregion
        #region PageLoad
        protected void Page_Load(object sender, EventArgs e)
        {
           
        }
        #endregion
        
    }
}
