// Control declarations of the page TDSDeclaration_DeclarationListAdd, whose markup is site/CALDABEX/View/TDSDeclaration_DeclarationListAdd.aspx.
namespace CALDABEX.View
{
    public partial class TDSDeclaration_DeclarationListAdd
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::msg.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Label lbl1;
        protected global::System.Web.UI.WebControls.Label lblEmployeeName;
        protected global::System.Web.UI.WebControls.Label lbl2;
        protected global::System.Web.UI.WebControls.Label lblEmployeeCode;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::Telerik.Web.UI.RadComboBox cboDeclarationType;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::Telerik.Web.UI.RadDatePicker txtDateInfo;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::Telerik.Web.UI.RadNumericTextBox txtDeclared;
        protected global::System.Web.UI.WebControls.Button btnDeclaredMonth;
        protected global::System.Web.UI.WebControls.Button btnGratuityCalc;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::Telerik.Web.UI.RadNumericTextBox txtMade;
        protected global::System.Web.UI.WebControls.Button btnMadeMonth;
        protected global::System.Web.UI.WebControls.Label lblRemarks;
        protected global::Telerik.Web.UI.RadTextBox txtRemarks;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
