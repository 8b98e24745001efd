namespace CALDABEX.View
{
    public partial class TDSCertificates
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::Telerik.Web.UI.RadDatePicker txtDateofIssue;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox txtPlaceofIssue;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox txtSignatory;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.TextBox txtFatherName;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.TextBox txtDesignation;
        protected global::System.Web.UI.WebControls.Panel Panel4;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.WebControls.TextBox txtQ1;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::System.Web.UI.WebControls.TextBox txtQ2;
        protected global::System.Web.UI.WebControls.Label Label12;
        protected global::System.Web.UI.WebControls.TextBox txtQ3;
        protected global::System.Web.UI.WebControls.Label Label13;
        protected global::System.Web.UI.WebControls.TextBox txtQ4;
        protected global::System.Web.UI.WebControls.Panel Panel0;
        protected global::System.Web.UI.WebControls.Label Labe21;
        protected global::System.Web.UI.WebControls.TextBox txtCITAddress;
        protected global::System.Web.UI.WebControls.Label Labe22;
        protected global::System.Web.UI.WebControls.TextBox txtcitcity;
        protected global::System.Web.UI.WebControls.Label Labe23;
        protected global::System.Web.UI.WebControls.TextBox txtcitpincode;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.CheckBox chkpartb;
        protected global::System.Web.UI.WebControls.CheckBox chkExport;
        protected global::System.Web.UI.WebControls.Button btnEmployeeFilter;
        protected global::System.Web.UI.WebControls.Button btnProcess16;
        protected global::System.Web.UI.WebControls.Button btnAnnexure2Return;
        protected global::System.Web.UI.WebControls.Button btnProcess12BA;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
