/*
 * Drives a page that generates certificate reports for one TdsYear and TanReg. Every request
 * builds a fresh C_Default controller over an M_TDSCertificates model. On first load, two
 * controller loads run, and RenderView branches on the "Query" entry of the dictionary it
 * receives. One branch stores the year-lock flag in ViewState and sets the button captions; the
 * other prefills the issue details and the CIT address fields. Each report button packs form
 * fields, page values, session location IDs and fixed defaults into one dictionary, serialises it
 * for the report URL, passes it to the controller's Create, and then opens a report or export page
 * through script.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Conversion;
using EasyPay.Controller;
using EasyPay.Utils;
using EasyPay.View;
using CALDABEX.Model;
using CALDABEX.Model.DAO;
using CALDABEX.Rpt;
using EasyPay.Rpt;


namespace CALDABEX.View
{
   public partial class TDSCertificates : BasePage, IView
   {
       #region Page Level Declarations

       /// <summary>
       /// Rebuilt in every Page_Load, so it holds no state across postbacks; RenderView reads its
       /// results from this controller's DataModel.
       /// </summary>
       private IController controller;

       //Function to get the query string Values
       public string PageType
       {
           get { return QS("Type"); }
       }

       public string DepositSalaryID
       {
           get { return QS("DepositSalaryID"); }
       }

       //Function to get the TDSYear from QueryString
       public string TdsYear
       {
           get { return QS("TdsYear"); }
       }

       //Function to get the selected TANReg from the querystring 
       public string TanReg
       {
           get { return QS("TanReg"); }
       }

       //Function to store the year lock status in the Viewstate and retrieve
       public string YearLocked
       {
           // Kept in ViewState because RenderView sets it only during the first, non-postback
           // load, while the button handlers read it on later postbacks; it goes unchanged into
           // the "YearLocked" report parameter.
           get { return C.Str(ViewState["YearLocked"]); }
           set { ViewState["YearLocked"] = value; }
       }


       #endregion

       #region Page Load Control

       protected void Page_Load(object sender, EventArgs e)
       {
           // A new controller and model are created on each request, postbacks included, before
           // any handler uses them.
           this.controller = new C_Default(this);
           this.controller.DataModel = new M_TDSCertificates();

           //Based on the Postback Event the Click for the buttons will be handled
           btnCancel.Attributes.Add("onclick", "onCancel();return false;");
           // Each server button gets a client-side onclick that calls a script function and then
           // returns false, which stops the browser's own submit for that button.
           btnProcess12BA.Attributes.Add("onclick", "btnProcess12BA();return false;");
           btnProcess16.Attributes.Add("onclick", "btnProcess16();return false;");
           btnEmployeeFilter.Attributes.Add("onclick", "btnEmployeeFilter();return false;");
            btnAnnexure2Return.Attributes.Add("onclick", "btnAnnexure2Return();return false;");


           //Initializing the Required Global Variable
           Window.SetValue(this, "TanReg", TanReg);
           // This runs on every request, before the postback check, so both values are set again
           // on each postback as well as on first load.
           Window.SetValue(this, "TdsYear", TdsYear);

           // Initial data is fetched only on first load; on postbacks the text controls keep what
           // the user entered, and the button handlers read them.
           if (!this.IsPostBack)
           {
               ProcessMode();
               LoadData();
           }

       }
       #endregion

       #region Page Loading
       /// <summary>
       /// Method which calls the Controller to perform the operations 
       /// </summary>
       protected void LoadData()
       {
           // Requests the T05 result for the year and TAN. RenderView's T05 branch expects a
           // DataSet of at least two tables: the first holds the issue details and the second the
           // CIT address.
           Hash                = new HybridDictionary();
           Hash[M.ACTION]      = M.LOAD;
           Hash[M.QUERY]       = M.T05;
           Hash["TdsYear"]     = TdsYear;
           Hash["TanReg"]      = TanReg;
           this.controller.Load(Hash);
       }

       protected void ProcessMode()
       {
           // Requests the T14 result for the year only, without the TAN; RenderView turns that
           // result into YearLocked and the captions of the two process buttons.
           Hash                    = new HybridDictionary();
           Hash[M.ACTION]          = M.LOAD;
           Hash[M.QUERY]           = M.T14;
           Hash["TdsYear"]         = TdsYear;
           this.controller.Load(Hash);
       }
       #endregion

       #region Button Clickings

       /// <summary>
       /// Event to Process the 16 Certificate
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        protected void btnProcess16_Click(object sender, EventArgs e)
        {
            // Hash is replaced here, so no entries from the earlier load or render carry over into
            // this request's parameters.
            Hash = new HybridDictionary();
            Hash[M.ACTION] = M.LOAD;
            Hash[M.QUERY] = M.R75;
            Hash["DateOfIssue"] = GetDBDateTimeString(txtDateofIssue);
            Hash["PlaceOfIssue"] = GetTextData(txtPlaceofIssue);
            Hash["Signatory"] = GetTextData(txtSignatory);
            Hash["FatherName"] = GetTextData(txtFatherName);
            Hash["Designation"] = GetTextData(txtDesignation);
            Hash["Q1"] = GetTextData(txtQ1);
            Hash["Q2"] = GetTextData(txtQ2);
            Hash["Q3"] = GetTextData(txtQ3);
            Hash["Q4"] = GetTextData(txtQ4);
            Hash["CITAddress"] = GetTextData(txtCITAddress);
            Hash["CITCity"] = GetTextData(txtcitcity);
            Hash["CITPincode"] = GetTextData(txtcitpincode);
            Hash["TdsYear"] = TdsYear;
            Hash["TanReg"] = TanReg;
            Hash["YearLocked"] = YearLocked;
            // The refund and adjustment amounts are always sent as zero strings rather than read
            // from the form.
            Hash["Q1RFND"] = "0.00";
            Hash["TocitAdjust"] = "0.00";
            Hash["Q4RFND"] = "0.00";
            // This is the server time at the click, not the issue date chosen in txtDateofIssue,
            // which goes separately as DateOfIssue.
            Hash["CurrentSystemDate"] = System.DateTime.Now;
            Hash["Pininsert"] = true;
            // Both location values come from session, so they reflect the current session rather
            // than anything entered on this page.
            Hash["IsLocChange"] = C.Str(SessionValue.GetSessionValue("LocationId"));
            Hash["WorkLocationID"] = C.Str(SessionValue.GetSessionValue("WorkLocationId"));
            Hash["TDSType"] = "94C";

            // Serialised before ParmaCheck is added below, so the report string carries every
            // entry above but not ParmaCheck.
            string strReportParam = ReportParameters.SetReportParams(Hash);
            // Takes the entry under the literal key "Query" and URL-encodes it; the result is
            // stored through Window.SetValue, added to the dictionary for Create, and appended to
            // the export URLs.
            string strleavecode = TDSFunctions.UrlEncode(C.Str(Hash["Query"]));

            Window.SetValue(this, "ParmaCheck", strleavecode);
            Hash["ParmaCheck"] = strleavecode;
            // Create runs before the report window opens, using the same dictionary that was
            // serialised plus ParmaCheck.
            this.controller.Create(Hash);

            // There are four URL variants. Without export, CrytalReport.aspx opens either with
            // Isgenpdf and barcode parameters (part B checked) or with the serialised string as
            // Query. With export, the Word export page opens with partb=NPB or an empty partb, and
            // the encoded Query is always appended.
            if (!chkExport.Checked)
            {
                if (chkpartb.Checked)
                {
                    Window.Execute(this, "window.open('/CALDABEX/View/CrytalReport.aspx?Report=TDSGenerateForm16N&Isgenpdf=True&Newwindow=1&GetBarcode=True&strbarcodevalue=" + strReportParam + "','_blank','width=300,height=150'); return false;");
                }
                else
                {
                    Window.Execute(this, "window.open('/CALDABEX/View/CrytalReport.aspx?Report=TDSGenerateForm16N&Newwindow=1&partb=&Query=" + strReportParam + "','_blank','width=300,height=150'); return false;");
                }
            }
            else
            {
                if (chkpartb.Checked)
                {
                    Window.Execute(this, "window.open('/CALDABEX/View/Reports/ExportReport.aspx?Report=TDSGenerateForm16N&Isgenpdf=True&Newwindow=1&partb=NPB&GetBarcode=True&strbarcodevalue=" + strReportParam + "&type=Word&Query=" + strleavecode + "','_blank'); return false;");
                }
                else
                {
                    Window.Execute(this, "window.open('/CALDABEX/View/Reports/ExportReport.aspx?Report=TDSGenerateForm16N&Newwindow=1&partb=&strbarcodevalue=" + strReportParam + "&type=Word&Query=" + strleavecode + "','_blank'); return false;");
                }

            }
        }

        /// <summary>
        /// Builds the same dictionary as btnProcess16_Click, including query R75 and type 94C, and
        /// adds YearEndFlag; it opens the TDSAnnexure2 report instead and ignores chkpartb.
        /// </summary>
        protected void btnAnnexure2Return_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash[M.ACTION] = M.LOAD;
            Hash[M.QUERY] = M.R75;
            Hash["DateOfIssue"] = GetDBDateTimeString(txtDateofIssue);
            Hash["PlaceOfIssue"] = GetTextData(txtPlaceofIssue);
            Hash["Signatory"] = GetTextData(txtSignatory);
            Hash["FatherName"] = GetTextData(txtFatherName);
            Hash["Designation"] = GetTextData(txtDesignation);
            Hash["Q1"] = GetTextData(txtQ1);
            Hash["Q2"] = GetTextData(txtQ2);
            Hash["Q3"] = GetTextData(txtQ3);
            Hash["Q4"] = GetTextData(txtQ4);
            Hash["CITAddress"] = GetTextData(txtCITAddress);
            Hash["CITCity"] = GetTextData(txtcitcity);
            Hash["CITPincode"] = GetTextData(txtcitpincode);
            Hash["TdsYear"] = TdsYear;
            Hash["TanReg"] = TanReg;
            Hash["YearLocked"] = YearLocked;
            Hash["Q1RFND"] = "0.00";
            Hash["TocitAdjust"] = "0.00";
            Hash["Q4RFND"] = "0.00";
            Hash["CurrentSystemDate"] = System.DateTime.Now;
            Hash["Pininsert"] = true;
            Hash["IsLocChange"] = C.Str(SessionValue.GetSessionValue("LocationId"));
            Hash["WorkLocationID"] = C.Str(SessionValue.GetSessionValue("WorkLocationId"));
            Hash["TDSType"] = "94C";
            // This is the only entry that differs from the 16-certificate handler's dictionary, so
            // the serialised report string includes it.
            Hash["YearEndFlag"]   = true;

            string strReportParam = ReportParameters.SetReportParams(Hash);
            string strleavecode = TDSFunctions.UrlEncode(C.Str(Hash["Query"]));

            Window.SetValue(this, "ParmaCheck", strleavecode);
            Hash["ParmaCheck"] = strleavecode;
            this.controller.Create(Hash);

            // Both branches send barcode parameters and an empty partb; only the target page
            // differs, and the export page also gets type=Word and the encoded Query.
            if (!chkExport.Checked)
            {
                Window.Execute(this, "window.open('/CALDABEX/View/CrytalReport.aspx?Report=TDSAnnexure2&Newwindow=1&partb=&GetBarcode=True&strbarcodevalue=" + strReportParam + "','_blank','width=300,height=150'); return false;");
            }
            else
            {
                Window.Execute(this, "window.open('/CALDABEX/View/Reports/ExportReport.aspx?Report=TDSAnnexure2&Newwindow=1&partb=&GetBarcode=True&strbarcodevalue=" + strReportParam + "&type=Word&Query=" + strleavecode + "','_blank'); return false;");
            }
        }
  

       /// <summary>
       /// Uses the same parameter set as the 16-certificate handler, but with query R76 and TDSType
       /// "94L". It opens ReportViewer.aspx rather than CrytalReport.aspx when not exporting, and
       /// chkpartb has no effect.
       /// </summary>
       protected void btnProcess12BA_Click(object sender, EventArgs e)
       {
           Hash                        = new HybridDictionary();
           Hash[M.ACTION]              = M.LOAD;
           Hash[M.QUERY]               = M.R76;
           Hash["DateOfIssue"]         = GetDBDateTimeString(txtDateofIssue);
           Hash["PlaceOfIssue"]        = GetTextData(txtPlaceofIssue);
           Hash["Signatory"]           = GetTextData(txtSignatory);
           Hash["FatherName"]          = GetTextData(txtFatherName);
           Hash["Designation"]         = GetTextData(txtDesignation);
           Hash["Q1"]                  = GetTextData(txtQ1);
           Hash["Q2"]                  = GetTextData(txtQ2);
           Hash["Q3"]                  = GetTextData(txtQ3);
           Hash["Q4"]                  = GetTextData(txtQ4);
           Hash["CITAddress"]          = GetTextData(txtCITAddress);
           Hash["CITCity"]             = GetTextData(txtcitcity);
           Hash["CITPincode"]          = GetTextData(txtcitpincode);
           Hash["TdsYear"]             = TdsYear;
           Hash["TanReg"]              = TanReg;
           Hash["YearLocked"]          = YearLocked; 
           Hash["Q1RFND"]              = "0.00";
           Hash["TocitAdjust"]         = "0.00";
           Hash["Q4RFND"]              = "0.00";
           Hash["CurrentSystemDate"]   = System.DateTime.Now;
           Hash["Pininsert"]           = true;
           Hash["IsLocChange"]         = C.Str(SessionValue.GetSessionValue("LocationId"));
           Hash["WorkLocationID"]      = C.Str(SessionValue.GetSessionValue("WorkLocationId"));
           Hash["TDSType"]             = "94L";
          
           string strReportParam    = ReportParameters.SetReportParams(Hash);
           string strleavecode      = TDSFunctions.UrlEncode(C.Str(Hash["Query"]));

           Window.SetValue(this, "ParmaCheck", strleavecode);
           Hash["ParmaCheck"]       = strleavecode;
           this.controller.Create(Hash);

           if (!chkExport.Checked)
           {
               Window.Execute(this, "window.open('/CALDABEX/View/Reports/ReportViewer.aspx?Report=TDSGenerateForm12BA&GetBarcode=True&strbarcodevalue=" + strReportParam + "&Isgenpdf=True&Newwindow=1','_blank','width=300,height=150'); return false;");
           }
           else
           {
               // Export always passes partb=NPB here, regardless of chkpartb.
               Window.Execute(this, "window.open('/CALDABEX/View/Reports/ExportReport.aspx?Report=TDSGenerateForm12BA&GetBarcode=True&strbarcodevalue=" + strReportParam + "&Isgenpdf=True&Newwindow=1&partb=NPB&type=Word&Query=" + strleavecode + "','_blank'); return false;");

           }

       }

       protected void btnEmployeeFilter_Click(object sender, EventArgs e)
       {
           // Opens another page in a new window with no URL parameters, so the year and TAN are
           // not passed along in the address.
           Window.Execute(this, "window.open('/CALDABEX/View/TDSCert2021.aspx','_blank');");
       }

       #endregion

       #region IView Members

       void IView.Initialize()
       {

       }

       void IView.Notify(string message, string mode, Enums.Result DBStatus, string ErrorControlId)
       {
       }

       void IView.RenderView(object viewBuilder)
       {
           // The dictionary from the controller replaces the page-level Hash; its "Query" entry
           // tells which of the two first-load requests this result answers.
           Hash = ((HybridDictionary)viewBuilder);


           if (C.Str(Hash["Query"]) == M.T14)
           {
               // The T14 data source is converted to a string and kept in ViewState for the later
               // button clicks.
               YearLocked = C.Str(controller.DataModel.DataSource);
               // Only the exact value "D" selects the last-year captions; any other value,
               // including an empty one, gives the standard captions.
               if (YearLocked == "D")
               {
                   SetTextData(btnProcess16, "Process 16 for Last Year Downloaded Input Files");
                   SetTextData(btnProcess12BA, "Process 12BA for Last Year Downloaded Input Files");
               }
               else
               {
                   SetTextData(btnProcess16, "Process 16-Certificate");
                   SetTextData(btnProcess12BA, "Process 12BA-Certificate");
               }
           }

           else if (C.Str(Hash["Query"]) == M.T05)
           {
               // The cast requires the T05 data source to be a DataSet, and indexing Tables[1]
               // requires at least two tables even when both are empty.
               DataSet ds           = (DataSet)controller.DataModel.DataSource;
               DataTable dt         = ds.Tables[0];
               DataTable citaddress = ds.Tables[1];

               // Only the first row is used; an empty table leaves the issue fields unchanged.
               if (dt.Rows.Count > 0)
               {
                   SetDateTimeData(txtDateofIssue, dt.Rows[0]["DateOfIssue"]);
                   SetTextData(txtPlaceofIssue, dt.Rows[0]["POfIssue"]);
                   SetTextData(txtSignatory, dt.Rows[0]["Signatory"]);
                   SetTextData(txtFatherName, dt.Rows[0]["FatherName"]);
                   SetTextData(txtDesignation, dt.Rows[0]["Designation"]);
                   SetTextData(txtQ1, dt.Rows[0]["Q1"]);
                   SetTextData(txtQ2, dt.Rows[0]["Q2"]);
                   SetTextData(txtQ3, dt.Rows[0]["Q3"]);
                   SetTextData(txtQ4, dt.Rows[0]["Q4"]);
               }
               // The CIT address is read independently of the first table, so it is filled even
               // when no issue details exist.
               if (citaddress.Rows.Count > 0)
               {
                   SetTextData(txtCITAddress, citaddress.Rows[0]["ctradress"]);
                   SetTextData(txtcitcity, citaddress.Rows[0]["ctrcity"]);
                   SetTextData(txtcitpincode, citaddress.Rows[0]["ctrpincode"]);
               }
           }
       }



       #endregion
   }
}
