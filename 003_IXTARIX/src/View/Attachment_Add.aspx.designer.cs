namespace IXTARIX.View
{
    public partial class Attachment_Add
    {
        protected global::msg.ActionMessage ActionMessage1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblAttachment;
        protected global::Telerik.Web.UI.RadTextBox txtAttachmentName;
        protected global::System.Web.UI.WebControls.Label lblDescription;
        protected global::Telerik.Web.UI.RadTextBox txtDescription;
        protected global::System.Web.UI.WebControls.CheckBox chkEdit;
        protected global::System.Web.UI.WebControls.Label lblPath;
        protected global::Telerik.Web.UI.RadAsyncUpload AsyncUpload1;
        protected global::System.Web.UI.WebControls.Button btnSubmit;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
