namespace CALDABEX.View
{
    public partial class TDSProjection_Summary
    {
        protected global::msg.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.LinkButton lnkError;
        protected global::System.Web.UI.WebControls.Button btnIncrease;
        protected global::System.Web.UI.WebControls.Button btnDecrease;
        protected global::System.Web.UI.WebControls.Panel pnlGrid;
        protected global::Telerik.Web.UI.RadGrid dgData;
        protected global::System.Web.UI.WebControls.Literal ltrError;
        protected global::System.Web.UI.WebControls.Button btnContinue;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Button btnExport;
        protected global::System.Web.UI.WebControls.Button btnExportDetails;
    }
}
