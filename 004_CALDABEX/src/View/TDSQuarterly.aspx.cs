/*
 * Builds a quarterly TDS return file. On first load it fills a quarter list, a sub-process grid,
 * two month pickers, a fully checked list of salary types and hidden branch and mobile fields,
 * each through a controller Load whose procedure name RenderView matches to decide which control
 * receives the model's data. Choosing a quarter copies that item's provision-number attribute into
 * a text box. Save gathers the quarter or a custom month range, check-box flags, session user and
 * date, the provision choice and the salary types into the inherited Hash, loads a DataSet,
 * adjusts its challan columns and, for the fourth quarter, merges per-employee exemption columns
 * from a second load. The DataSet is written as XML under a fixed folder, and two links are shown:
 * one to that file and one to an external host built from the protocol and the application's year
 * range.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using msg;
using Telerik.Web.UI;
using EasyPay;
using EasyPay.Controller;
using EasyPay.Core;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Utils;
using EasyPay.View;
using System.Web;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CustomizedValidators;
using CALDABEX.Model;
using CALDABEX.Model.DAO;

namespace CALDABEX.View
{
    public partial class TDSQuarterlyReturns : BasePage, IView
    {
        # region SET PROPERTIES

        public string PageType
        {
            get { return QS(PageList.C_PGTYPE); }
        }

        public string TdsYear
        {
            get { return QS(TDSPageList.C_TDSYEAR); }
        }

        public string TanReg
        {
            get { return QS(TDSPageList.C_TANREG); }
        }

        public string SMonthVal
        {
            get
            {
                // LoadMonths passes this query value under the same key.
                return QS(Url2.C_STARTMONTH);
            }
        }

        public string EMonthVal
        {
            get
            {
                return QS(Url2.C_ENDMONTH);
            }
        }

        # endregion SET PROPERTIES

        # region CONTROLS TO BE USED

        IController impl;
        CheckForm cforms;

        # endregion CONTROLS TO BE USED

        #region PAGE EVENT

        protected void Page_Load(object sender, EventArgs e)
        {
            impl = new C_Default(this);
            impl.DataModel = new M_TDSQuarterlyReturns();

            btnCancel.Attributes.Add(PageList.C_ONCLICK, PageList.C_CANCEL);
            btnSave.Attributes.Add(PageList.C_ONCLICK, JsFunctions.C_SAVE);
            // These client-side values, and the CheckForm that ties the save button to a key
            // combination, are set on every request, postbacks included.
            Window.SetValue(this, TDSPageList.C_TANREG, TanReg);
            Window.SetValue(this, CommonObjects.C_YEAR_LOCKED, TdsYear);
            Window.SetValue(this.Page, TDSPageList.C_PAGE_REFRESH, JsFunctions.C_PAGE_REFRESH);
            Window.SetValue(this, TDSPageList.C_PARAM_FROM_DATE, TDSFunctions.GetStartDateofYear(TDSPageList.C_STARTYEAR));
            cforms = new CheckForm(this, btnSave, this, PageList.C_BTNSAVECOMBINATIONKEY, true);
            InitializeObjects();

            // Each loader replaces Hash and names its own procedure, so RenderView can tell the
            // five results apart.
            if (!IsPostBack)
            {
                LoadMonths();
                LoadSubProcessData();
                LoadForm16Type();
                LoadSalaryTypes();
                LoadBranchDetails();
            }
        }

        void InitializeObjects()
        {

        }


        protected void LoadSalaryTypes()
        {
            Hash = new HybridDictionary();
            Hash[RequestParams.C_TYPE] = RequestParams.C_LOAD;
            Hash[RequestParams.C_PROC] = TDSPageList.C_SALTYPES;
            Hash[CommonObjects.C_TDSYEAR] = TdsYear;
            impl.Load(Hash);
        }

        protected void LoadForm16Type()
        {
            Hash = new HybridDictionary();
            Hash[RequestParams.C_TYPE] = RequestParams.C_LOAD;
            Hash[RequestParams.C_PROC] = TDSPageList.C_UDDTHM5;
            Hash[CommonObjects.C_TDSYEAR] = TdsYear;
            impl.Load(Hash);
        }

        protected void LoadMonths()
        {
            Hash = new HybridDictionary();
            Hash[RequestParams.C_TYPE] = RequestParams.C_LOAD;
            Hash[RequestParams.C_PROC] = TDSPageList.C_MONTHASSE;
            Hash[Url2.C_STARTMONTH] = SMonthVal;
            Hash[CommonObjects.C_TANREG] = TanReg;
            Hash[CommonObjects.C_TDSYEAR] = TdsYear;
            impl.Load(Hash);
        }

        protected void LoadBranchDetails()
        {
            Hash = new HybridDictionary();
            Hash[RequestParams.C_TYPE] = RequestParams.C_LOAD;
            Hash[RequestParams.C_PROC] = TDSPageList.C_EDITPROC;
            Hash[CommonObjects.C_TANREG] = TanReg;
            Hash[CommonObjects.C_TDSYEAR] = TdsYear;
            impl.Load(Hash);
        }

        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            // Reloads the sub-process table whenever the grid asks for data, for example on
            // paging. RenderView only assigns DataSource, so the grid binds through its own event
            // cycle.
            LoadSubProcessData(); //use this only for bind
        }

        protected void dgData_ItemDataBound(object sender, GridItemEventArgs e)
        {
            // Only data rows are checked; header, footer and other item types are skipped.
            if (e.Item.ItemType == GridItemType.Item || e.Item.ItemType == GridItemType.AlternatingItem)
            {
                // Fixed cell indexes tie this check to the grid's column order: when cell 4 holds
                // the click constant, cell 2 is made bold.
                if (e.Item.Cells[4].Text == CommonObjects.C_CLICK)
                {
                    e.Item.Cells[2].Font.Bold = true;
                }
            }
        }

        protected void LoadSubProcessData()
        {
            Hash = new HybridDictionary();
            Hash[RequestParams.C_TYPE] = RequestParams.C_LOAD;
            Hash[RequestParams.C_PROC] = TDSPageList.C_LOADSUBPROCESS;
            Hash[CommonObjects.C_TANREG] = TanReg;
            impl.Load(Hash);
        }

        void IView.Initialize()
        {
        }

        void IView.Notify(string title, string message, Enums.Result resultType, string afterSave)
        {
            ShowMessage(ActionMessage1, resultType, title, message, afterSave);
        }

        void IView.RenderView(Object model)
        {
            Hash = (HybridDictionary)model;
            // Each branch casts DataSource to a DataTable, trusting the procedure name to say what
            // the model holds.
            if (Conversion.C.Str(Hash[RequestParams.C_PROC]) == TDSPageList.C_MONTHASSE)
            {
                DataTable dtSalType = (DataTable)impl.DataModel.DataSource;
                // The quarter items carry start-month, end-month and provision-number attributes,
                // which ddlQuarter_SelectedIndexChanged and btnSave_Click read later.
                DynamicCombo.SetComboAttribute(ddlQuarter, dtSalType, TDSPageList.C_COLNAME, TDSPageList.C_COLVALUE, TDSPageList.C_COLNAME_START, TDSPageList.C_COLNAME_END, TDSPageList.C_ATTR_STR_PROVISIONNO);
            }
            else if (Conversion.C.Str(Hash[RequestParams.C_PROC]) == TDSPageList.C_LOADSUBPROCESS)
            {
                DataTable dtSalType = (DataTable)impl.DataModel.DataSource;
                dgData.DataSource = dtSalType;
            }
            else if (Conversion.C.Str(Hash[RequestParams.C_PROC]) == TDSPageList.C_EDITPROC)
            {
                DataTable dt = (DataTable)impl.DataModel.DataSource;
                // Without a row the hidden branch and mobile fields keep their previous values.
                if (dt != null && dt.Rows.Count > 0)
                {
                    hdnBranch.Value = Conversion.C.Str(dt.Rows[0][PageList.C_BRANCH]);
                    hdnMobile.Value = Conversion.C.Str(dt.Rows[0][PageList.C_MOBILE]);
                }
            }
            else if (Conversion.C.Str(Hash[RequestParams.C_PROC]) == TDSPageList.C_SALTYPES)
            {
                DataTable dtSalType = (DataTable)impl.DataModel.DataSource;
                base.SetListData(rcbSalTypes, dtSalType, PageList.C_DBNAME, PageList.C_DBFIELD);

                // Every salary type starts checked, so a save sends all types unless the user
                // unchecks some.
                foreach (RadComboBoxItem item in rcbSalTypes.Items)
                {
                    item.Checked = true;
                }
            }
            else if (Conversion.C.Str(Hash[RequestParams.C_PROC]) == TDSPageList.C_UDDTHM5)
            {
                DataTable dtMonths = (DataTable)impl.DataModel.DataSource;
                // The same months table fills both the from and the to pickers.
                DynamicCombo.SetComboAttribute(ddlMonthsfrom, dtMonths, PageList.C_MONTH, PageList.C_MONTH_YEAR);
                DynamicCombo.SetComboAttribute(ddlMonthsto, dtMonths, PageList.C_MONTH, PageList.C_MONTH_YEAR);
            }
        }

        protected void ddlQuarter_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            // The attribute is copied whether or not it is blank, so a quarter without a provision
            // number clears the text box.
            string lblBasic = ddlQuarter.SelectedItem.Attributes[TDSPageList.C_ATTR_STR_PROVISIONNO];
            if (!Conversion.C.IsBlank(lblBasic))
            {
                txtProvision.Text = lblBasic.ToString();
            }
            else
            {
                txtProvision.Text = lblBasic;
            }
        }

        #endregion PAGE EVENT

        #region GO BUTTON CLICK EVENT

        protected void btnSave_Click(object sender, EventArgs e)
        {
            Hash = new HybridDictionary();
            Hash[RequestParams.C_TYPE] = RequestParams.C_LOAD;
            Hash[RequestParams.C_PROC] = TDSPageList.C_TDSAMOUNTSALARY;
            Hash[CommonObjects.C_TANREG] = TanReg;
            Hash[CommonObjects.C_TDSYEAR] = TdsYear;
            // The quarter's own start and end months are the default range, and they are
            // overwritten only when chkSelectmonths is checked.
            Hash[TDSPageList.C_ATTR_COLVALUE_STARTMONTH] = ddlQuarter.SelectedItem.Attributes[TDSPageList.C_COLNAME_START];
            Hash[TDSPageList.C_ATTR_COLVALUE_ENDMONTH] = ddlQuarter.SelectedItem.Attributes[TDSPageList.C_COLNAME_END];
            if (chkSelectmonths.Checked)
            {
                Hash[TDSPageList.C_ATTR_COLVALUE_STARTMONTH] = ddlMonthsfrom.SelectedItem.Value;
                Hash[TDSPageList.C_ATTR_COLVALUE_ENDMONTH] = ddlMonthsto.SelectedItem.Value;
            }
            Hash[TDSPageList.C_PARAM_INWORDSMONTH] = GetTextData(ddlQuarter);
            Hash[TDSPageList.C_SHOW_QUARTER] = GetSelectedText(ddlQuarter);
            Hash[TDSPageList.C_PARAM_TDSDEDUCTED] = GetBoolData(chkTDSDeducted);
            Hash[TDSPageList.C_PARAM_PAYAMOUNTS] = GetBoolData(chkAbove);
            Hash[TDSPageList.C_PARAM_TAXABLE] = GetBoolData(chkTaxable);
            Hash[TDSPageList.C_PARAM_ALLEMPLOYEES] = GetBoolData(chkAllEmployees);
            Hash[TDSPageList.C_PARAM_INVALIDPAN] = GetBoolData(chkInvalidPAN);
            // The user ID and date come from session values, converted to strings.
            Hash[TDSPageList.C_PARAM_USERID] = Conversion.C.Str(EasyPay.Utils.SessionValue.GetSessionValue(TDSPageList.C_TDS_USERID));
            Hash[TDSPageList.C_PARAM_DATE] = Conversion.C.Str(EasyPay.Utils.SessionValue.GetSessionValue(TDSPageList.C_TDS_DATE));
            // The provision flag is true only when the combo text equals the yes constant;
            // otherwise the provision number is sent empty whatever the text box holds.
            if (GetTextData(rcbProvision) == RadComboBoxList.C_PROVISIONYES)
            {
                Hash[TDSPageList.C_PARAM_PROVISION] = true;
                Hash[TDSPageList.C_ATTR_STR_PROVISIONNO] = txtProvision.Text;
            }
            else
            {
                Hash[TDSPageList.C_PARAM_PROVISION] = false;
                Hash[TDSPageList.C_ATTR_STR_PROVISIONNO] = string.Empty;
            }
            Hash[TDSPageList.C_PARAM_INCLUDENONTDS] = GetBoolData(chkIncludeNonTds);
            // The checked salary types go in as one comma-separated value.
            Hash[TDSPageList.C_PARAM_MULTIPLESAL] = GetCSVData(rcbSalTypes);
            impl.Load(Hash);

            #region CHECK AND RESULT

            // All post-processing, the file and the links happen only on a successful load; on any
            // other result the links keep their earlier visibility.
            if (impl.DataModel.ResultType == Enums.Result.Successful)
            {
                DataSet dsResult = (DataSet)impl.DataModel.DataSource;

                //Payment Details Assign Start

                for (int k = 0; k < dsResult.Tables[TDSPageList.C_PARAM_RETURNPAYCHALLAN].Rows.Count; k++)
                {
                    // In each challan row a non-blank cheque/DD value is copied into the
                    // cheque-number column, and a non-blank BSR code into the new BSR column;
                    // blank sources leave the targets as they were.
                    if (Conversion.C.Str(dsResult.Tables[TDSPageList.C_PARAM_RETURNPAYCHALLAN].Rows[k][TDSPageList.C_PARAM_CHEQUEDD]) != string.Empty)
                    {
                        dsResult.Tables[TDSPageList.C_PARAM_RETURNPAYCHALLAN].Rows[k][TDSPageList.C_PARAM_CHEQUENO] = dsResult.Tables[TDSPageList.C_PARAM_RETURNPAYCHALLAN].Rows[k][TDSPageList.C_PARAM_CHEQUEDD];
                    }
                    if (Conversion.C.Str(dsResult.Tables[TDSPageList.C_PARAM_RETURNPAYCHALLAN].Rows[k][TDSPageList.C_PARAM_BSRCODE]) != string.Empty)
                    {
                        dsResult.Tables[TDSPageList.C_PARAM_RETURNPAYCHALLAN].Rows[k][TDSPageList.C_PARAM_BSRCODENEW] = dsResult.Tables[TDSPageList.C_PARAM_RETURNPAYCHALLAN].Rows[k][TDSPageList.C_PARAM_BSRCODE];
                    }

                }

                //Payment Details Assign End


                string XmlPath;
                // The name joins a prefix, the quarter text, a separator, a timestamp in the file
                // date format, the TDS year, another separator and the TAN; the quarter text and
                // TAN come from the page and the query string.
                string XmlFileName = PageList.C_CONFIGPAYMENT + GetTextData(ddlQuarter) + PageList.C_CONFIGPAYMENTFIRSTUNDER + DateTime.Now.ToString(PageList.C_FILEDATEFORMAT) + TdsYear + PageList.C_CONFIGPAYMENTFIRSTUNDER + TanReg;
                // Lower-cased so the folder search below matches regardless of the URL's case.
                string actualUrl = this.Request.Url.ToString().ToLower();
                XmlPath = HttpRuntime.AppDomainAppPath + PageList.C_CONFIGPAYMENTROOTPATH + XmlFileName + PageList.C_CONFIGPAYMENTEND;

                // When the combined path resolves outside the configured root folder, the method
                // returns without writing a file or showing links.
                if (!IsInsideFolder(HttpRuntime.AppDomainAppPath + PageList.C_CONFIGPAYMENTROOTPATH, XmlPath))
                {
                    return;
                }

                // This table is dropped so it is not written into the XML.
                if (dsResult.Tables.Contains(PageList.C_PARTAGAIN))
                {
                    dsResult.Tables.Remove(PageList.C_PARTAGAIN);
                }


                // The exemption merge runs only for the fourth quarter.
                if (GetTextData(ddlQuarter) == PageList.C_Q4)
                {
                    string[] columnName ={PageList.C_CURMEDI, PageList.C_DEDMEDI, PageList.C_CURTRAV, PageList.C_DEDTRAV,
                                    PageList.C_CURTRANARR, PageList.C_DEDTRANARR,PageList.C_CURATTEXAMFEE, PageList.C_DEDATTEXAMFEE,
                                    PageList.C_CURHOSPITATLEXP, PageList.C_DEDHOSPITATLEXP,PageList.C_CURMONTLYINCAMT,PageList.C_DEDMONTLYINCAMT,
                                    PageList.C_CURREIMLTA, PageList.C_DEDREIMLTA,PageList.C_CURINTREIMHOUPROP,PageList.C_DEDINTREIMHOUPROP,
                                    PageList.C_CURHOUPROPLOSS};

                    // Missing columns are added as strings so every row has a target for the
                    // merge, even rows left blank.
                    for (int i = 0; i < columnName.Length; i++)
                    {
                        if (!dsResult.Tables[TDSPageList.C_PARAM_RETURNBINDALLEMP].Columns.Contains(columnName[i]))
                        {
                            dsResult.Tables[TDSPageList.C_PARAM_RETURNBINDALLEMP].Columns.Add(columnName[i], typeof(string));
                        }
                    }

                    if (dsResult.Tables[TDSPageList.C_PARAM_RETURNBINDALLEMP].Rows.Count > 0)
                    {
                        // A separate dictionary keeps Hash's save parameters intact. dsResult was
                        // already held in a local variable, so the DataSource read after this Load
                        // does not lose it.
                        HybridDictionary DictionNew = new HybridDictionary();

                        DictionNew[RequestParams.C_TYPE] = RequestParams.C_LOAD;
                        DictionNew[RequestParams.C_PROC] = TDSPageList.C_INCOMEEXEMP;
                        DictionNew[CommonObjects.C_TANREG] = TanReg;
                        DictionNew[CommonObjects.C_TDSYEAR] = TdsYear;
                        DictionNew[TDSPageList.C_PARAM_USERID] = Hash[TDSPageList.C_PARAM_USERID];
                        impl.Load(DictionNew);
                        DataTable dtIncomeSavings = (DataTable)impl.DataModel.DataSource;

                        if (dtIncomeSavings != null && dtIncomeSavings.Rows.Count > 0)
                        {
                            for (int i = 0; i < dsResult.Tables[TDSPageList.C_PARAM_RETURNBINDALLEMP].Rows.Count; i++)
                            {
                                // The filter is the employee-ID constant joined to this row's
                                // employee ID; only the first matching row is used.
                                DataRow[] drIncomeSavings = dtIncomeSavings.Select(TDSPageList.C_EMPID + dsResult.Tables[TDSPageList.C_PARAM_RETURNBINDALLEMP].Rows[i][TDSPageList.C_EMPLOYEEID]);
                                if (drIncomeSavings != null && drIncomeSavings.Length > 0)
                                {
                                    for (int k = 0; k < columnName.Length; k++)
                                    {
                                        // Blank source values are written as empty strings.
                                        if (Conversion.C.IsBlank(drIncomeSavings[0][columnName[k]]))
                                        {
                                            dsResult.Tables[TDSPageList.C_PARAM_RETURNBINDALLEMP].Rows[i][columnName[k]] = string.Empty;
                                        }
                                        else
                                        {
                                            dsResult.Tables[TDSPageList.C_PARAM_RETURNBINDALLEMP].Rows[i][columnName[k]] = drIncomeSavings[0][columnName[k]];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // IgnoreSchema writes the data only, without an inline schema.
                dsResult.WriteXml(XmlPath, XmlWriteMode.IgnoreSchema);

                // The link base is the URL cut at the last occurrence of the first folder
                // constant, or of the second when the first is absent; the data path, file name
                // and extension are appended.
                HyperLinkXML.NavigateUrl = actualUrl.Substring(0, actualUrl.LastIndexOf(actualUrl.Contains(PageList.C_EASYPAYFOLDER) ? PageList.C_EASYPAYFOLDER : PageList.C_WEBACCOUNTS)) + PageList.C_DATAREF + XmlFileName + PageList.C_CONFIGPAYMENTEND;

                string protocol = PageList.C_HTTP;
                // HTTPS is chosen when the request is secure or the forwarding flag is set.
                if (HttpContext.Current.Request.IsSecureConnection || EasyPay.AppManager.HttpsForwarding)
                {
                    protocol = PageList.C_HTTPS;
                }
                // The two years are appended as digits with no separator: StartYear 5 and EndYear
                // 6 give "67", followed by the path and a timestamp.
                HyperLinkRPU.NavigateUrl = string.Concat(protocol, PageList.C_RPUHOST, (AppManager.StartYear + 1).ToString(), (AppManager.EndYear + 1).ToString(), PageList.C_RPUPATH, DateTime.Now.ToString(PageList.C_FILEDATEFORMAT));

                HyperLinkXML.Visible = true;
                HyperLinkRPU.Visible = true;
            }
            #endregion
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // The root is made absolute and ends in exactly one separator, so a folder such as
            // "C:\data2" cannot pass as inside "C:\data". GetFullPath also resolves "..", so
            // "C:\data\..\x.xml" becomes "C:\x.xml" and fails. The comparison ignores case.
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        #endregion 
    }
}
