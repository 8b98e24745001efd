// Control declarations of the page TDSDeclaration_Employee, whose markup is site/CALDABEX/View/TDSDeclaration_Employee.aspx.
namespace CALDABEX.View
{
    public partial class TDSDeclaration_Employee
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::msg.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Button btnEmpFilter;
        protected global::System.Web.UI.WebControls.Button btnPan;
        protected global::System.Web.UI.WebControls.Panel pnlGrid;
        protected global::Telerik.Web.UI.RadGrid dgData;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
