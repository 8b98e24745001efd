/*
 * Code-behind for a pop-up that adds, edits or shows one TDS attachment for an employee, TAN
 * registration and TDS year. PageType picks the mode: "E" and "V" load the stored record on the
 * first request, "V" also hides the submit button, and "A" starts empty. Page_Load writes the mode
 * into the submit button's text, and btnSubmit_Click later reads that text to choose Create or
 * Update. The controller calls back into RenderView to fill the fields, and into Notify, which
 * closes the window on success.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using msg;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay.View;
using Telerik.Web.UI;
using static EasyPay.Enums;
using CALDABEX.Model.DAO;
using Conversion;
using static CALDABEX.View.AttachmentKeys;

namespace CALDABEX.View
{
    public partial class Attachment_Add : BasePage, IView
    {

        IController controller;
        public string PageType { get { return QS("Pg"); } }
        public string AttachmentID { get { return QS("Id"); } }
        public string TdsYear { get { return QS("x"); } }
        public string TanReg { get { return QS("tan"); } }
        public string EmpID { get { return QS("Eid"); } }
        protected void Page_Load(object sender, EventArgs e)
        {
            // The access check comes first, so a refused request shows the message and stops
            // before any data is loaded.
            if (!TDSFunctions.checkIfAllowed(EmpID))
            {
                ShowMessage(ActionMessage1, Result.Message, "Unauthorised Access. Protocol not allowed.", "Unauthorised Access. Protocol not allowed.", string.Empty);
                return;
            }
            controller = new C_Default(this);
            controller.DataModel = new M_WF_TDSDeclaration();
            btnCancel.Attributes.Add("OnClick", "window.close(); return false;");

            Window.SetValue(this, "TAN_REGNO", TanReg);
            Window.SetValue(this, "TDS_YEAR", TdsYear);
            if (PageType == "E" || PageType == "V")
            {
                Hash = new HybridDictionary();
                Hash["iMode"] = "01";
                Hash["pg"] = "P074_3";
                Hash["ID"] = AttachmentID;
                // Loading only on the first request stops stored values from overwriting the
                // user's edits when the form posts back.
                if (!IsPostBack) controller.Load(Hash);

                SetTextData(btnSubmit, "Edit Attachment");
                if (PageType == "V")
                {
                    RenderCtl(btnSubmit, false);
                }
            }
            else if (PageType == "A")
            {
                SetTextData(btnSubmit, "Upload Attachment");
            }
        }
        void IView.Initialize()
        {

        }
        void IView.Notify(string title, string msg, Result result, string tag)
        {
            if (result == Result.Success)
            {
                Window.Close(this, "rdwiDoc");
                return;
            }
            ShowMessage(ActionMessage1, result, title, title, tag);
        }
        void IView.RenderView(object renderAs)
        {
            // Only a P074_3 load fills the fields, taking the name and remark from the first row
            // of the model's table.
            Hash = (HybridDictionary)renderAs;
            if (Hash["pg"].Str() == "P074_3")
            {
                DataTable dt = (DataTable)controller.DataModel.DataSource;
                SetTextData(txtAttachmentName, dt.Rows[0]["DOCUMENT_NAME"]);
                SetTextData(txtDescription, dt.Rows[0]["REMARK"]);
            }
        }
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash["iMode"] = "01";
            byte[] File = new byte[0];
            // When a file is uploaded, the first file's bytes and name are sent. Without an
            // upload, edit mode continues with an empty byte array unless chkEdit is ticked, in
            // which case a new document is required. Add and view modes stop with the error.
            if (AsyncUpload1.UploadedFiles.Count > 0)
            {
                File = new byte[AsyncUpload1.UploadedFiles[0].InputStream.Length];
                Hash["FILENAME"] = AsyncUpload1.UploadedFiles[0].GetName();
                AsyncUpload1.UploadedFiles[0].InputStream.Read(File, 0, (int)AsyncUpload1.UploadedFiles[0].InputStream.Length);
            }
            else if (PageType == "E")
            {
                if (GetBoolData(chkEdit))
                {
                    ShowMessage(ActionMessage1, Result.Error, "Please Summit the Document for Edit!!", "Please Summit the Document for Edit!!", "Please Summit the Document for Edit!!");
                    return;
                }
            }
            else
            {
                ShowMessage(ActionMessage1, Result.Error, "Please Summit the Document for Edit!!", "Please Summit the Document for Edit!!", "Please Summit the Document for Edit!!");
                return;

            }
            Hash["DOCUMENT_NAME"] = GetTextData(txtAttachmentName);
            Hash["REMARK"] = GetTextData(txtDescription);
            Hash["EMP_ID"] = EmpID;
            Hash["ID"] = AttachmentID;
            Hash["TAN_REGNO"] = TanReg;
            Hash["COMPANY_CODE"] = Dictionary.COMPANY;
            Hash["TDS_YEAR"] = TdsYear;
            Hash["File"] = File;
            // The button text set in Page_Load on every request decides the action: "A" creates
            // with P074_1 and "E" updates with P074_2, while "V" has the button hidden.
            if (GetTextData(btnSubmit) == "Upload Attachment")
            {
                Hash["pg"] = "P074_1";
                controller.Create(Hash);
            }
            else if (GetTextData(btnSubmit) == "Edit Attachment")
            {
                Hash["pg"] = "P074_2";
                controller.Update(Hash);
            }

        }
    }
}
