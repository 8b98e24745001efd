namespace CALDABEX.View
{
    public partial class TDSEmployeePaymentDates
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::msg.ActionMessage ActionMessage1;
        protected global::Telerik.Web.UI.RadComboBox rcbMonthList;
        protected global::System.Web.UI.WebControls.Panel pnlDates;
        protected global::System.Web.UI.WebControls.Label lblPayment;
        protected global::Telerik.Web.UI.RadDatePicker dtePaymentdate;
        protected global::System.Web.UI.WebControls.Label lblDeduct;
        protected global::Telerik.Web.UI.RadDatePicker dteDeduct;
        protected global::System.Web.UI.WebControls.Button btnApplyAll;
        protected global::System.Web.UI.WebControls.Panel pnlGrid;
        protected global::Telerik.Web.UI.RadGrid dgData;
    }
}
