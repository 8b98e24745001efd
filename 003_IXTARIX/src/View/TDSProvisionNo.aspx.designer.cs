namespace IXTARIX.View
{
    public partial class TDSProvisionNo
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel4;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.WebControls.TextBox txtQ1;
        protected global::System.Web.UI.WebControls.TextBox txtAckQ1;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::System.Web.UI.WebControls.TextBox txtQ2;
        protected global::System.Web.UI.WebControls.TextBox txtAckQ2;
        protected global::System.Web.UI.WebControls.Label Label12;
        protected global::System.Web.UI.WebControls.TextBox txtQ3;
        protected global::System.Web.UI.WebControls.TextBox txtAckQ3;
        protected global::System.Web.UI.WebControls.Label Label13;
        protected global::System.Web.UI.WebControls.TextBox txtQ4;
        protected global::System.Web.UI.WebControls.TextBox txtAckQ4;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
