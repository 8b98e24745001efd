/*
 * Lets the user send a report by email or bundle it into a zip, then download the result.
 * Page_Init attaches a C_Default controller with an M_PrintMail model. The first load sends an
 * onload request, and its reply fills the email-configuration and letter lists. Submit or Export
 * sends an onexport request carrying the chosen options. RenderView handles the reply for both
 * modes, and logFileName in ViewState carries the export's output name forward to the later
 * download postback.
 */
using System;
using System.IO;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Specialized;
using System.Web;
using Conversion;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay.View;
using EasyPay.Core;
using msg;
using CustomizedValidators;
using CALDABEX.Model;
using CALDABEX.Message;

namespace CALDABEX.View
{
    /// <summary>
    /// This class is ChildWindow to Generate Email
    /// </summary>
    public class PrintMail : EasyPay.View.BasePage, EasyPay.View.IView
    {
        /// <summary>
        /// Rebuilt in Page_Init on every request, so any later event handler talks to a fresh
        /// C_Default bound to this page.
        /// </summary>
        private IController controller = null;
        /// <summary>
        /// Recreated in Page_Load on each request; SetValidations adds to it, so it can only be
        /// used after Page_Load.
        /// </summary>
        private CheckForm valids = null;

        #region Code Dont Touch
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected msg.ActionMessage ActionMessage1;
        protected System.Web.UI.WebControls.Panel pnlMain;
        /// <summary>
        /// The checked states of chkEmail, chkMerge and chkZip are sent to the controller on
        /// export, and the returned chkZip value decides which export branch RenderView takes.
        /// </summary>
        protected System.Web.UI.WebControls.RadioButton chkEmail;
        protected System.Web.UI.WebControls.RadioButton chkZip;
        protected System.Web.UI.WebControls.CheckBox chkMerge;
        protected System.Web.UI.WebControls.Label lblEmailConfig;
        protected Telerik.Web.UI.RadComboBox cboEmailConfig;
        protected System.Web.UI.WebControls.Label lblLetter;
        protected Telerik.Web.UI.RadComboBox cboLetter;
        protected System.Web.UI.WebControls.Panel pnlButton;
        protected System.Web.UI.WebControls.Button btnSubmit;
        protected System.Web.UI.WebControls.Button btnCancel;
        protected System.Web.UI.WebControls.LinkButton btnDownload;
        protected System.Web.UI.WebControls.HyperLink hplDownload;
        #endregion Code Dont Touch

        /// <summary>
        /// Held in ViewState so the name set during the export postback is still there when
        /// btnDownload posts back; zip names carry their .zip extension, log names carry none.
        /// </summary>
        public string logFileName
        {
            get
            {
                return C.Str(ViewState["logFileName"]);
            }
            set
            {
                ViewState["logFileName"] = value;
            }
        }

        #region Public Properties

        /// <summary>
        /// Gets RepName - Report Name
        /// </summary>
        public string RepName
        {
            get
            {
                return QS(l.av(64));
            }
        }

        /// <summary>
        /// Gets RepKey - Report Key 
        /// </summary>
        public string RepKey
        {
            get
            {
                return QS(l.av(73));
            }
        }

        /// <summary>
        /// Gets RepType - Report Type
        /// </summary>
        public string RepType
        {
            get
            {
                return QS(l.av(70));
            }
        }

        /// <summary>
        /// Gets QueryClass - Query Class Name
        /// </summary>
        public string QueryClass
        {
            get
            {
                return QS(l.av(48));
            }
        }
        #endregion Public Properties

        #region Page Events & Methods

        /// <summary>
        /// This methos is page initialize event,it create model and controller instance
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        protected void Page_Init(object sender, EventArgs e)
        {
            // Set here and again in ButtonSubmitClick, so export responses are also marked
            // no-cache.
            Response.CacheControl = "no-cache";
            controller = new C_Default(this);
            // RenderView later casts this model's DataSource to a DataSet after onload and to a
            // DataTable after a non-zip export.
            controller.DataModel = new M_PrintMail();
        }

        /// <summary>
        /// This method is page load event
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            //----IMP:Mail Printing is done across various pages - Call this method on page load for all those pages
            Window.SetValue(this, "PrintMailDate", PrintMailUtility.GetUniqueID());

            // Built on every request, postbacks included, because page fields are not kept between
            // requests.
            valids = new CheckForm(this, btnSubmit, Strings.str206, false);
            if (!IsPostBack)
            {
                // Hidden on first load; only the non-zip export branch of RenderView shows it
                // again.
                ShowControl(btnDownload, false);
                LoadInitialData();
            }
        }

        #endregion Page Events & Methods

        #region More Events & Methods

        /// <summary>
        /// Registers Required checks on both combo boxes against their labels; it relies on valids,
        /// so it must run after Page_Load has created it.
        /// </summary>
        private void SetValidations()
        {
            valids.AddValidations(true,
            cboEmailConfig, lblEmailConfig, CustomizedValidators.GetSetValidations.TypeOfValidation.Required,
            Messages.str76, null, Strings.str21);

            valids.AddValidations(true,
            cboLetter, lblLetter, CustomizedValidators.GetSetValidations.TypeOfValidation.Required,
            Strings.str210, null, Strings.str22);
        }

        /// <summary>
        /// This method is click event for Submit button.This methos processes the print button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSubmit_Click(object source, EventArgs e)
        {
            ButtonSubmitClick();
        }
        #endregion More Events & Methods

        #region DataProcess

        private void LoadInitialData()
        {
            // Only the welcome event and onload mode are sent, and RenderView keys on that onload
            // mode to fill the lists and preselect the default configuration.
            Hash = new HybridDictionary();
            Hash[ConstantProvider.c_last_event] = ConstantProvider.c_welcome;
            Hash[ConstantProvider.c_processmode] = ConstantProvider.c_onload;
            controller.Load(Hash);
        }

        private void ButtonSubmitClick()
        {
            Response.CacheControl = "no-cache";
            // A fresh dictionary each time, so no option from an earlier request carries into this
            // one.
            Hash = new HybridDictionary();
            Hash[ConstantProvider.c_last_event] = ConstantProvider.c_welcome;

            Hash[ConstantProvider.c_email_config] = GetTextData(cboEmailConfig);
            Hash[ConstantProvider.c_letter_type] = GetTextData(cboLetter);

            // The onexport mode sends the reply to RenderView's export branch rather than its
            // list-filling branch.
            Hash[ConstantProvider.c_processmode] = ConstantProvider.c_onexport;
            Hash[ConstantProvider.c_RepName] = RepName;
            Hash[ConstantProvider.c_RepKey] = RepKey;
            Hash[ConstantProvider.c_printmail] = true;
            Hash[ConstantProvider.s_printMail] = ConstantProvider.c_mail;

            Hash[ConstantProvider.c_chkEmail] = GetBoolData(chkEmail);
            Hash[ConstantProvider.c_chkMerge] = GetBoolData(chkMerge);
            Hash[ConstantProvider.c_chkZip] = GetBoolData(chkZip);
            // The letter combo is sent twice: GetTextData's value under c_letter_type and
            // GetSelectedText's value under c_lblLetter.
            Hash[ConstantProvider.c_lblLetter] = GetSelectedText(cboLetter);

            // When the query class is empty the key is left out entirely rather than stored as an
            // empty string.
            if (QueryClass != string.Empty)
            {
                Hash[ConstantProvider.c_queryClass] = QueryClass;
            }

            controller.Load(Hash);
        }

        protected void btnExp_Click(object sender, EventArgs e)
        {
            // Export and Submit share one path, so both send the same onexport request.
            ButtonSubmitClick();
        }
        #endregion DataProcess

        #region IView Members

        void IView.Initialize()
        {
        }

        void IView.Notify(string actionmessge, string actiontag, Enums.Result result, string errorDescription)
        {
            ShowMessage(ActionMessage1, result, actionmessge, actiontag, errorDescription);
        }

        /// <summary>
        /// Hash is replaced by the dictionary handed back, so the mode and flags read below come
        /// from that returned dictionary.
        /// </summary>
        void IView.RenderView(object dataSource)
        {
            //----Set the Params in the Hash Table
            Hash = (HybridDictionary)dataSource;

            if (C.Str(Hash[ConstantProvider.c_processmode]) == ConstantProvider.c_onload)
            {
                #region onLoadPart

                DataSet dataset = (DataSet)controller.DataModel.DataSource;
                //----Email Configuration List
                SetListData(cboEmailConfig, dataset.Tables[ConstantProvider.c_dtEmailConfig], ConstantProvider.c_setEmail, ConstantProvider.c_filterEmail);
                PreSeedList(cboEmailConfig, false, ConstantProvider.c_common_none_describe, Messages.str76);

                //----Letter List
                SetListData(cboLetter, dataset.Tables[ConstantProvider.c_dtLetters], ConstantProvider.c_setLetters, ConstantProvider.c_filterLetters);
                PreSeedList(cboLetter, false, ConstantProvider.c_common_none_describe, Messages.str76);

                //----Default Selection Config
                DataTable dt = dataset.Tables[ConstantProvider.c_dtDefault];

                // The first row's configuration name is preselected only when the default table
                // has a row; with no rows nothing is preselected.
                if (dt.Rows.Count > 0)
                {
                    SetTextData(cboEmailConfig, dt.Rows[0][ConstantProvider.c_consEmailConfigName]);
                }

                #endregion onLoadPart
            }
            else if (C.Str(Hash[ConstantProvider.c_processmode]) == ConstantProvider.c_onexport)
            {
                // The zip flag read from the reply picks the branch: a zip is offered through the
                // hyperlink, while anything else is written as a log behind btnDownload.
                if (C.Bool(Hash[ConstantProvider.c_chkZip]))
                {
                    // For a zip name abc this gives p_attachments + "abc.zip", and the same string
                    // becomes the hyperlink target.
                    logFileName = ConstantProvider.p_attachments + C.Str(Hash[ConstantProvider.s_zipFileName]) + ".zip";
                    btnDownload.Visible = false;
                    hplDownload.NavigateUrl = logFileName;
                    hplDownload.Visible = true;
                }
                else
                {
                    #region Download
                    // On a non-zip export the DataSource is a DataTable of results, written out as
                    // a separated-text log.
                    DataTable dt = (DataTable)controller.DataModel.DataSource;
                    // The name is timestamped with c_fileformat and kept without an extension;
                    // Write receives the full path with p_MailLogs and c_textExtension, and
                    // btnDownload_Click rebuilds that same path.
                    logFileName = ConstantProvider.c_download_log + DateTime.Now.ToString(ConstantProvider.c_fileformat);
                    Write(dt, HttpRuntime.AppDomainAppPath + ConstantProvider.p_MailLogs + logFileName + ConstantProvider.c_textExtension);

                    hplDownload.Visible = false;
                    ShowControl(btnDownload, true);
                    #endregion Download
                }
            }
        }

        protected void btnDownload_Click(object o, EventArgs e)
        {
            // An empty name means no export has run in this page's ViewState, so nothing is sent.
            if (logFileName.Length > 0)
            {
                string window_Open_Path;
                // A .zip name is used as stored, while a log name needs c_textExtension added back
                // to match the file Write created.
                if (logFileName.Contains(".zip"))
                {
                    window_Open_Path = HttpRuntime.AppDomainAppPath + ConstantProvider.p_MailLogs + logFileName;
                    Window.Download(this, window_Open_Path, true);
                }
                else
                {
                    string textfile = HttpRuntime.AppDomainAppPath + ConstantProvider.p_MailLogs + logFileName + ConstantProvider.c_textExtension;
                    Window.Download(this, textfile, true);
                }
            }
        }

        /// <summary>
        /// Writes a header line of column names, then one line per row, with fields joined by c_sep
        /// and no separator after the last; an existing file is overwritten, not appended to.
        /// </summary>
        public void Write(DataTable dt, string filePath)
        {
            int i = 0;
            System.IO.StreamWriter objStreamWriter = null;
            try
            {
                // create an instance of StreamWriter to write text to a file
                objStreamWriter = new System.IO.StreamWriter(filePath, false);

                //Get Columns
                for (i = 0; i < dt.Columns.Count - 1; i++)
                {
                    //write the column name to the file
                    objStreamWriter.Write(dt.Columns[i].ColumnName + ConstantProvider.c_sep);
                }
                //Write the last column name
                objStreamWriter.Write(dt.Columns[i].ColumnName);
                //move to the next line
                objStreamWriter.WriteLine();


                //get each row and column
                foreach (DataRow dr in dt.Rows)
                {
                    //retrieve the contents of the row one item at a time
                    object[] values = dr.ItemArray;

                    // Each loop stops one short so i lands on the last index for the final,
                    // unseparated write; with values a, b, c it writes a+sep, b+sep, then c.
                    // DBNull values become empty text through ToString.
                    for (i = 0; i < values.Length - 1; i++)
                    {
                        objStreamWriter.Write(values[i].ToString() + ConstantProvider.c_sep);
                    }
                    // write the last field and move to the next line
                    objStreamWriter.Write(values[i].ToString());
                    objStreamWriter.WriteLine();
                }
                // close the file
                objStreamWriter.Close();
            }
            // Ignore any exception thrown
            catch (Exception)
            {
            }
        }
        #endregion IView Members
    }
}
