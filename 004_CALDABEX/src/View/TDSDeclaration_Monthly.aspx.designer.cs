// Control declarations of the page TDSDeclaration_Monthly, whose markup is site/CALDABEX/View/TDSDeclaration_Monthly.aspx.
namespace CALDABEX.View
{
    public partial class TDSDeclaration_Monthly
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::msg.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Panel pnlControls;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::Telerik.Web.UI.RadNumericTextBox txt04;
        protected global::System.Web.UI.WebControls.Button btn04;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::Telerik.Web.UI.RadNumericTextBox txt05;
        protected global::System.Web.UI.WebControls.Button btn05;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::Telerik.Web.UI.RadNumericTextBox txt06;
        protected global::System.Web.UI.WebControls.Button btn06;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::Telerik.Web.UI.RadNumericTextBox txt07;
        protected global::System.Web.UI.WebControls.Button btn07;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::Telerik.Web.UI.RadNumericTextBox txt08;
        protected global::System.Web.UI.WebControls.Button btn08;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::Telerik.Web.UI.RadNumericTextBox txt09;
        protected global::System.Web.UI.WebControls.Button btn09;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::Telerik.Web.UI.RadNumericTextBox txt10;
        protected global::System.Web.UI.WebControls.Button btn10;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::Telerik.Web.UI.RadNumericTextBox txt11;
        protected global::System.Web.UI.WebControls.Button btn11;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::Telerik.Web.UI.RadNumericTextBox txt12;
        protected global::System.Web.UI.WebControls.Button btn12;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::Telerik.Web.UI.RadNumericTextBox txt01;
        protected global::System.Web.UI.WebControls.Button btn01;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::Telerik.Web.UI.RadNumericTextBox txt02;
        protected global::System.Web.UI.WebControls.Button btn02;
        protected global::System.Web.UI.WebControls.Label Label12;
        protected global::Telerik.Web.UI.RadNumericTextBox txt03;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
