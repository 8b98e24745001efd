/*
 * Runs a report export as a controller transaction and offers the produced file for download.
 * Submit sends a "Transact" hash naming the report and asks for zip output only for
 * Form16_ClientGenerated.rpt. It then reads Form16Print_ExportFileName from Hash, which RenderView
 * replaces with whatever dictionary it receives. Depending on the "process" query value, that name
 * is stored as the Form 12BA or the Form 16 file name and the matching download link is shown.
 * Both names live in view state, so the download clicks on later postbacks can still find them.
 */
using System;
using System.Collections.Specialized;
using Conversion;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using EasyPay;
using EasyPay.View;
using EasyPay.Model;
using EasyPay.Controller;
using Helper.Web;
using static EasyPay.Enums;
using Helper;
using msg;

namespace IXTARIX.View
{
    public class PrintExport : EasyPay.View.BasePage, EasyPay.View.IView
    {

        #region " Properties "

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

        /// <summary>
        /// Kept in view state because the download click arrives on a separate postback after
        /// Submit.
        /// </summary>
        public string form16FileName
        {
            get
            {
                return C.Str(ViewState["form16FileName"]);
            }
            set
            {
                ViewState["form16FileName"] = value;
            }
        }
        public string form12BAFileName
        {
            get
            {
                return C.Str(ViewState["form12BAFileName"]);
            }
            set
            {
                ViewState["form12BAFileName"] = value;
            }
        }
        #endregion

        #region " Variables "

        private IController controller;
        private CustomizedValidators.CheckForm checkForm;

        #endregion

        #region " Events "

        /// <summary>
        /// Creates the controller with the M_PrintExport model on every request, before Page_Load
        /// or any click handler runs.
        /// </summary>
        protected void Page_Init(object sender, System.EventArgs e)
        {
            Response.CacheControl = "no-cache";
            controller = new C_Default(this);
            controller.DataModel = new IXTARIX.Model.M_PrintExport();
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!(IsPostBack))
            {
                // Both links stay hidden until Submit receives a file name back.
                btnDownload_Form16.Visible = false;
                btnDownload_Form12.Visible = false;
            }
        }


        #endregion

        protected msg.ActionMessage ActionMessage1;
        protected System.Web.UI.WebControls.Panel pnlButton;
        protected System.Web.UI.WebControls.Button btnSubmit;
        protected System.Web.UI.WebControls.Button btnCancel;
        protected System.Web.UI.WebControls.LinkButton btnDownload_Form16;
        protected System.Web.UI.WebControls.LinkButton btnDownload_Form12;

        #region " Toolbar Events "

        protected void btnSubmit_Click(object source, System.EventArgs e)
        {
            Submit();
        }
        protected void btnDownload_Form16_Click(object source, System.EventArgs e)
        {
            // A download starts only if a name was stored by an earlier Submit.
            if (form16FileName.Length > 0)
            {
                Window.Download_Sync(this, form16FileName, true);
            }
        }
        protected void btnDownload_Form12_Click(object source, System.EventArgs e)
        {
            if (form12BAFileName.Length > 0)
            {
                Window.Download_Sync(this, form12BAFileName, true);
            }
        }
        #endregion

        #region " Methods "

        private void Submit()
        {
            Response.CacheControl = "no-cache";
            Hash = new HybridDictionary();
            Hash["template_type"] = "IModel";
            Hash["fetch_type"] = "Transact";
            Hash["RepName"] = RepName;
            Hash["RepKey"] = RepKey;
            if (QueryClass != string.Empty)
            {
                Hash["QueryClass"] = QueryClass;
            }
            // Only this exact report name requests zip output; every other report sends false.
            if (RepName == "Form16_ClientGenerated.rpt")
            {
                Hash["ExportToZip"] = true;
            }
            else
            {
                Hash["ExportToZip"] = false;
            }
            controller.Load(Hash);
            // With no returned file name, neither link changes visibility.
            if (C.Str(Hash["Form16Print_ExportFileName"]) != string.Empty)
            {
                // Both forms come back under the same hash key, so the "process" query value is
                // what decides which slot and which link get the name.
                if(C.Str(this.QS("process")) == "Form12BA_Print_Export")
                {
                    form12BAFileName = C.Str(Hash["Form16Print_ExportFileName"]);
                    btnDownload_Form16.Visible = false;
                    btnDownload_Form12.Visible = true;
                }
                else
                {
                    form16FileName = C.Str(Hash["Form16Print_ExportFileName"]);
                    if (RepName == "Form16_ClientGenerated.rpt")
                    {
                        // The caption changes only for the zip-producing report; the link is shown
                        // either way.
                        btnDownload_Form16.Text = "Download Zip Files";
                    }
                    btnDownload_Form16.Visible = true;
                    btnDownload_Form12.Visible = false;
                }
            }
        }
        #endregion

        #region " IView Members "

        void IView.Initialize()
        {
        }

        /// <summary>
        /// Forwards controller messages to ActionMessage1 for display.
        /// </summary>
        void IView.Notify(string code, string message, Enums.Result result, string process_name)
        {
            ShowMessage(ActionMessage1, result, code, message, process_name);
        }

        /// <summary>
        /// Only swaps in the returned dictionary; Submit reads the result from it after Load
        /// returns.
        /// </summary>
        void IView.RenderView(object p_data)
        {
            Hash = ((HybridDictionary)(p_data));
        }

        #endregion


       
    }
}
