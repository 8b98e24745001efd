using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using System.Xml;
using Conversion;
using DAL;
using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Utils;


namespace EasyPayMobile.Services
{
    /// <summary>
    /// Exposed as a script-callable ASMX service. Every web method except HelloWorld returns void
    /// and writes its own response body, so clients get exactly the text each method builds rather
    /// than the framework's own JSON wrapping. Those methods also set UseHttpGet, so their
    /// arguments arrive in the query string.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class LeaveRequest : System.Web.Services.WebService
    {

        #region "----Test----"

        /// <summary>
        /// Returns a fixed string without touching session or data, so it can serve as a
        /// reachability check for the service.
        /// </summary>
        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }

        #endregion

        #region "---Leave List---"

        /// <summary>
        /// Returns the last 30 days of leave movements split into Pending, Approved and Rejected
        /// lists. AppTypeInfo is a JSON object whose RequestType goes to the model as LACode and
        /// whose Mode selects the view. "my", in any letter case, reads the caller's own
        /// applications from table 0. Any other value, including empty, reads the applications
        /// received for action from table 2.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Method for getting employee leaves")]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void GetLeaveList(string AppTypeInfo)
        {
            LogWriter writer = new LogWriter("Employee Leaves");
            JavaScriptSerializer jss = new JavaScriptSerializer();
            HybridDictionary hdc = new HybridDictionary();
            // Deserialising into string pairs means every value must be a JSON string. A missing
            // RequestType key throws before the try block below and is not logged, while a missing
            // Mode key throws inside it and is logged. A null AppTypeInfo fails on ToString.
            Dictionary<string, string> data = jss.Deserialize<Dictionary<string, string>>(AppTypeInfo.ToString());
            string PendingItems = "";
            string ApprovedItems = "";
            string RejectedItems = "";
            // The HybridDictionary is the only input to Load, so every option the list query needs
            // is passed as a named key, including the date window built next.
            hdc["Mode"] = "D";
            hdc["Type"] = "ShowLA";
            hdc["BrowseMode"] = "Page";
            hdc["IsAuth"] = 0;
            hdc["IsDateFilter"] = 1;
            hdc["IsMss"] = 0;
            hdc["LACode"] = data["RequestType"];
            hdc["FromMobileApp"] = true;
            // Both bounds are written as quoted SQL literals: 30 days back at 00:00:00 through
            // today at 23:59:59.999. That covers 31 calendar days including today. ToDate takes
            // its date part from AppManager.DbDateFormat, while FromDate spells out yyyy-MM-dd.
            hdc["FromDate"] = "'" + DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd") + " 00:00:00'";
            hdc["ToDate"] = "'" + DateTime.Now.ToString(AppManager.DbDateFormat) + " 23:59:59.999'";
            IModel model = new M_WF_LAConfig();
            try
            {
                model.Load(hdc);
                // Load publishes its result through DataSource. A null after the cast means no
                // DataSet came back, and the else branch logs the model's error and message text
                // instead of throwing.
                DataSet ds = model.DataSource as DataSet;
                if (ds != null)
                {
                    DataTable dt = new DataTable();
                    string LaIDs = "";

                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        LaIDs += Conversion.C.Str(ds.Tables[0].Rows[i]["lamovement_pid"]) + ",";
                    }

                    for (int j = 0; j < ds.Tables[2].Rows.Count; j++)
                    {
                        LaIDs += Conversion.C.Str(ds.Tables[2].Rows[j]["lamovement_pid"]) + ",";
                    }

                    //my 
                    if (Conversion.C.Str(data["Mode"]).ToLower() == "my")
                    {
                        //submit - send
                        dt = ds.Tables[0];
                        // For the caller's own applications, a SUBMIT/SEND movement is one still
                        // waiting for action. One DefaultView is reused for all three lists: each
                        // RowFilter replaces the previous one, and ToTable copies the filtered,
                        // sorted rows. Changing the filter for the next list therefore does not
                        // alter a list already serialised.
                        dt.DefaultView.RowFilter = "(action = 'SUBMIT' and subaction = 'SEND') ";
                        // Newest movement first. displaymovementdate is also the column GetList
                        // uses for the Just Now/Today label.
                        dt.DefaultView.Sort = " displaymovementdate desc ";
                        PendingItems = jss.Serialize(GetList("my", dt.DefaultView.ToTable()));

                        //accept - receive, cancel reject - receive
                        dt.DefaultView.RowFilter = "(action = 'ACCEPT' and subaction = 'RECEIVE') or action = 'CANCEL-REJECT' and subaction = 'RECEIVE'";
                        // Approved covers ACCEPT/RECEIVE and CANCEL-REJECT/RECEIVE rows. In the
                        // filter above AND binds tighter than OR, so the unparenthesised second
                        // pair still groups as one condition.
                        dt.DefaultView.Sort = " displaymovementdate desc ";
                        ApprovedItems = jss.Serialize(GetList("my", dt.DefaultView.ToTable()));

                        //reject - receive
                        dt.DefaultView.RowFilter = "(action = 'REJECT' and subaction = 'RECEIVE')";
                        // Rejected covers only REJECT rows with subaction RECEIVE, sorted the same
                        // way as the other two lists.
                        dt.DefaultView.Sort = " displaymovementdate desc ";
                        RejectedItems = jss.Serialize(GetList("my", dt.DefaultView.ToTable()));
                    }
                    //my request received
                    else
                    {
                        //submit - receive
                        dt = ds.Tables[2];
                        // Received requests use the opposite subaction. An incoming SUBMIT/RECEIVE
                        // is pending for the caller, while ACCEPT, CANCEL-REJECT or REJECT
                        // movements the caller sent are the finished ones. Table 2 must carry the
                        // same action, subaction and displaymovementdate columns as table 0.
                        dt.DefaultView.RowFilter = "action = 'SUBMIT' and subaction = 'RECEIVE'";
                        dt.DefaultView.Sort = " displaymovementdate desc ";
                        PendingItems = jss.Serialize(GetList("", dt.DefaultView.ToTable()));

                        //accept - send, cancel reject - send
                        dt.DefaultView.RowFilter = "action in ('ACCEPT', 'CANCEL-REJECT') and subaction = 'SEND' ";
                        dt.DefaultView.Sort = " displaymovementdate desc ";
                        ApprovedItems = jss.Serialize(GetList("", dt.DefaultView.ToTable()));

                        //reject - send
                        dt.DefaultView.RowFilter = "action = 'REJECT' and subaction = 'SEND'";
                        dt.DefaultView.Sort = " displaymovementdate desc ";
                        RejectedItems = jss.Serialize(GetList("", dt.DefaultView.ToTable()));
                    }
                }
                else
                {
                    writer.LogWrite("Error in Employee Leaves " + model.ExceptionMsg + model.Message);
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged, including a missing table index or a filter on an
                // absent column. Lists already filled before the failure are still sent; the
                // others stay as empty strings.
                writer.LogWrite("Error in Employee Leaves " + ex.Message);
            }
            // The reply is a JSONP-style call to mycallback wrapping a hand-assembled object. The
            // keys go through JavaScriptSerializer so they come out quoted, and each list value is
            // already JSON text.
            string message = "mycallback({" + jss.Serialize("Pending") + ":" + PendingItems + "," +
                                                jss.Serialize("Approved") + ":" + ApprovedItems + "," +
                                                jss.Serialize("Rejected") + ":" + RejectedItems + "})";
            // Response.End ends the request by aborting the thread in ASP.NET, so nothing the
            // web-service framework would normally write follows this body.
            System.Web.HttpContext.Current.Response.Clear();
            System.Web.HttpContext.Current.Response.ContentType = "application/json";
            System.Web.HttpContext.Current.Response.Write(message);
            System.Web.HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Converts each row of a movement table into a LeaveItem. A mode of "my" takes
        /// AuthoriserName from empname; any other value takes it from empnamesender. Each row runs
        /// in its own try, so a row with a missing column or a value that fails conversion is
        /// dropped silently instead of failing the whole list. An empty result can therefore also
        /// mean every row failed. GetLeaveList and LoadLeave both call it.
        /// </summary>
        public List<LeaveItem> GetList(string mode, DataTable dtData)
        {
            List<LeaveItem> laList = new List<LeaveItem>();
            LeaveItem lItem = null;
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                try
                {
                    DataRow dr = dtData.Rows[i];
                    lItem = new LeaveItem();
                    lItem.EmpID = Conversion.C.Int(dr["employeeid"]);
                    lItem.LAID = Conversion.C.Int(dr["la_pid"]);
                    // tmp_ladate is reformatted as dd-MM-yyyy. FromDate and ToDate keep whatever
                    // text C.Str gives for the raw value, while DisplayFromDate and DisplayToDate
                    // below carry the short MMM dd form of the same dates.
                    lItem.LaAppDate = Conversion.C.Date(dr["tmp_ladate"]).ToString("dd-MM-yyyy");
                    lItem.LeaveTypeID = Conversion.C.Int(dr["attendancetype_fid"]);
                    lItem.FromDate = Conversion.C.Str(dr["fromdate"]);
                    lItem.ToDate = Conversion.C.Str(dr["todate"]);
                    lItem.Level = Conversion.C.Int(dr["Level"]);
                    // A blank reason becomes "NA". Any double quote in reason or remarks is turned
                    // into a space.
                    lItem.Reason = Conversion.C.IsBlank(dr["LeaveReason"]) ? "NA" : Conversion.C.Str(dr["LeaveReason"]).Replace('"', ' ');
                    lItem.Remarks = Conversion.C.Str(dr["laremarks"]).Replace('"', ' ');
                    lItem.LeaveType = Conversion.C.Str(dr["attendancetypedisplayname"]);
                    lItem.TotalDays = Conversion.C.Dbl(dr["totaldays"]);
                    lItem.AuthoriserName = mode == "my" ? Conversion.C.Str(dr["empname"]) : Conversion.C.Str(dr["empnamesender"]);
                    lItem.Action = Conversion.C.Str(dr["action"]);
                    lItem.MovementDate = Conversion.C.Str(dr["movementdate"]);
                    lItem.DisplayFromDate = Conversion.C.Date(dr["fromdate"]).ToString("MMM dd");
                    lItem.DisplayToDate = Conversion.C.Date(dr["todate"]).ToString("MMM dd");
                    lItem.AttachmentCount = Conversion.C.Int(dr["totalAttachCount"]);
                    lItem.NotApproved_AttachmentCount = Conversion.C.Int(dr["NotApprovedAttachCount"]);

                    string status = "";

                    // The day is compared as yyyy-MM-dd text. If the movement happened today, less
                    // than 30 minutes ago gives "Just Now" and anything older gives "Today"; any
                    // other day shows as MMM dd. Example: at 14:20, a movement at 14:00 is 20
                    // minutes old and gives "Just Now", while one at 13:40 gives "Today". A later
                    // time on the same day gives a negative span, which is also below 30.
                    if (DateTime.Now.ToString("yyyy-MM-dd") == Conversion.C.Date(dr["displaymovementdate"]).ToString("yyyy-MM-dd"))
                    {
                        if ((DateTime.Now - Conversion.C.Date(dr["displaymovementdate"])).TotalMinutes < 30)
                        {
                            status = "Just Now";
                        }
                        else
                        {
                            status = "Today";
                        }
                    }
                    else
                    {
                        status = Conversion.C.Date(dr["displaymovementdate"]).ToString("MMM dd");
                    }
                    // The time-basis fields sit in their own try. A row lacking ondutybasis,
                    // fromtime, totime or totalhours, or holding unconvertible values there, still
                    // keeps all the day-level fields. The properties not reached before the
                    // failure keep their defaults.
                    try
                    {
                        // IsTimeBasis is true only when ondutybasis equals "hour", ignoring case.
                        // LeaveTime is built for every row as text with <b> markup around 12-hour
                        // clock times, such as " from : <b>09:30 AM</b> to <b>11:00 AM</b> ".
                        lItem.IsTimeBasis = Conversion.C.Str(dr["ondutybasis"]).ToLower() == "hour" ? true : false;
                        lItem.LeaveTime = " from : <b>" + Conversion.C.Date(dr["fromtime"]).ToString("hh:mm tt") + "</b> to <b>" + Conversion.C.Date(dr["totime"]).ToString("hh:mm tt") + "</b> ";
                        lItem.TotalHours = Conversion.C.Str(dr["totalhours"]);
                    }
                    catch
                    {
                    }
                    lItem.DisplayStatusDate = status;
                    laList.Add(lItem);
                }
                catch
                {
                }
            }
            return laList;
        }

        #endregion

        #region "---Leave---"

        /// <summary>
        /// Gathers the data a leave form needs: the leave types for the chosen category, the
        /// compensatory-off worked dates still usable (leave category only), and the optional
        /// holidays. LeaveInfo is a JSON object of strings with CategoryType and EmpID. All three
        /// lists go back in one mycallback object even when some parts fail and stay empty.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void LoadLeaveTypes(string LeaveInfo)
        {
            LogWriter writer = new LogWriter("Load Employee leave types");
            JavaScriptSerializer jss = new JavaScriptSerializer();
            // CategoryType and EmpID must both be present. Both are read before the try block, so
            // a missing key ends the request with an unhandled exception instead of a logged one.
            Dictionary<string, string> data = jss.Deserialize<Dictionary<string, string>>(LeaveInfo.ToString());
            List<LeaveTypes> levntype = new List<LeaveTypes>();
            List<CopensatoryLeaveData> cmpdata = new List<CopensatoryLeaveData>();
            List<OptionalLeaves> optdata = new List<OptionalLeaves>();
            LeaveTypes lt = null;
            string Mode = "";
            #region "-- Leave Types --"

            // CategoryType accepts a name or its numeric code, compared case-insensitively:
            // leave/0 gives "0", adjustment/1 gives "1" and attendance/4 gives "4". Any other
            // value falls back to "0".
            if (Conversion.C.Str(data["CategoryType"]).ToLower() == "leave" || Conversion.C.Str(data["CategoryType"]).ToLower() == "0")
            {
                Mode = "0";
            }
            else if (Conversion.C.Str(data["CategoryType"]).ToLower() == "adjustment" || Conversion.C.Str(data["CategoryType"]).ToLower() == "1")
            {
                Mode = "1";
            }
            else if (Conversion.C.Str(data["CategoryType"]).ToLower() == "attendance" || Conversion.C.Str(data["CategoryType"]).ToLower() == "4")
            {
                Mode = "4";
            }
            else
            {
                Mode = "0";
            }

            HybridDictionary htLeave = new HybridDictionary();
            htLeave["Type"] = "LoadDdl";
            htLeave["Mode"] = "D";
            htLeave["CheckAuth"] = false;
            // The same Mode string is sent as both IsCompensatory and LeaveAppType for the type
            // query.
            htLeave["IsCompensatory"] = Mode;
            htLeave["ID"] = 0;
            htLeave["LeaveAppType"] = Mode;

            // An EmpID of 0 means the logged-in employee. EmpID and TmpEmpID always get the same
            // resolved id.
            htLeave["EmpID"] = Conversion.C.Int(data["EmpID"]) == 0 ? Users.LoginEmployeeId : Conversion.C.Int(data["EmpID"]);
            htLeave["TmpEmpID"] = Conversion.C.Int(data["EmpID"]) == 0 ? Users.LoginEmployeeId : Conversion.C.Int(data["EmpID"]);
            
            IModel model = new M_WF_LAConfig();
            int att_categoryid = 0;
            try
            {
                model.Load(htLeave);
                // For this Type the model's DataSource is a DataTable, unlike the DataSet that the
                // list query returns.
                DataTable dtLeaveType = model.DataSource as DataTable;
                if (dtLeaveType != null)
                {
                    DataTable dtLeaves = null;
                    // Leave (0) and adjustment (1) both keep the rows with isleave=1. Attendance
                    // (4) keeps non-leave rows that are not shift types. ToTable takes a separate
                    // copy, so later filters on dtLeaveType's view do not change dtLeaves.
                    if (Mode == "0")
                    {
                        dtLeaveType.DefaultView.RowFilter = "isleave=1";
                        dtLeaves = dtLeaveType.DefaultView.ToTable();
                    }
                    else if (Mode == "1")
                    {
                        dtLeaveType.DefaultView.RowFilter = "isleave=1";
                        dtLeaves = dtLeaveType.DefaultView.ToTable();
                    }
                    else if (Mode == "4")
                    {
                        dtLeaveType.DefaultView.RowFilter = "isleave=0 and isshifttype = 0";
                        dtLeaves = dtLeaveType.DefaultView.ToTable();
                    }
                    else
                    {
                        dtLeaves = dtLeaveType;
                    }
                    // A missing column in any row throws out of this loop into the outer catch.
                    // The types added before that row are still sent, and the comp-off and
                    // optional-holiday sections below are skipped.
                    for (int i = 0; i < dtLeaves.Rows.Count; i++)
                    {
                        DataRow dr = dtLeaves.Rows[i];
                        // att_categoryid records the category of a compensatory type. If several
                        // rows are compensatory, the last one in table order wins; if none is, it
                        // stays 0.
                        if (Conversion.C.Bool(dr["isCompensatory"]))
                        {
                            att_categoryid = Conversion.C.Int(dr["attendancecategory_pid"]);
                        }
                        lt = new LeaveTypes();
                        lt.LeaveID = Conversion.C.Int(dr["attendancetype_fid"]);
                        lt.LeaveCategoryID = Conversion.C.Int(dr["attendancecategory_pid"]);
                        lt.LeaveType = Conversion.C.Str(dr["attendancetypedisplayname"]);
                        lt.LeaveTypeCode = Conversion.C.Str(dr["attendancetypecode"]);
                        lt.IsCompensatory = Conversion.C.Bool(dr["isCompensatory"]);
                        lt.IsFutureDaysBlocked = Conversion.C.Bool(dr["isfuturedateblocked"]);
                        lt.IsCompulsoryReason = Conversion.C.Bool(dr["isreasoncompulsory"]);
                        lt.LeaveBalance = Conversion.C.Dbl(dr["displaybalanceleave"]);
                        lt.IsOptional = Conversion.C.Bool(dr["isOptional"]);
                        lt.NotapplicableToMale = Conversion.C.Bool(dr["notapplicabletomale"]);
                        lt.NotApplicableToFemale = Conversion.C.Bool(dr["notapplicabletofemale"]);
                        lt.IsOTHR = Conversion.C.Bool(dr["isothr"]);
                        lt.IsONDUTY = Conversion.C.Bool(dr["isOnDuty"]);
                        lt.IsWaiver = Conversion.C.Bool(dr["waiver"]);
                        lt.AttachPolicyDays = Conversion.C.Dbl(dr["attachpolicydays"]);
                        lt.IsSubType = Conversion.C.Bool(dr["isSubType"]);
                        lt.IsPredefinedReason = Conversion.C.Bool(dr["ispredefinedreason"]);
                        lt.ReasonLength = Conversion.C.Int(dr["reasonminchar"]);
                        // These two restrictions come from the logged-in user's settings, not from
                        // the row, so they are the same for every type in the list.
                        lt.RestrictODDayBasis = Conversion.C.Bool(Users.RestrictODDayBasis);
                        lt.RestrictODHourBasis = Conversion.C.Bool(Users.RestrictODHourBasis);
                        lt.RestrictHourBasis = Conversion.C.Bool(dr["restrict_hourbasis"]);
                        lt.RestrictDayBasis = Conversion.C.Bool(dr["restrict_daybasis"]);
                        lt.RestrictHalfDay = Conversion.C.Bool(dr["restrict_halfday"]);
                        if (dr["enablemultipleodappfortimebasis"] != null)
                            lt.EnablemultipleDatefortimebasis = Conversion.C.Bool(dr["enablemultipleodappfortimebasis"]);
                        levntype.Add(lt);
                    }
                }
                else
                {
                    writer.LogWrite("Error in load employee leave types " + model.ExceptionMsg + " " + model.Message);
                }

                #region "-- Compensatory leaves --"

                // Compensatory-off dates are worked out only for the leave category. leaveObj is
                // the type whose category matches att_categoryid; it receives the
                // IsCompensatoryOffUtilisation flag read from the employee's own policy below.
                if (Mode == "0")
                {
                    CopensatoryLeaveData cmp = null;
                    LeaveTypes leaveObj = levntype.Find(delegate(LeaveTypes abc) { return abc.LeaveCategoryID == att_categoryid; });
                    {
                        #region "-- Compensatory leaves --"

                        // The comp-off source data is read back from htLeave after Load rather
                        // than from DataSource, so it comes from the same dictionary that was
                        // passed in. The code treats table 0 as worked blocks (fromdate, todate,
                        // half flags, la_pid) and table 1 as claimed dates (compwork_date). Table
                        // 2 holds policies with attendancepolicyxml, and table 3 holds payroll
                        // months (monthval, monthstartdate, monthenddate).
                        DataSet ds = htLeave["CompensatoryLeaveData"] as DataSet;
                        if (ds != null)
                        {
                            DataTable dtLaPolicy = ds.Tables[2];
                            DataTable dtOtApp = ds.Tables[3];
                            // Claimed dates are narrowed to Users.LoginEmployeeId, whatever EmpID
                            // was passed in.
                            ds.Tables[1].DefaultView.RowFilter = "employee_fid = " + Users.LoginEmployeeId;
                            DataTable dtCompDates = ds.Tables[1].DefaultView.ToTable();
                            DataTable dtOtBlocks = ds.Tables[0];
                            bool IsCompensatoryOffUtilisation = false;
                            if (att_categoryid > 0)
                            {
                                // Matches a policy to the employee's own branch and grade. A
                                // branch-specific policy must match category, branch and grade; a
                                // company-wide one (ApplicabletoCompany=true) only category and
                                // grade. Branch and grade come from the first row of
                                // Users.DtEmployee, and only the first matching policy's XML is
                                // read.
                                dtLaPolicy.DefaultView.RowFilter = " (ApplicabletoCompany=false and attendancecategory_fid=" + att_categoryid + " and branch_fid=" + Conversion.C.Int(Users.DtEmployee.Rows[0]["branch_fid"]) + " and grade_fid=" + Conversion.C.Int(Users.DtEmployee.Rows[0]["grade_fid"]) + ") or (ApplicabletoCompany=true and Attendancecategory_fid=" + att_categoryid + " and grade_fid=" + Conversion.C.Int(Users.DtEmployee.Rows[0]["grade_fid"]) + ")";
                                if (dtLaPolicy.DefaultView.Count > 0)
                                {
                                    string AttendancePolicyXml = Conversion.C.Str(dtLaPolicy.DefaultView[0]["attendancepolicyxml"]);
                                    XmlDocument doc = new XmlDocument();
                                    doc.LoadXml(AttendancePolicyXml);
                                    // The flag is the value of the first attribute of the first
                                    // IsCompensatoryOffUtilisation element, whatever that
                                    // attribute is named. If the element is absent, the flag keeps
                                    // its default of false.
                                    if (doc.GetElementsByTagName("IsCompensatoryOffUtilisation").Count > 0)
                                    {
                                        IsCompensatoryOffUtilisation = Conversion.C.Bool(doc.GetElementsByTagName("IsCompensatoryOffUtilisation").Item(0).Attributes[0].Value);
                                        leaveObj.IsCompensatoryOffUtilisation = IsCompensatoryOffUtilisation;
                                    }
                                }
                            }
                            // Each worked block is checked against the policy for its own
                            // category, branch and grade, and blocks with no matching policy are
                            // skipped entirely. Inside a block the dates run day by day from
                            // fromdate to todate inclusive.
                            for (int i = 0; i < dtOtBlocks.Rows.Count; i++)
                            {
                                dtLaPolicy.DefaultView.RowFilter = " (ApplicabletoCompany=false and attendancecategory_fid=" + Conversion.C.Int(dtOtBlocks.Rows[i]["attendancecategory_pid"]) + " and branch_fid=" + Conversion.C.Int(dtOtBlocks.Rows[i]["branch_pid"]) + " and grade_fid=" + Conversion.C.Int(dtOtBlocks.Rows[i]["grade_pid"]) + ") or (ApplicabletoCompany=true and Attendancecategory_fid=" + Conversion.C.Int(dtOtBlocks.Rows[i]["attendancecategory_pid"]) + " and grade_fid=" + Conversion.C.Int(dtOtBlocks.Rows[i]["grade_pid"]) + ")";
                                if (dtLaPolicy.DefaultView.Count > 0)
                                {
                                    List<DateTime> monthwise = new List<DateTime>();
                                    // fromdate and todate are cast directly. A DBNull in either
                                    // throws into the outer catch, which ends the comp-off work
                                    // for this and all later blocks.
                                    DateTime fromdate = (DateTime)dtOtBlocks.Rows[i]["fromdate"];
                                    DateTime todate = (DateTime)dtOtBlocks.Rows[i]["todate"];
                                    DateTime date = (DateTime)dtOtBlocks.Rows[i]["fromdate"];
                                    int fromDateHalf = Conversion.C.Int(dtOtBlocks.Rows[i]["fromdatehalf"]);
                                    int toDateHalf = Conversion.C.Int(dtOtBlocks.Rows[i]["todatehalf"]);
                                    while (date <= todate)
                                    {
                                        if (Conversion.C.Str("PageType") == "A") //Approve
                                        {
                                            dtCompDates.DefaultView.RowFilter = " compwork_date ='" + date + "' ";
                                        }
                                        else
                                        {
                                            // Only claims with isdeleted = 0 block a date here, so
                                            // a date whose claim was deleted becomes available
                                            // again. A date that is still claimed is skipped
                                            // without producing an option.
                                            dtCompDates.DefaultView.RowFilter = " compwork_date ='" + date + "' and isdeleted = 0 ";
                                        }
                                        if (dtCompDates.DefaultView.Count > 0)
                                        {
                                            date = date.AddDays(1);
                                            continue;
                                        }
                                        // Only the first matching policy row is used, because the
                                        // loop always breaks after its first pass. If that policy
                                        // restricts utilisation, the date is tested against the
                                        // cutoff and added to monthwise when it is too old;
                                        // monthwise collects dates to leave out.
                                        for (int j = 0; j < dtLaPolicy.DefaultView.Count; j++)
                                        {
                                            string AttendancePolicyXml = Conversion.C.Str(dtLaPolicy.DefaultView[j]["attendancepolicyxml"]);
                                            XmlDocument doc = new XmlDocument();
                                            doc.LoadXml(AttendancePolicyXml);
                                            if (doc.GetElementsByTagName("IsCompensatoryOffUtilisation").Count > 0)
                                            {
                                                bool RestrictUtlisation = Conversion.C.Bool(doc.GetElementsByTagName("IsCompensatoryOffUtilisation").Item(0).Attributes[0].Value);
                                                // RestrictUtlistationTo gives the unit (days, weeks,
                                                // months, calendar or payroll, compared
                                                // case-insensitively) and RestrictUtlistationValue
                                                // gives the limit. Both elements must exist whenever
                                                // the flag element does; otherwise Item(0) is null
                                                // and the read throws into the outer catch.
                                                string RestrictCutoffPeriod = Conversion.C.Str(doc.GetElementsByTagName("RestrictUtlistationTo").Item(0).InnerText);
                                                int RestrictCutoffDays = Conversion.C.Int(doc.GetElementsByTagName("RestrictUtlistationValue").Item(0).InnerText);
                                                if (RestrictUtlisation)
                                                {
                                                    // Once set, IsCompensatoryOffUtilisation stays true
                                                    // for every later date and block, because nothing
                                                    // inside these loops sets it back to false.
                                                    IsCompensatoryOffUtilisation = true;
                                                    DateTime Today = DateTime.Now;
                                                    if (RestrictCutoffPeriod.ToLower() == "days")
                                                    {
                                                        // Days: the age (now minus the worked date, time of
                                                        // day included) is converted with C.Int and must not
                                                        // exceed the limit. With a limit of 30, a date 40
                                                        // days old is excluded and one 10 days old is kept.
                                                        if (Conversion.C.Int((Today - date).TotalDays) > RestrictCutoffDays)
                                                        {
                                                            monthwise.Add(date);
                                                        }
                                                    }
                                                    else if (RestrictCutoffPeriod.ToLower() == "weeks")
                                                    {
                                                        // Weeks compares fractional weeks. With a limit of
                                                        // 2, a date 15 days old (about 2.1 weeks) is
                                                        // excluded, while one 10 days old (about 1.4 weeks)
                                                        // is kept.
                                                        if ((Today - date).TotalDays / 7 > Conversion.C.Dbl(RestrictCutoffDays))
                                                        {
                                                            monthwise.Add(date);
                                                        }
                                                    }
                                                    else if (RestrictCutoffPeriod.ToLower() == "months")
                                                    {
                                                        // Months counts month boundaries only and ignores
                                                        // the day. A date worked in month 11 with today in
                                                        // month 2 of the next year gives 12 + 2 - 11 = 3,
                                                        // which is excluded under a limit of 2 and kept
                                                        // under a limit of 3.
                                                        if (((Today.Year - date.Year) * 12) + Today.Month - date.Month > Conversion.C.Dbl(RestrictCutoffDays))
                                                        {
                                                            monthwise.Add(date);
                                                        }
                                                    }
                                                    else if (RestrictCutoffPeriod.ToLower() == "calendar")
                                                    {
                                                        // Calendar keeps only dates inside the current
                                                        // calendar month, from its first day through its
                                                        // last; the numeric limit plays no part here.
                                                        DateTime date2 = Today;
                                                        DateTime month1 = new DateTime(date2.Year, date2.Month, 1);
                                                        DateTime month2 = month1.AddMonths(1);
                                                        DateTime month2End = month2.AddDays(-1);
                                                        if (!(month1 <= date && date <= month2End))
                                                        {
                                                            monthwise.Add(date);
                                                        }
                                                    }
                                                    else if (RestrictCutoffPeriod.ToLower() == "payroll")
                                                    {
                                                        // Payroll looks up the month whose monthval equals
                                                        // the worked date's yyyyMM digits as an int. The
                                                        // date is excluded when it lies outside that month's
                                                        // start and end dates. If no payroll row exists for
                                                        // that month, the date is kept.
                                                        dtOtApp.DefaultView.RowFilter = " monthval = " + Conversion.C.Int(date.ToString("yyyyMM")) + "";
                                                        if (dtOtApp.DefaultView.Count > 0)
                                                        {
                                                            DateTime startdate = Conversion.C.Date(dtOtApp.DefaultView[0]["monthstartdate"]);
                                                            DateTime enddate = Conversion.C.Date(dtOtApp.DefaultView[0]["monthenddate"]);
                                                            if (!(startdate <= date && date <= enddate))
                                                            {
                                                                monthwise.Add(date);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                        // The flag may already be true from the employee's own
                                        // policy or from an earlier block. While it is false, the
                                        // walk of this block stops at the first unclaimed date, so
                                        // such a block contributes no options.
                                        if (IsCompensatoryOffUtilisation)
                                        {
                                            cmp = new CopensatoryLeaveData();
                                            // DataValue is DateTime.ToString in the server's
                                            // current culture, while DataText uses the fixed
                                            // dd-MM-yyyy form.
                                            cmp.DataValue = date.ToString();
                                            // With the from-half flag the block's first date is
                                            // worth 0.5 and labelled "(Half Day)"; with the
                                            // to-half flag its last date is. Other dates are worth
                                            // 1. The to-half check runs second, so its result is
                                            // the one kept when both flags are set; in a one-day
                                            // block both give 0.5. Example: a three-day block with
                                            // only the from-half flag gives 0.5, 1 and 1.
                                            if (Conversion.C.Bool(fromDateHalf))
                                            {
                                                DateTime record = date;
                                                if (fromdate == record)
                                                {
                                                    cmp.DataText = date.ToString("dd-MM-yyyy") + " (Half Day)";
                                                    cmp.LaValue = 0.5;
                                                }
                                                else
                                                {
                                                    cmp.DataText = date.ToString("dd-MM-yyyy");
                                                    cmp.LaValue = 1;
                                                }
                                            }
                                            if (Conversion.C.Bool(toDateHalf))
                                            {
                                                DateTime record = date;
                                                if (todate == record)
                                                {
                                                    cmp.DataText = date.ToString("dd-MM-yyyy") + " (Half Day)";
                                                    cmp.LaValue = 0.5;
                                                }
                                                else
                                                {
                                                    cmp.DataText = date.ToString("dd-MM-yyyy");
                                                    cmp.LaValue = 1;
                                                }
                                            }
                                            if (!Conversion.C.Bool(fromDateHalf) && !Conversion.C.Bool(toDateHalf))
                                            {
                                                cmp.DataText = date.ToString("dd-MM-yyyy");
                                                cmp.LaValue = 1;
                                            }
                                            cmp.IsFromDateHalf = Conversion.C.Bool(fromDateHalf);
                                            cmp.IsToDateHalf = Conversion.C.Bool(toDateHalf);
                                            // WorkLeaveID is the la_pid of the worked block this
                                            // date came from.
                                            cmp.WorkLeaveID = Conversion.C.Int(dtOtBlocks.Rows[i]["la_pid"]);


                                            // The option is added only when its date is not among
                                            // the dates the cutoff rules placed in monthwise.
                                            bool match = true;
                                            for (int x = 0; x < monthwise.Count; x++)
                                            {
                                                if (monthwise[x] == date)
                                                {
                                                    match = false;
                                                    break;
                                                }
                                            }
                                            if (match)
                                            {
                                                cmpdata.Add(cmp);
                                            }
                                        }
                                        else
                                        {
                                            break;
                                        }
                                        date = date.AddDays(1);
                                    }
                                }
                            }
                        }
                        else
                        {
                            writer.LogWrite("Error in load employee leave types (Compensatory leaves)");
                        }

                        #endregion
                    }
                }

                #endregion

                #region "-- Optional Leaves --"

                // A fresh dictionary is used for the optional-holiday query, so no keys from the
                // type query carry over, while the same model instance is reused. A failure here
                // is logged without discarding the leave types or comp-off dates already
                // collected.
                htLeave = new HybridDictionary();
                htLeave["Mode"] = "D";
                htLeave["Type"] = "LoadOptionalDDL";
                htLeave["CheckAuth"] = 0;
                htLeave["ID"] = 0;
                OptionalLeaves optobj = null;
                try
                {
                    model.Load(htLeave);
                    DataTable dt = model.DataSource as DataTable;
                    if (dt != null)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow dr = dt.Rows[i];
                            // OptionalLeave is a display label: the holiday name followed by its
                            // dd-MM-yyyy date in square brackets.
                            optobj = new OptionalLeaves
                            {
                                OptionalLeaveID = Conversion.C.Str(dr["holiday_pid"]),
                                OptionalLeave = Conversion.C.Str(dr["holidayname"]) + " [" + Conversion.C.Date(dr["holidaydate"]).ToString("dd-MM-yyyy") + "]",
                                HolidayDate = Conversion.C.Date(dr["holidaydate"]).ToString("dd-MM-yyyy")
                            };
                            optdata.Add(optobj);
                        }
                    }
                }
                catch (Exception ex)
                {
                    writer.LogWrite("Error in load employee leave types (optional leaves) " + ex.Message);
                }


                #endregion

                // Clearing DtAttach drops any attachments staged through SaveDocuments before the
                // form was loaded. This runs only when the type query and comp-off section
                // finished without an exception.
                SessionValue.DeleteSessionValue("DtAttach");
            }
            catch (Exception ex)
            {
                writer.LogWrite("Error in Load Employee Leave types " + ex.Message);
            }

            #endregion
            // The comp-off list goes out under the key CompensaotryData exactly as spelled here.
            // LoadLeave uses the same spelling.
            string msg = "mycallback({\"LeaveTypes\":" + jss.Serialize(levntype) + ",\"CompensaotryData\":" + jss.Serialize(cmpdata) + ",\"OptionalData\":" + jss.Serialize(optdata) + "})";
            System.Web.HttpContext.Current.Response.Clear();
            System.Web.HttpContext.Current.Response.ContentType = "application/json";
            System.Web.HttpContext.Current.Response.Write(msg);
            System.Web.HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Loads one application by LAID for employee empid and returns it as a LeaveItem list
        /// built by GetList in "my" mode. When allowUtilization is true it also returns the
        /// compensatory worked dates recorded for that application's employee. The parameters
        /// arrive from the query string as typed values.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void LoadLeave(int LAID, int empid, bool allowUtilization)
        {
            LogWriter writer = new LogWriter("LoadLeave");
            JavaScriptSerializer jss = new JavaScriptSerializer();
            List<CopensatoryLeaveData> cmpdata = new List<CopensatoryLeaveData>();
            CopensatoryLeaveData cmp = null;
            string data = "";
            #region "Load leave data"

            HybridDictionary ht = new HybridDictionary();
            ht["Mode"] = "D";
            ht["Type"] = "LoadData";
            ht["ID"] = LAID;
            ht["LeaveAppType"] = "0";
            ht["TmpEmpID"] = empid;
            IModel model = new M_WF_LAConfig();

            try
            {
                model.Load(ht);
                DataSet ds = model.DataSource as DataSet;
                // If the model returns no DataSet, ds is null and this line throws. The catch logs
                // it and data stays empty.
                data = jss.Serialize(GetList("my", ds.Tables[0]));
                // Comp dates need rows in both tables. The filter uses the employee_fid of the
                // first application row, so only that employee's dates are listed. DataValue keeps
                // the raw compwork_date text, while DataText is dd-MM-yyyy.
                if (allowUtilization && ds.Tables[0].Rows.Count > 0 && ds.Tables[1].Rows.Count > 0)
                {

                    ds.Tables[1].DefaultView.RowFilter = " employee_fid = " + Conversion.C.Int(ds.Tables[0].Rows[0]["employee_fid"]);
                    for (int j = 0; j < ds.Tables[1].DefaultView.Count; j++)
                    {
                        cmp = new CopensatoryLeaveData();
                        cmp.DataValue = Conversion.C.Str(ds.Tables[1].DefaultView[j]["compwork_date"]);
                        cmp.DataText = Conversion.C.Date(ds.Tables[1].DefaultView[j]["compwork_date"]).ToString("dd-MM-yyyy");
                        cmpdata.Add(cmp);
                    }
                }
            }
            catch (Exception ex)
            {
                writer.LogWrite("Error in LoadLeave " + ex.Message);
            }

            #endregion

            string message = "mycallback({\"LeaveItem\":" + data + ",\"CompensaotryData\":" + jss.Serialize(cmpdata) + "})";
            System.Web.HttpContext.Current.Response.Clear();
            System.Web.HttpContext.Current.Response.ContentType = "application/json";
            System.Web.HttpContext.Current.Response.Write(message);
            System.Web.HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Submits a leave, attendance-regularisation or adjustment application for the logged-in
        /// employee. The lock-date check comes first, then staged attachments are read from
        /// session. One request dictionary is built, validated by
        /// LeaveApplicationValidation.ValidateLA, and then, with Type switched to InsertLA, passed
        /// to model.Create. The normal path clears DtAttach before writing the reply; the two early
        /// returns leave it in place.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void InsertLeave(string laData)
        {
            #region "---- Variable Declaration ----"
            LogWriter writer = new LogWriter("Insert Leave");
            JavaScriptSerializer jss = new JavaScriptSerializer();
            LeaveResult result = new LeaveResult();
            HybridDictionary ht = new HybridDictionary();
            // Values arrive as objects rather than typed fields, so every read below converts
            // through C.Str, C.Bool, C.Int, C.Dbl or C.Date.
            HybridDictionary HdLeave = jss.Deserialize<HybridDictionary>(laData);
            string message = "";
            string PromptBlock = "";
            DataTable dt = null;

            #endregion

            #region "-- Attachment Check --"

            try
            {
                // CheckLockDate returns false when the range falls in a locked attendance period,
                // and its message is sent straight back. This early reply uses Flush with
                // CompleteRequest instead of End, and CompleteRequest does not stop execution, so
                // the explicit return is what ends the method.
                if (!CheckLockDate(Conversion.C.Date(HdLeave["LeaveFrom"]), Conversion.C.Date(HdLeave["LeaveTo"]), out PromptBlock))
                {
                    result.IsSuccess = false;
                    result.Message = PromptBlock;

                    message = "mycallback(" + jss.Serialize(result) + ")";
                    System.Web.HttpContext.Current.Response.Clear();
                    System.Web.HttpContext.Current.Response.ContentType = "application/json";
                    System.Web.HttpContext.Current.Response.AddHeader("content-length", message.Length.ToString());
                    System.Web.HttpContext.Current.Response.Flush();
                    System.Web.HttpContext.Current.Response.Write(message);
                    System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
                    return;
                }

                // Files staged by SaveDocuments live in session under DtAttach. Whether any are
                // present later decides whether the certificate-attachment validation is switched
                // off.
                if (SessionValue.GetSessionValue("DtAttach") is DataTable)
                {
                    dt = (DataTable)SessionValue.GetSessionValue("DtAttach");
                    DataTable newdt = dt.Clone();
                    if (!Conversion.C.IsBlank(Conversion.C.Str(ht["DeletedAttIDs"]).Trim(',')))
                    {
                        string[] SelectedArray = (string[])ht["DeletedAttIDs"];
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (Array.IndexOf(SelectedArray, Conversion.C.Int(dt.Rows[i]["la_document_pid"])) != -1)
                            {
                                newdt.Rows.Add(dt.Rows[i].ItemArray);
                            }
                        }
                        dt.Rows.Clear();
                        dt = newdt;
                    }
                }
            }
            catch (Exception ee)
            {
                // A failure in this stage marks the result as failed with a "1" prefix on the
                // message but does not stop the method. Later stages can still overwrite the
                // result.
                result.IsSuccess = false;
                result.Message = "1" + ee.Message;
                writer.LogWrite("Error in Insert leave (CheckLockDate) " + ee.Message);
            }

            #endregion

            #region "-- Leave Type --"

            try
            {
                // Type is set to InsertLA here but replaced by ValidateLeaveApplication further
                // down before any call. The insert step sets it back once validation passes.
                ht["Type"] = "InsertLA";
                ht["Mode"] = "D";
                // Dates written as SQL text are wrapped in single quotes, and client-supplied ones
                // have embedded quotes doubled. The dtLeaveFrom and dtLeaveTo keys further down
                // carry the same dates as DateTime values.
                ht["LADate"] = "'" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
                ht["LeaveFrom"] = "'" + Conversion.C.Str(HdLeave["LeaveFrom"]).Replace("'", "''") + "'";
                ht["LeaveTo"] = "'" + Conversion.C.Str(HdLeave["LeaveTo"]).Replace("'", "''") + "'";
                ht["LeaveType"] = Conversion.C.Str(HdLeave["LeaveTypeID"]);
                ht["LeaveTypeName"] = Conversion.C.Str(HdLeave["LeaveType"]);
                ht["LeaveReson"] = Conversion.C.Str(HdLeave["LeaveReason"]);
                ht["LeaveRemarks"] = Conversion.C.Str(HdLeave["LeaveRemarks"]);
                ht["FromHalf"] = Conversion.C.Bool(HdLeave["FromDateHalf"]);
                ht["FromFirstHalf"] = Conversion.C.Bool(HdLeave["FromDateFirstHalf"]);
                ht["FromSecondHalf"] = Conversion.C.Bool(HdLeave["FromDateSecondHalf"]);
                ht["ToHalf"] = Conversion.C.Bool(HdLeave["ToDateHalf"]);
                ht["ToFirstHalf"] = Conversion.C.Bool(HdLeave["ToDateFirstHalf"]);
                ht["IsCompensatory"] = "0";
                ht["DutyBasis"] = Conversion.C.Str(HdLeave["DutyBasis"]);
                ht["OnDutyBasisMode"] = Conversion.C.Str(HdLeave["HourBasisMode"]);
                // An empty middle name leaves two adjacent spaces after joining, and Replace turns
                // each such pair into one space.
                ht["EmployeeName"] = Conversion.C.Str(Users.LoginEmployeeFName + " " + Users.LoginEmployeeEName + " " + Users.LoginEmployeeLName).Replace("  ", " ");
                ht["EmployeeCode"] = Users.LoginEmployeeCode;
                ht["OtherEmpList"] = "";
                ht["CreatedBy"] = Users.UserID;
                ht["IsMssLA_Insert"] = false;
                ht["CreatedBy_Emp"] = Users.LoginEmployeeId;
                ht["AttCategoryID"] = Conversion.C.Str(HdLeave["LeaveTypeID"]);
                DateTime dtFrom = Conversion.C.Date(HdLeave["LeaveFrom"]);
                DateTime dtTo = Conversion.C.Date(HdLeave["LeaveTo"]);
                double TotalDays = 0;
                // The day count is the whole-day span plus one, minus 0.5 for each half-day end.
                // From day 10 to day 12 gives 2 + 1 = 3; FromDateHalf makes it 2.5, and ToDateHalf
                // as well makes it 2. A single half day gives 1 - 0.5 = 0.5. .Days drops the time
                // of day, and a To date before From gives zero or less.
                TotalDays = dtTo.Subtract(dtFrom).Days + 1;
                if (Conversion.C.Bool(HdLeave["FromDateHalf"])) {
                    TotalDays = TotalDays - 0.5;
                }
                if (Conversion.C.Bool(HdLeave["ToDateHalf"]))
                {
                    TotalDays = TotalDays - 0.5;
                }
                ht["TotalDays"] = TotalDays;
                ht["CcTo"] = Conversion.C.Str(HdLeave["CC"]);
                ht["IsEncashment"] = false;
                ht["totalhours"] = Conversion.C.Dbl(HdLeave["TotalHours"]);
                ht["TotalTime"] = Conversion.C.Dbl(HdLeave["TotalHours"]);
                // Times default to the literal text null. When supplied, FromTime and ToTime
                // become quoted, quote-doubled SQL literals, while fromtime and totime keep the
                // raw client value. A default HybridDictionary compares keys case-sensitively, so
                // these are four separate entries.
                ht["FromTime"] = "null";
                ht["ToTime"] = "null";
                ht["fromtime"] = "null";
                ht["totime"] = "null";
                if (Conversion.C.Str(HdLeave["FromTime"]) != "") {
                    ht["FromTime"] = "'" + Conversion.C.Str(HdLeave["FromTime"]).Replace("'", "''") + "'";
                }
                if (Conversion.C.Str(HdLeave["FromTime"]) != "")
                {
                    ht["fromtime"] = HdLeave["FromTime"];
                }
                if (Conversion.C.Str(HdLeave["ToTime"]) != "") {
                    ht["totime"] = HdLeave["ToTime"];
                }
                if (Conversion.C.Str(HdLeave["ToTime"]) != "")
                {
                    ht["ToTime"] = "'" + Conversion.C.Str(HdLeave["ToTime"]).Replace("'", "''") + "'";
                }
                try
                {
                    // An AcrossNextDay value that fails conversion is ignored, and the key stays
                    // unset.
                    ht["AcrossNextDay"] = Conversion.C.Int(HdLeave["AcrossNextDay"]);
                }
                catch { }
                ht["ShiftName"] = "";
                ht["ShiftStarttime"] = "";
                ht["ShiftEndtime"] = "";
                ht["EncashmentDays"] = "";
                ht["IsShiftRegularisation"] = false;
                ht["AllowCompensatory"] = Conversion.C.Bool(HdLeave["AllowCompensatory"]);
                ht["IsCompensatoryOffApp"] = false;
                ht["LeaveTypeAttendanceCategory"] = Conversion.C.Str(HdLeave["LeaveCategoryID"]);
                ht["Type"] = "ValidateLeaveApplication";
                ht["ValidationType"] = "Apply";
                ht["level"] = 1;
                // For the validator, FromDateHalf is true when either half of the from date is
                // chosen. FromHalf, set earlier, carries the client's own flag.
                ht["FromDateHalf"] = Conversion.C.Bool(HdLeave["FromDateFirstHalf"]) || Conversion.C.Bool(HdLeave["FromDateSecondHalf"]);
                ht["IsFrom1stHalf"] = Conversion.C.Bool(HdLeave["FromDateFirstHalf"]);
                ht["IsFrom2ndHalf"] = Conversion.C.Bool(HdLeave["FromDateSecondHalf"]);
                ht["ToDateHalf"] = Conversion.C.Bool(HdLeave["ToDateHalf"]);
                ht["IsTo1stHalf"] = Conversion.C.Bool(HdLeave["ToDateFirstHalf"]);
                ht["IsHalf"] = 0;
                ht["EmployeeID"] = Users.LoginEmployeeId;
                ht["EnableDateAttendance"] = false;
                // EnableDateAttendance is switched on when the user's resource table has a PAY_DW
                // row that is not deactivated; a null deactivatedbyclient counts as not
                // deactivated. The filter remains on Users.DtAppResources.DefaultView after this
                // method.
                Users.DtAppResources.DefaultView.RowFilter = "res_pid = 'PAY_DW' and isnull(deactivatedbyclient,0) = 0";
                if (Users.DtAppResources.DefaultView.Count > 0)
                {
                    ht["EnableDateAttendance"] = true;
                }
                ht["dtLeaveFrom"] = Conversion.C.Date(HdLeave["LeaveFrom"]);
                ht["dtLeaveTo"] = Conversion.C.Date(HdLeave["LeaveTo"]);
                ht["dtLADate"] = Conversion.C.Date(DateTime.Now).ToString("yyyy-MM-dd");
                ht["ApplicationID"] = 0;
                ht["CheckAttPolicy"] = false;
                ht["TmpEmpID"] = Users.LoginEmployeeId;
                ht["CrntAppCompID"] = Users.CompanyID;
                ht["EnableSubType"] = 0;
                try
                {
                    // RequestType is compared case-insensitively. leave gives LeaveAppType 0;
                    // attendance gives 4 and turns on the attendance-policy check; adjust or
                    // adjustment gives 1 and sets IsCompensatory to "1". Any other value leaves
                    // LeaveAppType unset. The same mapping is applied again before insertion.
                    if (Conversion.C.Str(HdLeave["RequestType"]).ToLower() == "Leave".ToLower())
                    {
                        ht["LeaveAppType"] = 0;
                    }
                    else if (Conversion.C.Str(HdLeave["RequestType"]).ToLower() == "Attendance".ToLower())
                    {
                        ht["LeaveAppType"] = 4;
                        ht["CheckAttPolicy"] = true;
                    }
                    else if (Conversion.C.Str(HdLeave["RequestType"]).ToLower() == "Adjust".ToLower() || Conversion.C.Str(HdLeave["RequestType"]).ToLower() == "Adjustment".ToLower())
                    {
                        ht["LeaveAppType"] = 1;
                        ht["IsCompensatory"] = "1";
                    }
                    ht["CheckShifTimings"] = Conversion.C.Bool(HdLeave["CheckShifTimings"]);
                    // Every occurrence of the text AUTO is removed from the attendance type code
                    // before it is sent on.
                    ht["AttendanceTypeCode"] = Conversion.C.Str(HdLeave["AttendanceTypeCode"]).Replace("AUTO", "");
                }
                catch (Exception)
                {
                }

                #region "----Comp ----"

                double cmpDays = 0;
                string cmpdaysval = "";
                Dictionary<DateTime, int> CompDateList = null;
                // cboUtiData lists the chosen comp-off dates as comma-separated entries of
                // date|id|fromHalf|toHalf. Each entry adds 0.5 days when either half flag is true
                // and 1 otherwise. One half-day entry plus one full entry gives cmpDays 1.5 and
                // two yyyy-MM-dd dates in cmpdaysval. An entry with fewer than four parts, or a
                // repeated date, throws into the outer catch with a "2" message.
                if (!Conversion.C.IsBlank(HdLeave["cboUtiData"]))
                {
                    CompDateList = new Dictionary<DateTime, int>();
                    string[] cmplistval = Conversion.C.Str(HdLeave["cboUtiData"]).Split(',');
                    for (int i = 0; i < cmplistval.GetLength(0); i++)
                    {
                        if (!Conversion.C.IsBlank(cmplistval[i]))
                        {
                            string[] cmpdate = Conversion.C.Str(cmplistval[i]).Split('|');
                            CompDateList.Add(Conversion.C.Date(cmpdate[0]), Conversion.C.Int(cmpdate[1]));
                            if (Conversion.C.Bool(cmpdate[2]) || Conversion.C.Bool(cmpdate[3]))
                            {
                                cmpDays = cmpDays + 0.5;
                            }
                            else
                            {
                                cmpDays++;
                            }
                            cmpdaysval = cmpdaysval + Conversion.C.Date(cmpdate[0]).ToString("yyyy-MM-dd") + ",";
                        }
                    }
                    // For validation, CompensatoryData is the comma-separated date text. Before
                    // insertion it is replaced by the date-to-id dictionary.
                    ht["CompensatoryData"] = cmpdaysval;
                }

                #endregion
                writer.LogWrite("leave - before validate");
                // Certificate validation is requested when the type has attachment-policy days
                // above 0, but it is turned off again when any staged attachment exists.
                ht["ValidateCertificateAtt"] = Conversion.C.Dbl(HdLeave["AttachPolicyDays"]) > 0 ? true : false;
                if (dt != null) {
                    if (dt.Rows.Count > 0) {
                        ht["ValidateCertificateAtt"] = false;
                    }
                }
                ht["FromMobileApp"] = true;
                IModel model = new M_WF_LAConfig();
                HybridDictionary hdt = null;
                try
                {
                    // isSuccess 0 means validation failed and 2 means a warning; any other value
                    // goes on toward insertion. On failure PromptBlock becomes a "prompt,block"
                    // pair of 1/0 digits, e.g. "1,0" for a prompt only, and stays null when
                    // neither flag is set. <br/> tags in the validator message are replaced with
                    // spaces.
                    hdt = LeaveApplicationValidation.ValidateLA(ht);
                    writer.LogWrite("leave - after validate");
                    if (Conversion.C.Int(hdt["isSuccess"]) == 0 )
                    {
                        result.IsSuccess = false;
                        result.Message = Conversion.C.Str(hdt["ErrorMsg"]).Replace("<br/>", " ");
                        if (Conversion.C.Bool(hdt["isPrompt"]) || Conversion.C.Bool(hdt["isBlock"])) {
                            result.PromptBlock = Conversion.C.Bool(hdt["isPrompt"]) ? "1" : "0";
                            result.PromptBlock = result.PromptBlock + "," + (Conversion.C.Bool(hdt["isBlock"]) ? "1" : "0");
                        }
                    }
                    else
                    {
                        // A warning (isSuccess 2) with WarnAndProceed true is sent back as a
                        // failure with PromptBlock "2,0", and nothing is inserted. With
                        // WarnAndProceed false the request carries on to insertion.
                        if (Conversion.C.Int(hdt["isSuccess"]) == 2 && Conversion.C.Bool(HdLeave["WarnAndProceed"])) 
                        {
                            result.IsSuccess = false;
                            result.Message = Conversion.C.Str(hdt["ErrorMsg"]).Replace("<br/>", " ");
                            result.PromptBlock += "2,0";
                            message = "mycallback(" + jss.Serialize(result) + ")";
                            System.Web.HttpContext.Current.Response.Clear();
                            System.Web.HttpContext.Current.Response.ContentType = "application/json";
                            System.Web.HttpContext.Current.Response.AddHeader("content-length", message.Length.ToString());
                            System.Web.HttpContext.Current.Response.Flush();
                            System.Web.HttpContext.Current.Response.Write(message);
                            System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
                            return;
                        }
                        // From here the same dictionary serves the insert: the comp-off data
                        // becomes the date-to-id dictionary, and the half-day keys are restored
                        // from the client flags.
                        ht["CompensatoryData"] = CompDateList;
                        ht["Type"] = "InsertLA";
                        ht["FromHalf"] = Conversion.C.Bool(HdLeave["FromDateHalf"]);
                        ht["FromFirstHalf"] = Conversion.C.Bool(HdLeave["FromDateFirstHalf"]);
                        ht["FromSecondHalf"] = Conversion.C.Bool(HdLeave["FromDateSecondHalf"]);
                        ht["ToHalf"] = Conversion.C.Bool(HdLeave["ToDateHalf"]);
                        ht["ToFirstHalf"] = Conversion.C.Bool(HdLeave["ToDateFirstHalf"]);
                        try
                        {
                            if (Conversion.C.Str(HdLeave["RequestType"]).ToLower() == "Leave".ToLower())
                            {
                                ht["LeaveAppType"] = 0;
                            }
                            else if (Conversion.C.Str(HdLeave["RequestType"]).ToLower() == "Attendance".ToLower())
                            {
                                ht["LeaveAppType"] = 4;
                                ht["CheckAttPolicy"] = true;
                            }
                            else if (Conversion.C.Str(HdLeave["RequestType"]).ToLower() == "Adjust".ToLower() || Conversion.C.Str(HdLeave["RequestType"]).ToLower() == "Adjustment".ToLower())
                            {
                                ht["LeaveAppType"] = 1;
                                ht["IsCompensatory"] = "1";
                            }
                        }
                        catch (Exception)
                        {
                        }

                        // The comp-off path is taken when the client marks the leave compensatory
                        // and AllowCompensatory is true. It needs chosen dates, and the leave's
                        // TotalDays must equal their summed value exactly. With 2.5 leave days
                        // against cmpDays of 2, the request is refused without calling Create.
                        if (Conversion.C.Bool(HdLeave["isCompensatory"]) && Conversion.C.Bool(ht["AllowCompensatory"]))
                        {
                            if (Conversion.C.IsBlank(HdLeave["cboUtiData"]))
                            {
                                result.IsSuccess = false;
                                result.Message = "Compensatory off dates are not available.";
                            }
                            else
                            {
                                // LeaveFromDate takes the client's LADate value unchanged.
                                ht["LeaveFromDate"] = HdLeave["LADate"];
                                ht["IsCompensatoryOffApp"] = true;
                                if (TotalDays != cmpDays)
                                {
                                    result.IsSuccess = false;
                                    result.Message = "Leave Application total days should not be greater than Comp-off days.";
                                }
                                else
                                {
                                    model.Create(ht);

                                    // Success is read from model.ResultType. On failure the
                                    // exception text is preferred over the model message whenever
                                    // it is not blank.
                                    result.IsSuccess = model.ResultType == Enums.Result.Success;
                                    result.Message = model.ResultType == Enums.Result.Success ? "Leave applied successfully." : Conversion.C.IsBlank(model.ExceptionMsg) ? model.Message : model.ExceptionMsg;
                                }
                            }
                        }
                        else
                        {
                            // The regular path. An exception from Create is caught here and
                            // reported with a "3" prefix on the message.
                            try
                            {
                                writer.LogWrite("leave - before apply");
                                model.Create(ht);
                                writer.LogWrite("leave - after apply");

                                string message1 = "Leave applied successfully.";
                                if (Conversion.C.Str(HdLeave["RequestType"]).ToLower() == "Attendance".ToLower())
                                {
                                    message1 = "Attendance regularisation submitted successfully.";
                                }
                                result.IsSuccess = model.ResultType == Enums.Result.Success;
                                result.Message = model.ResultType == Enums.Result.Success ? message1 : Conversion.C.IsBlank(model.ExceptionMsg) ? model.Message : model.ExceptionMsg;
                            }
                            catch (Exception ex)
                            {
                                result.IsSuccess = false;
                                result.Message = "3" + ex.Message;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception escaping validation or the insert handlers is only logged here.
                    // result keeps whatever state it already had, and a new LeaveResult has
                    // IsSuccess false.
                    writer.LogWrite("Error in Insert Leave (validation) " + ex.Message);
                }

            }
            catch (Exception ex) {
                result.IsSuccess = false;
                result.Message = "2" + ex.Message;
                writer.LogWrite("Error in Insert Leave " + ex.Message);
            }
            #endregion

            // The staged attachments are cleared whatever the outcome, so a failed submission
            // needs the files uploaded again.
            SessionValue.SetSessionValue("DtAttach", null);
            message = "mycallback(" + jss.Serialize(result) + ")";
            System.Web.HttpContext.Current.Response.Clear();
            System.Web.HttpContext.Current.Response.ContentType = "application/json";
            System.Web.HttpContext.Current.Response.Write(message);
            System.Web.HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Returns false with msg filled when the requested dates fall in a locked attendance
        /// period, and true otherwise. That includes cases where the lock data cannot be loaded or
        /// an exception occurs, which are only logged. Table 0 row 0 holds the settings: None true
        /// disables locking. checkSelfServiceManualLockDate selects a fixed lock date; otherwise a
        /// cutoff is computed from the payroll period in table 1 plus a grace period. Either check
        /// applies only when both dates have values.
        /// </summary>
        public bool CheckLockDate(DateTime? dtFrom, DateTime? dtTo, out string msg)
        {
            LogWriter writer = new LogWriter("Check Lock date");
            DateTime? dtCutOffDate = null;
            msg = "";
            bool isLock = false;
            HybridDictionary htLoad = new HybridDictionary();
            htLoad["Mode"] = "D";
            htLoad["Type"] = "SelfServiceLoadLockAttendanceDate";
            IModel model = new M_WF_LAConfig();
            try
            {
                model.Load(htLoad);
                DataSet ds = model.DataSource as DataSet;

                if (ds != null)
                {
                    if (ds.Tables.Count > 0)
                    {
                        ds.Tables[0].TableName = "tbl_attendancelock";
                        ds.Tables[1].TableName = "tbl_monthvalpart";
                        DateTime? DateFrom = dtFrom;
                        DateTime? DateTo = dtTo;
                        if (ds.Tables["tbl_attendancelock"].Rows.Count > 0)
                        {
                            if (!Conversion.C.Bool(ds.Tables["tbl_attendancelock"].Rows[0]["None"]))
                            {
                                if (Conversion.C.Bool(ds.Tables["tbl_attendancelock"].Rows[0]["checkSelfServiceManualLockDate"]))
                                {
                                    dtCutOffDate = Conversion.C.Date(ds.Tables["tbl_attendancelock"].Rows[0]["SelfServiceManualLockDate"]);
                                    if (DateFrom.HasValue && DateTo.HasValue)
                                    {
                                        // Manual lock: the request is locked when either date is
                                        // earlier than the lock date, and the message shows that
                                        // date as dd/MM/yyyy.
                                        if (DateFrom < dtCutOffDate || DateTo < dtCutOffDate)
                                        {
                                            msg = "Attendance Data is locked upto " + Conversion.C.Date(dtCutOffDate).ToString("dd/MM/yyyy") + ".";
                                            isLock = false;
                                            return isLock;
                                        }
                                    }
                                }
                                else if (!Conversion.C.Bool(ds.Tables["tbl_attendancelock"].Rows[0]["checkSelfServiceManualLockDate"]))
                                {
                                    int mode = Conversion.C.Int(ds.Tables["tbl_attendancelock"].Rows[0]["SelfServiceAutoCutoff"]);
                                    // The grace period, in days, is added to the end of the
                                    // payroll period to get the last moment at which entries for
                                    // that period are still accepted.
                                    int SelfServiceGracePeriod = Conversion.C.Int(ds.Tables["tbl_attendancelock"].Rows[0]["SelfServiceGracePeriod"]);
                                    if (DateFrom.HasValue && DateTo.HasValue)
                                    {
                                        int month = Conversion.C.Date(DateFrom).Month;
                                        int year = Conversion.C.Date(DateFrom).Year;
                                        int todatemonth = Conversion.C.Date(DateTo).Month;
                                        int todateyear = Conversion.C.Date(DateTo).Year;
                                        // The period row is chosen by the month number of the from
                                        // date and the current company, and only the first match
                                        // is used. With no match the range is allowed.
                                        DataRow[] dr = ds.Tables["tbl_monthvalpart"].Select("monthvalpartno ='" + month + "' and company_fid=" + Users.CompanyID + "");
                                        if (dr.Length > 0)
                                        {
                                            // Period start and end are stored as dd/MM/yyyy text.
                                            // The last four characters, the year, are replaced by
                                            // the from date's year for the start and by the to
                                            // date's year for the end. The text is then split on
                                            // '/' to build the dates.
                                            string fromdt = Conversion.C.Str(dr[0]["monthvalpartstartdate"]);
                                            string stdt = fromdt.Remove(fromdt.Length - 4, 4) + Conversion.C.Str(year);
                                            string todt = Conversion.C.Str(dr[0]["monthvalpartenddate"]);
                                            todt = todt.Remove(todt.Length - 4, 4);
                                            todt = todt + Conversion.C.Str(todateyear);
                                            string[] stdate = stdt.Split('/');
                                            string[] todate = todt.Split('/');
                                            DateTime dtdate = new DateTime(Conversion.C.Int(stdate[2]), Conversion.C.Int(stdate[1]), Conversion.C.Int(stdate[0]));
                                            DateTime dttodate = new DateTime(Conversion.C.Int(todate[2]), Conversion.C.Int(todate[1]), Conversion.C.Int(todate[0]));
                                            // The range is allowed only when now is on or before
                                            // period end plus grace, and both dates are on or
                                            // before the period end. With grace 5 and a period
                                            // ending on day 25, the cutoff is day 30. On day 28 a
                                            // request up to day 25 passes and one reaching day 26
                                            // is locked; after day 30 every request for the period
                                            // is locked.
                                            dtCutOffDate = dttodate.AddDays(SelfServiceGracePeriod);
                                            if (!(dtCutOffDate >= DateTime.Now && DateFrom <= dttodate && DateTo <= dttodate))
                                            {
                                                msg = "Attendance Data is locked upto " + dttodate.ToString("dd/MM/yyyy") + ".";
                                                isLock = false;
                                                return isLock;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    writer.LogWrite("Error in Check Lock date " + model.ExceptionMsg + " " + model.Message);
                }
            }
            catch (Exception ex)
            {
                writer.LogWrite("Error in Check Lock date " + ex.Message);
            }
            // Reaching here means no lock applied, or the check could not be completed.
            return true;
        }

        /// <summary>
        /// Accepts or rejects one application as the logged-in approver. laData is a JSON object
        /// with LAID, Action, Applevel, LeaveTypeID, Remarks, LeaveFrom, LeaveTo and RequestType.
        /// The lock check and the attachment check both run first. A lock blocks the update, but
        /// the attachment check still runs; pending attachments end the request immediately with
        /// their own message.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void UpdateLeave(string laData)
        {
            LogWriter writer = new LogWriter("Update Leave");
            JavaScriptSerializer jss = new JavaScriptSerializer();
            LeaveResult result = new LeaveResult();
            HybridDictionary ht = jss.Deserialize<HybridDictionary>(laData);
            DateTime dtFrom = Conversion.C.Date(ht["LeaveFrom"]);
            DateTime dtTo = Conversion.C.Date(ht["LeaveTo"]);
            bool IsSuccess = true;
            string PromptBlock = "";
            if (!CheckLockDate(Conversion.C.Date(ht["LeaveFrom"]), Conversion.C.Date(ht["LeaveTo"]), out PromptBlock))
            {
                IsSuccess = false;
                result.IsSuccess = false;
                result.Message = PromptBlock;
                writer.LogWrite("Error in Update Leave " + PromptBlock);
            }

            #region "-- Attachment Check --"

            {
                // The approver may act only when every attachment on the application is addressed
                // to them and already approved (approved = 1). An attachment for another receiver,
                // or one of theirs not yet approved, stops the request. An application with no
                // attachments passes. Errors while loading attachments are swallowed and the
                // update goes ahead.
                HybridDictionary htAtt = new HybridDictionary();
                htAtt["Mode"] = "D";
                htAtt["Type"] = "LoadAttachmentData";
                htAtt["ID"] = Conversion.C.Str(ht["LAID"]);
                IDao daoAttach = new EasyPay.Model.DAO.MsSql.LA_Attachment();
                string exMsg = "";
                try
                {
                    DataTable dtCheck = daoAttach.SelectData(htAtt, out exMsg);
                    if (dtCheck != null)
                    {
                        bool IsAvail = false;
                        if (dtCheck.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtCheck.Rows.Count; i++)
                            {
                                if (Conversion.C.Int(dtCheck.Rows[i]["receiver_user_fid"]) == Users.UserID)
                                {
                                    if (Conversion.C.Int(dtCheck.Rows[i]["approved"]) == 1)
                                        continue;
                                    else
                                    {
                                        IsAvail = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    IsAvail = true;
                                    break;
                                }
                            }
                            if (IsAvail)
                            {
                                result.IsSuccess = false;
                                result.Message = "Please approve attachment first.";
                                writer.LogWrite("Error in Attachment authorisation Please approve attachment first.");

                                string messages = "mycallback(" + jss.Serialize(result) + ")";
                                System.Web.HttpContext.Current.Response.Clear();
                                System.Web.HttpContext.Current.Response.ContentType = "application/json";
                                System.Web.HttpContext.Current.Response.Write(messages);
                                System.Web.HttpContext.Current.Response.End();
                                return;
                            }
                        }
                    }
                }
                catch (Exception) { }
            }
            #endregion

            if (IsSuccess)
            {
                HybridDictionary htLeave = new HybridDictionary();

                string Action = Conversion.C.Str(ht["Action"]);
                htLeave["Mode"] = "D";
                htLeave["ID"] = Conversion.C.Str(ht["LAID"]);
                htLeave["Remarks"] = Conversion.C.Str(ht["Remarks"]);
                htLeave["LeaveType"] = Conversion.C.Str(ht["LeaveTypeID"]);
                HybridDictionary hlevel = new HybridDictionary();
                // The model takes per-application maps keyed by LAID (level, leave type and
                // encashment 0) even for a single application. MultipleLeaveUpdate sends the same
                // shape.
                hlevel.Add(Conversion.C.Int(ht["LAID"]), Conversion.C.Str(ht["Applevel"]));
                htLeave["hLEVEL"] = hlevel;
                htLeave["CheckAttPolicy"] = false;
                HybridDictionary hltype = new HybridDictionary();
                hltype.Add(Conversion.C.Int(ht["LAID"]), Conversion.C.Int(ht["LeaveTypeID"]));
                htLeave["LT"] = hltype;
                htLeave["DoValidation"] = true;
                HybridDictionary hEncash = new HybridDictionary();
                hEncash.Add(Conversion.C.Int(ht["LAID"]), 0);
                htLeave["Encashment"] = hEncash;
                // Action is compared case-sensitively here, A for accept and R for reject, whereas
                // MultipleLeaveUpdate lowercases it first.
                if (Action == "A") //if approved
                {
                    htLeave["Type"] = "AcceptLA";
                }
                else if (Action == "R") //If rejected
                {
                    htLeave["Type"] = "RejectLA";
                }
                htLeave["IsCancelApp"] = false;
                htLeave["CompanyID"] = Users.CompanyID;
                htLeave["From_AutoAuthorise"] = false;
                htLeave["SenderEmpID"] = Users.LoginEmployeeId;
                IModel model = new M_WF_LAConfig();

                try
                {
                    // Update reports through a HybridDictionary in DataSource. IsSuccess 0 gives
                    // the error text behind a fixed prefix. IsWarning 1 gives the warning text,
                    // which replaces the error text when both are set. IsAllow gives its own
                    // message. Only when none of these applies does model.ResultType decide
                    // success.
                    model.Update(htLeave);
                    result.IsSuccess = false;
                    HybridDictionary hdr = (HybridDictionary)model.DataSource;
                    if (Conversion.C.Int(hdr["IsSuccess"]) == 0 || Conversion.C.Int(hdr["IsWarning"]) == 1)
                    {
                        if (Conversion.C.Int(hdr["IsSuccess"]) == 0) {
                            result.IsSuccess = false;
                            result.Message = "Following applications could not be accepted due to below given reasons " + Conversion.C.Str(hdr["ErrorMSG"]);
                        }
                        if (Conversion.C.Int(hdr["IsWarning"]) == 1)
                        {
                            result.IsSuccess = false;
                            result.Message = Conversion.C.Str(hdr["WarningMSG"]);
                        }
                    }
                    else
                    {
                        if (Conversion.C.Bool(hdr["IsAllow"]))
                        {
                            result.IsSuccess = false;
                            result.Message = Conversion.C.Str(hdr["AllowMSG"]);
                        }
                        else
                        {
                            result.IsSuccess = model.ResultType == Enums.Result.Success;
                            if (model.ResultType != Enums.Result.Success) {
                                result.Message = Conversion.C.IsBlank(model.Message) ? model.ExceptionMsg : model.Message;
                            }
                        }
                    }
                    string message = "Leave";
                    if (Conversion.C.Str(ht["RequestType"]).ToLower() == "Attendance".ToLower())
                    {
                        message = "Attendance regularisation";
                    }
                    // On success the message is replaced by fixed wording naming Leave or
                    // Attendance regularisation. Any Action other than A is reported with the
                    // rejected wording.
                    if (Action == "A")
                    {
                        result.Message = result.IsSuccess ? message+" application accepted successfully." : result.Message;
                    }
                    else
                    {
                        result.Message = result.IsSuccess ? message + " application rejected successfully." : result.Message;
                    }
                }
                catch (Exception ex)
                {
                    result.IsSuccess = false;
                    result.Message = ex.Message;
                    writer.LogWrite("Error in Update Leave " + ex.Message);
                }
            }
            string message2 = "mycallback(" + jss.Serialize(result) + ")";
            System.Web.HttpContext.Current.Response.Clear();
            System.Web.HttpContext.Current.Response.ContentType = "application/json";
            System.Web.HttpContext.Current.Response.Write(message2);
            System.Web.HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Builds two 30-day notification lists: requests others submitted to the user
        /// (RequestReceived) and decisions on the user's own requests (MyLeaveStatus). UserID,
        /// CompanyID, EmployeeID and DB come from the request body rather than from the session
        /// user. The reply is plain JSON without the mycallback wrapper.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void LeaveNotification(string nfyData)
        {
            LogWriter writer = new LogWriter("Leave Notification");
            JavaScriptSerializer jss = new JavaScriptSerializer();
            HybridDictionary ht = jss.Deserialize<HybridDictionary>(nfyData);
            ht["UserID"] = ht["UserID"];
            ht["CompanyID"] = ht["CompanyID"];
            ht["EmployeeID"] = ht["EmployeeID"];
            // DB from the request selects the database: it becomes CurrentDatabase when AppManager
            // runs with multiple databases, and DatabaseName otherwise.
            if (AppManager.MultiDatabase)
            {
                AppManager.CurrentDatabase = Conversion.C.Str(ht["DB"]);
            }
            else
            {
                AppManager.DatabaseName = Conversion.C.Str(ht["DB"]);
            }
            
            string message = "";
            string exMsg = "";
            // The arrays are assembled by hand. Each item is serialised and followed by a comma,
            // and the closing code trims the trailing comma and adds "]". With no items the result
            // is "[]"; with two it is "[{...},{...}]".
            string Received = "[";
            string Status = "[";

            LANotification lanot = null;
            LANotification lsNot = null;

            #region "-- Notifications --"

            HybridDictionary ht1 = new HybridDictionary();
            ht1["Mode"] = "D";
            ht1["Type"] = "LoadNotifications";
            ht1["LeaveAppType"] = "0";
            ht1["FromMobileApp"] = true;
            ht1["UserID"] = ht["UserID"];
            ht1["CompanyID"] = ht["CompanyID"];
            ht1["EmployeeID"] = ht["EmployeeID"];
            ht1["FromDate"] = "'" + DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd") + " 00:00:00'";
            ht1["ToDate"] = "'" + DateTime.Now.ToString(AppManager.DbDateFormat) + " 23:59:59.999' ";
            ht1["IsDateFilter"] = 1;
            IDao dao = new EasyPay.Model.DAO.MsSql.Login();

            try
            {
                DataSet dsAll = dao.SelectDataSet(ht1, out exMsg);
                if (dsAll != null)
                {
                    // Table 1 holds applications sent to the user. Only RECEIVE rows with action
                    // SUBMIT become notifications, phrased as "name [code] has made a <category>
                    // request" followed by the dates.
                    dsAll.Tables[1].DefaultView.RowFilter = "subaction='RECEIVE'";
                    DataTable dt = dsAll.Tables[1].DefaultView.ToTable();

                    string FromUser = "";
                    string MsgText = "";
                    string IDs = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        if (Conversion.C.Str(dr["action"]) == "SUBMIT")
                        {
                            FromUser = "";
                            FromUser = Conversion.C.Str(dr["EMP_NAME"]) + " [" + Conversion.C.Str(dr["EMP_CODE"]) + "]" + " has made a " + Conversion.C.Str(dr["attendancecategorydisplayname"]) + " request";
                            if (!Conversion.C.IsBlank(dr["fromdate"]) & !Conversion.C.IsBlank(dr["todate"]))
                            {
                                // The dates are compared as text. Different values give "from MMM
                                // dd to MMM dd" and equal ones "for MMM dd"; if either is blank,
                                // no date part is added.
                                if (Conversion.C.Str(dr["fromdate"]) != Conversion.C.Str(dr["todate"]))
                                {
                                    FromUser = FromUser + " from " + Conversion.C.Date(dr["fromdate"]).ToString("MMM dd") + " to " + Conversion.C.Date(dr["todate"]).ToString("MMM dd");
                                }
                                else
                                {
                                    FromUser = FromUser + " for " + Conversion.C.Date(dr["fromdate"]).ToString("MMM dd");
                                }
                            }
                            IDs = Conversion.C.Str(dr["LA_pid"]);
                            MsgText = FromUser;
                            lanot = new LeaveRequest.LANotification() { IDs = IDs, Msg = MsgText };
                            Received = Received + jss.Serialize(lanot) + ",";
                        }
                    }
                    // Table 2 holds the user's own applications. RECEIVE rows with ACCEPT or
                    // REJECT become status notifications, and other actions are skipped.
                    dsAll.Tables[2].DefaultView.RowFilter = "subaction='RECEIVE'";
                    dt = dsAll.Tables[2].DefaultView.ToTable();
                    IDs = "";
                    MsgText = "";
                    FromUser = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        if (Conversion.C.Str(dr["action"]) == "ACCEPT" || Conversion.C.Str(dr["action"]) == "REJECT")
                        {
                            FromUser = Conversion.C.Str(dr["attendancetypedisplayname"]) + " request " + (Conversion.C.Str(dr["action"]) == "ACCEPT" ? "accepted" : "rejected");
                            if (!Conversion.C.IsBlank(dr["fromdate"]) & !Conversion.C.IsBlank(dr["todate"]))
                            {
                                if (Conversion.C.Str(dr["fromdate"]) != Conversion.C.Str(dr["todate"]))
                                {
                                    FromUser = FromUser + " from " + Conversion.C.Date(dr["fromdate"]).ToString("MMM dd") + " to " + Conversion.C.Date(dr["todate"]).ToString("MMM dd");
                                }
                                else
                                {
                                    FromUser = FromUser + " for " + Conversion.C.Date(dr["fromdate"]).ToString("MMM dd");
                                }
                            }
                            IDs = Conversion.C.Str(dr["LA_pid"]);
                            MsgText = FromUser;
                            lsNot = new LeaveRequest.LANotification() { IDs = IDs, Msg = MsgText };
                            Status = Status + jss.Serialize(lsNot) + ",";
                        }
                        else
                            continue;
                    }
                }
                else
                {
                    writer.LogWrite("Error in Leave Notification " + dao.ExceptionMsg + " " + dao.Msg);
                }
            }
            catch (Exception ex)
            {
                writer.LogWrite("Error in Leave Notification " + ex.Message);
            }

            #endregion

            message = "{\"RequestReceived\":" + Received.Trim(',') + "],\"MyLeaveStatus\":" + Status.Trim(',') + "]}";
            System.Web.HttpContext.Current.Response.Clear();
            System.Web.HttpContext.Current.Response.ContentType = "application/json";
            System.Web.HttpContext.Current.Response.Write(message);
            System.Web.HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Bulk accept/reject: laData is a JSON array of GetMultipleLeaveData items, and remarks
        /// applies to all of them. Each item goes to model.Update on the same model instance, and
        /// its outcome is appended to a combined report as one "name - message" line. An exception
        /// on one item adds only its message, and the loop carries on with the next.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void MultipleLeaveUpdate(string laData, string remarks)
        {
            string status = "";
            StringBuilder updateResult = new StringBuilder();
            JavaScriptSerializer jss = new JavaScriptSerializer();
            LeaveResult result = new LeaveResult();
            IModel model = new M_WF_LAConfig();
            GetMultipleLeaveData[] LeaveData = jss.Deserialize<GetMultipleLeaveData[]>(laData);
            int i = 0;
            
            for (i = 0; i < LeaveData.Length; i++)
            {
                try
                {
                    DateTime dtFrom = LeaveData[i].LeaveFrom;
                    DateTime dtTo = LeaveData[i].LeaveTo;
                    HybridDictionary ht = new HybridDictionary();

                    string Action = LeaveData[i].Action;
                    ht["Mode"] = "D";
                    ht["ID"] = Conversion.C.Str(LeaveData[i].LAID);
                    ht["Remarks"] = remarks;
                    ht["LeaveType"] = Conversion.C.Str(LeaveData[i].LeaveTypeID);
                    HybridDictionary hlevel = new HybridDictionary();
                    hlevel.Add(LeaveData[i].LAID, Conversion.C.Str(LeaveData[i].Applevel));
                    ht["hLEVEL"] = hlevel;
                    ht["CheckAttPolicy"] = false;
                    HybridDictionary hltype = new HybridDictionary();
                    hltype.Add(LeaveData[i].LAID, Conversion.C.Str(LeaveData[i].LeaveTypeID));
                    ht["LT"] = hltype;
                    ht["DoValidation"] = true;
                    HybridDictionary hEncash = new HybridDictionary();
                    hEncash.Add(LeaveData[i].LAID, 0);
                    ht["Encashment"] = hEncash;
                    status = Action;
                    // Action is lowercased before matching, so a or A accepts and r or R rejects.
                    if (Action.ToLower() == "a") //if approved
                    {
                        ht["Type"] = "AcceptLA";
                    }
                    else if (Action.ToLower() == "r") //If rejected
                    {
                        ht["Type"] = "RejectLA";
                    }
                    ht["IsCancelApp"] = false;
                    ht["CompanyID"] = Users.CompanyID;
                    ht["From_AutoAuthorise"] = false;
                    ht["SenderEmpID"] = Users.LoginEmployeeId;
                    
                    model.Update(ht);
                    HybridDictionary hdr = (HybridDictionary)model.DataSource;
                    if (Conversion.C.Int(hdr["IsSuccess"]) == 0 || Conversion.C.Int(hdr["IsWarning"]) == 1)
                    {
                        if (Conversion.C.Int(hdr["IsSuccess"]) == 0)
                        {
                            updateResult.Append(LeaveData[i].EmpName + " - " + Conversion.C.Str(hdr["ErrorMSG"]) + Environment.NewLine);
                        }
                        if (Conversion.C.Int(hdr["IsWarning"]) == 1)
                        {
                            updateResult.Append(LeaveData[i].EmpName + " - " + Conversion.C.Str(hdr["WarningMSG"]) + Environment.NewLine);
                        }
                    }
                    else if (status == "A")
                    {
                        updateResult.Append(LeaveData[i].EmpName + " - Leave application accepted successfully." + Environment.NewLine);
                    }
                    else
                    {
                        updateResult.Append(LeaveData[i].EmpName + " - Leave application rejected successfully." + Environment.NewLine);
                    }

                }
                catch (Exception ex)
                {
                    updateResult.Append(ex.Message);
                }
            }
            // The overall IsSuccess and the Accept/Reject heading both come from the last item
            // processed. status holds that item's Action, and model.ResultType reflects its
            // Update. With an empty array status stays empty, and the heading reads Reject.
            result.IsSuccess = model.ResultType == Enums.Result.Success;
            result.Message = "Leave " + (status.ToLower() == "a" ? "Accept" : "Reject") + " Action result" + Environment.NewLine + updateResult.ToString();
            string message2 = "mycallback(" + jss.Serialize(result) + ")";
            System.Web.HttpContext.Current.Response.Clear();
            System.Web.HttpContext.Current.Response.ContentType = "application/json";
            System.Web.HttpContext.Current.Response.Write(message2);
            System.Web.HttpContext.Current.Response.End();
        }


        #region "----Classes----"

        /// <summary>
        /// One optional-holiday choice for the leave form. OptionalLeaveID is the holiday_pid as
        /// text, and HolidayDate is dd-MM-yyyy text.
        /// </summary>
        private class OptionalLeaves
        {
            public string OptionalLeaveID { get; set; }
            public string OptionalLeave { get; set; }
            public string HolidayDate { get; set; }
        }

        /// <summary>
        /// One selectable compensatory-off date. LaValue is 0.5 for a half-day end of the worked
        /// block and 1 otherwise. LoadLeave fills only DataValue and DataText, leaving the half
        /// flags, WorkLeaveID and LaValue at their defaults.
        /// </summary>
        private class CopensatoryLeaveData
        {
            public string DataValue { get; set; }
            public string DataText { get; set; }
            public bool IsFromDateHalf { get; set; }
            public bool IsToDateHalf { get; set; }
            public int WorkLeaveID { get; set; }
            public double LaValue { get; set; }

        }

        /// <summary>
        /// A leave-type entry sent to the form. Most flags copy columns of the type query.
        /// RestrictODDayBasis and RestrictODHourBasis come from the user settings, and
        /// IsCompensatoryOffUtilisation is set only on the compensatory type, from the employee's
        /// policy XML.
        /// </summary>
        private class LeaveTypes
        {
            public int LeaveID { get; set; }
            public int LeaveCategoryID { get; set; }
            public string LeaveType { get; set; }
            public string LeaveTypeCode { get; set; }
            public bool IsCompensatory { get; set; }
            public bool IsFutureDaysBlocked { get; set; }
            public bool IsCompulsoryReason { get; set; }
            public bool IsOptional { get; set; }
            public double LeaveBalance { get; set; }
            public bool IsCompensatoryOffUtilisation { get; set; }
            public bool NotapplicableToMale { get; set; }
            public bool NotApplicableToFemale { get; set; }
            public bool IsOTHR { get; set; }
            public bool IsONDUTY { get; set; }
            public bool IsWaiver { get; set; }
            public double AttachPolicyDays { get; set; }
            public bool IsSubType { get; set; }
            public bool IsPredefinedReason { get; set; }
            public int ReasonLength { get; set; }
            public bool RestrictODHourBasis { get; set; }
            public bool RestrictODDayBasis { get; set; }
            public bool RestrictDayBasis { get; set; }
            public bool RestrictHourBasis { get; set; }
            public bool RestrictHalfDay { get; set; }
            public bool EnablemultipleDatefortimebasis { get; set; }
        }

        /// <summary>
        /// Reply shape for the insert, update and authorisation methods. PromptBlock is a
        /// comma-separated pair of digits from validation, such as "1,0", or "2,0" for a warning;
        /// it stays null when unused.
        /// </summary>
        private class LeaveResult
        {
            public bool IsSuccess { get; set; }
            public string Message { get; set; }
            public string PromptBlock { get; set; }
        }

        /// <summary>
        /// Row shape shared by the leave-list and single-leave replies, filled from a movement row
        /// by GetList.
        /// </summary>
        public class LeaveItem
        {
            public int LAID { get; set; }
            public string LaAppDate { get; set; }
            public int EmpID { get; set; }
            public int LeaveTypeID { get; set; }
            public string FromDate { get; set; }
            public string ToDate { get; set; }
            public int Level { get; set; }
            public bool IsFromDateHalf { get; set; }
            public bool IsFromFirstHalf { get; set; }
            public bool IsFromSecondHalf { get; set; }
            public bool IsToDateHalf { get; set; }
            public bool IsToFirstHalf { get; set; }
            public string Reason { get; set; }
            public string Remarks { get; set; }
            public string LeaveType { get; set; }
            public double TotalDays { get; set; }
            public string AuthoriserName { get; set; }
            public string Action { get; set; }
            public string DisplayLaDate { get; set; }
            public string MovementDate { get; set; }
            public string DisplayFromDate { get; set; }
            public string DisplayToDate { get; set; }
            public string DisplayStatusDate { get; set; }
            public int AttachmentCount { get; set; }
            public int NotApproved_AttachmentCount { get; set; }
            public bool IsTimeBasis { get; set; }
            public string LeaveTime { get; set; }
            public string TotalHours { get; set; }
        }

        /// <summary>
        /// IDs holds one LA_pid as text, and Msg holds the ready-to-display sentence.
        /// </summary>
        public class LANotification
        {
            public string IDs { get; set; }
            public string Msg { get; set; }
        }

        /// <summary>
        /// One item of the bulk-approval array. LAID keys the per-application maps, Applevel and
        /// LeaveTypeID fill them, Action picks accept or reject, and EmpName labels the result
        /// line.
        /// </summary>
        public class GetMultipleLeaveData
        {
            public int LAID { get; set; }
            public string EmpName { get; set; }
            public int LeaveTypeID { get; set; }
            public DateTime LeaveFrom { get; set; }
            public DateTime LeaveTo { get; set; }
            public int Applevel { get; set; }
            public string Action { get; set; }
        }

        #endregion

        #endregion

        #region "---- LA Attachment ----"

        /// <summary>
        /// Approved is true only for attachments of the logged-in employee. Status is Submitted,
        /// Accepted or Rejected, or null for any other approved code.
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
        /// Lists the attachments of one application, given by the ID in atchInfo. The approved code
        /// maps 0 to Submitted, 1 to Accepted and 2 to Rejected. An attachment belonging to someone
        /// else and addressed to a different user is shown as Submitted whatever its real state.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void GetAttachmentList(string atchInfo)
        {
            LogWriter writer = new LogWriter("Attachment List");
            JavaScriptSerializer jss = new JavaScriptSerializer();
            HybridDictionary ht = new HybridDictionary();
            Dictionary<string, string> data = jss.Deserialize<Dictionary<string, string>>(atchInfo);
            List<AttachmentItem> attachList = new List<AttachmentItem>();
            ht = new HybridDictionary();
            ht["Mode"] = "D";
            ht["Type"] = "LoadAttachmentData";
            ht["ID"] = data["ID"];
            IDao dao = new EasyPay.Model.DAO.MsSql.LA_Attachment();
            string Error = "";
            string message = "";
            try
            {
                DataTable dt = dao.SelectData(ht, out Error);
                AttachmentItem attachObj = null;
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        attachObj = new AttachmentItem();
                        attachObj.AttachmentID = Conversion.C.Int(dr["la_document_pid"]);
                        attachObj.AttachName = Conversion.C.Str(dr["documentname"]);
                        attachObj.Description = Conversion.C.Str(dr["documentdescription"]);

                        if (Conversion.C.Int(dr["approved"]) == 0)
                        {
                            attachObj.Status = "Submitted";
                        }
                        if (Conversion.C.Int(dr["approved"]) == 1)
                        {
                            attachObj.Status = "Accepted";
                        }
                        if (Conversion.C.Int(dr["approved"]) == 2)
                        {
                            attachObj.Status = "Rejected";
                        }
                        try
                        {
                            // Approved is set to true only for the logged-in employee's own files;
                            // every other branch leaves it false.
                            if (Conversion.C.Int(dr["employee_fid"]) == Users.LoginEmployeeId)
                            {
                                attachObj.Approved = true;
                            }
                            else
                            {
                                if (Conversion.C.Int(dr["receiver_user_fid"]) != Users.UserID)
                                {
                                    attachObj.Status = "Submitted";
                                }
                                if (Conversion.C.Int(dr["receiver_user_fid"]) == Users.UserID)
                                {
                                    if (attachObj.Status != "Accepted")
                                    {
                                        attachObj.Approved = false;
                                    }
                                }
                                else
                                {
                                    attachObj.Approved = false;
                                }
                            }
                        }
                        catch (Exception)
                        {

                        }
                        // ActionDate stays null until an action has been recorded, and is shown as
                        // MMM dd once one has.
                        if (!Conversion.C.IsBlank(dr["actiondate"]))
                        {
                            attachObj.ActionDate = Conversion.C.Date(dr["actiondate"]).ToString("MMM dd");
                        }
                        attachObj.EmpName = Conversion.C.Str(dr["empname"]);
                        attachList.Add(attachObj);
                    }
                }
                else
                {
                    writer.LogWrite("Error in Attachment list " + dao.ExceptionMsg + " " + dao.Msg);
                }
            }
            catch (Exception ex)
            {
                writer.LogWrite("Error in Attachment list " + ex.Message);
            }
            message = "mycallback({" + jss.Serialize("AttachmentList") + ":" + jss.Serialize(attachList) + "})";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(message);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Stages one uploaded file in the session table DtAttach so that InsertLeave finds it when
        /// the application is submitted. Each call appends a row, and the first call creates the
        /// table with its column layout. DocData carries AttID, FileArray (base64 file content),
        /// FileName, ActualFileName and FileDesc. New rows start unapproved, with la_fid 0 and the
        /// logged-in employee as owner.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void SaveDocuments(string DocData)
        {
            JavaScriptSerializer jss = new JavaScriptSerializer();
            HybridDictionary Attachingfiles = jss.Deserialize<HybridDictionary>(DocData);
            DataTable HistorydtLeaveAttachment = null;
            if (SessionValue.GetSessionValue("DtAttach") is DataTable)
            {
                HistorydtLeaveAttachment = (DataTable)SessionValue.GetSessionValue("DtAttach");
            }
            if (HistorydtLeaveAttachment == null)
            {
                HistorydtLeaveAttachment = new DataTable();
                HistorydtLeaveAttachment.Columns.Add("la_document_pid", typeof(int));
                HistorydtLeaveAttachment.Columns.Add("la_fid", typeof(int));
                HistorydtLeaveAttachment.Columns.Add("document", typeof(byte[]));
                HistorydtLeaveAttachment.Columns.Add("documentdate", typeof(DateTime));
                HistorydtLeaveAttachment.Columns.Add("documentname");
                HistorydtLeaveAttachment.Columns.Add("actualname");
                HistorydtLeaveAttachment.Columns.Add("documentdescription");
                HistorydtLeaveAttachment.Columns.Add("approved_str");
                HistorydtLeaveAttachment.Columns.Add("approved", typeof(int));
                HistorydtLeaveAttachment.Columns.Add("employee_fid", typeof(int));
            }
            DataRow dr = HistorydtLeaveAttachment.NewRow();
            dr["la_document_pid"] = Conversion.C.Int(Attachingfiles["AttID"]);
            dr["la_fid"] = 0;
            // Invalid base64 throws FormatException here. It is not caught, so the row is not
            // added and no success reply is written.
            dr["document"] = Convert.FromBase64String(Conversion.C.Str(Attachingfiles["FileArray"]));
            dr["documentname"] = Attachingfiles["FileName"];
            dr["documentdate"] = DateTime.Now;
            dr["actualname"] = Conversion.C.Str(Attachingfiles["ActualFileName"]);
            dr["documentdescription"] = Conversion.C.Str(Attachingfiles["FileDesc"]);
            dr["approved_str"] = "Not Approved";
            dr["approved"] = 0;
            dr["employee_fid"] = Users.LoginEmployeeId;
            HistorydtLeaveAttachment.Rows.Add(dr);
            // The table is written back to session so that a newly created one becomes the
            // DtAttach entry that later calls and InsertLeave read.
            SessionValue.SetSessionValue("DtAttach", HistorydtLeaveAttachment);
            string message = "mycallback('successful')";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.AddHeader("content-length", message.Length.ToString());
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.Write(message);
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// Accepts or rejects the attachments of one application. The JSON holds LaID and, under a
        /// key equal to that LaID value, an object keyed "0", "1", ... whose entries each carry
        /// AttachmentPid and Action. Every entry is sent to the DAO even after a failure. The reply
        /// reports failure with the last error text if any update returned one.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void AttachmentAuthorisation(string AttachmentData)
        {
            LogWriter writer = new LogWriter("Attachment authorisation");
            string Error = "";
            JavaScriptSerializer jss = new JavaScriptSerializer();
            LeaveResult result = new LeaveResult();
            IDao dao = new EasyPay.Model.DAO.MsSql.LA_Attachment();
            Dictionary<string, object> data = jss.Deserialize<Dictionary<string, object>>(AttachmentData);
            Dictionary<string, object> AttachData = (Dictionary<string, object>)data[Conversion.C.Str(data["LaID"])];
            HybridDictionary ht = new HybridDictionary();
            ht["Mode"] = "D";
            ht["Type"] = "AcceptRejectLAAttachment";
            bool IsAccepted = true;
            string message = "";
            try
            {
                // Entries are looked up by consecutive numbers from 0 to Count - 1. A gap in the
                // numbering throws KeyNotFoundException, which stops the remaining updates and is
                // reported through the catch.
                for (int i = 0; i < AttachData.Count; i++)
                {
                    Dictionary<string, object> AttachItem = (Dictionary<string, object>)AttachData[Conversion.C.Str(i)];
                    ht["LAAttachmentID"] = AttachItem["AttachmentPid"];
                    ht["Action"] = Conversion.C.Str(AttachItem["Action"]);
                    dao.UpdateData(ht, out Error);
                    if (!Conversion.C.IsBlank(Error))
                    {
                        IsAccepted = false;
                        message = Error;
                    }
                }
                if (IsAccepted)
                {
                    message = "All attachments are approved successfully.";
                }
                result.IsSuccess = IsAccepted;
                result.Message = message;
            }
            catch (Exception ex)
            {
                result.IsSuccess = false;
                result.Message = ex.Message;
                writer.LogWrite("Error in Attachment Authorisation" + ex.Message);
            }

            string Message = "mycallback(" + jss.Serialize(result) + ")";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.AddHeader("content-length", Message.Length.ToString());
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.Write(Message);
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }


        /// <summary>
        /// DownloadPath holds only a file name inside view\temp, not a full path.
        /// </summary>
        public class DocumentResult
        {
            public bool Success { get; set; }
            public string Error { get; set; }
            public string DownloadPath { get; set; }
        }

        /// <summary>
        /// Writes a stored document to a uniquely named file under view\temp and returns that file
        /// name. docInfo carries ID and DocType for the PrintReimDocument query and, in
        /// multi-database mode, DBName. The reply is plain JSON that starts as Success false with
        /// "File not found.", so a missing row or a refused name reports that text.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json, UseHttpGet = true)]
        public void DownloadAttachment(string docInfo)
        {
            LogWriter writer = new LogWriter("Download Attachment");
            JavaScriptSerializer jss = new JavaScriptSerializer();
            Dictionary<string, string> data = jss.Deserialize<Dictionary<string, string>>(docInfo.ToString());
            DocumentResult DocResult = new DocumentResult();
            DocResult.Success = false;
            DocResult.Error = "File not found.";

            try
            {
                HybridDictionary ht = new HybridDictionary();
                ht["Mode"] = "D";
                ht["Type"] = "PrintReimDocument";
                ht["ID"] = data["ID"];
                ht["DocType"] = data["DocType"];
                ht["FromMobileApp"] = true;
                string DBName = AppManager.DatabaseName;
                if (AppManager.MultiDatabase)
                {
                    try
                    {
                        // A DBName containing ';' raises ArgumentException, which the empty catch
                        // absorbs, as it does a missing DBName key. The default database name is
                        // then kept and CurrentDatabase is not changed.
                        if (Conversion.C.Str(data["DBName"]).Contains(";"))
                            throw new ArgumentException("Invalid database name.");
                        AppManager.CurrentDatabase = Conversion.C.Str(data["DBName"]);
                        DBName = Conversion.C.Str(data["DBName"]);
                    }
                    catch { }
                }
                // A data tier is constructed with a connection string built from the AppManager
                // server, user and password settings and the chosen database name; the instance is
                // not kept in a variable.
                new MSDataTier("server=" + AppManager.ServerName + ";database=" + DBName + ";uid=" + AppManager.DbUser + ";pwd=" + AppManager.DbPass);
                IModel model = new M_WF_Reimbursement();
                model.Load(ht);
                DataTable dt = model.DataSource as DataTable;
                if (dt != null)
                {
                    try
                    {
                        if (dt.Rows.Count > 0)
                        {
                            byte[] b1 = (byte[])dt.Rows[0]["document"];
                            // Path.GetFileName keeps only the file-name part of actualname, and
                            // spaces become underscores. Names whose extension
                            // IsServerScriptExtension lists are not written, and neither is an
                            // empty name.
                            string Name = Path.GetFileName(Conversion.C.Str(dt.Rows[0]["actualname"]).Replace(" ", "_"));
                            if (Name != "" && !IsServerScriptExtension(Path.GetExtension(Name)))
                            {
                                // The extension is taken from the last dot; a name without a dot
                                // makes Substring(-1) throw, and the inner catch reports it. The
                                // new name is the base name, then the 32 hex digits of a GUID,
                                // then the extension, so report.pdf becomes report plus 32 hex
                                // digits plus .pdf. Replace removes every occurrence of the
                                // extension text from the name, not only the ending.
                                string Extension = Name.Substring(Name.LastIndexOf('.'));
                                string myPath = "";
                                myPath = HttpRuntime.AppDomainAppPath + "view\\temp\\" + Name.Replace(Extension, "") + Guid.NewGuid().ToString().Replace("-", "") + Extension;
                                // WriteAllBytes replaces any file of the same name. The GUID part
                                // makes each name new, so repeated downloads leave separate files
                                // in view\temp.
                                File.WriteAllBytes(myPath, b1);
                                myPath = Path.GetFileName(myPath);
                                DocResult.Success = true;
                                DocResult.DownloadPath = myPath;
                                DocResult.Error = "File created successfully";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        DocResult.Error = ex.Message;
                        writer.LogWrite("Error in Download Attachment " + ex.Message);
                    }
                }
                else
                {
                    writer.LogWrite("Error in Download Attachment " + model.ExceptionMsg + " " + model.Message);
                }
            }
            catch (Exception ex)
            {
                DocResult.Error = ex.Message;
                writer.LogWrite("Error in Download Attachment " + ex.Message);
            }
            Context.Response.Clear();
            Context.Response.ContentType = "application/json";
            Context.Response.Write(jss.Serialize(DocResult));
            Context.Response.End();
        }

        /// <summary>
        /// True when the extension, lowercased with the invariant culture, is one of the listed
        /// server-page, handler or configuration extensions. A null extension counts as empty and
        /// gives false. Path.GetExtension includes the leading dot, which matches the form of the
        /// list entries.
        /// </summary>
        private static bool IsServerScriptExtension(string extension)
        {
            string[] blocked = { ".aspx", ".asp", ".ashx", ".asmx", ".ascx", ".asax", ".axd", ".cshtml", ".vbhtml", ".svc", ".config", ".master", ".soap", ".rem", ".cer", ".shtml", ".shtm", ".stm" };
            return Array.IndexOf(blocked, (extension ?? "").ToLowerInvariant()) >= 0;
        }
        #endregion
    }
}
