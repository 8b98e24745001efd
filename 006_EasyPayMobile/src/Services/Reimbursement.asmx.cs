/*
 * Backs the mobile client's reimbursement screens over HTTP GET. It lists salary heads,
 * reimbursement years and TDS years; stages expense rows and attachments; submits claims; and
 * accepts, rejects or cancels claims and attachments. It also lists claims, expenses and
 * attachments. Most methods deserialize one JSON argument into request keys carrying a Mode and
 * Type, pass them to M_WF_Reimbursement, WF_Reimbursement or M_Login, and reshape the returned
 * DataTables into the nested classes at the end. Expense rows and attachments staged in session
 * must be added before InsertReimbursement, which consumes and clears them. Each WithoutSession
 * method first points the data tier at the requested database and logs in with the posted
 * credentials.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Services;
using Conversion;
using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Model.DAO.MsSql;
using EasyPay.Utils;
using DAL;
using System.Text.RegularExpressions;

namespace EasyPayMobile.Services
{
    /// <summary>
    /// The attributes publish the class as an ASMX service, and ScriptService lets script clients
    /// call it. UseHttpGet on the methods lets callers pass each argument in the query string. The
    /// class holds no fields. State between calls lives in session values, in the Users login
    /// values and in static AppManager settings. Most methods return void and write a hand-built
    /// text reply to the response themselves, so the reply format is controlled here rather than by
    /// the framework.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class Reimbursement : System.Web.Services.WebService
    {
        #region Test Sevice

        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }

        #endregion

        #region  Reim Salary head List

        /// <summary>
        /// Returns every reimbursement group with its salary heads, each head's reimbursement years
        /// and cost centers, plus the TDS year list. All of it is wrapped as
        /// mycallback({"ReimGroup":[...],"TDSYear":[...]}). It relies on the session login, because
        /// no employee or company id is passed to the model. The JSON argument is deserialized
        /// first, so a missing or malformed SalaryHeadInfo throws before any reply is written.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void GetSalaryHeadList(string SalaryHeadInfo)
        {
            LogWriter objLog = new LogWriter("Salary Head List");
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            HybridDictionary hdSalayHead = new HybridDictionary();
            Dictionary<string, string> Data = serializer.Deserialize<Dictionary<string, string>>(SalaryHeadInfo.ToString());
            List<ReimGroup> oReimGroupList = new List<ReimGroup>();
            List<TDSYear> oTDSYearList = new List<TDSYear>();
            // These keys tell M_WF_Reimbursement.Load which data set to produce. The code below
            // depends only on the tables it gets back, not on how they are queried.
            hdSalayHead["Mode"] = "D";
            hdSalayHead["Type"] = "LoadDdl";
            hdSalayHead["CheckAuth"] = 0;
            hdSalayHead["FromMobileApp"] = true;
            try
            {
                IModel imodel = new M_WF_Reimbursement();
                // Load returns the salary heads through DataSource. It also places the year, cost
                // center, TDS, group and employee tables into this same hdSalayHead dictionary
                // under the tbl... keys read below, so those reads are valid only after this call.
                imodel.Load(hdSalayHead);
                DataTable dtSalayHead = (DataTable)imodel.DataSource;
                // A null DataSource marks a failed load: the model's ExceptionMsg and Message are
                // logged and the reply still goes out, with both lists empty.
                if (dtSalayHead != null)
                {
                    DataTable dtYear = (DataTable)hdSalayHead["tblReimYear"];
                    DataTable dtCostCenter = (DataTable)hdSalayHead["tblCostCenter"];
                    DataTable dtTDS = (DataTable)hdSalayHead["tblTDS"];
                    DataTable dtReimGroup = (DataTable)hdSalayHead["tblReimGroup"];
                    DataTable dtEmpDetail = (DataTable)hdSalayHead["tblEmployee"];

                    ReimGroup objReimGroup = null;
                    SalaryHeads OSalaryHead = null;
                    CostCenter OCostCenter = null;
                    TDSYear oTDSYear = null;
                    bool ShowGroup = false;
                    // The showgroup flag is taken from the first salary head row only; when there
                    // are no heads at all ShowGroup stays false and the synthetic All group is
                    // used.
                    if (dtSalayHead.Rows.Count > 0 && dtSalayHead.Rows[0]["showgroup"].C_Bool() == true)
                    {
                        ShowGroup = true;
                    }
                    // Without grouping, the loaded group table is replaced by a one-row table
                    // whose id is -99 and name is All. The loop then runs once. Because the row
                    // filter is skipped for -99 and no filter was set before, that single group
                    // receives every salary head.
                    if (ShowGroup == false)
                    {
                        DataTable dt = new DataTable { Columns = {  { "reimbursementgroup_pid",typeof(int) },  { "reimbursementgroupname" } } };
                        DataRow drForUnlimitedGroup = dt.NewRow();
                        drForUnlimitedGroup["reimbursementgroup_pid"] = -99;
                        drForUnlimitedGroup["reimbursementgroupname"] = "All";
                        dt.Rows.Add(drForUnlimitedGroup);
                        dtReimGroup = dt;
                    }
                    for (int i = 0; i < dtReimGroup.Rows.Count; i++)
                    {
                        // Real groups narrow the shared DefaultView of the head table. Example:
                        // group id 7 sets the filter reimbursementgroup_fid = 7, and ToTable below
                        // copies only the heads of group 7. The filter stays on the view until the
                        // next real group replaces it.
                        if (dtReimGroup.Rows[i]["reimbursementgroup_pid"].C_Int() != -99)
                        {
                            dtSalayHead.DefaultView.RowFilter = "reimbursementgroup_fid = " + dtReimGroup.Rows[i]["reimbursementgroup_pid"].C_Int();
                        }
                        objReimGroup = new ReimGroup();
                        objReimGroup.ReimGroupID = dtReimGroup.Rows[i]["reimbursementgroup_pid"].C_Int();
                        objReimGroup.ReimGroupName = dtReimGroup.Rows[i]["reimbursementgroupname"].C_Str();
                        // Every group carries the same value, taken from the first tblEmployee row
                        // and lowercased and trimmed, so a stored " Yes " arrives as "yes".
                        objReimGroup.EmpOtherInfo = dtEmpDetail.Rows[0]["employeeotherinformation1"].C_Str().ToLower().Trim();
                        objReimGroup.ShowGroup = ShowGroup;
                        // ToTable snapshots the rows that pass the current filter into a new
                        // table, so each group keeps its own heads even though the next pass
                        // changes the filter on the same view.
                        DataTable dtSalaryHead = dtSalayHead.DefaultView.ToTable();
                        List<SalaryHeads> OSalaryHeadList = new List<SalaryHeads>();
                        // A group with no matching heads still gets one placeholder head with id 0
                        // and empty year and cost center lists. Every group in the reply therefore
                        // has at least one entry in SalaryHeadList.
                        if (dtSalaryHead.Rows.Count == 0)
                        {
                            OSalaryHead = new SalaryHeads();
                            OSalaryHead.SalaryHeadID = 0;
                            OSalaryHead.RemYear = new List<ReimYear>();
                            OSalaryHead.CostCenterList = new List<CostCenter>();
                            OSalaryHeadList.Add(OSalaryHead);
                            objReimGroup.SalaryHeadList = OSalaryHeadList;
                            oReimGroupList.Add(objReimGroup);
                        }
                        else
                        {

                            for (int j = 0; j < dtSalaryHead.Rows.Count; j++)
                            {

                                OSalaryHead = new SalaryHeads();
                                DataRow dr = dtSalaryHead.Rows[j];
                                List<ReimYear> objReimYear = new List<ReimYear>();
                                List<CostCenter> objCostCenterList = new List<CostCenter>();
                                // Years are joined to the head through salaryhead_fid. When
                                // tblReimYear was not returned at all, the head simply gets an
                                // empty year list instead of failing.
                                if (dtYear != null)
                                {
                                    ReimYear OReimYear = null;
                                    DataRow[] drsRYear = dtYear.Select("salaryhead_fid = " + dr["salaryhead_pid"].C_Int());
                                    foreach (DataRow drYear in drsRYear)
                                    {
                                        OReimYear = new ReimYear();
                                        OReimYear.ReimYearID = drYear["reimbursementyear_pid"].C_Int();
                                        OReimYear.ReimYearName = drYear["reimbursementyearname"].C_Str();
                                        OReimYear.StartMonthVal = drYear["reimbursementyearstartmonthval"].C_Str();
                                        OReimYear.EndMonthVal = drYear["reimbursementyearendmonthval"].C_Str();
                                        objReimYear.Add(OReimYear);
                                    }
                                }

                                // Cost centers are selected by comparing their GrpID column with
                                // this salary head's id. A head with no matching rows gets an
                                // empty CostCenterList.
                                DataRow[] drsCostCenter = dtCostCenter.Select("GrpID = " + dr["salaryhead_pid"].C_Int());
                                foreach (DataRow drCC in drsCostCenter)
                                {
                                    OCostCenter = new CostCenter();
                                    OCostCenter.CostCenterID = drCC["costcenter_pid"].C_Int();
                                    OCostCenter.CostCenterName = drCC["costcentername"].C_Str();
                                    objCostCenterList.Add(OCostCenter);
                                }
                                OSalaryHead.RemYear = objReimYear;
                                OSalaryHead.CostCenterList = objCostCenterList;
                                // The remaining columns are copied one to one. The property names
                                // become the JSON keys the client reads, including EnabelOdApp and
                                // IsNotMannualReimSactionAmount as spelled here, so renaming any
                                // of them changes the reply.
                                OSalaryHead.SalaryHeadID = dr["salaryhead_pid"].C_Int();
                                OSalaryHead.SalaryHeadName = dr["salaryheadname"].C_Str();
                                OSalaryHead.EnablePeriod = dr["EnablePeriodInput"].C_Bool();
                                OSalaryHead.EnablePlace = dr["EnablePlaceInput"].C_Bool();
                                OSalaryHead.EnableDetail = dr["EnableDetailInput"].C_Bool();
                                OSalaryHead.EnableExpDate = dr["isDateOfExpenditure"].C_Bool();
                                OSalaryHead.EnabelOdApp = dr["checkOdApplication"].C_Bool();
                                // claimwithindays is converted with C_Dbl and sent as a number;
                                // the Enable... and Is... columns go through C_Bool.
                                OSalaryHead.ClaimWithinDays = dr["claimwithindays"].C_Dbl();
                                OSalaryHead.IsNotMannualReimSactionAmount = dr["IsNotMannualReimSactionAmount"].C_Bool();
                                OSalaryHead.IsCheckOtherInfo = dr["isCheckField1"].C_Bool();
                                OSalaryHead.OtherInfoLabel = dr["lbltxtfor_CheckField1"].C_Str().Trim();
                                OSalaryHeadList.Add(OSalaryHead);
                            }
                            objReimGroup.SalaryHeadList = OSalaryHeadList;
                            oReimGroupList.Add(objReimGroup);
                        }
                    }
                    // TDS years do not depend on groups or heads. Each row of tblTDS becomes one
                    // TDSYear entry, in table order.
                    for (int i = 0; i < dtTDS.Rows.Count; i++)
                    {
                        oTDSYear = new TDSYear();
                        DataRow dr = dtTDS.Rows[i];
                        oTDSYear.TDSYearID = dr["tdsyear_pid"].C_Int();
                        oTDSYear.TDSYearName = dr["tdsyearmastername"].C_Str();
                        oTDSYear.StartMonthVal = dr["tdsyearmasterstartmonthval"].C_Str();
                        oTDSYear.EndMonthVal = dr["tdsyearmasterendmonthval"].C_Str();
                        oTDSYearList.Add(oTDSYear);
                    }
                }
                else
                {
                    // A failed load is only logged; the client receives empty lists and no error
                    // text.
                    objLog.LogWrite("Error in Salary Head list " + imodel.ExceptionMsg + " " + imodel.Message);
                }
            }
            catch (Exception ex)
            {
                // An exception part way through is logged only. Groups and TDS years added before
                // it are still serialized in the reply below.
                objLog.LogWrite("Error in Salary Head list " + ex.Message);
            }
            // Both staging entries are removed on every call, whether the load worked or not. A
            // later InsertReimbursement in this session therefore sees no RemExpDetails rows or
            // DtRemAttach table from before this call.
            SessionValue.DeleteSessionValue("DtRemAttach");
            SessionValue.DeleteSessionValue("RemExpDetails");
            // The key names are run through the serializer so they come out as quoted JSON
            // strings. The lists are serialized separately and spliced in between the braces of
            // the mycallback(...) wrapper.
            string result = "mycallback({" + serializer.Serialize("ReimGroup") + ":" + serializer.Serialize(oReimGroupList) + "," + serializer.Serialize("TDSYear") + ":" + serializer.Serialize(oTDSYearList) + "})";
            // Clearing first discards anything already buffered. Ending the response after the
            // write keeps the framework from adding its own serialization of this void method.
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(result);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Same reply as GetSalaryHeadList, but identity comes from a login done on each call using
        /// DBName, CompanyCode, LoginName and LoginPassword in the JSON argument, not from the
        /// session. When login fails, the reply carries empty lists.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void GetSalaryHeadListWithoutSession(string SalaryHeadInfo)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            HybridDictionary hdSalayHead = new HybridDictionary();
            Dictionary<string, string> Data = serializer.Deserialize<Dictionary<string, string>>(SalaryHeadInfo.ToString());

            List<ReimGroup> oReimGroupList = new List<ReimGroup>();
            List<TDSYear> oTDSYearList = new List<TDSYear>();

            bool Auth = false;
            int EmpId = 0;
            int CompId = 0;
            int UserId = 0;
            string CompanyGroup = "";
            // A database name containing a semicolon, double quote or single quote is refused
            // before it reaches the connection string. This method answers with the empty-list
            // reply and returns, whereas the other WithoutSession methods throw.
            if (Data["DBName"].C_Str().IndexOfAny(new[] { ';', '"', '\'' }) != -1)
            {
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = "application/json";
                HttpContext.Current.Response.Write("mycallback({" + serializer.Serialize("ReimGroup") + ":" + serializer.Serialize(oReimGroupList) + "," + serializer.Serialize("TDSYear") + ":" + serializer.Serialize(oTDSYearList) + "})");
                HttpContext.Current.Response.End();
                return;
            }
            // With multiple databases enabled, the requested name becomes
            // AppManager.CurrentDatabase for the code that follows.
            if (AppManager.MultiDatabase)
                AppManager.CurrentDatabase = Data["DBName"].C_Str();
            // The MSDataTier instance is discarded at once, so only the work its constructor does
            // with this connection string matters. The string combines the configured server and
            // credentials with the requested database name.
            new MSDataTier("server=" + AppManager.ServerName + ";database=" + Data["DBName"].C_Str() + ";uid=" + AppManager.DbUser + ";pwd=" + AppManager.DbPass);
            HybridDictionary HD = new HybridDictionary();
            HD["Type"] = "CheckLogIn";
            HD["Mode"] = "D";
            HD["DBName"] = Data["DBName"].C_Str();
            HD["CompanyCode"] = Data["CompanyCode"].C_Str();
            HD["LoginName"] = Data["LoginName"].C_Str();
            HD["LoginPassword"] = Data["LoginPassword"].C_Str();
            HD["ModuleName"] = "ESS";
            HD["FromMobileApp"] = true;
            HD["WithSession"] = false;
            // CheckLogIn with WithSession false checks the posted credentials against the ESS
            // module without relying on the session; FromMobileApp is passed through as a flag.
            IModel light = new M_Login();
            light.Load(HD);
            // On success only row 0 of the login result is read, for the employee, company, user
            // and company group ids used to scope the queries below.
            if (light.ResultType == Enums.Result.Success)
            {
                Auth = true;
                DataTable dtEmp = (DataTable)light.DataSource;
                EmpId = dtEmp.Rows[0]["employee_pid"].C_Int();
                CompId = dtEmp.Rows[0]["company_fid"].C_Int();
                UserId = dtEmp.Rows[0]["user_pid"].C_Int();
                CompanyGroup = dtEmp.Rows[0]["companygroup"].C_Str();
                string strEmpCode = dtEmp.Rows[0]["employeecode"].C_Str();
                string strEmpName = dtEmp.Rows[0]["employeename"].C_Str();
            }
            // A failed login skips all loading, and the reply below is sent with both lists empty.
            if (Auth)
            {
                // LoadDdlWithoutSession receives CompanyID and EmployeeID from the login, because
                // there is no session user to take them from.
                hdSalayHead["Mode"] = "D";
                hdSalayHead["Type"] = "LoadDdlWithoutSession";
                hdSalayHead["CheckAuth"] = 0;
                hdSalayHead["FromMobileApp"] = true;
                hdSalayHead["CompanyID"] = CompId;
                hdSalayHead["EmployeeID"] = EmpId;
                IModel imodel = new M_WF_Reimbursement();
                imodel.Load(hdSalayHead);
                // From here to the TDS loop the logic matches GetSalaryHeadList: the same
                // showgroup check, the All group with id -99, per-group filtering of the shared
                // view, and placeholder heads for empty groups.
                DataTable dtSalayHead = (DataTable)imodel.DataSource;
                DataTable dtYear = (DataTable)hdSalayHead["tblReimYear"];
                DataTable dtCostCenter = (DataTable)hdSalayHead["tblCostCenter"];
                DataTable dtTDS = (DataTable)hdSalayHead["tblTDS"];
                DataTable dtReimGroup = (DataTable)hdSalayHead["tblReimGroup"];
                DataTable dtEmpDetail = (DataTable)hdSalayHead["tblEmployee"];

                ReimGroup objReimGroup = null;
                SalaryHeads OSalaryHead = null;
                CostCenter OCostCenter = null;
                TDSYear oTDSYear = null;
                bool ShowGroup = false;
                if (dtSalayHead.Rows.Count > 0 && dtSalayHead.Rows[0]["showgroup"].C_Bool() == true)
                {
                    ShowGroup = true;
                }
                if (ShowGroup == false)
                {
                    DataTable dt = new DataTable { Columns = {  { "reimbursementgroup_pid",typeof(int) },  { "reimbursementgroupname" } } };
                    DataRow drForUnlimitedGroup = dt.NewRow();
                    drForUnlimitedGroup["reimbursementgroup_pid"] = -99;
                    drForUnlimitedGroup["reimbursementgroupname"] = "All";
                    dt.Rows.Add(drForUnlimitedGroup);
                    dtReimGroup = dt;
                }
                for (int i = 0; i < dtReimGroup.Rows.Count; i++)
                {
                    if (dtReimGroup.Rows[i]["reimbursementgroup_pid"].C_Int() != -99)
                    {
                        dtSalayHead.DefaultView.RowFilter = "reimbursementgroup_fid = " + dtReimGroup.Rows[i]["reimbursementgroup_pid"].C_Int();
                    }
                    objReimGroup = new ReimGroup();
                    objReimGroup.ReimGroupID = dtReimGroup.Rows[i]["reimbursementgroup_pid"].C_Int();
                    objReimGroup.ReimGroupName = dtReimGroup.Rows[i]["reimbursementgroupname"].C_Str();
                    objReimGroup.EmpOtherInfo = dtEmpDetail.Rows[0]["employeeotherinformation1"].C_Str().ToLower().Trim();
                    objReimGroup.ShowGroup = ShowGroup;
                    DataTable dtSalaryHead = dtSalayHead.DefaultView.ToTable();
                    List<SalaryHeads> OSalaryHeadList = new List<SalaryHeads>();
                    if (dtSalaryHead.Rows.Count == 0)
                    {
                        OSalaryHead = new SalaryHeads();
                        OSalaryHead.SalaryHeadID = 0;
                        OSalaryHead.RemYear = new List<ReimYear>();
                        OSalaryHead.CostCenterList = new List<CostCenter>();
                        OSalaryHeadList.Add(OSalaryHead);
                        objReimGroup.SalaryHeadList = OSalaryHeadList;
                        oReimGroupList.Add(objReimGroup);
                    }
                    else
                    {

                        for (int j = 0; j < dtSalaryHead.Rows.Count; j++)
                        {

                            OSalaryHead = new SalaryHeads();
                            DataRow dr = dtSalaryHead.Rows[j];
                            List<ReimYear> objReimYear = new List<ReimYear>();
                            List<CostCenter> objCostCenterList = new List<CostCenter>();
                            if (dtYear != null)
                            {
                                ReimYear OReimYear = null;
                                DataRow[] drsRYear = dtYear.Select("salaryhead_fid = " + dr["salaryhead_pid"].C_Int());
                                foreach (DataRow drYear in drsRYear)
                                {
                                    OReimYear = new ReimYear();
                                    OReimYear.ReimYearID = drYear["reimbursementyear_pid"].C_Int();
                                    OReimYear.ReimYearName = drYear["reimbursementyearname"].C_Str();
                                    OReimYear.StartMonthVal = drYear["reimbursementyearstartmonthval"].C_Str();
                                    OReimYear.EndMonthVal = drYear["reimbursementyearendmonthval"].C_Str();
                                    objReimYear.Add(OReimYear);
                                }
                            }

                            DataRow[] drsCostCenter = dtCostCenter.Select("GrpID = " + dr["salaryhead_pid"].C_Int());
                            foreach (DataRow drCC in drsCostCenter)
                            {
                                OCostCenter = new CostCenter();
                                OCostCenter.CostCenterID = drCC["costcenter_pid"].C_Int();
                                OCostCenter.CostCenterName = drCC["costcentername"].C_Str();
                                objCostCenterList.Add(OCostCenter);
                            }
                            OSalaryHead.RemYear = objReimYear;
                            OSalaryHead.CostCenterList = objCostCenterList;
                            OSalaryHead.SalaryHeadID = dr["salaryhead_pid"].C_Int();
                            OSalaryHead.SalaryHeadName = dr["salaryheadname"].C_Str();
                            OSalaryHead.EnablePeriod = dr["EnablePeriodInput"].C_Bool();
                            OSalaryHead.EnablePlace = dr["EnablePlaceInput"].C_Bool();
                            OSalaryHead.EnableDetail = dr["EnableDetailInput"].C_Bool();
                            OSalaryHead.EnableExpDate = dr["isDateOfExpenditure"].C_Bool();
                            OSalaryHead.EnabelOdApp = dr["checkOdApplication"].C_Bool();
                            OSalaryHead.ClaimWithinDays = dr["claimwithindays"].C_Dbl();
                            OSalaryHead.IsNotMannualReimSactionAmount = dr["IsNotMannualReimSactionAmount"].C_Bool();
                            OSalaryHead.IsCheckOtherInfo = dr["isCheckField1"].C_Bool();
                            OSalaryHead.OtherInfoLabel = dr["lbltxtfor_CheckField1"].C_Str().Trim();
                            OSalaryHeadList.Add(OSalaryHead);
                        }
                        objReimGroup.SalaryHeadList = OSalaryHeadList;
                        oReimGroupList.Add(objReimGroup);
                    }
                }
                for (int i = 0; i < dtTDS.Rows.Count; i++)
                {
                    oTDSYear = new TDSYear();
                    DataRow dr = dtTDS.Rows[i];
                    oTDSYear.TDSYearID = dr["tdsyear_pid"].C_Int();
                    oTDSYear.TDSYearName = dr["tdsyearmastername"].C_Str();
                    oTDSYear.StartMonthVal = dr["tdsyearmasterstartmonthval"].C_Str();
                    oTDSYear.EndMonthVal = dr["tdsyearmasterendmonthval"].C_Str();
                    oTDSYearList.Add(oTDSYear);
                }
                // The staging entries are removed only after a successful login and load in this
                // variant; a failed login leaves them untouched.
                SessionValue.DeleteSessionValue("DtRemAttach");
                SessionValue.DeleteSessionValue("RemExpDetails");
            }
            string result = "mycallback({" + serializer.Serialize("ReimGroup") + ":" + serializer.Serialize(oReimGroupList) + "," + serializer.Serialize("TDSYear") + ":" + serializer.Serialize(oTDSYearList) + "})";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(result);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Removes the staged expense rows and the DtRemAttach table from the session and writes no
        /// reply body.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void DeleteSessionValues()
        {
            SessionValue.DeleteSessionValue("DtRemAttach");
            SessionValue.DeleteSessionValue("RemExpDetails");
        }

        /// <summary>
        /// Lists the reimbursement years configured for one salary head as
        /// mycallback({"ReimYear":[...]}). It queries the DAO directly instead of going through a
        /// model.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void GetReimYear(string SalaryHeadInfo)
        {
            LogWriter objLog = new LogWriter("Reim Year List");
            string errorMsg = "";
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            List<ReimYear> OReimYearList = new List<ReimYear>();
            HybridDictionary hdReimYear = new HybridDictionary();
            Dictionary<string, string> Data = serializer.Deserialize<Dictionary<string, string>>(SalaryHeadInfo.ToString());
            hdReimYear["Mode"] = "D";
            hdReimYear["Type"] = "LoadReimbursementYear";
            // SalaryHeadID must be present in the JSON: the Dictionary indexer throws
            // KeyNotFoundException here, before the try block, so that failure is not logged. The
            // skip and FromMobileApp keys are passed to the DAO as they are.
            hdReimYear["SHead"] = Data["SalaryHeadID"].C_Int();
            hdReimYear["skip"] = false;
            hdReimYear["FromMobileApp"] = true;
            try
            {
                IDao dao = new WF_Reimbursement();
                // SelectData returns null on failure and reports details through errorMsg,
                // dao.ExceptionMsg and dao.Msg. Only the last two are logged below.
                DataTable dtReimYear = dao.SelectData(hdReimYear, out errorMsg);
                ReimYear OReimYear = null;
                if (dtReimYear != null)
                {
                    for (int i = 0; i < dtReimYear.Rows.Count; i++)
                    {
                        OReimYear = new ReimYear();
                        DataRow dr = dtReimYear.Rows[i];
                        OReimYear.ReimYearID = dr["reimbursementyear_pid"].C_Int();
                        OReimYear.ReimYearName = dr["reimbursementyearname"].C_Str();
                        OReimYear.StartMonthVal = dr["reimbursementyearstartmonthval"].C_Str();
                        OReimYear.EndMonthVal = dr["reimbursementyearendmonthval"].C_Str();
                        OReimYearList.Add(OReimYear);
                    }
                }
                else
                {
                    objLog.LogWrite("Error in Reim Year list " + dao.ExceptionMsg + " " + dao.Msg);
                }
            }
            catch (Exception ex)
            {
                objLog.LogWrite("Error in Reim Year list " + ex.Message);
            }
            // A failed query and an empty result both produce an empty ReimYear array, so the
            // client cannot tell them apart from the reply.
            string result = "mycallback({" + serializer.Serialize("ReimYear") + ":" + serializer.Serialize(OReimYearList) + "})";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(result);
            HttpContext.Current.Response.End();
        }

        #endregion

        #region Save Reim

        /// <summary>
        /// Appends one uploaded document to the attachment table kept in session under
        /// RemAttachment. This variant reads FileArray, FileName, ActualFileName and FileDesc from
        /// a single JSON argument; SaveDocuments takes them as separate arguments.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void SaveDocuments1(string DocData)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // The HybridDictionary indexer returns null for absent keys, so missing fields reach
            // C_Str or the row as null instead of throwing.
            HybridDictionary hdDoc = serializer.Deserialize<HybridDictionary>(DocData);
            DataTable dtAttachment = null;
            // A session value that is missing or is not a DataTable counts as absent. In that case
            // a new table is built with the column layout below, and that table is what gets
            // stored back.
            if (SessionValue.GetSessionValue("RemAttachment") is DataTable)
            {
                dtAttachment = (DataTable)SessionValue.GetSessionValue("RemAttachment");
            }
            if (dtAttachment == null)
            {
                dtAttachment = new DataTable();
                dtAttachment.Columns.Add("reimbursement_document_pid", typeof(int));
                dtAttachment.Columns.Add("Reimbursement_fid", typeof(int));
                dtAttachment.Columns.Add("document", typeof(byte[]));
                dtAttachment.Columns.Add("documentdate", typeof(DateTime));
                dtAttachment.Columns.Add("documentname");
                dtAttachment.Columns.Add("actualname");
                dtAttachment.Columns.Add("documentdescription");
                dtAttachment.Columns.Add("approved", typeof(int));
                dtAttachment.Columns.Add("approved_status");
                dtAttachment.Columns.Add("employee_fid", typeof(int));
                dtAttachment.Columns.Add("RemApplicationId");
            }


            String result = "mycallback('successful')";
            try
            {
                string fileC = hdDoc["FileArray"].C_Str();
                DataRow dr = dtAttachment.NewRow();
                // The document id is the current row count plus one. The first staged file gets 1,
                // the second 2, and so on. Reimbursement_fid and RemApplicationId are set to 0
                // here.
                dr["reimbursement_document_pid"] = dtAttachment.Rows.Count + 1;
                dr["Reimbursement_fid"] = 0;
                // Spaces are turned back into '+' before decoding, because a '+' sent unescaped in
                // a query string is read as a space. Text that is still not valid base64 throws
                // FormatException, which is handled by the catch below.
                dr["document"] = Convert.FromBase64String(fileC.Replace(" ", "+"));
                dr["documentname"] = hdDoc["FileName"];
                dr["documentdate"] = DateTime.Now;
                dr["actualname"] = hdDoc["ActualFileName"].C_Str();
                dr["documentdescription"] = hdDoc["FileDesc"].C_Str();
                dr["approved_status"] = "Not Approved";
                dr["approved"] = 0;
                // The owner comes from the session login through Users.LoginEmployeeId, so this
                // method depends on an existing session login.
                dr["employee_fid"] = Users.LoginEmployeeId;
                dr["RemApplicationId"] = 0;
                dtAttachment.Rows.Add(dr);
                result = "mycallback('successful + 1')";
            }
            catch (Exception ex)
            {
                // On failure the reply carries the exception text in place of the success text,
                // and the table, without the new row, is still written back to session.
                result = "mycallback('" + ex.Message.ToString() + "')";
            }
            // The table is stored back on both paths, so a newly created empty table is kept even
            // when the first upload fails.
            SessionValue.SetSessionValue("RemAttachment", dtAttachment);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            // The content-length header is set from the reply's character count. CompleteRequest
            // then finishes the request without the thread abort that Response.End causes in the
            // other methods.
            HttpContext.Current.Response.AddHeader("content-length", result.Length.ToString());
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.Write(result);
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// Same staging as SaveDocuments1, but the base64 content, stored name, original name and
        /// description arrive as four separate query-string arguments and are stored without
        /// conversion.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void SaveDocuments(string FileArray, string FileName, string ActualFileName, string FileDesc)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            DataTable dtAttachment = null;
            if (SessionValue.GetSessionValue("RemAttachment") is DataTable)
            {
                dtAttachment = (DataTable)SessionValue.GetSessionValue("RemAttachment");
            }
            if (dtAttachment == null)
            {
                dtAttachment = new DataTable();
                dtAttachment.Columns.Add("reimbursement_document_pid", typeof(int));
                dtAttachment.Columns.Add("Reimbursement_fid", typeof(int));
                dtAttachment.Columns.Add("document", typeof(byte[]));
                dtAttachment.Columns.Add("documentdate", typeof(DateTime));
                dtAttachment.Columns.Add("documentname");
                dtAttachment.Columns.Add("actualname");
                dtAttachment.Columns.Add("documentdescription");
                dtAttachment.Columns.Add("approved", typeof(int));
                dtAttachment.Columns.Add("approved_status");
                dtAttachment.Columns.Add("employee_fid", typeof(int));
                dtAttachment.Columns.Add("RemApplicationId");
            }


            String result = "mycallback('successful')";
            try
            {
                string fileC = FileArray.C_Str();
                DataRow dr = dtAttachment.NewRow();
                dr["reimbursement_document_pid"] = dtAttachment.Rows.Count + 1;
                dr["Reimbursement_fid"] = 0;
                dr["document"] = Convert.FromBase64String(fileC.Replace(" ", "+"));
                dr["documentname"] = FileName;
                dr["documentdate"] = DateTime.Now;
                dr["actualname"] = ActualFileName;
                dr["documentdescription"] = FileDesc;
                dr["approved_status"] = "Not Approved";
                dr["approved"] = 0;
                dr["employee_fid"] = Users.LoginEmployeeId;
                dr["RemApplicationId"] = 0;
                dtAttachment.Rows.Add(dr);
                result = "mycallback('successful + 1')";
            }
            catch (Exception ex)
            {
                result = "mycallback('" + ex.Message.ToString() + "')";
            }
            SessionValue.SetSessionValue("RemAttachment", dtAttachment);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.AddHeader("content-length", result.Length.ToString());
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.Write(result);
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// Appends one expense line, built from the JSON argument, to the session table
        /// RemExpDetails. InsertReimbursement later reads that table when the claim is submitted
        /// with IsDetails set.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void SaveExpenses(string expInfo)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            HybridDictionary hdExpense = serializer.Deserialize<HybridDictionary>(expInfo);
            string Str = HttpUtility.UrlEncode(expInfo);
            string Str1 = HttpUtility.UrlDecode(expInfo);
            DataTable dtExpense = null;
            // A missing or non-table session value starts a new table with the expense columns.
            // Amount is typed Single, so amounts are held at float precision until they are
            // summed.
            if (SessionValue.GetSessionValue("RemExpDetails") is DataTable)
            {
                dtExpense = (DataTable)SessionValue.GetSessionValue("RemExpDetails");
            }
            if (dtExpense == null)
            {
                dtExpense = new DataTable();
                dtExpense.Columns.Add("reimbursement_fid", typeof(int));
                dtExpense.Columns.Add("expensedate", typeof(DateTime));
                dtExpense.Columns.Add("expensename");
                dtExpense.Columns.Add("fromlocation");
                dtExpense.Columns.Add("tolocation");
                dtExpense.Columns.Add("amount", typeof(Single));
                dtExpense.Columns.Add("narration");
                dtExpense.Columns.Add("verifiercomment");
                dtExpense.Columns.Add("remapplicationid");
                dtExpense.Columns.Add("reim_detail_pid", typeof(int));
            }
            DataRow dr = dtExpense.NewRow();
            // Dates, text and amount go through the C_ converters. ExpenseDesc is stored as
            // expensename, and FLocation and TLocation become fromlocation and tolocation.
            dr["expensedate"] = hdExpense["ExpenseDate"].C_Date();
            dr["expensename"] = hdExpense["ExpenseDesc"].C_Str();
            dr["fromlocation"] = hdExpense["FLocation"].C_Str();
            dr["tolocation"] = hdExpense["TLocation"].C_Str();
            dr["amount"] = hdExpense["Amount"].C_Flt();
            dr["narration"] = hdExpense["Narration"].C_Str();
            dr["remapplicationid"] = 0;
            // reim_detail_pid is the row count plus one when the row is added, for example 1, 2
            // and 3 for three lines. InsertReimbursement drops lines whose number appears in
            // ExpDelIDs, so these numbers must stay unique. They do while rows are only appended.
            dr["reim_detail_pid"] = dtExpense.Rows.Count + 1;
            dtExpense.Rows.Add(dr);
            // The table is written back on every call. The reply is always the fixed success text,
            // because nothing here is caught.
            SessionValue.SetSessionValue("RemExpDetails", dtExpense);
            string result = "mycallback('successful')";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.AddHeader("content-length", result.Length.ToString());
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.Write(result);
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// Despite its name this method stages into the same session entry as SaveExpenses and
        /// performs no login. Its body matches SaveExpenses line for line apart from the unused
        /// encoding locals.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void SaveExpensesWithoutSession(string expInfo)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            HybridDictionary hdExpense = serializer.Deserialize<HybridDictionary>(expInfo);
            DataTable dtExpense = null;
            if (SessionValue.GetSessionValue("RemExpDetails") is DataTable)
            {
                dtExpense = (DataTable)SessionValue.GetSessionValue("RemExpDetails");
            }
            if (dtExpense == null)
            {
                dtExpense = new DataTable();
                dtExpense.Columns.Add("reimbursement_fid", typeof(int));
                dtExpense.Columns.Add("expensedate", typeof(DateTime));
                dtExpense.Columns.Add("expensename");
                dtExpense.Columns.Add("fromlocation");
                dtExpense.Columns.Add("tolocation");
                dtExpense.Columns.Add("amount", typeof(Single));
                dtExpense.Columns.Add("narration");
                dtExpense.Columns.Add("verifiercomment");
                dtExpense.Columns.Add("remapplicationid");
                dtExpense.Columns.Add("reim_detail_pid", typeof(int));
            }
            DataRow dr = dtExpense.NewRow();
            dr["expensedate"] = hdExpense["ExpenseDate"].C_Date();
            dr["expensename"] = hdExpense["ExpenseDesc"].C_Str();
            dr["fromlocation"] = hdExpense["FLocation"].C_Str();
            dr["tolocation"] = hdExpense["TLocation"].C_Str();
            dr["amount"] = hdExpense["Amount"].C_Flt();
            dr["narration"] = hdExpense["Narration"].C_Str();
            dr["remapplicationid"] = 0;
            dr["reim_detail_pid"] = dtExpense.Rows.Count + 1;
            dtExpense.Rows.Add(dr);
            SessionValue.SetSessionValue("RemExpDetails", dtExpense);
            string result = "mycallback('successful')";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.AddHeader("content-length", result.Length.ToString());
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.Write(result);
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// Submits a claim for the session user. It fills server-side fields into the posted
        /// dictionary, optionally attaches the staged expense lines and recomputes the total from
        /// them, then calls M_WF_Reimbursement.Create. Afterwards it clears all staging entries and
        /// replies with mycallback({"IsSuccess":...,"Message":...}).
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void InsertReimbursement(string ReimData)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            ReimbursementResult insRes = new ReimbursementResult();
            HybridDictionary hdReimbursement = serializer.Deserialize<HybridDictionary>(ReimData);
            // The claim date is today, written as a quoted literal in the same shape ToDateLiteral
            // produces. The sanctioned amount always starts at 0 on submission.
            hdReimbursement["ClaimDate"] = "'" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            hdReimbursement["SanAmount"] = 0;
            // Each posted date goes through ToDateLiteral: blank or unparseable input becomes the
            // bare text null, anything else becomes a quoted yyyy-MM-dd value.
            hdReimbursement["ExpenditureDate"] = ToDateLiteral(hdReimbursement["ExpenditureDate"], "yyyy-MM-dd");
            hdReimbursement["PeriodFrom"] = ToDateLiteral(hdReimbursement["PeriodFrom"], "yyyy-MM-dd");
            hdReimbursement["PeriodTo"] = ToDateLiteral(hdReimbursement["PeriodTo"], "yyyy-MM-dd");
            // First, middle and last name are joined with single spaces, and doubled spaces are
            // collapsed. Example: "A", empty and "B" give "A  B" and then "A B".
            hdReimbursement["EmployeeName"] = (Users.LoginEmployeeFName + " " + Users.LoginEmployeeEName + " " + Users.LoginEmployeeLName).C_Str().Replace("  ", " ");
            hdReimbursement["EmployeeCode"] = Users.LoginEmployeeCode;
            // DtRemDetail stays an empty string unless IsDetails is true, in which case it is
            // replaced below with the staged table or with null.
            hdReimbursement["DtRemDetail"] = "";

            // The posted ClaimedAmount is the starting total, and it stays the total when there
            // are no staged detail rows.
            double TotalClaimedAmt = hdReimbursement["ClaimedAmount"].C_Dbl();
            if (hdReimbursement["IsDetails"].C_Bool() == true)
            {
                DataTable dtDetail = null;
                if (SessionValue.GetSessionValue("RemExpDetails") is DataTable)
                {
                    dtDetail = (DataTable)SessionValue.GetSessionValue("RemExpDetails");
                    DataTable dtSave = dtDetail.Clone();
                    // When ExpDelIDs has content beyond commas, rows are kept only if "|id|" does
                    // not occur in it. Example: ExpDelIDs "|2|" with staged ids 1, 2 and 3 keeps
                    // rows 1 and 3. ItemArray copies the values into the clone, which has the same
                    // columns.
                    if (!hdReimbursement["ExpDelIDs"].C_Str().Trim(',').C_IsBlank())
                    {
                        string ExpId = hdReimbursement["ExpDelIDs"].C_Str();
                        for (int i = 0; i < dtDetail.Rows.Count; i++)
                        {
                            if (ExpId.IndexOf("|" + dtDetail.Rows[i]["reim_detail_pid"].C_Int() + "|") == -1)
                            {
                                dtSave.Rows.Add(dtDetail.Rows[i].ItemArray);
                            }
                        }
                        // The fetched table is emptied before the local reference moves to the
                        // filtered copy. From here on only the filtered rows are used.
                        dtDetail.Rows.Clear();
                        dtDetail = dtSave;
                    }
                }
                // The model receives the staged table, the filtered copy, or null when nothing was
                // staged in the session.
                hdReimbursement["DtRemDetail"] = dtDetail;
                if (dtDetail != null)
                {
                    // When rows exist, their amounts replace the posted total. Lines of 120.5 and
                    // 80 give ClaimedAmount 200.5 whatever the client sent. An empty or missing
                    // table leaves the posted figure in place.
                    if (dtDetail.Rows.Count > 0)
                    {
                        TotalClaimedAmt = 0;
                        for (int i = 0; i < dtDetail.Rows.Count; i++)
                        {
                            TotalClaimedAmt = TotalClaimedAmt + dtDetail.Rows[i]["amount"].C_Dbl();
                        }
                    }
                }
            }
            hdReimbursement["ClaimedAmount"] = TotalClaimedAmt;
            // With IsAttachment set, each row of the session table DtRemAttach is stamped with the
            // logged-in employee id. Only that column changes here; this method does not add the
            // table to hdReimbursement.
            if (hdReimbursement["IsAttachment"].C_Bool() == true)
            {
                DataTable dtAttach = null;
                if (SessionValue.GetSessionValue("DtRemAttach") is DataTable)
                {
                    dtAttach = (DataTable)SessionValue.GetSessionValue("DtRemAttach");
                    for (int i = 0; i < dtAttach.Rows.Count; i++)
                    {
                        dtAttach.Rows[i]["employee_fid"] = Users.LoginEmployeeId;
                    }
                }
            }
            IModel imodel = new M_WF_Reimbursement();
            string strMsg = "Reimbursement submitted successfully.";
            try
            {
                // Create reports through ResultType. An exception it throws is caught below and
                // turned into a failed result carrying the exception text.
                imodel.Create(hdReimbursement);
                insRes.IsSuccess = imodel.ResultType == Enums.Result.Success;
                // On failure the model's ExceptionMsg is preferred, and Message is used only when
                // ExceptionMsg is blank.
                insRes.Message = imodel.ResultType == Enums.Result.Success ? strMsg : imodel.ExceptionMsg.C_IsBlank() ? imodel.Message : imodel.ExceptionMsg;
            }
            catch (Exception ex)
            {
                insRes.IsSuccess = false;
                insRes.Message = ex.Message;
            }
            // Expenses and both attachment entries are cleared after every attempt, successful or
            // not. A failed submission has to stage its lines and documents again.
            SessionValue.SetSessionValue("RemExpDetails", null);
            SessionValue.SetSessionValue("RemAttachment", null);
            SessionValue.SetSessionValue("DtRemAttach", null);
            // ReimbursementResult is private, but the serializer still writes its public
            // properties, giving {"IsSuccess":bool,"Message":string}.
            string result = "mycallback(" + serializer.Serialize(insRes) + ")";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(result);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Submits a claim like InsertReimbursement, but the employee, company, user and names come
        /// from a login made with credentials in the JSON. Dates are formatted with
        /// AppManager.DbDateTimeFormat. Staged expenses and attachments are still read from the
        /// session.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void InsertReimbursementWithoutSession(string ReimData)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            ReimbursementResult insRes = new ReimbursementResult();
            HybridDictionary hdReimbursement = serializer.Deserialize<HybridDictionary>(ReimData);

            bool Auth = false;
            int EmpId = 0;
            int CompId = 0;
            int UserId = 0;
            string CompanyGroup = "";
            string EmpCode = "";
            string EmpName = "";
            // An invalid database name throws ArgumentException out of the web method, so no
            // mycallback reply is written for it.
            if (hdReimbursement["DBName"].C_Str().IndexOfAny(new[] { ';', '"', '\'' }) != -1)
                throw new ArgumentException("Invalid database name.");
            if (AppManager.MultiDatabase)
                AppManager.CurrentDatabase = hdReimbursement["DBName"].C_Str();
            new MSDataTier("server=" + AppManager.ServerName + ";database=" + hdReimbursement["DBName"].C_Str() + ";uid=" + AppManager.DbUser + ";pwd=" + AppManager.DbPass);
            HybridDictionary HD = new HybridDictionary();
            HD["Type"] = "CheckLogIn";
            HD["Mode"] = "D";
            HD["DBName"] = hdReimbursement["DBName"].C_Str();
            HD["CompanyCode"] = hdReimbursement["CompanyCode"].C_Str();
            HD["LoginName"] = hdReimbursement["LoginName"].C_Str();
            HD["LoginPassword"] = hdReimbursement["LoginPassword"].C_Str();
            HD["ModuleName"] = "ESS";
            HD["FromMobileApp"] = true;
            HD["WithSession"] = false;
            IModel light = new M_Login();
            light.Load(HD);
            if (light.ResultType == Enums.Result.Success)
            {
                Auth = true;
                DataTable dtEmp = (DataTable)light.DataSource;
                EmpId = dtEmp.Rows[0]["employee_pid"].C_Int();
                CompId = dtEmp.Rows[0]["company_fid"].C_Int();
                UserId = dtEmp.Rows[0]["user_pid"].C_Int();
                CompanyGroup = dtEmp.Rows[0]["companygroup"].C_Str();
                EmpCode = dtEmp.Rows[0]["employeecode"].C_Str();
                EmpName = dtEmp.Rows[0]["employeename"].C_Str();
            }
            if (Auth)
            {
                // Identity keys normally taken from the session are filled here from the login
                // row, including CompanyGroup and UserID, before the same preparation steps as the
                // session version.
                hdReimbursement["ModuleName"] = "ESS";
                hdReimbursement["CompanyID"] = CompId;
                hdReimbursement["EmployeeID"] = EmpId;
                hdReimbursement["CompanyGroup"] = CompanyGroup;
                hdReimbursement["UserID"] = UserId;
                // The claim date and the posted dates use AppManager.DbDateTimeFormat, and
                // ToDateLiteral again turns blank or unparseable input into the bare text null.
                hdReimbursement["ClaimDate"] = "'" + DateTime.Now.ToString(AppManager.DbDateTimeFormat) + "'";
                hdReimbursement["SanAmount"] = 0;
                hdReimbursement["ExpenditureDate"] = ToDateLiteral(hdReimbursement["ExpenditureDate"], AppManager.DbDateTimeFormat);
                hdReimbursement["PeriodFrom"] = ToDateLiteral(hdReimbursement["PeriodFrom"], AppManager.DbDateTimeFormat);
                hdReimbursement["PeriodTo"] = ToDateLiteral(hdReimbursement["PeriodTo"], AppManager.DbDateTimeFormat);
                hdReimbursement["EmployeeName"] = EmpName;
                hdReimbursement["EmployeeCode"] = EmpCode;
                hdReimbursement["DtRemDetail"] = "";

                // Detail filtering and total recomputation follow the same rules as
                // InsertReimbursement: "|id|" matching against ExpDelIDs, and staged amounts
                // replacing the posted total when any rows remain.
                double TotalClaimedAmt = hdReimbursement["ClaimedAmount"].C_Dbl();
                if (hdReimbursement["IsDetails"].C_Bool() == true)
                {
                    DataTable dtDetail = null;
                    if (SessionValue.GetSessionValue("RemExpDetails") is DataTable)
                    {
                        dtDetail = (DataTable)SessionValue.GetSessionValue("RemExpDetails");
                        DataTable dtSave = dtDetail.Clone();
                        if (!hdReimbursement["ExpDelIDs"].C_Str().Trim(',').C_IsBlank())
                        {
                            string ExpId = hdReimbursement["ExpDelIDs"].C_Str();
                            for (int i = 0; i < dtDetail.Rows.Count; i++)
                            {
                                if (ExpId.IndexOf("|" + dtDetail.Rows[i]["reim_detail_pid"].C_Int() + "|") == -1)
                                {
                                    dtSave.Rows.Add(dtDetail.Rows[i].ItemArray);
                                }
                            }
                            dtDetail.Rows.Clear();
                            dtDetail = dtSave;
                        }
                    }
                    hdReimbursement["DtRemDetail"] = dtDetail;
                    if (dtDetail != null)
                    {
                        if (dtDetail.Rows.Count > 0)
                        {
                            TotalClaimedAmt = 0;
                            for (int i = 0; i < dtDetail.Rows.Count; i++)
                            {
                                TotalClaimedAmt = TotalClaimedAmt + dtDetail.Rows[i]["amount"].C_Dbl();
                            }
                        }
                    }
                }
                hdReimbursement["ClaimedAmount"] = TotalClaimedAmt;
                if (hdReimbursement["IsAttachment"].C_Bool() == true)
                {
                    DataTable dtAttach = null;
                    if (SessionValue.GetSessionValue("DtRemAttach") is DataTable)
                    {
                        dtAttach = (DataTable)SessionValue.GetSessionValue("DtRemAttach");
                        for (int i = 0; i < dtAttach.Rows.Count; i++)
                        {
                            // Staged attachment rows are stamped with the employee id from the
                            // login, not from Users.
                            dtAttach.Rows[i]["employee_fid"] = EmpId;
                        }
                    }
                }
                IModel imodel = new M_WF_Reimbursement();
                string strMsg = "Reimbursement submitted successfully.";
                // There is no try block here. An exception from Create leaves the web method
                // before the staging entries are cleared and before any reply is written.
                imodel.Create(hdReimbursement);
                insRes.IsSuccess = imodel.ResultType == Enums.Result.Success;
                insRes.Message = imodel.ResultType == Enums.Result.Success ? strMsg : imodel.ExceptionMsg.C_IsBlank() ? imodel.Message : imodel.ExceptionMsg;
                // Staging is cleared only on the logged-in path, after Create returns, whatever
                // its result.
                SessionValue.SetSessionValue("RemExpDetails", null);
                SessionValue.SetSessionValue("RemAttachment", null);
                SessionValue.SetSessionValue("DtRemAttach", null);
            }
            // After a failed login no Create runs and insRes keeps its defaults, so the reply is
            // IsSuccess false with a null Message.
            string result = "mycallback(" + serializer.Serialize(insRes) + ")";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(result);
            HttpContext.Current.Response.End();
        }

        #endregion

        #region  Attachment Authorisation

        /// <summary>
        /// Accepts or rejects staged-for-review attachments of one claim using the session login.
        /// The JSON has the shape {"ReimID":12,"12":{"0":{...},"1":{...}}}, where each inner object
        /// carries AttachmentPid, SalaryHeadID and Action. One Update runs per attachment, and a
        /// single result is returned.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void AttachmentAuthorisation(string AttachmentData)
        {
            string msg = "";
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            ReimbursementResult objRes = new ReimbursementResult();
            IModel imodelAuth = new M_WF_Reimbursement();
            Dictionary<string, object> objAttachmentData = serializer.Deserialize<Dictionary<string, object>>(AttachmentData);
            HybridDictionary hdAtContent = new HybridDictionary();
            // The attachments object is looked up under the claim id's own string form, so ReimID
            // 12 requires a key "12" next to it.
            int ReimID = objAttachmentData["ReimID"].C_Int();
            Dictionary<string, object> objAttachments = (Dictionary<string, object>)objAttachmentData[ReimID.C_Str()];
            // Entries are fetched by the keys "0" up to Count-1. A gap in that numbering throws
            // KeyNotFoundException, and a non-object entry fails the cast.
            for (int j = 0; j < objAttachments.Count; j++)
            {
                // hdAtContent is created once, outside the loop, and reused. Each pass overwrites
                // the common keys, but an ACCEPT or REJECT key set on an earlier pass stays in it.
                Dictionary<string, object> objAttachData = (Dictionary<string, object>)objAttachments[j.C_Str()];
                hdAtContent["AttachmentPid"] = objAttachData["AttachmentPid"].C_Str();
                hdAtContent["ResultType"] = "Action";
                string ActionTaken = objAttachData["Action"].C_Str().ToLower();
                hdAtContent["Type"] = "AttachmentApproval";
                hdAtContent["TmpReimID"] = 0;
                hdAtContent["Mode"] = "D";
                hdAtContent["SH"] = "0";
                // The SH key is set to "0" and then replaced by a one-entry map from this
                // attachment's id to its salary head id, for example {"45":"3"}.
                HybridDictionary hdSH = new HybridDictionary();
                hdSH.Add(hdAtContent["AttachmentPid"].C_Str(), objAttachData["SalaryHeadID"].C_Str());
                hdAtContent["SH"] = hdSH;
                hdAtContent["SalaryHeadAttachment"] = objAttachData["SalaryHeadID"].C_Str();
                hdAtContent["GetDate"] = DateTime.Now.ToString("yyyy-MM-dd");
                // The action is compared lowercased, so Accept, ACCEPT and accept all match.
                // Accept sends approved "1", reject sends "2". Any other action sets neither, and
                // Update still runs with whatever approved value is left.
                if (ActionTaken == "ACCEPT".ToLower())
                {
                    hdAtContent["approved"] = "1";
                    hdAtContent["ACCEPT"] = "ACCEPT";
                    msg = "Reimbursement attachment accepted successfully.";
                }
                else if (ActionTaken == "REJECT".ToLower())
                {
                    hdAtContent["approved"] = "2";
                    hdAtContent["REJECT"] = "REJECT";
                    msg = "Reimbursement attachment rejected successfully.";
                }
                // Every attachment is updated in turn, but only the ResultType left by the last
                // Update, and the message of the last recognized action, decide the reply.
                imodelAuth.Update(hdAtContent);
            }
            // The message is the accept or reject text on success; otherwise it is ExceptionMsg
            // or, when that is blank, Message.
            objRes.IsSuccess = imodelAuth.ResultType == Enums.Result.Success;
            objRes.Message = imodelAuth.ResultType == Enums.Result.Success ? msg : imodelAuth.ExceptionMsg.C_IsBlank() ? imodelAuth.Message : imodelAuth.ExceptionMsg;
            string result = "mycallback(" + serializer.Serialize(objRes) + ")";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(result);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// The same per-attachment accept or reject as AttachmentAuthorisation, scoped by CompanyID
        /// and EmployeeID from a credential login. The Type is AttachmentApprovalWithoutSession.
        /// ReimID is read before the login, so a missing ReimID key throws first.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void AttachmentAuthorisationWithoutSession(string AttachmentData)
        {
            string msg = "";
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            ReimbursementResult objRes = new ReimbursementResult();
            IModel imodelAuth = new M_WF_Reimbursement();
            Dictionary<string, object> objAttachmentData = serializer.Deserialize<Dictionary<string, object>>(AttachmentData);
            int ReimID = objAttachmentData["ReimID"].C_Int();
            bool Auth = false;
            int EmpId = 0;
            int CompId = 0;
            int UserId = 0;
            // A database name containing a semicolon or either kind of quote throws
            // ArgumentException before anything is connected.
            if (objAttachmentData["DBName"].C_Str().IndexOfAny(new[] { ';', '"', '\'' }) != -1)
                throw new ArgumentException("Invalid database name.");
            if (AppManager.MultiDatabase)
                AppManager.CurrentDatabase = objAttachmentData["DBName"].C_Str();
            new MSDataTier("server=" + AppManager.ServerName + ";database=" + objAttachmentData["DBName"].C_Str() + ";uid=" + AppManager.DbUser + ";pwd=" + AppManager.DbPass);
            HybridDictionary HD = new HybridDictionary();
            HD["Type"] = "CheckLogIn";
            HD["Mode"] = "D";
            HD["DBName"] = objAttachmentData["DBName"].C_Str();
            HD["CompanyCode"] = objAttachmentData["CompanyCode"].C_Str();
            HD["LoginName"] = objAttachmentData["LoginName"].C_Str();
            HD["LoginPassword"] = objAttachmentData["LoginPassword"].C_Str();
            HD["ModuleName"] = "ESS";
            HD["FromMobileApp"] = true;
            HD["WithSession"] = false;
            IModel light = new M_Login();
            light.Load(HD);
            if (light.ResultType == Enums.Result.Success)
            {
                Auth = true;
                DataTable dtEmp = (DataTable)light.DataSource;
                EmpId = dtEmp.Rows[0]["employee_pid"].C_Int();
                CompId = dtEmp.Rows[0]["company_fid"].C_Int();
                UserId = dtEmp.Rows[0]["user_pid"].C_Int();
            }

            // After a failed login the loop is skipped, and the reply is built from an imodelAuth
            // on which no Update has run, with an empty msg.
            if (Auth)
            {
                HybridDictionary hdAtContent = new HybridDictionary();
                Dictionary<string, object> objAttachments = (Dictionary<string, object>)objAttachmentData[ReimID.C_Str()];
                for (int j = 0; j < objAttachments.Count; j++)
                {
                    Dictionary<string, object> objAttachData = (Dictionary<string, object>)objAttachments[j.C_Str()];
                    hdAtContent["AttachmentPid"] = objAttachData["AttachmentPid"].C_Str();
                    hdAtContent["ResultType"] = "Action";
                    string ActionTaken = objAttachData["Action"].C_Str().ToLower();
                    hdAtContent["Type"] = "AttachmentApprovalWithoutSession";
                    hdAtContent["TmpReimID"] = 0;
                    hdAtContent["Mode"] = "D";
                    hdAtContent["SH"] = "0";
                    hdAtContent["CompanyID"] = CompId;
                    hdAtContent["EmployeeID"] = EmpId;
                    HybridDictionary hdSH = new HybridDictionary();
                    hdSH.Add(hdAtContent["AttachmentPid"].C_Str(), objAttachData["SalaryHeadID"].C_Str());
                    hdAtContent["SH"] = hdSH;
                    hdAtContent["SalaryHeadAttachment"] = objAttachData["SalaryHeadID"].C_Str();
                    hdAtContent["GetDate"] = DateTime.Now.ToString("yyyy-MM-dd");
                    if (ActionTaken == "ACCEPT".ToLower())
                    {
                        hdAtContent["approved"] = "1";
                        hdAtContent["ACCEPT"] = "ACCEPT";
                        msg = "Reimbursement attachment accepted successfully.";
                    }
                    else if (ActionTaken == "REJECT".ToLower())
                    {
                        hdAtContent["approved"] = "2";
                        hdAtContent["REJECT"] = "REJECT";
                        msg = "Reimbursement attachment rejected successfully.";
                    }
                    imodelAuth.Update(hdAtContent);
                }
            }
            objRes.IsSuccess = imodelAuth.ResultType == Enums.Result.Success;
            objRes.Message = imodelAuth.ResultType == Enums.Result.Success ? msg : imodelAuth.ExceptionMsg.C_IsBlank() ? imodelAuth.Message : imodelAuth.ExceptionMsg;
            string result = "mycallback(" + serializer.Serialize(objRes) + ")";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(result);
            HttpContext.Current.Response.End();
        }

        #endregion

        #region  Reim Authorisation

        /// <summary>
        /// Accepts, rejects or cancels one claim for the session user. The Action field chooses the
        /// path. Accept first checks the claim's attachments and only then runs the acceptance with
        /// the sanctioned amount. The reply is mycallback({"IsSuccess":...,"Message":...}).
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void ReimAuthorisation(string ReimAuthData)
        {
            string msg = "";
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            ReimbursementResult objRes = new ReimbursementResult();
            IModel imodelAuth = new M_WF_Reimbursement();
            HybridDictionary hdRem = serializer.Deserialize<HybridDictionary>(ReimAuthData);
            string ActionTaken = hdRem["Action"].C_Str().ToLower();
            HybridDictionary hdSalaryHead = new HybridDictionary();
            // SH maps the claim id to its salary head id, for example {"12":"3"}, and goes to the
            // model with every action.
            hdSalaryHead.Add(hdRem["ID"].C_Str(), hdRem["SalaryHeadID"].C_Str());
            hdRem["SH"] = hdSalaryHead;
            hdRem["ModuleName"] = "ESS";
            // The module name is set both in the request and on Users, so later code reading
            // Users.ModuleName in this request sees ESS.
            Users.ModuleName = "ESS";
            if (ActionTaken == "Accept".ToLower())
            {
                HybridDictionary hhAttach = new HybridDictionary();
                hhAttach["ID"] = hdRem["ID"].C_Str();
                hhAttach["Mode"] = "D";
                hhAttach["Type"] = "CheckAttachment";
                hhAttach["TmpReimID"] = hdRem["ID"].C_Str();
                // CheckAttachment runs as an Update on its own small dictionary. If it does not
                // succeed, acceptance stops and the model's Message is returned as the failure
                // text.
                imodelAuth.Update(hhAttach);
                if (imodelAuth.ResultType == Enums.Result.Success)
                {
                    HybridDictionary hdSanAmount = new HybridDictionary();
                    // The sanctioned amount is passed as a map from claim id to amount, for
                    // example {"12":950.0}, together with Type AcceptREM on the same posted
                    // dictionary.
                    hdSanAmount.Add(hdRem["ID"].C_Str(), hdRem["SanctionedAmount"].C_Dbl());
                    hdRem["SanAmount"] = hdSanAmount;
                    hdRem["Type"] = "AcceptREM";
                    imodelAuth.Update(hdRem);
                    msg = "Reimbursement application accepted successfully.";
                    // A non-blank ErrorMSG in hdRem after the update turns the reply into a
                    // failure. The regex lazily strips each tag, so "<b>Limit</b> crossed" becomes
                    // "Limit crossed".
                    if (!hdRem["ErrorMSG"].C_IsBlank())
                    {
                        objRes.IsSuccess = false;
                        objRes.Message = Regex.Replace(hdRem["ErrorMSG"].C_Str(), "<.*?>", String.Empty);
                    }
                    else
                    {
                        objRes.IsSuccess = imodelAuth.ResultType == Enums.Result.Success;
                        objRes.Message = imodelAuth.ResultType == Enums.Result.Success ? msg : imodelAuth.ExceptionMsg.C_IsBlank() ? imodelAuth.Message : imodelAuth.ExceptionMsg;
                    }
                }
                else
                {
                    objRes.IsSuccess = false;
                    objRes.Message = imodelAuth.Message;
                }
            }
            else if (ActionTaken == "Reject".ToLower())
            {
                // Reject is a single Update with Type RejectREM, and its result is reported
                // directly.
                hdRem["Type"] = "RejectREM";
                imodelAuth.Update(hdRem);
                msg = "Reimbursement application rejected successfully.";
                objRes.IsSuccess = imodelAuth.ResultType == Enums.Result.Success;
                objRes.Message = imodelAuth.ResultType == Enums.Result.Success ? msg : imodelAuth.ExceptionMsg.C_IsBlank() ? imodelAuth.Message : imodelAuth.ExceptionMsg;
            }
            else if (ActionTaken == "Cancel".ToLower())
            {
                // Cancel is a single Update with Type CancelREM, and its result is reported
                // directly.
                hdRem["Type"] = "CancelREM";
                imodelAuth.Update(hdRem);
                msg = "Reimbursement application Cancel successfully.";
                objRes.IsSuccess = imodelAuth.ResultType == Enums.Result.Success;
                objRes.Message = imodelAuth.ResultType == Enums.Result.Success ? msg : imodelAuth.ExceptionMsg.C_IsBlank() ? imodelAuth.Message : imodelAuth.ExceptionMsg;
            }
            // An action other than accept, reject or cancel runs no update, and objRes keeps its
            // defaults: IsSuccess false and a null Message.
            string result = "mycallback(" + serializer.Serialize(objRes) + ")";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(result);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// The same accept, reject and cancel flow as ReimAuthorisation, with identity from a
        /// credential login. Accept and reject use the WithoutSession types and carry employee,
        /// company, user, group, code and name. After a failed login no action runs and the default
        /// failure is returned.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void ReimAuthorisationWithoutSession(string ReimAuthData)
        {
            string msg = "";
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            HybridDictionary hdRem = serializer.Deserialize<HybridDictionary>(ReimAuthData);
            bool Auth = false;
            int EmpId = 0;
            int CompId = 0;
            int UserId = 0;
            string CompanyGroup = "";
            string EmpCode = "";
            string EmpName = "";
            if (hdRem["DBName"].C_Str().IndexOfAny(new[] { ';', '"', '\'' }) != -1)
                throw new ArgumentException("Invalid database name.");
            if (AppManager.MultiDatabase)
                AppManager.CurrentDatabase = hdRem["DBName"].C_Str();
            new MSDataTier("server=" + AppManager.ServerName + ";database=" + hdRem["DBName"].C_Str() + ";uid=" + AppManager.DbUser + ";pwd=" + AppManager.DbPass);
            HybridDictionary HD = new HybridDictionary();
            HD["Type"] = "CheckLogIn";
            HD["Mode"] = "D";
            HD["DBName"] = hdRem["DBName"].C_Str();
            HD["CompanyCode"] = hdRem["CompanyCode"].C_Str();
            HD["LoginName"] = hdRem["LoginName"].C_Str();
            HD["LoginPassword"] = hdRem["LoginPassword"].C_Str();
            HD["ModuleName"] = "ESS";
            HD["FromMobileApp"] = true;
            HD["WithSession"] = false;
            IModel light = new M_Login();
            light.Load(HD);
            if (light.ResultType == Enums.Result.Success)
            {
                Auth = true;
                DataTable dtEmp = (DataTable)light.DataSource;
                EmpId = dtEmp.Rows[0]["employee_pid"].C_Int();
                CompId = dtEmp.Rows[0]["company_fid"].C_Int();
                UserId = dtEmp.Rows[0]["user_pid"].C_Int();
                CompanyGroup = dtEmp.Rows[0]["companygroup"].C_Str();
                EmpCode = dtEmp.Rows[0]["employeecode"].C_Str();
                EmpName = dtEmp.Rows[0]["employeename"].C_Str();
            }
            ReimbursementResult objRes = new ReimbursementResult();
            IModel imodelAuth = new M_WF_Reimbursement();
            if (Auth)
            {
                string ActionTaken = hdRem["Action"].C_Str().ToLower();
                HybridDictionary hdSalaryHead = new HybridDictionary();
                hdSalaryHead.Add(hdRem["ID"].C_Str(), hdRem["SalaryHeadID"].C_Str());
                hdRem["SH"] = hdSalaryHead;
                // The attachment check here also carries EmployeeID, CompanyID and UserID, because
                // the model cannot read them from a session.
                if (ActionTaken == "Accept".ToLower())
                {
                    HybridDictionary hhAttach = new HybridDictionary();
                    hhAttach["ID"] = hdRem["ID"].C_Str();
                    hhAttach["Mode"] = "D";
                    hhAttach["Type"] = "CheckAttachmentWithoutSession";
                    hhAttach["TmpReimID"] = hdRem["ID"].C_Str();
                    hhAttach["EmployeeID"] = EmpId;
                    hhAttach["CompanyID"] = CompId;
                    hhAttach["UserID"] = UserId;
                    imodelAuth.Update(hhAttach);
                    if (imodelAuth.ResultType == Enums.Result.Success)
                    {
                        HybridDictionary hdSanAmount = new HybridDictionary();
                        hdSanAmount.Add(hdRem["ID"].C_Str(), hdRem["SanctionedAmount"].C_Dbl());
                        hdRem["SanAmount"] = hdSanAmount;
                        // Acceptance repeats the sanctioned-amount map and the ErrorMSG tag
                        // stripping of the session version, adding the login identity keys to
                        // hdRem.
                        hdRem["Type"] = "AcceptREMWithoutSession";
                        hdRem["EmployeeID"] = EmpId;
                        hdRem["CompanyID"] = CompId;
                        hdRem["UserID"] = UserId;
                        hdRem["CompanyGroup"] = CompanyGroup;
                        hdRem["EmployeeCode"] = EmpCode;
                        hdRem["EmployeeName"] = EmpName;
                        imodelAuth.Update(hdRem);
                        msg = "Reimbursement application accepted successfully.";
                        if (!hdRem["ErrorMSG"].C_IsBlank())
                        {
                            objRes.IsSuccess = false;
                            objRes.Message = Regex.Replace(hdRem["ErrorMSG"].C_Str(), "<.*?>", String.Empty);
                        }
                        else
                        {
                            objRes.IsSuccess = imodelAuth.ResultType == Enums.Result.Success;
                            objRes.Message = imodelAuth.ResultType == Enums.Result.Success ? msg : imodelAuth.ExceptionMsg.C_IsBlank() ? imodelAuth.Message : imodelAuth.ExceptionMsg;
                        }
                    }
                    else
                    {
                        objRes.IsSuccess = false;
                        objRes.Message = imodelAuth.Message;
                    }
                }
                else if (ActionTaken == "Reject".ToLower())
                {
                    hdRem["Type"] = "RejectREMWithoutSession";
                    hdRem["EmployeeID"] = EmpId;
                    hdRem["CompanyID"] = CompId;
                    hdRem["UserID"] = UserId;
                    hdRem["CompanyGroup"] = CompanyGroup;
                    hdRem["EmployeeCode"] = EmpCode;
                    hdRem["EmployeeName"] = EmpName;
                    imodelAuth.Update(hdRem);
                    msg = "Reimbursement application rejected successfully.";
                    objRes.IsSuccess = imodelAuth.ResultType == Enums.Result.Success;
                    objRes.Message = imodelAuth.ResultType == Enums.Result.Success ? msg : imodelAuth.ExceptionMsg.C_IsBlank() ? imodelAuth.Message : imodelAuth.ExceptionMsg;
                }
                else if (ActionTaken == "Cancel".ToLower())
                {
                    // Cancel sends Type CancelREM with the posted data and SH only; none of the
                    // login identity keys are added on this path.
                    hdRem["Type"] = "CancelREM";
                    imodelAuth.Update(hdRem);
                    msg = "Reimbursement application Cancel successfully.";
                    objRes.IsSuccess = imodelAuth.ResultType == Enums.Result.Success;
                    objRes.Message = imodelAuth.ResultType == Enums.Result.Success ? msg : imodelAuth.ExceptionMsg.C_IsBlank() ? imodelAuth.Message : imodelAuth.ExceptionMsg;
                }
            }
            string result = "mycallback(" + serializer.Serialize(objRes) + ")";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(result);
            HttpContext.Current.Response.End();
        }

        #endregion

        #region  Reim List and Details

        /// <summary>
        /// Lists claims for the session user in three buckets. They are wrapped as
        /// mycallback({"Pending":[...],"Approved":[...],"Rejected":[...]}). With Mode "my" it lists
        /// the user's own claims; otherwise it lists claims the user received. Each step is written
        /// to the Reimbursement log.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void GetReimbursementList(string reimInfo)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            HybridDictionary hdReimList = new HybridDictionary();
            LogWriter objLog = new LogWriter("Reimbursement");
            objLog.LogWrite("GetReimbursementList Start");
            Dictionary<string, string> data = serializer.Deserialize<Dictionary<string, string>>(reimInfo.ToString());
            hdReimList = new HybridDictionary();
            hdReimList["Mode"] = "D";
            hdReimList["Type"] = "ShowREM";
            hdReimList["IsAuth"] = "1";
            hdReimList["RGCODE"] = "";
            IDao reimService = new WF_Reimbursement();
            string errorMsg = "";
            string action = "";
            string subAction = "";
            string receive = "";
            objLog.LogWrite("GetReimbursementList before dataset");
            // SelectDataSet returns several tables. This method reads only Tables[0] for the
            // user's own claims and Tables[2] for received ones.
            DataSet dsData = reimService.SelectDataSet(hdReimList, out errorMsg);
            objLog.LogWrite("GetReimbursementList query exception : " + errorMsg);
            // The SQL text is read from hdReimList under GetCurrentSql after the call, so it
            // reflects what SelectDataSet stored there.
            objLog.LogWrite("GetReimbursementList query ## " + hdReimList["GetCurrentSql"].C_Str() + " ##");
            if (dsData != null)
            {
                // Mode is compared lowercased, so "My" and "MY" also select the user's own claims.
                // Any other value lists received claims.
                if (data["Mode"].C_Str().ToLower() == "my")
                {
                    DataTable dtSubmit = dsData.Tables[0];
                    // All three filters reuse the same DefaultView. Each ToTable snapshot is taken
                    // before the next filter replaces it, and the logged count reads the filter
                    // that is still in place.
                    dtSubmit.DefaultView.RowFilter = "action = 'SUBMIT' and subaction = 'SEND'";
                    action = serializer.Serialize(GetList("my", "SUBMIT", dtSubmit.DefaultView.ToTable()));
                    objLog.LogWrite("GetReimbursementList submit count : " + dtSubmit.DefaultView.Count);

                    dtSubmit.DefaultView.RowFilter = "action = 'ACCEPT' and subaction = 'RECEIVE'";
                    subAction = serializer.Serialize(GetList("my", "ACCEPT", dtSubmit.DefaultView.ToTable()));
                    objLog.LogWrite("GetReimbursementList accept count : " + dtSubmit.DefaultView.Count);

                    dtSubmit.DefaultView.RowFilter = "action = 'REJECT' and subaction = 'RECEIVE'";
                    receive = serializer.Serialize(GetList("my", "REJECT", dtSubmit.DefaultView.ToTable()));
                    objLog.LogWrite("GetReimbursementList reject count : " + dtSubmit.DefaultView.Count);
                }
                else
                {
                    // For received claims every bucket requires subaction RECEIVE; only the action
                    // column separates SUBMIT, ACCEPT and REJECT.
                    DataTable dtReceive = dsData.Tables[2];

                    dtReceive.DefaultView.RowFilter = "action = 'SUBMIT' and subaction = 'RECEIVE'";
                    action = serializer.Serialize(GetList("", "SUBMIT", dtReceive.DefaultView.ToTable()));

                    dtReceive.DefaultView.RowFilter = "action = 'ACCEPT' and subaction = 'RECEIVE'";
                    subAction = serializer.Serialize(GetList("", "ACCEPT", dtReceive.DefaultView.ToTable()));

                    dtReceive.DefaultView.RowFilter = "action = 'REJECT' and subaction = 'RECEIVE'";
                    receive = serializer.Serialize(GetList("", "REJECT", dtReceive.DefaultView.ToTable()));

                }
            }
            objLog.LogWrite("GetReimbursementList service complete ");
            // The three bucket strings are already serialized JSON arrays and are spliced in raw.
            // Pending holds SUBMIT, Approved holds ACCEPT and Rejected holds REJECT.
            string result = "mycallback({" + serializer.Serialize("Pending") + ":" + action + "," + serializer.Serialize("Approved") + ":" + subAction + "," + serializer.Serialize("Rejected") + ":" + receive + "})";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(result);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// The same bucketed listing as GetReimbursementList, scoped by employee, company, user and
        /// company group from a credential login. The query uses Type ShowREMWithoutSession.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void GetReimbursementListWithoutSession(string reimInfo)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            HybridDictionary hdReimList = new HybridDictionary();
            Dictionary<string, string> data = serializer.Deserialize<Dictionary<string, string>>(reimInfo.ToString());
            bool Auth = false;
            int EmpId = 0;
            int CompId = 0;
            int UserId = 0;
            string CompanyGroup = "";
            // The buckets start as "[]", so a failed login or a null dataset still yields three
            // empty JSON arrays in the reply.
            string action = "[]";
            string subAction = "[]";
            string receive = "[]";
            if (data["DBName"].C_Str().IndexOfAny(new[] { ';', '"', '\'' }) != -1)
                throw new ArgumentException("Invalid database name.");
            if (AppManager.MultiDatabase)
                AppManager.CurrentDatabase = data["DBName"].C_Str();
            new MSDataTier("server=" + AppManager.ServerName + ";database=" + data["DBName"].C_Str() + ";uid=" + AppManager.DbUser + ";pwd=" + AppManager.DbPass);
            HybridDictionary HD = new HybridDictionary();
            HD["Type"] = "CheckLogIn";
            HD["Mode"] = "D";
            HD["DBName"] = data["DBName"].C_Str();
            HD["CompanyCode"] = data["CompanyCode"].C_Str();
            // HasCompanyID false is passed to the login as a flag, together with the company code
            // from the request.
            HD["HasCompanyID"] = false;
            HD["LoginName"] = data["LoginName"].C_Str();
            HD["LoginPassword"] = data["LoginPassword"].C_Str();
            HD["ModuleName"] = "ESS";
            HD["FromMobileApp"] = true;
            HD["WithSession"] = false;
            // This sets the current database whether or not multiple databases are enabled, unlike
            // the guarded assignment above.
            AppManager.CurrentDatabase = data["DBName"].C_Str();
            IModel light = new M_Login();
            light.Load(HD);
            if (light.ResultType == Enums.Result.Success)
            {
                Auth = true;
                DataTable dtEmp = (DataTable)light.DataSource;
                EmpId = dtEmp.Rows[0]["employee_pid"].C_Int();
                CompId = dtEmp.Rows[0]["company_fid"].C_Int();
                UserId = dtEmp.Rows[0]["user_pid"].C_Int();
                CompanyGroup = dtEmp.Rows[0]["companygroup"].C_Str();
            }
            if (Auth)
            {
                hdReimList = new HybridDictionary();
                hdReimList["Mode"] = "D";
                hdReimList["Type"] = "ShowREMWithoutSession";
                hdReimList["IsAuth"] = "1";
                hdReimList["RGCODE"] = "";
                // The identity keys here use the lowercase column-style names employee_pid,
                // company_fid, user_pid and companygroup, not the EmployeeID-style keys used by
                // the other calls.
                hdReimList["employee_pid"] = EmpId;
                hdReimList["company_fid"] = CompId;
                hdReimList["user_pid"] = UserId;
                hdReimList["companygroup"] = CompanyGroup;
                IDao reimService = new WF_Reimbursement();
                string errorMsg = "";
                DataSet dsData = reimService.SelectDataSet(hdReimList, out errorMsg);
                if (dsData != null)
                {
                    if (data["Mode"].C_Str().ToLower() == "my")
                    {
                        DataTable dtSubmit = dsData.Tables[0];
                        dtSubmit.DefaultView.RowFilter = "action = 'SUBMIT' and subaction = 'SEND'";
                        action = serializer.Serialize(GetList("my", "SUBMIT", dtSubmit.DefaultView.ToTable()));

                        dtSubmit.DefaultView.RowFilter = "action = 'ACCEPT' and subaction = 'RECEIVE'";
                        subAction = serializer.Serialize(GetList("my", "ACCEPT", dtSubmit.DefaultView.ToTable()));

                        dtSubmit.DefaultView.RowFilter = "action = 'REJECT' and subaction = 'RECEIVE'";
                        receive = serializer.Serialize(GetList("my", "REJECT", dtSubmit.DefaultView.ToTable()));
                    }
                    else
                    {
                        DataTable dtReceive = dsData.Tables[2];

                        dtReceive.DefaultView.RowFilter = "action = 'SUBMIT' and subaction = 'RECEIVE'";
                        action = serializer.Serialize(GetList("", "SUBMIT", dtReceive.DefaultView.ToTable()));

                        dtReceive.DefaultView.RowFilter = "action = 'ACCEPT' and subaction = 'RECEIVE'";
                        subAction = serializer.Serialize(GetList("", "ACCEPT", dtReceive.DefaultView.ToTable()));

                        dtReceive.DefaultView.RowFilter = "action = 'REJECT' and subaction = 'RECEIVE'";
                        receive = serializer.Serialize(GetList("", "REJECT", dtReceive.DefaultView.ToTable()));
                    }
                }
            }
            string result = "mycallback({" + serializer.Serialize("Pending") + ":" + action + "," + serializer.Serialize("Approved") + ":" + subAction + "," + serializer.Serialize("Rejected") + ":" + receive + "})";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(result);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Turns filtered claim rows into ReimbursementItem objects in row order. It builds
        /// ReimDetails as a short HTML sentence from the action, the mode, the amount, the
        /// counterpart's name and the optional period and place. It returns the list without
        /// writing to the response; the listing methods serialize it themselves.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public List<ReimbursementItem> GetList(string mode, string action, DataTable dtData)
        {
            List<ReimbursementItem> objRList = new List<ReimbursementItem>();
            ReimbursementItem rInfo = null;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                DataRow dr = dtData.Rows[i];
                rInfo = new ReimbursementItem();
                rInfo.EmpID = dr["employeeid"].C_Int();
                rInfo.ReimID = dr["Reimbursement_pid"].C_Int();
                // claimdate is formatted as day, abbreviated month and four-digit year. The month
                // name follows the current culture because no culture is passed.
                rInfo.ClaimDate = dr["claimdate"].C_Date().ToString("dd MMM yyyy");
                rInfo.SalaryHeadID = dr["salaryhead_pid"].C_Int();
                rInfo.SalaryHeadName = dr["salaryheadname"].C_Str();
                rInfo.Level = dr["level"].C_Int();
                rInfo.ClaimAmount = dr["ClaimedAmount"].C_Dbl();
                rInfo.ReimYearID = dr["reimbursementyear_fid"].C_Int();
                rInfo.TDSYearID = dr["tdsyear_fid"].C_Int();
                rInfo.CostCenterID = dr["costcenter_fid"].C_Int();
                rInfo.ExpenseCount = dr["detailscount"].C_Int();
                rInfo.AttachmentCount = dr["docscount"].C_Int();
                rInfo.SanctionedAmount = dr["sanctionedamount"].C_Dbl();
                string MsgActionDetail = "Reimbursement application";
                // Submissions read "is submitted" for the user's own claims and "is received"
                // otherwise. Example: mode "my", SUBMIT and amount 1500 give "Reimbursement
                // application is submitted for claim amount Rs. 1500".
                if (action.ToLower() == "submit")
                {
                    if (mode.ToLower() == "my")
                    {
                        MsgActionDetail += " is submitted for claim amount Rs. " + dr["ClaimedAmount"].C_Dbl();
                    }
                    else
                    {
                        MsgActionDetail += " is received for claim amount Rs. " + dr["ClaimedAmount"].C_Dbl();
                    }
                }
                else
                {
                    // Other actions add "ed" to the lowercased action, so ACCEPT gives "is
                    // accepted" and REJECT gives "is rejected". Any new action name must read
                    // correctly with that suffix.
                    MsgActionDetail += " is " + action.ToLower() + "ed for claim amount Rs. " + dr["ClaimedAmount"].C_Dbl();
                }

                // Own submissions name the recipient with "to"; all other cases name the sender
                // with "by", both taken from the empname column.
                if (action.ToLower() == "submit")
                {
                    if (mode.ToLower() == "my")
                    {
                        MsgActionDetail += " to " + dr["empname"].C_Str();
                    }
                    else
                    {
                        MsgActionDetail += " by " + dr["empname"].C_Str();
                    }
                }
                else
                {
                    MsgActionDetail += " by " + dr["empname"].C_Str();
                }

                // The period is added on a new HTML line as month and day. periodto is considered
                // only when periodfrom is present, so a lone end date is never shown.
                string strPeriodDetail = "";
                if (!dr["periodfrom"].C_IsBlank())
                {
                    strPeriodDetail = "<br/>For period " + dr["periodfrom"].C_Date().ToString("MMM dd");
                    if (!dr["periodto"].C_IsBlank())
                    {
                        strPeriodDetail = strPeriodDetail + " to " + dr["periodto"].C_Date().ToString("MMM dd");
                    }
                }

                // The place follows the same rule: placeto appears only after a non-blank
                // placefrom.
                string strPlaceDetail = "";
                if (!dr["placefrom"].C_IsBlank())
                {
                    strPlaceDetail = "<br/>From place " + dr["placefrom"].C_Str();
                    if (!dr["placeto"].C_IsBlank())
                    {
                        strPlaceDetail = strPlaceDetail + " to " + dr["placeto"].C_Str();
                    }
                }

                // The message, period and place are joined with no separator of their own, because
                // the period and place parts already start with <br/>.
                rInfo.ReimDetails = MsgActionDetail + strPeriodDetail + strPlaceDetail;
                objRList.Add(rInfo);
            }
            return objRList;
        }

        /// <summary>
        /// Lists the expense lines stored for one claim, whose id arrives as ID, as
        /// mycallback({"Expense":[...]}). It queries with Type GetReimExpenseList and does no login
        /// of its own, so it relies on the session. The ID string is passed to the DAO unconverted.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void GetExpenseList(string expInfo)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            HybridDictionary hdExpense = new HybridDictionary();
            Dictionary<string, string> data = serializer.Deserialize<Dictionary<string, string>>(expInfo.ToString());
            List<ExpenseItem> objExpenseList = new List<ExpenseItem>();
            hdExpense = new HybridDictionary();
            hdExpense["Mode"] = "D";
            hdExpense["Type"] = "GetReimExpenseList";
            hdExpense["ReimID"] = data["ID"];
            IDao dao = new WF_Reimbursement();
            string errorMsg = "";
            DataTable dataExpense = dao.SelectData(hdExpense, out errorMsg);
            ExpenseItem expenseInfo = null;
            for (int i = 0; i < dataExpense.Rows.Count; i++)
            {
                DataRow dr = dataExpense.Rows[i];
                expenseInfo = new ExpenseItem();
                expenseInfo.ExpenseID = dr["reim_detail_pid"].C_Int();
                // Expense dates use the same day-month-year layout as ClaimDate in GetList, and
                // amounts are sent as doubles.
                expenseInfo.ExpDate = dr["expensedate"].C_Date().ToString("dd MMM yyyy");
                expenseInfo.ExpTitle = dr["expensename"].C_Str();
                expenseInfo.FormLocation = dr["fromlocation"].C_Str();
                expenseInfo.ToLocation = dr["tolocation"].C_Str();
                expenseInfo.Amount = dr["amount"].C_Dbl();
                expenseInfo.Narration = dr["narration"].C_Str();
                objExpenseList.Add(expenseInfo);
            }
            string result = "mycallback({" + serializer.Serialize("Expense") + ":" + serializer.Serialize(objExpenseList) + "})";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(result);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// The same expense listing for one claim, run only after a credential login. UserID and
        /// CompanyID from that login are added to the query, and a failed login returns an empty
        /// Expense array.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void GetExpenseListWithoutSession(string expInfo)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            HybridDictionary hdExpense = new HybridDictionary();
            Dictionary<string, string> data = serializer.Deserialize<Dictionary<string, string>>(expInfo.ToString());
            List<ExpenseItem> objExpenseList = new List<ExpenseItem>();
            hdExpense = new HybridDictionary();
            hdExpense["Mode"] = "D";
            hdExpense["Type"] = "GetReimExpenseListWithoutSession";
            hdExpense["ReimID"] = data["ID"];
            int EmpId = 0;
            int CompId = 0;
            int UserId = 0;
            bool Auth = false;
            // A database name containing a semicolon or either kind of quote throws
            // ArgumentException here, before the login.
            if (data["DBName"].C_Str().IndexOfAny(new[] { ';', '"', '\'' }) != -1)
                throw new ArgumentException("Invalid database name.");
            if (AppManager.MultiDatabase)
                AppManager.CurrentDatabase = data["DBName"].C_Str();
            new MSDataTier("server=" + AppManager.ServerName + ";database=" + data["DBName"].C_Str() + ";uid=" + AppManager.DbUser + ";pwd=" + AppManager.DbPass);
            HybridDictionary HD = new HybridDictionary();
            HD["Type"] = "CheckLogIn";
            HD["Mode"] = "D";
            HD["DBName"] = data["DBName"].C_Str();
            HD["CompanyCode"] = data["CompanyCode"].C_Str();
            HD["HasCompanyID"] = false;
            HD["LoginName"] = data["LoginName"].C_Str();
            HD["LoginPassword"] = data["LoginPassword"].C_Str();
            HD["ModuleName"] = "ESS";
            HD["FromMobileApp"] = true;
            HD["WithSession"] = false;
            IModel light = new M_Login();
            light.Load(HD);
            if (light.ResultType == Enums.Result.Success)
            {
                Auth = true;
                DataTable dtEmp = (DataTable)light.DataSource;
                EmpId = dtEmp.Rows[0]["employee_pid"].C_Int();
                CompId = dtEmp.Rows[0]["company_fid"].C_Int();
                UserId = dtEmp.Rows[0]["user_pid"].C_Int();
            }
            if (Auth)
            {
                hdExpense["UserID"] = UserId;
                hdExpense["CompanyID"] = CompId;
                IDao dao = new WF_Reimbursement();
                string errorMsg = "";
                DataTable dataExpense = dao.SelectData(hdExpense, out errorMsg);
                ExpenseItem expenseInfo = null;
                for (int i = 0; i < dataExpense.Rows.Count; i++)
                {
                    DataRow dr = dataExpense.Rows[i];
                    expenseInfo = new ExpenseItem();
                    expenseInfo.ExpenseID = dr["reim_detail_pid"].C_Int();
                    expenseInfo.ExpDate = dr["expensedate"].C_Date().ToString("dd MMM yyyy");
                    expenseInfo.ExpTitle = dr["expensename"].C_Str();
                    expenseInfo.FormLocation = dr["fromlocation"].C_Str();
                    expenseInfo.ToLocation = dr["tolocation"].C_Str();
                    expenseInfo.Amount = dr["amount"].C_Dbl();
                    expenseInfo.Narration = dr["narration"].C_Str();
                    objExpenseList.Add(expenseInfo);
                }
            }
            string result = "mycallback({" + serializer.Serialize("Expense") + ":" + serializer.Serialize(objExpenseList) + "})";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(result);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Lists one claim's attachments, with a status and an Approved flag for the session user,
        /// as mycallback({"AttachmentList":[...]}). Document bytes are not sent; only the id, name,
        /// description, status, action date and sender name are.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void GetAttachmentList(string atchInfo)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            HybridDictionary hdAttachment = new HybridDictionary();
            Dictionary<string, string> data = serializer.Deserialize<Dictionary<string, string>>(atchInfo.ToString());
            List<AttachmentItem> objAttachList = new List<AttachmentItem>();
            hdAttachment = new HybridDictionary();
            hdAttachment["Mode"] = "D";
            hdAttachment["Type"] = "LoadAttachment";
            hdAttachment["ID"] = data["ID"];
            IDao dao = new WF_Reimbursement();
            string errorMsg = "";
            DataTable dataAttachment = dao.SelectData(hdAttachment, out errorMsg);
            AttachmentItem itemAttachment = null;
            int lstApprove = ((DataTable)hdAttachment["CheckAttach"]).Rows.Count;
            for (int i = 0; i < dataAttachment.Rows.Count; i++)
            {
                DataRow dr = dataAttachment.Rows[i];
                itemAttachment = new AttachmentItem();
                itemAttachment.AttachmentID = dr["reimbursement_document_pid"].C_Int();
                itemAttachment.AttachName = dr["documentname"].C_Str();
                itemAttachment.Description = dr["documentdescription"].C_Str();
                // myapproved maps 0 to Submitted, 1 to Accepted and 2 to Rejected. Any other value
                // leaves Status null unless the block below sets it.
                if (dr["myapproved"].C_Int() == 0)
                {
                    itemAttachment.Status = "Submitted";
                }
                if (dr["myapproved"].C_Int() == 1)
                {
                    itemAttachment.Status = "Accepted";
                }
                if (dr["myapproved"].C_Int() == 2)
                {
                    itemAttachment.Status = "Rejected";
                }
                try
                {
                    // Approved is true only for rows whose employee_pid equals the session
                    // employee. For other rows Approved is false, and Status is forced back to
                    // Submitted when the row's sender is not the session user.
                    if (dr["employee_pid"].C_Int() == Users.LoginEmployeeId)
                    {
                        itemAttachment.Approved = true;
                    }
                    else
                    {
                        if (dr["sender_user_fid"].C_Int() != Users.UserID)
                        {
                            itemAttachment.Status = "Submitted";
                        }
                        itemAttachment.Approved = false;
                    }
                }
                catch (Exception)
                {
                }
                // ActionDate is sent only when present, as abbreviated month and day; otherwise it
                // stays null.
                if (!dr["actiondate"].C_IsBlank())
                {
                    itemAttachment.ActionDate = dr["actiondate"].C_Date().ToString("MMM dd");
                }
                itemAttachment.EmpName = dr["empname"].C_Str();
                objAttachList.Add(itemAttachment);
            }
            string result = "mycallback({" + serializer.Serialize("AttachmentList") + ":" + serializer.Serialize(objAttachList) + "})";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(result);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// The attachment listing after a credential login, using Type LoadAttachmentWithoutSession
        /// with UserID and CompanyID from that login. Approved is computed from the CheckAttach
        /// table and each row's own status, not from session ids.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void GetAttachmentListWithoutSession(string atchInfo)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            HybridDictionary hdAttachment = new HybridDictionary();
            Dictionary<string, string> data = serializer.Deserialize<Dictionary<string, string>>(atchInfo.ToString());
            List<AttachmentItem> objAttachList = new List<AttachmentItem>();
            hdAttachment = new HybridDictionary();
            hdAttachment["Mode"] = "D";
            hdAttachment["Type"] = "LoadAttachmentWithoutSession";
            hdAttachment["ID"] = data["ID"];
            int EmpId = 0;
            int CompId = 0;
            int UserId = 0;
            bool Auth = false;
            if (data["DBName"].C_Str().IndexOfAny(new[] { ';', '"', '\'' }) != -1)
                throw new ArgumentException("Invalid database name.");
            if (AppManager.MultiDatabase)
                AppManager.CurrentDatabase = data["DBName"].C_Str();
            new MSDataTier("server=" + AppManager.ServerName + ";database=" + data["DBName"].C_Str() + ";uid=" + AppManager.DbUser + ";pwd=" + AppManager.DbPass);
            HybridDictionary HD = new HybridDictionary();
            HD["Type"] = "CheckLogIn";
            HD["Mode"] = "D";
            HD["DBName"] = data["DBName"].C_Str();
            HD["CompanyCode"] = data["CompanyCode"].C_Str();
            HD["HasCompanyID"] = false;
            HD["LoginName"] = data["LoginName"].C_Str();
            HD["LoginPassword"] = data["LoginPassword"].C_Str();
            HD["ModuleName"] = "ESS";
            HD["FromMobileApp"] = true;
            HD["WithSession"] = false;
            IModel light = new M_Login();
            light.Load(HD);
            if (light.ResultType == Enums.Result.Success)
            {
                Auth = true;
                DataTable dtEmp = (DataTable)light.DataSource;
                EmpId = dtEmp.Rows[0]["employee_pid"].C_Int();
                CompId = dtEmp.Rows[0]["company_fid"].C_Int();
                UserId = dtEmp.Rows[0]["user_pid"].C_Int();
            }
            if (Auth)
            {
                hdAttachment["UserID"] = UserId;
                hdAttachment["CompanyID"] = CompId;
                IDao dao = new WF_Reimbursement();
                string errorMsg = "";
                DataTable dataAttachment = dao.SelectData(hdAttachment, out errorMsg);
                AttachmentItem itemAttachment = null;
                // The DAO leaves a CheckAttach table in hdAttachment. The cast assumes it is
                // present after a logged-in query.
                DataTable dtAttach = ((DataTable)hdAttachment["CheckAttach"]);
                bool lstApprove = dtAttach.Rows.Count > 0 ? true : false;
                for (int i = 0; i < dataAttachment.Rows.Count; i++)
                {
                    DataRow dr = dataAttachment.Rows[i];
                    itemAttachment = new AttachmentItem();
                    itemAttachment.AttachmentID = dr["reimbursement_document_pid"].C_Int();
                    itemAttachment.AttachName = dr["documentname"].C_Str();
                    itemAttachment.Description = dr["documentdescription"].C_Str();
                    // Approved is true only when CheckAttach has rows and this attachment's
                    // myapproved is 0. Example: CheckAttach has rows and myapproved is 1, so
                    // Approved is false; CheckAttach is empty, so every row is false.
                    itemAttachment.Approved = lstApprove == true ? dr["myapproved"].C_Int() == 0 ? true : false : false;
                    if (dr["myapproved"].C_Int() == 0)
                    {
                        itemAttachment.Status = "Submitted";
                    }
                    if (dr["myapproved"].C_Int() == 1)
                    {
                        itemAttachment.Status = "Accepted";
                    }
                    if (dr["myapproved"].C_Int() == 2)
                    {
                        itemAttachment.Status = "Rejected";
                    }
                    if (!dr["actiondate"].C_IsBlank())
                    {
                        itemAttachment.ActionDate = dr["actiondate"].C_Date().ToString("MMM dd");
                    }
                    itemAttachment.EmpName = dr["empname"].C_Str();
                    objAttachList.Add(itemAttachment);
                }
            }
            string result = "mycallback({" + serializer.Serialize("AttachmentList") + ":" + serializer.Serialize(objAttachList) + "})";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(result);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Writes one stored reimbursement document to a uniquely named file under view\temp of the
        /// application folder. It returns JSON with Success, Error and the file name as
        /// DownloadPath. Unlike the other methods, the reply is plain JSON with no mycallback
        /// wrapper.
        /// </summary>
        [System.Web.Services.WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = true)]
        public void DownloadReimAttachedDocument(string docInfo)
        {
            LogWriter objLog = new LogWriter("DownloadAttachment");
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            Dictionary<string, string> Data = serializer.Deserialize<Dictionary<string, string>>(docInfo.ToString());
            ReimDocumentResult objRes = new ReimDocumentResult();
            // The reply starts as a failure with the text "File not found.", which is what the
            // client receives when no document row comes back.
            objRes.Success = false;
            objRes.Error = "File not found.";
            try
            {
                HybridDictionary objDocs = new HybridDictionary();
                objDocs["Mode"] = "D";
                objDocs["Type"] = "PrintReimDocument";
                objDocs["ID"] = Data["FileID"];
                objDocs["FromMobileApp"] = true;
                objDocs["DocType"] = "Reim";
                string strCon = "";
                // The configured database is the default. The requested DBName replaces it only in
                // multi-database mode, and only when it passes the character check.
                string dbName = AppManager.DatabaseName;
                if (AppManager.MultiDatabase)
                {
                    // The inner catch swallows both the rejection of a bad name and a missing
                    // DBName key. In those cases the download continues against the default
                    // database, and CurrentDatabase is left as it was.
                    try
                    {
                        if (Data["DBName"].C_Str().IndexOfAny(new[] { ';', '"', '\'' }) != -1)
                            throw new ArgumentException("Invalid database name.");
                        AppManager.CurrentDatabase = Data["DBName"].C_Str();
                        dbName = Data["DBName"].C_Str();
                    }
                    catch { }
                }
                strCon = "server=" + AppManager.ServerName +
                         ";database=" + dbName + ";uid=" + AppManager.DbUser + ";pwd=" + AppManager.DbPass;
                // Only the server and database part of the connection string is logged, and the
                // credentials are left out.
                objLog.LogWrite("download db conn : server=" + AppManager.ServerName + ";database=" + dbName);
                new MSDataTier(strCon);
                IModel iModel = new M_WF_Reimbursement();
                iModel.Load(objDocs);
                objLog.LogWrite("download after query load: ");
                DataTable dtDoc = (DataTable)iModel.DataSource;
                objLog.LogWrite("download after query load: " + dtDoc.Rows.Count);
                if (dtDoc != null && dtDoc.Rows.Count > 0)
                {
                    try
                    {
                        // Only the first returned row is used, and its document column must hold a
                        // byte array or the cast throws into the catch below.
                        byte[] bytes = (byte[])dtDoc.Rows[0]["document"];
                        // Spaces become underscores, and Path.GetFileName drops any directory
                        // part, so "scan copy.pdf" becomes "scan_copy.pdf". A blank name skips
                        // writing, and the reply keeps the not-found result.
                        string fileName = Path.GetFileName(dtDoc.Rows[0]["actualname"].C_Str().Replace(" ", "_"));
                        objLog.LogWrite("download File Name: " + fileName);
                        if (fileName != "")
                        {
                            // The extension runs from the last dot to the end. A name without a
                            // dot makes Substring receive -1 and throw
                            // ArgumentOutOfRangeException, which reaches the catch below as the
                            // reply's Error.
                            string ext = fileName.Substring(fileName.LastIndexOf('.'));
                            string dir = "";
                            // The stored name is the base name plus a dash-free Guid of 32 hex
                            // characters plus the extension. "scan_copy.pdf" becomes scan_copy
                            // followed by the Guid and ".pdf", so repeated downloads of the same
                            // document do not collide.
                            string downloadPath = HttpRuntime.AppDomainAppPath + @"view\temp\" + fileName.Replace(ext, "") + Guid.NewGuid().ToString().Replace("-", "") + ext;
                            dir = downloadPath;
                            objLog.LogWrite("download File path: " + downloadPath);
                            File.WriteAllBytes(dir, bytes);
                            // Only the file name is returned, not the server path, so the client
                            // has to build the temp folder location itself.
                            dir = Path.GetFileName(dir);
                            objRes.Success = true;
                            objRes.DownloadPath = dir;
                            objRes.Error = "File created successfully";
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while writing the file puts the exception message in Error,
                        // leaves Success false, and is logged.
                        objRes.Error = ex.Message;
                        objLog.LogWrite("download Exception: " + ex.Message);
                    }
                }
            }
            catch (Exception e)
            {
                objRes.Error = e.Message;
                objLog.LogWrite("download Exception: " + e.Message);
            }
            objLog.LogWrite("download service complete.");
            // The response is cleared, typed as JSON, written and ended through this service's
            // Context rather than HttpContext.Current.
            Context.Response.Clear();
            Context.Response.ContentType = "application/json";
            Context.Response.Write(serializer.Serialize(objRes));
            Context.Response.End();
        }

        #endregion

        /// <summary>
        /// Turns a posted date into a literal for the model. Blank or unparseable input returns the
        /// bare text null, and any other value returns the date in the given format wrapped in
        /// single quotes. TryParse reads the input using the current culture, while the output uses
        /// the invariant culture. For example, "abc" returns null.
        /// </summary>
        private static string ToDateLiteral(object value, string format)
        {
            DateTime date;
            if (value.C_IsBlank() || !DateTime.TryParse(value.C_Str(), out date))
            {
                return "null";
            }
            return "'" + date.ToString(format, CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// One entry of the ReimGroup array in the salary head reply. Property names are the JSON
        /// keys, so renaming them changes what the client receives.
        /// </summary>
        private class ReimGroup
        {
            public int ReimGroupID { get; set; }
            public string ReimGroupName { get; set; }
            public bool ShowGroup { get; set; }
            /// <summary>
            /// Carries the lowercased, trimmed employeeotherinformation1 value from the first
            /// employee row, repeated in every group.
            /// </summary>
            public string EmpOtherInfo { get; set; }
            /// <summary>
            /// Never empty in replies: a group without heads holds one placeholder head with id 0.
            /// </summary>
            public List<SalaryHeads> SalaryHeadList { get; set; }
        }

        /// <summary>
        /// One salary head with its input switches, claim window and allowed years and cost
        /// centers, as sent to the client.
        /// </summary>
        private class SalaryHeads
        {
            public int SalaryHeadID { get; set; }
            public string SalaryHeadName { get; set; }
            public bool EnablePeriod { get; set; }
            public bool EnablePlace { get; set; }
            public bool EnableDetail { get; set; }
            public bool EnableExpDate { get; set; }
            public bool EnabelOdApp { get; set; }
            /// <summary>
            /// Copied from claimwithindays through C_Dbl, so fractional values pass through
            /// unchanged.
            /// </summary>
            public double ClaimWithinDays { get; set; }
            public bool IsNotMannualReimSactionAmount { get; set; }
            public bool IsCheckOtherInfo { get; set; }
            /// <summary>
            /// Trimmed label text for the extra check field; it is sent whether or not
            /// IsCheckOtherInfo is true.
            /// </summary>
            public string OtherInfoLabel { get; set; }
            /// <summary>
            /// The JSON key is RemYear. It holds the years joined through salaryhead_fid, or an
            /// empty list.
            /// </summary>
            public List<ReimYear> RemYear { get; set; }
            public List<CostCenter> CostCenterList { get; set; }
        }

        /// <summary>
        /// A reimbursement year as returned by GetSalaryHeadList and GetReimYear. The start and end
        /// month values are kept as the strings read from the database.
        /// </summary>
        private class ReimYear
        {
            public int ReimYearID { get; set; }
            public string ReimYearName { get; set; }
            public string StartMonthVal { get; set; }
            public string EndMonthVal { get; set; }
        }

        /// <summary>
        /// A TDS year entry of the salary head reply, filled from the tdsyearmaster... columns with
        /// the month values kept as strings.
        /// </summary>
        private class TDSYear
        {
            public int TDSYearID { get; set; }
            public string TDSYearName { get; set; }
            public string StartMonthVal { get; set; }
            public string EndMonthVal { get; set; }
        }

        /// <summary>
        /// A cost center offered for a salary head, matched through the GrpID column.
        /// </summary>
        private class CostCenter
        {
            public int CostCenterID { get; set; }
            public string CostCenterName { get; set; }
        }

        /// <summary>
        /// The result object behind the insert and authorisation replies. It is private but still
        /// serialized as {"IsSuccess":...,"Message":...}.
        /// </summary>
        private class ReimbursementResult
        {
            public bool IsSuccess { get; set; }
            public string Message { get; set; }
        }

        public class ReimAttachment
        {
            public int DocumentID { get; set; }
            public byte[] Document { get; set; }
            public string DocumentDate { get; set; }
            public string ActualFileName { get; set; }
            public string Description { get; set; }
            public int Approved { get; set; }
            public string ActionDate { get; set; }
            public string EmpName { get; set; }
        }

        /// <summary>
        /// One claim in the Pending, Approved or Rejected arrays, filled by GetList from the
        /// listing query's columns.
        /// </summary>
        public class ReimbursementItem
        {
            public int ReimID { get; set; }
            public string ClaimDate { get; set; }
            public int EmpID { get; set; }
            public string EmpName { get; set; }
            public int SalaryHeadID { get; set; }
            public string SalaryHeadName { get; set; }
            public int Level { get; set; }
            public double ClaimAmount { get; set; }
            public int ReimYearID { get; set; }
            public int TDSYearID { get; set; }
            public int CostCenterID { get; set; }
            /// <summary>
            /// An HTML fragment that can contain &lt;br/&gt; line breaks, built by GetList from the
            /// action, amount, counterpart, period and place.
            /// </summary>
            public string ReimDetails { get; set; }
            public int ExpenseCount { get; set; }
            public int AttachmentCount { get; set; }
            public double SanctionedAmount { get; set; }
        }

        public class ExpenseItem
        {
            public int ExpenseID { get; set; }
            public string ExpDate { get; set; }
            public string ExpTitle { get; set; }
            public string FormLocation { get; set; }
            public string ToLocation { get; set; }
            public double Amount { get; set; }
            public string Narration { get; set; }
            public string Comment { get; set; }
        }

        /// <summary>
        /// One attachment row of the attachment lists. Status is text, and Approved means
        /// differently in the two listing methods: ownership by the session employee versus a
        /// pending row with review rows present.
        /// </summary>
        public class AttachmentItem
        {
            public int AttachmentID { get; set; }
            public string AttachName { get; set; }
            public string Description { get; set; }
            public bool Approved { get; set; }
            public string Status { get; set; }
            public string ActionDate { get; set; }
            public string EmpName { get; set; }
        }

        /// <summary>
        /// The download reply. Success starts false with a not-found Error and becomes true only
        /// after the file is written.
        /// </summary>
        public class ReimDocumentResult
        {
            public bool Success { get; set; }
            public string Error { get; set; }
            /// <summary>
            /// Holds just the generated file name under the view\temp folder, not a full path or
            /// URL.
            /// </summary>
            public string DownloadPath { get; set; }
        }
    }
}
