namespace EasyPayMobile {
    
    
    public partial class MobileTest {
        
        /// <summary>
        /// form1 control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// srcManager control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.ScriptManager srcManager;
        
        /// <summary>
        /// lblName control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblName;
        
        /// <summary>
        /// ltlData control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Literal ltlData;
    }
}
