namespace IXTARIX.View
{
    public partial class TDSYear_Add
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::msg.ActionMessage ActionMessage1;

        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::System.Web.UI.WebControls.Label lblTDSYear;

        protected global::Telerik.Web.UI.RadComboBox ddlYear;

        protected global::System.Web.UI.WebControls.Panel pnlButton;

        protected global::System.Web.UI.WebControls.Button btnSubmit;

        protected global::System.Web.UI.WebControls.Button btnCancel;

        protected global::RightsControl.RightsManager RightsManager1;
    }
}
