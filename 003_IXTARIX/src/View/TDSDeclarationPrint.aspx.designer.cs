namespace IXTARIX.View
{
    public partial class TDSDeclarationPrint
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::msg.ActionMessage ActionMessage1;

        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::System.Web.UI.WebControls.RadioButton rdoVertical;

        protected global::System.Web.UI.WebControls.RadioButton rdoHorizontal;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.DropDownList ddlDeclarationType;

        protected global::System.Web.UI.WebControls.Panel Panel2;

        protected global::System.Web.UI.WebControls.Button btnEmployeeFilter;

        protected global::System.Web.UI.WebControls.Button btnDeclaration;

        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
