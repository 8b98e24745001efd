namespace CALDABEX.View
{
    public partial class Document_Show
    {
        protected global::System.Web.UI.WebControls.Panel pnlReportFrame;
        protected global::System.Web.UI.WebControls.HiddenField hdnFile;
    }
}
