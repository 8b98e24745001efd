using System;
using System.Collections.Specialized;
using System.Web;

using Conversion;
using EasyPay;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay.View;
using EasyPay.Core;
using CALDABEX.Model;
using CALDABEX.Rpt;
using EasyPay.Rpt;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CALDABEX.View
{
    /// <summary>
    /// This class is ChildWindow to Preview Report
    /// </summary>
    public class Print : EasyPay.View.BasePage, EasyPay.View.IView
    {
        #region Code Dont Touch
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Panel pnlReportFormats;
        protected System.Web.UI.WebControls.Label Label2;
        protected Telerik.Web.UI.RadComboBox cboType;
        protected System.Web.UI.WebControls.Button btnExp;
        protected System.Web.UI.WebControls.Panel pnlReportFrame;
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;
        protected System.Web.UI.WebControls.HiddenField hdnFile;
        protected System.Web.UI.WebControls.Panel pnlReportViewer;
        protected CrystalDecisions.Web.CrystalReportViewer cpvReport;
        #endregion Code Dont Touch

        private IController controller = null;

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
            // The response is marked no-cache so the browser always asks for a fresh preview
            // instead of reusing an earlier report.
            Response.CacheControl = "no-cache";
            // The controller is built in Page_Init so it exists before Page_Load and before any
            // postback event handler uses it.
            controller = new C_Default(this);
            controller.DataModel = new CALDABEX.Model.M_Print();

        }

        /// <summary>
        /// This method is page load event
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The format must be chosen before rendering, because RenderCrystalReport reads
                // cboType to decide between the viewer and a file export.
                LoadInitialData();
                // Rendering runs only on the first request; later requests render again only from
                // the Export button or from viewer navigation.
                RenderCrystalReport();
            }
        }

        /// <summary>
        /// Loads Initial Data for Crystal Reports
        /// </summary>
        private void LoadInitialData()
        {
            string initReportFormat = "pdf";
            string LoginDefaultReportFormat = Users.LoginEmployeeDefaultReportFormat;
            string CompanyDefaultReportFormat = Users.CompanyDefaultReportFormat;
            // The login's own default format is used unless it is empty or "None"; in that case
            // the company default applies.
            if (LoginDefaultReportFormat == string.Empty || LoginDefaultReportFormat == "None")
            {
                initReportFormat = CompanyDefaultReportFormat;
            }
            else
            {
                initReportFormat = LoginDefaultReportFormat;
            }
            // If the chosen value is not one of the combo's items, the combo keeps whatever it
            // already had selected.
            cboType.SelectedValue = initReportFormat;
        }


        /// <summary>
        /// This method gets the crystal export format
        /// </summary>
        /// <returns></returns>
        private ExportFormatType GetFormat()
        {
            //----get the selected item in dropdown
            string format = cboType.SelectedValue;
            if (format == "pdf")
            {
                return ExportFormatType.PortableDocFormat;
            }
            else if (format == "html4.0")
            {
                return ExportFormatType.HTML40;
            }
            else if (format == "htmlmail")
            {
                return ExportFormatType.HTML32;
            }
            else if (format == "htmlframe")
            {
                return ExportFormatType.HTML40;
            }
            // Any value not matched above, including "view", falls back to PDF.
            return ExportFormatType.PortableDocFormat;
        }

        /// <summary>
        /// This Method takes care of the crystal report loading and exports
        /// </summary>
        private void RenderCrystalReport()
        {
            Response.CacheControl = "no-cache";
            //----Check the Cache have Report Key value 
            //----If it doest exist, that get it from Database
            if (Cache[RepKey] == null)
            {
                //------Set the Params
                Hash = new HybridDictionary();
                Hash[ConstantProvider.c_last_event] = ConstantProvider.c_welcome;
                Hash[ConstantProvider.c_processmode] = ConstantProvider.c_onload;
                Hash[ConstantProvider.c_RepName] = RepName;
                Hash[ConstantProvider.c_RepKey] = RepKey;

                if (QueryClass != string.Empty)
                {
                    Hash[ConstantProvider.c_queryClass] = QueryClass;
                }

                //------Call Load
                controller.Load(Hash);
                //------Render the Data into the Crystal Reports
                RenderCrystalReport(controller.DataModel.DataSource);
            }
            else
            {
                //------Render the Data into the Crystal Reports
                RenderCrystalReport(Cache[RepKey]);
            }
        }



        #endregion Page Events & Methods

        #region IView Members

        void IView.Initialize()
        {
            //----Intentionally kept this method definition intact
        }

        void IView.Notify(string actionmessge, string actiontag, Enums.Result result, string errorDescription)
        {
            //----Intentionally kept this method definition intact
        }

        void IView.RenderView(object dataSource)
        {
            //----Set the Params in the Hash Table
            Hash = (HybridDictionary)dataSource;

            //----This Part caches the ReportDataset
            if (C.Str(Hash[ConstantProvider.c_processmode]) == ConstantProvider.c_onload && Cache[RepKey] == null)
            {
                //------Cache the dataset for 20 mins
                Cache.Add(RepKey, controller.DataModel.DataSource, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(0, 20, 0), System.Web.Caching.CacheItemPriority.Normal, null);
            }
        }
        #endregion

        #region More Events & Methods

        /// <summary>
        /// Event Handler for Report Navigation 
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void cpvReport_Navigate(object source, CrystalDecisions.Web.NavigateEventArgs e)
        {
            // The viewer does not keep the report between postbacks, so each page move loads the
            // report again, from the cache when it is still there.
            RenderCrystalReport();
        }


        /// <summary>
        /// This method is click event for Export button.
        /// This method exports the generated report data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnExp_Click(object sender, EventArgs e)
        {
            RenderCrystalReport();
        }


        /// <summary>
        /// Method to Render the Crystal Report
        /// </summary>
        /// <param name="dataSource"></param>
        private void RenderCrystalReport(object dataSource)
        {
            try
            {
                //----Create the Report Document
                ReportDocument doc = new ReportDocument();
                //----Set the Data Source and Export 
                bool reportFolder = false;
                // The report is taken from the user's report folder only when a folder is set, the
                // name does not already include it, and the file exists there. Otherwise it is
                // loaded from the base Reports folder.
                if (Users.ReportFolder.Length > 0 && !RepName.Contains(Users.ReportFolder) && System.IO.File.Exists(GetReportPath(Users.ReportFolder + @"/" + RepName)))
                {
                    reportFolder = true;
                }

                if (reportFolder)
                {
                    doc.Load(GetReportPath(Users.ReportFolder + @"/" + RepName));
                }
                else
                {
                    doc.Load(GetReportPath(RepName));
                }
                doc.SetDataSource(dataSource);

                // Each subreport gets the same data source as the main report, so all report
                // tables must be in that one source.
                for (int i = 0; i < doc.Subreports.Count; i++)
                {
                    doc.Subreports[i].SetDataSource(dataSource);
                }

                //----Get the Report params from Cache, Since the RepKey is the cache key, the parms are stored under that Key itself
                HybridDictionary m_params = ReportParameters.GetReportParams(RepKey);

                //----check for the report constraint
                if (C.Bool(m_params["CONSTRAINT"]))
                {
                    string formula = C.Str(m_params["SQLQUERY"]);
                    //----replace the ^ symbol to actual one
                    formula = formula.Replace("^", doc.RecordSelectionFormula);
                    //----assing the formula
                    doc.RecordSelectionFormula = formula;
                    // Refresh is needed so the new selection formula is applied to the records.
                    doc.Refresh();
                }

                //----If the format type is view
                if (cboType.SelectedValue == "view")
                {
                    ShowControl(pnlReportViewer, true);
                    ShowControl(pnlReportFrame, false);
                    cpvReport.ReportSource = doc;
                }
                else
                {
                    ShowControl(pnlReportViewer, false);
                    ShowControl(pnlReportFrame, true);
                    ExportOptions crExportOptions = new ExportOptions();
                    DiskFileDestinationOptions crDiskFileDestinationOptions = new DiskFileDestinationOptions();
                    // A unique file name keeps exports from different users from overwriting each
                    // other. The combo value is used as the file extension.
                    string tempPath = HttpRuntime.AppDomainAppPath + @"ReportPrints/" + AppManager.GetUniqueString(true) + @"." + cboType.SelectedValue;
                    crDiskFileDestinationOptions.DiskFileName = tempPath;
                    crExportOptions = doc.ExportOptions;
                    crExportOptions.DestinationOptions = crDiskFileDestinationOptions;
                    crExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                    crExportOptions.ExportFormatType = GetFormat();
                    if (crExportOptions.ExportFormatType == ExportFormatType.HTML32 || crExportOptions.ExportFormatType == ExportFormatType.HTML40)
                    {
                        HTMLFormatOptions htmloptions = new HTMLFormatOptions();
                        htmloptions.HTMLBaseFolderName = HttpRuntime.AppDomainAppPath + "ReportPrints/";
                        htmloptions.HTMLFileName = System.IO.Path.GetFileName(tempPath);
                        doc.ExportOptions.FormatOptions = htmloptions;
                        string x = RepName;
                        // The last 4 characters are removed, which assumes the name ends in
                        // ".rpt"; "a/b.rpt" becomes "a/b".
                        x = x.Substring(0, x.Length - 4);
                        if (x.Contains("/"))
                        {
                            // A name with a folder has the ReportFolder prefix and its "/"
                            // removed, so this assumes that the prefix is exactly
                            // Users.ReportFolder.
                            x = x.Substring(Users.ReportFolder.Length + 1);
                        }
                        // The HTML export writes into a "<report>_files" subfolder, so the path
                        // given to the client points inside that folder.
                        tempPath = x.Replace("/", string.Empty) + "_files/" + System.IO.Path.GetFileName(tempPath);
                    }
                    else
                    {
                        tempPath = System.IO.Path.GetFileName(tempPath);
                    }

                    doc.Export();
                    doc.Close();

                    // The client script reads this relative path from hdnFile to open the exported
                    // file.
                    hdnFile.Value = tempPath;
                }
            }
            catch (Exception e)
            {
                throw new ApplicationException(e.Message, e);
            }
        }

        /// <summary>
        /// Resolves a report file name to its full path inside the Reports folder
        /// </summary>
        /// <param name="relativeName"></param>
        /// <returns></returns>
        private string GetReportPath(string relativeName)
        {
            // Both paths are made absolute and compared, so a name containing ".." cannot resolve
            // outside the Reports folder.
            string baseDir = System.IO.Path.GetFullPath(Server.MapPath("Reports/"));
            if (!baseDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                // A trailing separator is added so that a sibling folder such as "Reports2" does
                // not pass the StartsWith check.
                baseDir += System.IO.Path.DirectorySeparatorChar;
            }
            string fullPath = System.IO.Path.GetFullPath(Server.MapPath("Reports/" + relativeName));
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Invalid report name.");
            }
            return fullPath;
        }
   
       
        #endregion More Events & Methods
    }
}
