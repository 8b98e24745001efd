namespace EasyPayMobile {
    
    
    public partial class WF_LA {
        
        /// <summary>
        /// form1 control.
        /// </summary>
        /// <remarks>
        /// Generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
