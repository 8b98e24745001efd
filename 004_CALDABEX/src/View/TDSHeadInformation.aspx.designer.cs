namespace CALDABEX.View
{
    public partial class TDSHeadInformation
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::msg.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Panel pnlGrid;
        protected global::Telerik.Web.UI.RadGrid dgData;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
