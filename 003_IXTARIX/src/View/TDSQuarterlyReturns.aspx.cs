/*
 * Prepares the quarterly TDS e-return extract for a TAN and year, writes it as an XML file under
 * the application's XML\EReturns folder, and shows links to that file and to an offline setup
 * download. On the first load, five controller requests fill the quarter combo, the
 * exempted-employee grid, the two month combos, the provision list and two hidden company fields.
 * Each request replaces the shared Hash, and RenderView chooses what to fill by reading its
 * Keys.Type. btnSave_Click builds an RPUFileCreation request from the quarter or month range and
 * the option checkboxes. It adjusts the PAN columns of the returned DataSet and, for one report
 * type, merges corrected-PAN data before writing it. Page_Load also pushes the TAN, year, tab name
 * and version to client script on every request.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay.Utils;
using EasyPay.View;
using Conversion;
using Telerik.Web.UI;
using static EasyPay.Enums;
using static Conversion.ValueConverter;
using CustomizedValidators;
using System.Collections.Generic;
using Ionic.Zip;
using IXTARIX.Model;

namespace IXTARIX.View
{
    public partial class TDSQuarterlyReturns : BasePage, IView
    {
        #region Declarations
        /// <summary>
        /// Declare and Instantiate new Controller
        /// </summary>
        private IController controller = null;

        /// <summary>
        /// Rebuilt in each Page_Load and bound to btnSave, with the heading used when generating
        /// the e-returns fails.
        /// </summary>
        private CheckForm _form = null;
        #endregion

        #region Properties
        public string PageType
        {
            get
            {
                return QS("PageType");
            }
        }
        public string TdsYear
        {
            get
            {
                return QS("Year");
            }
        }
        public string TanReg
        {
            get
            {
                return QS("TAN");
            }
        }   
        /// <summary>
        /// FromMonth from the query string; used only by LoadProjectionMonthsData.
        /// </summary>
        public string SMonthVal
        {
            get
            {
                return QS("FromMonth");
            }
        }
        public string EMonthVal
        {
            get
            {
                return QS("ToMonth");
            }
        }
        #endregion

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {            
            controller = new C_Default(this);
            controller.DataModel = new M_TDSQuarterlyReturns();
            btnCancel.Attributes.Add("onclick", "closeCurrentTab()");
            // Shows the client wait message when Save is clicked, before the postback runs.
            btnSave.Attributes.Add("onclick", "showwaitmessage('Export')");            
            // Pushed to the page on every request, postbacks included, so client script always has
            // the TAN, year and version; the version comes from the company user key "Version".
            Window.SetValue(this, "TAN", TanReg);
            Window.SetValue(this, "Year", TdsYear);
            Window.SetValue(this.Page, "tabName","Quarterly Returns Extract");
            Window.SetValue(this, "version", IXTARIX.Model.DAO.TDSFunctions.GetCompanyUserKey("Version"));
            _form = new CheckForm(this.Page, this.btnSave, this, "ERROR When Generate E-Returns", true);
            InitFormControl();
                       
            // Each of these calls replaces Hash, so after this block Hash holds only the
            // company-details request.
            if (!IsPostBack)
            {
                LoadProjectionMonthsData();
                LoadTDSExempt();
                LoadSalaryTypes();
                LoadProvisions();
                LoadCompanyDetails();
            }
        }

        #endregion

        #region FORM Control Methods

        private void InitFormControl()
        {
        }
        #endregion 

        #region Functions
        /// <summary>
        /// Also called from dgData_NeedDataSource, so every grid rebind queries the exempted list
        /// again.
        /// </summary>
        protected void LoadTDSExempt()
        {
            Hash = new HybridDictionary();
            Hash[Keys.Module] = DBModule.TDS;
            Hash[Keys.Type] = TDSOps.TDSExemptedLoad;
            Hash[Columns.TANRegNumber] = TanReg;
            controller.Load(Hash);                
        }

        protected void LoadProvisions()
        {
            //LoadProvisions
            Hash = new HybridDictionary();
            Hash[Keys.Module] = DBModule.TDS;
            Hash[Keys.Type] = TDSOps.TDSProvisionLoad;            
            Hash[Columns.TDSYear] = TdsYear;
            controller.Load(Hash);
        }
        /// <summary>
        /// Telerik raises this event whenever the grid needs data; RenderView assigns
        /// dgData.DataSource and the grid binds to it afterwards.
        /// </summary>
        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            LoadTDSExempt();
        }
        /// <summary>
        /// Data rows only, not header or footer rows: when the fifth cell (index 4) reads exactly
        /// "Yes", the third cell (index 2) is made bold; "yes" or "Y" are left plain.
        /// </summary>
        protected void dgData_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item.ItemType == GridItemType.Item || e.Item.ItemType == GridItemType.AlternatingItem)
            {
                if (e.Item.Cells[4].Text == "Yes")
                {
                    e.Item.Cells[2].Font.Bold = true;
                }
            }
        }
        protected void LoadSalaryTypes()
        {
            Hash = new HybridDictionary();
            Hash[Keys.Module] = DBModule.TDS;
            Hash[Keys.Type] = TDSOps.TDSSalaryTypesLoad;
            Hash[Columns.TDSYear] = TdsYear;
            controller.Load(Hash);
        }
        /// <summary>
        /// Sends the query-string FromMonth under the literal key "FromMonth" and the TAN under
        /// Columns.TanRegno, not TANRegNumber.
        /// </summary>
        protected void LoadProjectionMonthsData()
        {
            Hash = new HybridDictionary();
            Hash[Keys.Module] = DBModule.TDS;
            Hash[Keys.Type] = TDSOps.TDSProjectionMonthsLoad;
            Hash["FromMonth"] = SMonthVal;
            Hash[Columns.TanRegno] = TanReg;
            Hash[Columns.TDSYear] = TdsYear;
            controller.Load(Hash);
        }
        protected void LoadCompanyDetails()
        {
            Hash = new HybridDictionary();
            Hash[Keys.Module] = DBModule.TDS;
            Hash[Keys.Type] = TDSOps.TDSCompanyLoad;
            Hash[Columns.TDSYear] = TdsYear;
            Hash[Columns.TANRegNumber] = TanReg;
            controller.Load(Hash);
        }

        void IView.Initialize()
        {

        }

        void IView.Notify(string Message, string FieldName, Result Type, string BoxType)
        {
            this.ShowMessage(ActionMessage1, Type, Message, FieldName, BoxType);
        }
        /// <summary>
        /// Dispatches on Keys.Type of the request just sent; in each branch the model's DataSource
        /// is cast to a DataTable.
        /// </summary>
        void IView.RenderView(object model)
        {            
            Hash = (HybridDictionary)model;
            if (Str(Hash[Keys.Type]) == TDSOps.TDSProjectionMonthsLoad)
            {
                DataTable result = (DataTable)this.controller.DataModel.DataSource;
                // Each quarter item carries SMonth, EMonth and AckNo as attributes, which
                // ddlQuarter_SelectedIndexChanged and btnSave_Click read later.
                DynamicCombo.SetComboAttribute(ddlQuarter, result, Columns.DisplayText, Columns.MonthValue
                                                , Columns.SMonth , Columns.EMonth, Columns.AckNo);
            }
            else if (Str(Hash[Keys.Type]) == TDSOps.TDSExemptedLoad)
            {
                DataTable result = (DataTable)this.controller.DataModel.DataSource;
                dgData.DataSource = result;
            }
            else if (Str(Hash[Keys.Type]) == TDSOps.TDSCompanyLoad)
            {
                DataTable result = (DataTable)this.controller.DataModel.DataSource;
                // A null or empty result leaves the hidden branch and mobile fields unchanged.
                if (result != null && result.Rows.Count > 0)
                {
                    hdnBranch.Value = Str(result.Rows[0][Columns.BranchCode]);
                    hdnMobile.Value = Str(result.Rows[0][Columns.Mobile]);
                }
            }
            else if (Str(Hash[Keys.Type]) == TDSOps.TDSProvisionLoad)
            {
                DataTable result = (DataTable)this.controller.DataModel.DataSource;
                // PANProvision is both text and value, and every item is then checked, so by
                // default all provisions are included in the CSV that Save sends.
                SetListData(rcbSalTypes, result, Columns.PANProvision, Columns.PANProvision);
                foreach (RadComboBoxItem item in rcbSalTypes.Items)
                {
                    item.Checked = true;
                }

            }
            else if (Str(Hash[Keys.Type]) == TDSOps.TDSSalaryTypesLoad)
            {
                DataTable dtSalType = (DataTable)this.controller.DataModel.DataSource;
                // Both month combos are filled from the same table, so they offer the same months.
                DynamicCombo.SetComboAttribute(ddlMonthsfrom, dtSalType, Columns.MonthValue, Columns.MonthDescription);
                DynamicCombo.SetComboAttribute(ddlMonthsto, dtSalType, Columns.MonthValue, Columns.MonthDescription);
            }


        }
        /// <summary>
        /// Copies the chosen quarter's AckNo attribute into txtProvision; the box holds that
        /// attribute either way, so a quarter without one empties it.
        /// </summary>
        protected void ddlQuarter_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            string strSQL = ((RadComboBox)sender).SelectedItem.Attributes[Columns.AckNo];
            if(!IsBlank(strSQL))
            {
                txtProvision.Text = strSQL;
            }
            txtProvision.Text = strSQL;
        }
        /// <summary>
        /// Builds the e-return request, writes the resulting DataSet as XML and shows the download
        /// links only when the controller reports a valid result.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash[Keys.Module] = DBModule.TDS;
            Hash[Keys.Type] = TDSOps.RPUFileCreation;
            Hash[Columns.TANRegNumber] = TanReg;
            Hash[Columns.TDSYear] = TdsYear;
            // By default the range is the selected quarter's SMonth to EMonth; when
            // chkSelectmonths is ticked, the two month combos override it.
            Hash[Columns.FromMonth] = ddlQuarter.SelectedItem.Attributes[Columns.SMonth];
            Hash[Columns.ToMonth] = ddlQuarter.SelectedItem.Attributes[Columns.EMonth];
            if(chkSelectmonths.Checked)
            {
                Hash[Columns.FromMonth] = ddlMonthsfrom.SelectedItem.Value;
                Hash[Columns.ToMonth] = ddlMonthsto.SelectedItem.Value;                
            }
            Hash[Columns.DisplayText] = GetTextData(ddlQuarter);
            Hash[Columns.QuarterNo] = GetSelectedText(ddlQuarter);
            Hash[Columns.TDSDeducted] = GetBoolData(chkTDSDeducted);
            Hash[Columns.Above50K] = GetBoolData(chkAbove);
            Hash[Columns.Taxable] = GetBoolData(chkTaxable);            
            Hash[Columns.AllEmployees] = GetBoolData(chkAllEmployees);
            Hash[Columns.InvalidPAN] = GetBoolData(chkInvalidPAN);
            // Both values come from session state and are converted with Str before they are sent.
            Hash[Columns.DelRecCount] = Str(SessionValue.GetSessionValue("DelRecCount"));
            Hash[Columns.AmendedRet] = Str(SessionValue.GetSessionValue("AmendedRet"));
            // Only the exact text "No" selects a specific provision by the number in txtProvision;
            // any other text sends false and an empty AckNo.
            if (GetTextData(rcbProvision) == "No")
            {
                Hash[Columns.SelectSpecificProvision] = true;
                Hash[Columns.AckNo] = txtProvision.Text;
            }
            else
            {
                Hash[Columns.SelectSpecificProvision] = false;
                Hash[Columns.AckNo] = string.Empty;
            }
            Hash[Columns.Software] = GetBoolData(chkIncludeNonTds);
            Hash[Columns.SalTypeIDCSV] = GetCSVData(rcbSalTypes);
            controller.Load(Hash);            
            // On any other result nothing is written and the links keep their previous state.
            if(controller.DataModel.ResultType == Result.Valid)
            {
                DataSet result = (DataSet)controller.DataModel.DataSource;
                int iCtr = 0;
                
                // A non-empty PANCorrect replaces PANProvided, and a non-empty PANPanJC replaces
                // JCBPANProvided; empty values keep the original. For example, PANCorrect "X"
                // overwrites PANProvided, while an empty PANCorrect leaves it as it was.
                for (iCtr = 0; iCtr <= result.Tables[Tables.TDSEmployeePayment].Rows.Count - 1; iCtr++)
                {
                    if (Str(result.Tables[Tables.TDSEmployeePayment].Rows[iCtr][Columns.PANCorrect]) != string.Empty)
                    {
                        result.Tables[Tables.TDSEmployeePayment].Rows[iCtr][Columns.PANProvided] = result.Tables[Tables.TDSEmployeePayment].Rows[iCtr][Columns.PANCorrect];
                    }
                    if (Str(result.Tables[Tables.TDSEmployeePayment].Rows[iCtr][Columns.PANJC]) != string.Empty)
                    {
                        result.Tables[Tables.TDSEmployeePayment].Rows[iCtr][Columns.JCBPANProvided] = result.Tables[Tables.TDSEmployeePayment].Rows[iCtr][Columns.PANJC];

                    }
                }

                // The shape is TAN_quarterText_ddMMyyyy then the year with no separator, then
                // _TAN; for TAN "T1", quarter "Q1" and year "Y" this gives "T1_Q1_<ddMMyyyy>Y_T1".
                string strFileName = TanReg + "_" + GetTextData(ddlQuarter) + "_" + DateTime.Now.ToString("ddMMyyyy")
                    + TdsYear +"_" + TanReg;                       
                // GetFullPath resolves ".." segments, so the prefix test below compares real
                // absolute locations.
                string sBaseFolder = System.IO.Path.GetFullPath(System.Web.HttpRuntime.AppDomainAppPath + @"XML\EReturns\");
                string sSourcePath = System.IO.Path.GetFullPath(sBaseFolder + strFileName + ".xml");
                // If the TAN or the quarter text makes the resolved path fall outside the EReturns
                // folder, the method returns without writing a file or showing links.
                if (!sSourcePath.StartsWith(sBaseFolder, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                string strCurrentURL = this.Request.Url.ToString().ToLower();

                
                // The TanRegn table is removed so it does not appear in the written XML.
                if (result.Tables.Contains(Tables.TanRegn))
                {
                    result.Tables.Remove(Tables.TanRegn);
                }
                // Applies only when the quarter text matches this exact string; the listed columns
                // are added as strings when missing, so the merge below can assign to each of
                // them.
                if (GetTextData(ddlQuarter) == "PAN Verification Report - Provisional PAN - New")
                {
                    string[] arrCol = { Columns.RowNum, Columns.JCBPANProvided, Columns.JCBTAN, Columns.BatchNo,
                                      Columns.MisMatch , Columns.ClientMessage, Columns.FromDate,Columns.ToDate,Columns.FirstReceiptNo,
                                     Columns.LastReceiptNo, Columns.NoofReceipts,Columns.Err,Columns.Remarks,
                                      Columns.ITDFilingFlnm,Columns.PANFilingFlnm,
                                     Columns.PANVerifyYear,Columns.PANNotAllot};
                    for (int i = 0; i < arrCol.Length; i++)
                    {
                        if (!result.Tables[Tables.TDSEmployeePayment].Columns.Contains(arrCol[i]))
                        {
                            result.Tables[Tables.TDSEmployeePayment].Columns.Add(arrCol[i],
                                typeof(string));
                        }
                    }
                    if (result.Tables[Tables.TDSEmployeePayment].Rows.Count > 0)
                    {
                        // This second Load replaces controller.DataModel.DataSource, so the
                        // earlier DataSet is now reached only through result.
                        HybridDictionary htPAN = new HybridDictionary();
                        htPAN[Keys.Module] = DBModule.TDS;
                        htPAN[Keys.Type] = TDSOps.TDSEmployeeCorretPANLoad;
                        htPAN[Columns.TanRegno] = TanReg;
                        htPAN[Columns.TDSYear] = TdsYear;
                        htPAN[Columns.DelRecCount] = Hash[Columns.DelRecCount];
                        controller.Load(htPAN);
                        DataTable dt = (DataTable)controller.DataModel.DataSource;
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            for (int i = 0; i < result.Tables[Tables.TDSEmployeePayment].Rows.Count; i++)
                            {
                                // Only the first row whose EmpID matches is used. Each listed
                                // column is copied from that row, with blanks stored as empty
                                // strings, so dt must contain every column in arrCol.
                                DataRow[] drPAN = dt.Select("EmpID=" + result.Tables[Tables.TDSEmployeePayment].Rows[i][Columns.EmpID]);
                                if (drPAN != null && drPAN.Length > 0)
                                {
                                    for (int l = 0; l < arrCol.Length; l++)
                                    {
                                        if (IsBlank(drPAN[0][arrCol[l]]))
                                        {
                                            result.Tables[Tables.TDSEmployeePayment].Rows[i][arrCol[l]] = string.Empty;
                                        }
                                        else
                                        {
                                            result.Tables[Tables.TDSEmployeePayment].Rows[i][arrCol[l]] = drPAN[0][arrCol[l]];
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
                // Writes data only, without an inline schema, and overwrites any existing file
                // with the same name.
                result.WriteXml(sSourcePath, XmlWriteMode.IgnoreSchema);
                string sURL = strCurrentURL.Substring(0,strCurrentURL.LastIndexOf(strCurrentURL.Contains("testing") ? 
                    "testing" : "ixtarix")) + @"XML/EReturns/" + strFileName + ".xml";

                string sURLtemp = "http://";
                // A secure request or the HttpsForwarding setting switches both links to https.
                if (HttpContext.Current.Request.IsSecureConnection || EasyPay.AppManager.HttpsForwarding)
                {
                    sURLtemp = "https://";
                    sURL = sURL.Replace("http://", "https://");
                }
                HyperLinkXML.NavigateUrl = sURL;
                // The file name joins StartYear+1 and EndYear+1 as numbers, so 23 and 24 give
                // "2425"; the version parameter is today's ddMMyyyy.
                string sURLRPU = sURLtemp + @"dataaccess.norrano.co/TDSSofware/RPU_" + (EasyPay.AppManager.StartYear + 1) + (EasyPay.AppManager.EndYear + 1) +
                    "_V1.0_V1.0_Offline_Setup_Feb_001.exe?version=" + DateTime.Now.ToString("ddMMyyyy");
                HyperLinkRPU.NavigateUrl = sURLRPU;


                // Both links become visible only after the XML file has been written.
                HyperLinkXML.Visible = true;
                HyperLinkRPU.Visible = true;
            }            
        }
        #endregion
    }
}
