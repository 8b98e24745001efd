/*
 * Code-behind for a page that uploads a new TDS declaration attachment, or shows and updates an
 * existing one, for the employee, TAN registration and TDS year in the query string. Page_Load
 * builds the controller and sets the submit button's text from PageType. btnSubmit_Click later
 * reads that text back to choose between iController.Create and Update, so the two strings must
 * stay in step. Loaded data comes back through IView.RenderView, and outcomes come back through
 * IView.Notify.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EasyPay;
using EasyPay.View;
using System.Collections.Specialized;
using EasyPay.Controller;
using msg;

namespace IXTARIX.View
{
    public partial class Attachment_Add : EasyPay.View.BasePage, EasyPay.View.IView
    {
        /// <summary>
        /// Recreated in every Page_Load, so it is ready for the click handler on postback.
        /// </summary>
        private IController iController;
        public string PageType
        {
            get { return QS("PageType"); }
        }
        public string AttachmentID
        {
            get { return QS("AttachmentID"); }
        }
        public string TdsYear
        {
            get { return QS("TdsYear"); }
        }
        public string TanReg
        {
            get { return QS("TanReg"); }
        }
        public string EmpID
        {
            get { return QS("EmpID"); }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            iController = new C_Default(this);
            iController.DataModel = new EasyPay.Model.M_WF_TDSDeclaration();
            btnCancel.Attributes.Add("onclick", "cancel();");
            Window.SetValue(this, "TanReg", TanReg);
            Window.SetValue(this, "TdsYear", TdsYear);
            // Q and U open an existing attachment, and Q additionally hides the submit button,
            // making the page read-only.
            if (PageType == "Q" || PageType == "U")
            {
                Hash = new HybridDictionary();
                Hash["Task"] = "DoPageLoad";
                Hash["Action"] = "A";
                Hash["AttachmentID"] = AttachmentID;
                // The existing record is fetched only on the first request, so postbacks keep the
                // user's edits in the text boxes.
                if (!IsPostBack)
                {
                    iController.Load(Hash);
                }
                SetTextData(btnSubmit, "Update");
                if (PageType == "Q")
                {
                    RenderCtl(btnSubmit, false);
                }
            }
            else if (PageType == "A")
            {
                SetTextData(btnSubmit, "Upload");
            }
        }
        void IView.Initialize()
        {
        }
        void IView.Notify(string Title, string Message, Enums.Result Result, string ApplicationPath)
        {
            // A save result closes the window through client script; any other result shows Title
            // as both the caption and the text.
            if (Result == Enums.Result.Save)
            {
                Window.Close(this, "close();");
            }
            else
            {
                ShowMessage(ActionMessage1, Result, Title, Title, ApplicationPath);
            }
        }
        void IView.RenderView(object Data)
        {
            Hash = (HybridDictionary)Data;
            if (Conversion.C.Str(Hash["Action"]) == "A")
            {
                // Reads the first row of the model's table, so the load must return at least one
                // row or Rows[0] throws.
                DataTable dt = (DataTable)iController.DataModel.DataSource;
                SetTextData(txtAttachmentName, dt.Rows[0]["AttachmentName"]);
                SetTextData(txtDescription, dt.Rows[0]["Description"]);
            }
        }
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash["Task"] = "DoPageLoad";
            byte[] buffer = new byte[0];
            if (AsyncUpload1.UploadedFiles.Count > 0)
            {
                // Reads the whole first uploaded file into memory with a single Read call sized to
                // the stream length; any further uploaded files are ignored.
                buffer = new byte[AsyncUpload1.UploadedFiles[0].InputStream.Length];
                Hash["AttachmentFileName"] = AsyncUpload1.UploadedFiles[0].GetName();
                AsyncUpload1.UploadedFiles[0].InputStream.Read(buffer, 0, Conversion.C.Int(AsyncUpload1.UploadedFiles[0].InputStream.Length));
            }
            else
            {
                // With no file, an update may proceed with an empty buffer only when chkEdit is
                // unchecked. A checked chkEdit, or any non-update mode, stops with a Notsave
                // message.
                if (PageType == "U")
                {
                    if (GetBoolData(chkEdit))
                    {
                        ShowMessage(ActionMessage1, Enums.Result.Notsave, "Attachment", "Attachment", "Attachment");
                        return;
                    }
                }
                else
                {
                    ShowMessage(ActionMessage1, Enums.Result.Notsave, "Attachment", "Attachment", "Attachment");
                    return;
                }
            }
            Hash["AttachmentName"] = GetTextData(txtAttachmentName);
            Hash["Description"] = GetTextData(txtDescription);
            Hash["EmpID"] = EmpID;
            Hash["AttachmentID"] = AttachmentID;
            Hash["TANReg"] = TanReg;
            Hash["Flag"] = "N";
            Hash["TdsYear"] = TdsYear;
            // The array is empty when no file was chosen.
            Hash["File"] = buffer;
            // If the button text matches neither string, nothing is sent to the controller.
            if (GetTextData(btnSubmit) == "Upload")
            {
                Hash["Action"] = "S";
                iController.Create(Hash);
            }
            else if (GetTextData(btnSubmit) == "Update")
            {
                Hash["Action"] = "U";
                iController.Update(Hash);
            }
        }
    }
}
