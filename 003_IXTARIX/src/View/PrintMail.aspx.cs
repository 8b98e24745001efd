/*
 * Builds personalised output from a report for employees, either emailing it or packaging it as a
 * zip, and offers a download of the result. On first load a "Structure" fetch fills the
 * email-template and letter combos from the returned DataSet and preselects the default email
 * template. Submit sends a "Records" request with the chosen templates, the email, merge and zip
 * options, and the report identity. RenderView then either points a hyperlink at a zip named from
 * the returned UniqueID, or writes the returned table to a time-stamped CSV under Print and shows
 * the download button. logFileName is kept in view state so btnDownload_Click can rebuild the full
 * path later.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using Conversion;
using EasyPay;
using EasyPay.Core;
using EasyPay.View;
using EasyPay.Model;
using EasyPay.Controller;
using Helper.Web;
using static EasyPay.Enums;
using Helper;

namespace IXTARIX.View
{

    public class PrintMail : EasyPay.View.BasePage, EasyPay.View.IView
    {

        #region " Variables "

        private IController controller;
        private CustomizedValidators.CheckForm checkForm;

        /// <summary>
        /// Holds the zip name with its extension, or the CSV name without ".csv"; btnDownload_Click
        /// tells them apart by the "~Zip.zip" ending.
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

        public string RepName {
            get {
                return this.QS("RepName");
            }
        }

        public string RepKey {
            get {
                return this.QS("RepKey");
            }
        }

        public string RepType {
            get {
                return this.QS("RepType");
            }
        }

         public string QueryClass {
            get {
                return this.QS("QueryClass");
            }
        }

        #endregion
        #region " Page Events "

        /// <summary>
        /// Creates the controller and its M_PrintMail model on every request, before Page_Load
        /// runs.
        /// </summary>
        protected void Page_Init(object sender, System.EventArgs e)
        {

            Response.CacheControl = "no-cache";
            controller = new C_Default(this);
            controller.DataModel = new IXTARIX.Model.M_PrintMail();
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Runs on every load, postbacks included, so the page value is reset from
            // PrintMailUtility.GetUniqueID each time.
            Window.SetValue(this, "_VisiblePkColumnValue", PrintMailUtility.GetUniqueID());

            // Rebuilt on each load, so RenderView can read its label text during the first-load
            // Structure fetch.
            checkForm = new CustomizedValidators.CheckForm(this, btnSubmit, "Operational Information", false);
            if (!(IsPostBack))
            {
                // The download button stays hidden until a CSV log has been written.
                ShowControl(btnDownload, false);
                LoadData();
            }
        }

        /// <summary>
        /// Marks both combos as required through checkForm, which must already have been created in
        /// Page_Load.
        /// </summary>
        private void AddValidations()
        {
            checkForm.AddValidations(true, this.cboEmailConfig, lblEmailConfig, CustomizedValidators.GetSetValidations.TypeOfValidation.ddlDropDownListValueRequired, string.Empty, null, string.Empty);
            checkForm.AddValidations(true, this.cboLetter, lblLetter, CustomizedValidators.GetSetValidations.TypeOfValidation.ddlDropDownListValueRequired, "Email Sent", null, "Employee was sent email with the letter attached-Y or N");
        }


        #endregion
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected msg.ActionMessage ActionMessage1;
        protected System.Web.UI.WebControls.Panel pnlMain;
        protected System.Web.UI.WebControls.RadioButton chkEmail;
        protected System.Web.UI.WebControls.RadioButton chkZip;
        protected System.Web.UI.WebControls.CheckBox chkMerge;
        protected System.Web.UI.WebControls.Label lblEmailConfig;
        protected global::Telerik.Web.UI.RadComboBox cboEmailConfig;
        protected System.Web.UI.WebControls.Label lblLetter;
        protected global::Telerik.Web.UI.RadComboBox cboLetter;
        protected System.Web.UI.WebControls.Panel pnlButton;
        protected System.Web.UI.WebControls.Button btnSubmit;
        protected System.Web.UI.WebControls.Button btnCancel;
        protected System.Web.UI.WebControls.LinkButton btnDownload;
        protected System.Web.UI.WebControls.HyperLink hplDownload;

        protected void btnSubmit_Click(object source, System.EventArgs e)
        {
            Submit();
        }

        #region " Methods "

        /// <summary>
        /// Structure fetches bring back only the template lists and defaults, which RenderView
        /// binds to the combos.
        /// </summary>
        private void LoadData()
        {
            Hash = new HybridDictionary();
            Hash["template_type"] = "IModel";
            Hash["fetch_type"] = "Structure";
            controller.Load(Hash);
        }

        private void Submit()
        {
            Response.CacheControl = "no-cache";
            Hash = new HybridDictionary();
            Hash["template_type"] = "IModel";
            Hash["Email_Config_Code"] = GetTextData(cboEmailConfig);
            Hash["Email_Letter_Code"] = GetTextData(cboLetter);
            Hash["fetch_type"] = "Records";
            Hash["RepName"] = RepName;
            Hash["RepKey"] = RepKey;
            // Marks the run as an automated print, with "Print" as its remark.
            Hash["IsAutomatedReportPrint"] = true;
            Hash["Remarks"] = "Print";
            // The two radio buttons and the merge checkbox turn into three separate boolean flags.
            Hash["IsEmailBulk"] = GetBoolData(chkEmail);
            Hash["IsMergeAllPages"] = GetBoolData(chkMerge);
            Hash["IsZipOutput"] = GetBoolData(chkZip);
            Hash["Letter_Code"] = GetSelectedText(cboLetter);
            if (QueryClass != string.Empty)
            {
                Hash["QueryClass"] = QueryClass;
            }
            controller.Load(Hash);
        }

        protected void btnExp_Click(object sender, System.EventArgs e)
        {
            Submit();
        }

        #region " IView Members "

        void IView.Initialize()
        {
        }

        void IView.Notify(string code, string message, Enums.Result result, string process_name)
        {
          
            
            ShowMessage(ActionMessage1, result, code, message, process_name);
        }

        void IView.RenderView(object p_data)
        {
            Hash = ((HybridDictionary)(p_data));
            // The DataSet must contain the EmailTemplate, LetterTemplate and EmailDefaults tables
            // for this branch.
            if (C.Str(Hash["fetch_type"]) == "Structure")
            {
                DataSet ds = (DataSet)controller.DataModel.DataSource;
                SetListData(cboEmailConfig, ds.Tables["EmailTemplate"], "EmailTemplateCode", "EmailTemplateCode");
                PreSeedList(this.cboEmailConfig, true, string.Empty, this.checkForm.GetSetValidations.LabelText);

                SetListData(cboLetter, ds.Tables["LetterTemplate"], "LetterTemplateCode", "LetterTemplateCode");
                PreSeedList(this.cboLetter, true, string.Empty, this.checkForm.GetSetValidations.LabelText);

                DataTable dtMail = ds.Tables["EmailDefaults"];
                // The default template is preselected only when a defaults row exists, and then
                // from the first row.
                if (dtMail.Rows.Count > 0)
                {
                    SetTextData(this.cboEmailConfig, dtMail.Rows[0]["EmailTemplateCode"]);
                }
            }
            else if (C.Str(Hash["fetch_type"]) == "Records")
            {
                // Zip output is offered through the hyperlink's relative URL instead of the
                // button. A UniqueID of "A1" gives "EmployeePayslip_A1~Zip.zip".
                if (C.Bool(Hash["IsZipOutput"]))
                {
                    logFileName = @"EmployeePayslip_" + C.Str(Hash["UniqueID"]) + "~Zip.zip";
                    btnDownload.Visible = false;
                    hplDownload.NavigateUrl = logFileName;
                    hplDownload.Visible = true;

                    return;
                }
                else
                {
                    DataTable errorLogDT = (DataTable)controller.DataModel.DataSource;

                    // The name follows the format year, abbreviated month name, day, then hour and
                    // minute on a 24-hour clock. Two runs within the same minute produce the same
                    // name, and because the writer opens with append set to false, the second
                    // replaces the first.
                    logFileName = @"LogFile" + System.DateTime.Now.ToString("yyyyMMMdd_HHmm");

                    Write(errorLogDT, System.Web.HttpRuntime.AppDomainAppPath
                                        + "Print\\"
                                        + logFileName
                                        + ".csv");
                    hplDownload.Visible = false;
                    ShowControl(btnDownload, true);
                }
            }
        }

        #endregion

        #endregion
        
        #region " Methods Downlaod "

        /// <summary>
        /// Rebuilds the absolute path under Print, adding ".csv" only to log names.
        /// </summary>
        protected void btnDownload_Click(object o, System.EventArgs e)
        {
            if (logFileName.Length > 0)
            {
                string filePath;
                if (logFileName.Contains(@"~Zip.zip"))
                {
                    filePath = System.Web.HttpRuntime.AppDomainAppPath
                         + "Print\\"
                         + logFileName;
                    Window.Download(this, filePath, true);
                }
                else
                {
                    filePath = System.Web.HttpRuntime.AppDomainAppPath
                         + "Print\\"
                         + logFileName
                         + ".csv";
                    Window.Download(this, filePath, true);
                }
            }
        }

        /// <summary>
        /// Writes the columns as a header line and then each row as comma-joined ToString values.
        /// Fields are not quoted, so values containing commas split across columns.
        /// </summary>
        public void Write(DataTable dt, string filePath)
        {
            int i = 0;
            System.IO.StreamWriter sw = null;
            try
            {
                sw = new System.IO.StreamWriter(filePath, false);

                // first write a line with the columns names
                for (i = 0; i < dt.Columns.Count - 1; i++)
                {
                    sw.Write(dt.Columns[i].ColumnName + ",");
                }
                // the last column must not be separated with a ',' 
                // but a newline, that's why it is separated from the others forelopp
                sw.Write(dt.Columns[i].ColumnName);
                sw.WriteLine();
                // now write all the rows
                foreach (DataRow dr in dt.Rows)
                {
                    object[] iar = dr.ItemArray;

                    // i is reused the same way, so the last field of each row is written without a
                    // trailing comma.
                    for (i = 0; i < iar.Length - 1; i++)
                    {
                        sw.Write(iar[i].ToString() + ",");
                    }
                    //same as above , strip the last ',' , put a newline instead
                    sw.Write(iar[i].ToString());
                    sw.WriteLine();
                }
                sw.Close();
            }
            catch (Exception)
            {
            }
        }
        #endregion

}
}
