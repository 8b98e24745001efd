namespace IXTARIX.View
{
    public partial class TDSProjection_Transfer
    {
        protected global::msg.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.DropDownList ddlMonth;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.DropDownList ddlSPayment;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.DropDownList ddlTDSType;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.Button btnTDSCol;
        protected global::System.Web.UI.WebControls.Button btnTDSSetting;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
