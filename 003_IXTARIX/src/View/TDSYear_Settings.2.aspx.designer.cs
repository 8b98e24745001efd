namespace IXTARIX.View
{
    public partial class TDSYear_Settings
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::msg.ActionMessage ActionMessage1;

        protected global::System.Web.UI.WebControls.Label lblYear;

        protected global::Telerik.Web.UI.RadTextBox txtYear;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::Telerik.Web.UI.RadTextBox txtTanReg;

        protected global::System.Web.UI.WebControls.Panel pnlGrid;

        protected global::Telerik.Web.UI.RadGrid dgData;

        protected global::System.Web.UI.WebControls.Button btnSubmit;

        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
