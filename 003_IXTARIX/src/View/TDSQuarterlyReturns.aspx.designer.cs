namespace IXTARIX.View
{
    public partial class TDSQuarterlyReturns
    {
        protected global::msg.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::Telerik.Web.UI.RadGrid dgData;
        protected global::System.Web.UI.WebControls.Button btnPan;
        protected global::System.Web.UI.WebControls.Label lblQuarter;
        protected global::Telerik.Web.UI.RadComboBox ddlQuarter;
        protected global::System.Web.UI.WebControls.CheckBox chkSelectmonths;
        protected global::System.Web.UI.WebControls.Label lblfrommonth;
        protected global::Telerik.Web.UI.RadComboBox ddlMonthsfrom;
        protected global::System.Web.UI.WebControls.Label lbltomonth;
        protected global::Telerik.Web.UI.RadComboBox ddlMonthsto;
        protected global::System.Web.UI.WebControls.CheckBox chkIncludeNonTds;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::Telerik.Web.UI.RadComboBox rcbSalTypes;
        protected global::System.Web.UI.WebControls.Button btnEmployeePaymentDates;
        protected global::System.Web.UI.WebControls.Button btnReceiptNo;
        protected global::System.Web.UI.WebControls.Label lblProvision;
        protected global::Telerik.Web.UI.RadComboBox rcbProvision;
        protected global::System.Web.UI.WebControls.Label lblProvisionNo;
        protected global::System.Web.UI.WebControls.TextBox txtProvision;
        protected global::System.Web.UI.WebControls.Label lblQuarterDetails;
        protected global::System.Web.UI.WebControls.Panel pnlQuarter;
        protected global::System.Web.UI.WebControls.CheckBox chkTDSDeducted;
        protected global::System.Web.UI.WebControls.CheckBox chkAbove;
        protected global::System.Web.UI.WebControls.CheckBox chkTaxable;
        protected global::System.Web.UI.WebControls.CheckBox chkInvalidPAN;
        protected global::System.Web.UI.WebControls.CheckBox chkAllEmployees;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.HyperLink HyperLinkXML;
        protected global::System.Web.UI.WebControls.HyperLink HyperLinkRPU;
        protected global::System.Web.UI.WebControls.Panel pnlSubmit;
        protected global::System.Web.UI.WebControls.Button btnEmpFilter;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.HiddenField hdnBranch;
        protected global::System.Web.UI.WebControls.HiddenField hdnMobile;
    }
}
