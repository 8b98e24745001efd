namespace CALDABEX.View
{
    public partial class KillSession
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
