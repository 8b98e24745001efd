/*
 * Shows a report named in the query string, either in an embedded Crystal Reports viewer or as a
 * file exported to the application's Print folder. On first load the format combo is preset from
 * the employee's default format, falling back to the company default. LoadReport_Initial then
 * takes the data from the application Cache under RepKey if it is there; otherwise it asks the
 * controller for a Records fetch, and RenderView caches the model's data source.
 * ReportViewer_Initial loads the .rpt file, binds the data, applies any configured selection
 * formula and then displays or exports the report. Viewer navigation and the export button both
 * rerun this whole path.
 */
using System;
using System.Collections.Specialized;
using System.IO;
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
using IXTARIX.Rpt;

namespace IXTARIX.View
{

    public class Print : EasyPay.View.BasePage, EasyPay.View.IView
    {

        #region " Properties "

        /// <summary>
        /// Used as a path under the application root or the user's report folder; in HTML export
        /// its last four characters are dropped as the extension.
        /// </summary>
        public string RepName {
            get {
                return this.QS("RepName");
            }
        }

        /// <summary>
        /// Serves both as the Cache key for the report data and as the key passed to
        /// ReportParameters.GetReportParams.
        /// </summary>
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

         /// <summary>
         /// Forwarded to the controller only when non-empty.
         /// </summary>
         public string QueryClass {
            get {
                return this.QS("QueryClass");
            }
        }

        #endregion

        #region " Variables "

        /// <summary>
        /// Rebuilt in Page_Init on every request, since page fields do not survive a postback.
        /// </summary>
        private IController controller;

        #endregion

        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Panel pnlReportFormats;
        protected System.Web.UI.WebControls.Label Label2;
        protected global::Telerik.Web.UI.RadComboBox cboType;
        protected System.Web.UI.WebControls.Button btnExp;
        protected System.Web.UI.WebControls.Panel pnlReportFrame;
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
        protected System.Web.UI.WebControls.HiddenField hdnFile;
        protected System.Web.UI.WebControls.Panel pnlReportViewer;
        protected CrystalDecisions.Web.CrystalReportViewer cpvReport;

        #region " Events "

        /// <summary>
        /// Runs before Page_Load and the click handlers, so the controller and its M_Print model
        /// exist before LoadReport_Initial calls the controller.
        /// </summary>
        protected void Page_Init(object sender, System.EventArgs e)
        {
            Response.CacheControl = "no-cache";
            controller = new C_Default(this);
            controller.DataModel = new IXTARIX.Model.M_Print();
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!(IsPostBack))
            {
                ShowReportFormat();
                LoadReport_Initial();
            }

        }

        private void ShowReportFormat()
        {
            string reportType = "Crystal";
            string reportFmt = Users.LoginEmployeeDefaultReportFormat;
            string defaultReportFmt = Users.CompanyDefaultReportFormat;
            // An empty or "All" employee setting defers to the company default; an employee value
            // of "XLS", for example, is used as is.
            if (reportFmt == string.Empty || reportFmt == "All")
            {
                reportType = defaultReportFmt;
            }
            else
            {
                reportType = reportFmt;
            }

            // The selected value later decides between the viewer branch and the export branch in
            // ReportViewer_Initial.
            cboType.SelectedValue = reportType;
        }

        /// <summary>
        /// Maps the combo value to a Crystal export type, with unknown values falling back to PDF.
        /// "Crystal" never reaches this mapping from ReportViewer_Initial, because that value takes
        /// the viewer branch.
        /// </summary>
        private CrystalDecisions.Shared.ExportFormatType GetExportFormat()
        {
            string Value = cboType.SelectedValue;
            switch (Value)
            {
                case "Crystal":
                    return CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
                case "XLS":
                    return CrystalDecisions.Shared.ExportFormatType.Excel;
                case "PDF":
                    return CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
                case "HTML":
                    return CrystalDecisions.Shared.ExportFormatType.HTML40;
                default:
                    return CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
            }
        }

        #endregion

        #region " Report Viewer "

        private void LoadReport_Initial()
        {
            Response.CacheControl = "no-cache";
            // A null entry means the data was never cached or its 20-minute sliding window lapsed,
            // so the data must be fetched again.
            if (Cache[RepKey] == null)
            {
                Hash = new HybridDictionary();
                Hash["template_type"] = "IModel";
                Hash["fetch_type"] = "Records";
                Hash["RepName"] = RepName;
                Hash["RepKey"] = RepKey;
                if (QueryClass != string.Empty)
                {
                    Hash["QueryClass"] = QueryClass;
                }
                // After Load, the model's DataSource holds the fetched records, and that object is
                // what gets bound to the report.
                controller.Load(Hash);
                ReportViewer_Initial(controller.DataModel.DataSource);
            }
            else
            {
                // Reusing the cached object means paging or re-exporting within the window does
                // not query again, and each read renews the sliding expiry.
                ReportViewer_Initial(Cache[RepKey]);
            }
        }

        /// <summary>
        /// The viewer's ReportSource is assigned only inside ReportViewer_Initial, so each
        /// navigation rebuilds the report before the viewer pages it.
        /// </summary>
        protected void cpvReport_Navigate(object source, CrystalDecisions.Web.NavigateEventArgs e)
        {
            LoadReport_Initial();
        }

        #endregion

        /// <summary>
        /// Reruns the full load, so the export uses whatever format is currently selected in
        /// cboType.
        /// </summary>
        protected void btnExp_Click(object sender, System.EventArgs e)
        {
           LoadReport_Initial();
        }

        #region " IView Members "

        void IView.Initialize()
        {
        }
        
        void IView.Notify(string code, string message, Enums.Result result, string process_name)
        {
        }

        /// <summary>
        /// Acts only on Records fetches and adds the data only when RepKey is not yet cached. The
        /// entry has no dependency and no absolute expiry, a 20-minute sliding expiry and normal
        /// priority.
        /// </summary>
        void IView.RenderView(object p_data)
        {
            Hash = ((HybridDictionary)(p_data));
            if (C.Str(Hash["fetch_type"]) == "Records")
            {
                if (Cache[RepKey] == null)
                {
                    Cache.Add(RepKey, controller.DataModel.DataSource, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new System.TimeSpan(0, 20, 0), System.Web.Caching.CacheItemPriority.Normal, null);
                }
            }
        }

        #endregion

        private void ReportViewer_Initial(object report_data)
        {
            try
            {
                CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                bool reportFolderFlag = false;
                // The report-folder copy is preferred only when a folder is set, RepName does not
                // already contain it and the file exists there. With folder "Custom" and RepName
                // "Pay.rpt", ~\Custom\Pay.rpt is loaded if present, otherwise ~\Pay.rpt.
                if (Users.ReportFolder.Length > 0)
                {
                    if (RepName.Contains(Users.ReportFolder) == false)
                    {
                        if (File.Exists(Server.MapPath(@"~\" + Users.ReportFolder + @"\" + RepName)))
                        {
                            reportFolderFlag = true;
                        }
                    }
                }

                if (reportFolderFlag)
                {
                    rpt.Load(Server.MapPath(@"~\" + Users.ReportFolder + @"\" + RepName));
                }
                else
                {
                    rpt.Load(Server.MapPath(@"~\" + RepName));
                }
                rpt.SetDataSource(report_data);
                // Each subreport gets the same data object as the main report.
                for (int i = 0; i < rpt.Subreports.Count; i++)
                {
                    rpt.Subreports[i].SetDataSource(report_data);
                }

                HybridDictionary paramDict = ReportParameters.GetReportParams(RepKey);
                // The stored formula may contain "{selectionFormulaString}", which is replaced
                // with the report's own selection formula so the configured text can wrap or
                // extend it. Refresh then makes the report use the new formula.
                if (C.Bool(paramDict["IsSelectionFormulaNeeded"]))
                {
                    string str = C.Str(paramDict["SelectionFormula"]);
                    str = str.Replace("{selectionFormulaString}", rpt.RecordSelectionFormula);
                    rpt.RecordSelectionFormula = str;
                    
                    rpt.Refresh();
                }

               

                // The "Crystal" format shows the viewer panel and hides the export frame; every
                // other format exports to disk.
                if (this.cboType.SelectedValue == "Crystal")
                {
                    ShowControl(pnlReportViewer, true);
                    ShowControl(pnlReportFrame, false);
                    cpvReport.ReportSource = rpt;


                }
                else
                {
                    ShowControl(pnlReportViewer, false);
                    ShowControl(pnlReportFrame, true);

                    CrystalDecisions.Shared.ExportOptions exOption = new CrystalDecisions.Shared.ExportOptions();
                    CrystalDecisions.Shared.DiskFileDestinationOptions dskOptions = new CrystalDecisions.Shared.DiskFileDestinationOptions();
                    // The file name is a unique string plus the combo value as extension, for
                    // example ...\Print\<unique>.XLS, so the extension follows the combo text
                    // rather than the export type.
                    string expFilePath = System.Web.HttpRuntime.AppDomainAppPath
                         + "Print\\"
                         + AppManager.GetUniqueString(true)
                         + "."
                         + this.cboType.SelectedValue;

                    dskOptions.DiskFileName = expFilePath;
                    // The settings go onto the report's own ExportOptions object, which is what
                    // rpt.Export reads.
                    exOption = rpt.ExportOptions;
                    exOption.DestinationOptions = dskOptions;
                    exOption.ExportDestinationType = ExportDestinationType.DiskFile;
                    exOption.ExportFormatType = this.GetExportFormat();

                    if (exOption.ExportFormatType == ExportFormatType.HTML32
                    || exOption.ExportFormatType == ExportFormatType.HTML40)
                    {
                        CrystalDecisions.Shared.HTMLFormatOptions htmlOptions = new CrystalDecisions.Shared.HTMLFormatOptions();
                        htmlOptions.HTMLBaseFolderName = System.Web.HttpRuntime.AppDomainAppPath
                             + "Print\\"; // this is the folder to place your pages + images
                        htmlOptions.HTMLFileName = Path.GetFileName(expFilePath);
                        rpt.ExportOptions.FormatOptions = htmlOptions;
                        // Builds the name handed back for HTML output. With ReportFolder "Custom"
                        // and RepName "Custom\Pay.rpt", ".rpt" is dropped, then "Custom\" is cut,
                        // giving "Pay~<unique>.HTML".
                        string rName = RepName;
                        rName = rName.Substring(0, rName.Length - 4);
                        if (rName.Contains(@"\"))
                        {
                            rName = rName.Substring(Users.ReportFolder.Length + 1);
                        }
                        expFilePath = (rName.Replace(@"\", string.Empty)) + "~" + Path.GetFileName(expFilePath);
                    }
                    else
                    {
                        // Non-HTML output passes back only the bare generated file name.
                        expFilePath = Path.GetFileName(expFilePath);
                    }
                    rpt.Export();
                    // Close comes after Export, so the document is released only once the file has
                    // been written.
                    rpt.Close();

                    // Puts the exported name into the hidden field so the page can refer to the
                    // file.
                    hdnFile.Value = expFilePath;

                }



            }
            catch (Exception err)
            {
                // Any failure in loading, binding or exporting surfaces as an ApplicationException
                // with the same message and the original as the inner exception.
                throw new ApplicationException(err.Message, err);
            }


        }


    }
}
