/*
 * Builds the logged-in employee's profile and a paged, sortable employee list, and sends each to
 * browser script as text the client can run or parse. GetEmpProfile and GetMyProfile both read the
 * first row of Users.DtEmployee. GetMyProfile also runs a three-statement query through M_Login
 * for the reporting person and KYC number, and attaches a default picture as base64. GetEmployees
 * calls GetEmployeeSql to build one SQL batch that counts all matching rows and returns the rows
 * up to the end of the requested page. GetEmployees then cuts out that page and wraps the result
 * in a jqGrid-shaped object.
 */
using System; using System.IO;
using System.Collections.Generic; using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Text.RegularExpressions;
using EasyPay;using System.Web.Script.Services;
using EasyPay.Model;using Conversion;
namespace EasyPayMobile.Services
{
    /// <summary>
    /// ScriptService together with ScriptMethod(UseHttpGet = true) lets browser script call these
    /// methods with plain GET requests. The void methods write their own response text, so the
    /// declared JSON response format does not shape what they send.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class EmployeeProfile : System.Web.Services.WebService
    {
        /// <summary>
        /// Returns a fixed string; as a non-void web method, its return value is serialized by the
        /// framework instead of being written by hand.
        /// </summary>
        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }
        /// <summary>
        /// Writes a fixed callback-wrapped literal. The content-length header uses the string's
        /// character count, which equals its byte count only because the literal is plain ASCII.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = true)]
        public void Test1()
        {
            var codeVal = "mycallback({\"a\": 1})";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.AddHeader("content-length",
                                                   codeVal.Length.ToString());
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.Write(codeVal);
            // CompleteRequest skips the remaining pipeline events without throwing, whereas the
            // profile methods below stop the request with Response.End.
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }
        /// <summary>
        /// Result shape for GetEmpProfile. EmpData maps display labels to values. DP is never
        /// assigned in GetEmpProfile, so it always serializes as null.
        /// </summary>
        private class EmpProfile
        {
            public int EmpID { get; set; }
            public Dictionary<string, string>  EmpData { get; set; }
            public string DP { get; set; }
        }
        /// <summary>
        /// Result shape for GetMyProfile: Personal and BasicInfo hold labelled values, and DP
        /// carries the base64 text of a JPEG re-encoding of a default picture.
        /// </summary>
        private class MyProfile
        {
            public int EmpID { get; set; }
            public string MyEmpCode { get; set; }
            public string MyName { get; set; }
            public Dictionary<string, string> Personal { get; set; }
            public Dictionary<string, string> BasicInfo { get; set; }
            public string DP { get; set; }
        }
        /// <summary>
        /// Sends a flat label-to-value profile of the logged-in employee as "mycallback(...)". When
        /// no employee row is present it logs the problem and still sends an object with EmpID 0
        /// and EmpData null.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = true)]
        public void GetEmpProfile()
        {
            LogWriter logWriter = new LogWriter("Employee Profile");
            JavaScriptSerializer ser = new JavaScriptSerializer();
            EmpProfile empProfile = new EmpProfile();
            // Row 0 of Users.DtEmployee is treated as the logged-in employee; any further rows are
            // ignored.
            if (Users.DtEmployee.Rows.Count > 0)
            {
                DataRow dr = Users.DtEmployee.Rows[0];
                empProfile.EmpID = Users.LoginEmployeeId;   
                
                string empName = "";
                // With no title, gender picks the prefix: blank or "m"/"M" gives "Mr. ", anything
                // else "Mrs. ". For example, gender "F" with fname "Asha", mname "", lname "Rao"
                // gives "Mrs. Asha  Rao", with two spaces because the blank middle name keeps both
                // separators.
                if (Conversion.C.IsBlank(dr["title"]))
                {
                    if (Conversion.C.IsBlank(dr["gender"]) || Conversion.C.Str(dr["gender"]).ToLower() == "m")
                        empName = "Mr. " + Conversion.C.Str(dr["fname"]) + " " + Conversion.C.Str(dr["mname"]) + " " + Conversion.C.Str(dr["lname"]);
                    else
                        empName = "Mrs. " + Conversion.C.Str(dr["fname"]) + " " + Conversion.C.Str(dr["mname"]) + " " + Conversion.C.Str(dr["lname"]);
                }
                else
                {
                    // With a title, the title is trimmed and joined to the first name with no
                    // separator between them; gender is not consulted here.
                    empName = Conversion.C.Str(dr["title"]).Trim() + Conversion.C.Str(dr["fname"]) + " " + Conversion.C.Str(dr["mname"]) + " " + Conversion.C.Str(dr["lname"]);
                }
                // The numbered prefixes are part of the key text the client receives. Blank PAN or
                // email become "NA". The gender comparison here is case-sensitive: only an exact
                // "M" maps to "Male", and every other value, including blank or "m", maps to
                // "Female".
                empProfile.EmpData = new Dictionary<string, string>()
                {
                    //basic info
                    {"Employee Code", Conversion.C.Str(dr["employeecode"])},
                    {"Employee Name", empName},
                    {"01Gender", Conversion.C.Str(dr["gender"]) =="M" ? "Male" : "Female"},
                    {"02Date of Birth", Conversion.C.Date(dr["dateofbirth"]).ToString("dd-MM-yyyy")},
                    {"03Date of Joining", Conversion.C.Date(dr["dateofjoining"]).ToString("dd-MM-yyyy")},
                    {"04PAN", Conversion.C.IsBlank(dr["pan"]) ? "NA" : Conversion.C.Str(dr["pan"])},
                    {"05Email", Conversion.C.IsBlank(dr["email"]) ? "NA" : Conversion.C.Str(dr["email"])},
                    //attributes
                    {"06Branch", Conversion.C.Str(dr["branchname"])},
                    {"07Department",Conversion.C.Str(dr["departmentname"]) },
                    {"08Grade",Conversion.C.Str(dr["gradename"]) },
                    {"09Designation",Conversion.C.Str(dr["designationname"]) }

                };
                // Each of the four flag checks adds one key (10 to 13) that does not appear in the
                // initializer. Reusing an existing key here would make Add throw an
                // ArgumentException.
                if (Users.EnableUnitMaster)
                    empProfile.EmpData.Add("10Unit", Conversion.C.IsBlank(dr["unitname"]) ? "NA" : Conversion.C.Str(dr["unitname"]));
                if (Users.EnableUnitMaster)
                    empProfile.EmpData.Add("11Employee Category", Conversion.C.IsBlank(dr["employeecategoryname"]) ? "NA" : Conversion.C.Str(dr["employeecategoryname"]));
                if (Users.EnableUnitMaster)
                    empProfile.EmpData.Add("12Project", Conversion.C.IsBlank(dr["projectname"]) ? "NA" : Conversion.C.Str(dr["projectname"]));
                if (Users.EnableUnitMaster)
                    empProfile.EmpData.Add("13Division", Conversion.C.IsBlank(dr["divisionname"]) ? "NA" : Conversion.C.Str(dr["divisionname"]));
            }
            else
            {
                logWriter.LogWrite("Error in Employee Profile - session not found");
            }
            // The callback name is fixed as "mycallback"; unlike GetEmployees, no callback
            // parameter from the request is consulted.
            string response = "mycallback(" + ser.Serialize(empProfile) + ")";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(response);
            // Response.End ends the request at once by aborting the thread, so nothing placed
            // after this line would run.
            HttpContext.Current.Response.End();
        }
        /// <summary>
        /// Sends the logged-in employee's split profile (Personal, BasicInfo, a default picture) as
        /// "mycallback(...)". Progress is logged step by step. A missing employee row, a null
        /// DataSet and any exception are all logged, and whatever fields were filled by then are
        /// still sent.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = true)]
        public void GetMyProfile()
        {
            LogWriter logWriter = new LogWriter("Profile");
            logWriter.LogWrite("start");
            MyProfile myProfile = new MyProfile();
            if (Users.DtEmployee.Rows.Count > 0)
            {
                DataRow dr = Users.DtEmployee.Rows[0];
                myProfile.EmpID = Users.LoginEmployeeId;
                myProfile.MyEmpCode = Conversion.C.Str(dr["employeecode"]);
                string empName = "";
                if (Conversion.C.IsBlank(dr["title"]))
                {
                    if (Conversion.C.IsBlank(dr["gender"]) || Conversion.C.Str(dr["gender"]).ToLower() == "m")
                        empName = "Mr. " + Conversion.C.Str(dr["fname"]) + " " + Conversion.C.Str(dr["mname"]) + " " + Conversion.C.Str(dr["lname"]);
                    else
                        empName = "Mrs. " + Conversion.C.Str(dr["fname"]) + " " + Conversion.C.Str(dr["mname"]) + " " + Conversion.C.Str(dr["lname"]);
                }
                else
                {
                    empName = Conversion.C.Str(dr["title"]).Trim() + Conversion.C.Str(dr["fname"]) + " " + Conversion.C.Str(dr["mname"]) + " " + Conversion.C.Str(dr["lname"]);
                }
                myProfile.MyName = empName;
                logWriter.LogWrite("employee name id code complete");
                HybridDictionary ht = new HybridDictionary();
                // First of three SELECT statements run as one batch. The result tables are read
                // back by position (0, 1, 2), so the statements must stay in this order.
                string sql = @"select top 1 employee_fid, employeeimage
                        from tbl_employeeimage
                        where employee_fid = " + Users.LoginEmployeeId + @" 
                        and company_fid = " + Users.CompanyID+@" and isnull(employeeimagedefault,0) = 1 ";
                // Second statement: the primary reporting rows for this employee, joined to the
                // reporting person's name, with the newest fromDate first so row 0 is the latest.
                sql = sql + @"  select reportingtype_fid,employeereporting_pid as employeereportinglog_pid , 
                        employeecode,coalesce(fname,'')+' '+coalesce(mname,'')+' '+coalesce(lname,'') as employeename,reportingname , 
                        fromDate 
                        from tbl_employeereporting 
                        join tbl_employee on targetreportingto_fid=employee_pid 
                        join dbo.tbl_employeereportingtype on reportingtype_pid =reportingtype_fid 
                        where isnull(primereporting,0)=1 and targetemployee_fid="+Users.LoginEmployeeId+" and tbl_employeereporting.company_fid="+Users.CompanyID+@" 
                        order by fromdate desc";
                // Third statement: the KYC rows with type 'A' for this employee and company.
                sql = sql + @" select employee_fid,Kyc_Number from [dbo].[tbl_employee_kyc]
                            where Kyc_Type='A' and company_fid = " + Users.CompanyID + @" and employee_fid = " + Users.LoginEmployeeId + @" ";
                // These three entries are the only input handed to Load; the resulting DataSet is
                // read from DataSource afterwards.
                ht["Sql"] = sql;
                ht["Type"] = "LoadEmployeeImage";
                ht["Mode"] = "D";
                logWriter.LogWrite("query before : " + sql);
                IModel userBlock = new M_Login();
                userBlock.Load(ht);
                logWriter.LogWrite("query compalete");
                try
                {
                    // If DataSource is not a DataSet, or if fewer than three tables come back, the
                    // cast or the table lookups below throw, and the outer catch logs the message.
                    DataSet ds = (DataSet)userBlock.DataSource;
                    if (ds != null)
                    {
                        logWriter.LogWrite("dataset ");
                        DataTable dt = ds.Tables[0];
                        DataTable dtReport = ds.Tables[1];
                        DataTable dtKyc = ds.Tables[2];
                        string aadhaar = "";
                        // The Aadhaar value falls back to an empty string rather than "NA", and
                        // only the first KYC row is used.
                        if (dtKyc.Rows.Count > 0 && !Conversion.C.IsBlank(dtKyc.Rows[0]["Kyc_Number"]))
                        {
                            aadhaar = Conversion.C.Str(dtKyc.Rows[0]["Kyc_Number"]);
                        }
                        logWriter.LogWrite("before personal");
                        // In Personal the gender test is case-insensitive ("m" or "M" gives Male),
                        // unlike the image choice below and GetEmpProfile.
                        myProfile.Personal = new Dictionary<string, string>()
                    {
                        {"01Gender", Conversion.C.Str(dr["gender"]).ToLower() =="m" ? "Male" : "Female"},
                        {"02Date of Birth", Conversion.C.Date(dr["dateofbirth"]).ToString("dd-MM-yyyy")},
                        {"03Date of Joining", Conversion.C.Date(dr["dateofjoining"]).ToString("dd-MM-yyyy")},
                        {"04Mobile", Conversion.C.IsBlank(dr["mobile"]) ? "NA" : Conversion.C.Str(dr["mobile"])},
                        {"05Email", Conversion.C.IsBlank(dr["email"]) ? "NA" : Conversion.C.Str(dr["email"])},
                        {"06PAN", Conversion.C.IsBlank(dr["pan"]) ? "NA" : Conversion.C.Str(dr["pan"])},
                        {"07Aadhaar", aadhaar}
                    };
                        logWriter.LogWrite("after personal");
                        // When there is no primary reporting row, the fixed text is sent in place
                        // of a name.
                        string rowManager = "No Reporting Person";
                        if (dtReport.Rows.Count > 0)
                        {
                            rowManager = Conversion.C.Str(dtReport.Rows[0]["employeename"]);
                        }
                        logWriter.LogWrite("before basicinfo");
                        // BasicInfo keys start at "00" so that the reporting person comes before
                        // the organisational attributes.
                        myProfile.BasicInfo = new Dictionary<string, string>()
                    {
                        {"00Reporting Person", rowManager},
                        //attributes
                        {"01Branch", Conversion.C.Str(dr["branchname"])},
                        {"02Department",Conversion.C.Str(dr["departmentname"]) },
                        {"03Grade",Conversion.C.Str(dr["gradename"]) },
                        {"04Designation",Conversion.C.Str(dr["designationname"]) }
                    };
                        logWriter.LogWrite("after basicinfo");
                        // Same flag-gated keys as GetEmpProfile, numbered 05 to 08 here; each key
                        // is distinct, so Add does not collide.
                        if (Users.EnableUnitMaster)
                            myProfile.BasicInfo.Add("05Unit", Conversion.C.IsBlank(dr["unitname"]) ? "NA" : Conversion.C.Str(dr["unitname"]));
                        if (Users.EnableUnitMaster)
                            myProfile.BasicInfo.Add("06Employee Category", Conversion.C.IsBlank(dr["employeecategoryname"]) ? "NA" : Conversion.C.Str(dr["employeecategoryname"]));
                        if (Users.EnableUnitMaster)
                            myProfile.BasicInfo.Add("07Project", Conversion.C.IsBlank(dr["projectname"]) ? "NA" : Conversion.C.Str(dr["projectname"]));
                        if (Users.EnableUnitMaster)
                            myProfile.BasicInfo.Add("08Division", Conversion.C.IsBlank(dr["divisionname"]) ? "NA" : Conversion.C.Str(dr["divisionname"]));
                        logWriter.LogWrite("after basicinfo");
                        logWriter.LogWrite("before Image");
                            // The picture is chosen only by gender: an exact "M" or a blank value
                            // gives m_profile.png, and anything else, including lowercase "m",
                            // gives f_profile.png.
                            try {
                                string imageWithaGender = "";
                                if (Conversion.C.Str(dr["gender"]) == "M" || Conversion.C.IsBlank(dr["gender"]))
                                    imageWithaGender = "m_profile.png";
                                else
                                    imageWithaGender = "f_profile.png";
                                // MapPath("") gives the physical folder of the current request.
                                // Removing every "Services" from that path and appending images\
                                // points at an images folder beside it; for example,
                                // C:\site\Services becomes C:\site\images\m_profile.png.
                                Image imageIn = Image.FromFile(HttpContext.Current.Request.MapPath("").Replace("Services", "") + @"images\"+ imageWithaGender);
                                byte[] imageBytes;
                                // The loaded image is re-encoded as JPEG in memory whatever its
                                // source format, and the bytes are copied out before the stream is
                                // disposed.
                                using (MemoryStream memoryStream = new MemoryStream())
                                {
                                    //convert Image to byte[]
                                    imageIn.Save(memoryStream,
                                        System.Drawing.Imaging.ImageFormat.Jpeg);
                                    imageBytes = memoryStream.ToArray();
                                }
                                // DP is set only when bytes were produced. The empty catch below
                                // leaves DP null on any failure, such as a missing file, without
                                // logging it.
                                if (!Conversion.C.IsBlank(imageBytes))
                                    myProfile.DP = Convert.ToBase64String(imageBytes);
                                logWriter.LogWrite("after default Image");
                            }
                            catch { }
                    }
                    else
                    {
                        // A null DataSet leaves Personal, BasicInfo and DP null; the log entry
                        // combines the model's ExceptionMsg and Message.
                        logWriter.LogWrite("Error in Employee Profile " + userBlock.ExceptionMsg + " - " + userBlock.Message);
                    }
                }
                catch (Exception ex)
                {
                    // Fields assigned before the exception stay set and are still serialized
                    // below.
                    logWriter.LogWrite("Error in Employee Profile " + ex.Message);
                }
            }
            else
            {
                logWriter.LogWrite("Error in Employee Profile - session not found");
            }
            JavaScriptSerializer ser = new JavaScriptSerializer();
            string response = "mycallback(" + ser.Serialize(myProfile) + ")";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(response);
            HttpContext.Current.Response.End();
        }

        #region "Search"
        /// <summary>
        /// One grid row: id holds employee_pid, and cell holds the display values in column order.
        /// </summary>
        public class EmployeeRow
        {
            public int id { get; set; }
            public List<string> cell { get; set; }
        }

        /// <summary>
        /// jqGrid reply shape: total is the page count, page is the current page, records is the
        /// number of matching rows, and rows holds the current page only.
        /// </summary>
        public class EmpList
        {
            public int total { get; set; }
            public int page { get; set; }
            public int records { get; set; }
            public List<EmployeeRow> rows { get; set; }
        }
        /// <summary>
        /// Set by GetEmployeeSql, which also returns the same text; GetEmployees assigns the
        /// returned batch here before executing it.
        /// </summary>
        private string sql = "";

        /// <summary>
        /// Returns one page of active employees in the grid format as "{d: ...}", wrapped in the
        /// request's callback name when that name passes IsCallbackName. Paging is done by fetching
        /// every row up to the end of the requested page and skipping the earlier ones in memory.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = true)]
        public void GetEmployees()
        {
            // Request.Params merges query string, form, cookie and server variables, so these
            // values may come from either a GET or a POST.
            var currentPageIndex = Conversion.C.Int(HttpContext.Current.Request.Params["page"]);
            var pgSize = Conversion.C.Int(HttpContext.Current.Request.Params["rows"]);
            var sortColumn = HttpContext.Current.Request.Params["sidx"];
            var sortOrder = HttpContext.Current.Request.Params["sord"];
            var loadOnlySearched = 1;
            var searchData = HttpContext.Current.Request.Params["filters"];
            var searchField = HttpContext.Current.Request.Params["searchField"];
            var searchString = HttpContext.Current.Request.Params["searchString"];
            string errmsg = "";
            int totalRowsCount = 0;

            HybridDictionary ht = new HybridDictionary();
            DAL.MSDataTier dataTier = new DAL.MSDataTier();
            // For example, page 3 with rows 10 gives initialRow 20, and the batch is capped at 30
            // rows, so the table holds rows 0 to 29 of the sorted result.
            int initialRow = (currentPageIndex - 1) * pgSize;
            sql = GetEmployeeSql(initialRow + pgSize);
            DataTable dataTable = dataTier.ExecuteDataTable(sql, out errmsg);
            // TotalRowCount repeats the full match count on every row, so reading it from row 0 is
            // enough; with no rows the total stays 0.
            if (dataTable.Rows.Count > 0)
                totalRowsCount = Conversion.C.Int(dataTable.Rows[0]["TotalRowCount"]);
            // With 25 matches and the example above, maxRows is min(30, 25) = 25, so only rows 20
            // to 24 are returned.
            int maxRows = initialRow + pgSize < totalRowsCount ? initialRow + pgSize : totalRowsCount;
            // The filter JSON is parsed only when filters is non-empty. Malformed JSON makes
            // Deserialize throw, which is not caught here.
            if (loadOnlySearched != 0 && !string.IsNullOrEmpty(searchData))
            {
                var serializer = new JavaScriptSerializer();
                var Filters = serializer.Deserialize<jqGridSearchFilter>(searchData);
            }
            // The loop is also bounded by the table's row count, in case fewer rows come back than
            // the total suggests.
            var qry = new List<EmployeeRow>(pgSize);
            for (var rowIndex = initialRow; rowIndex < maxRows && rowIndex < dataTable.Rows.Count; rowIndex++)
            {
                DataRow datarow = dataTable.Rows[rowIndex];
                qry.Add(new EmployeeRow
                {

                    id = Conversion.C.Int(datarow["employee_pid"]),
                    cell = new List<string>(2){
                        string.Format("{0}",Conversion.C.Str(datarow["employeecode"])),
                        string.Format("{0}",Conversion.C.Str(datarow["employeename"])),
                        string.Format("{0}", Conversion.C.Date(datarow["dateofbirth"]).ToString("dd-MM-yyyy")),                        
                        string.Format("{0}", Conversion.C.Str(datarow["branchname"])),
                        string.Format("{0}",Conversion.C.Str(datarow["departmentname"])),
                        string.Format("{0}", Conversion.C.Str(datarow["gradename"])),
                        string.Format("{0}", Conversion.C.Str(datarow["designationname"])) }
                });

            }

            // The page count is a ceiling division: 25 records with 10 per page gives (25 + 9) /
            // 10 = 3. The rows value must be positive, or this division throws.
            var empList = new EmpList
            {
                total =
                    (totalRowsCount + pgSize - 1) /
                    pgSize,
                page = currentPageIndex,
                records = totalRowsCount,
                rows = qry
            };
            string result = new JavaScriptSerializer().Serialize(empList);
            // For example, callback "cb" yields cb({d: {...}}); and a missing or rejected name
            // yields the bare {d: {...}} text. The content type is application/json either way.
            string callback = HttpContext.Current.Request.Params["callback"];
            string wrapped = "{d: " + result + "}";

            string jsonData = !IsCallbackName(callback) ? wrapped : string.Format("{0}({1});", callback, wrapped);

            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(jsonData);
        }
        /// <summary>
        /// Accepts only a dotted chain of identifiers made of letters, digits, _ and $, where no
        /// part starts with a digit, at 128 characters or fewer. "cb" and "jQuery_1.done" pass,
        /// while "1x", "a-b", "a..b" and the empty string fail.
        /// </summary>
        private static bool IsCallbackName(string callback)
        {
            return !string.IsNullOrEmpty(callback) && callback.Length <= 128
                && Regex.IsMatch(callback, @"^[A-Za-z_$][A-Za-z0-9_$]*(\.[A-Za-z_$][A-Za-z0-9_$]*)*$");
        }
        /// <summary>
        /// The parameter is the row cap, not the page size: GetEmployees passes the index just past
        /// the end of the requested page. A value of 0 or less returns the plain sorted query with
        /// no count and no cap.
        /// </summary>
        private string GetEmployeeSql(int pgSize)
        {
            // Because condition starts at 0, the active-only filter is always added.
            int condition = 0;

            string statusConditionCurrent = "";
            if (condition == 0)
            {
                statusConditionCurrent = " and coalesce(tbl_employee.employeenonactive,0) = 0";
            }

            // In the ESS module, when RestrictMssInAttendance and ESSManager are both set, the
            // manager's own row is excluded from the list.
            if (EasyPay.Users.RestrictMssInAttendance && EasyPay.Users.ModuleName == "ESS" && EasyPay.Users.ESSManager)
            {
                statusConditionCurrent = statusConditionCurrent  +
                "       and  employee_pid not in (" + EasyPay.Users.LoginEmployeeId + ") ";
            }

            string selectClause = "select ";
            // "0 as TotalRowCount" is a placeholder that the paged branch finds by exact text and
            // replaces. If this text is edited, the replace silently misses and every row reports
            // 0.
            string columns = @" 0 as TotalRowCount,
                            employee_pid, 
                            employeecode,(                            
                            coalesce(fname,'') + ' ' +
                            coalesce(mname,'') + ' ' +
                            coalesce(lname,'')
                            )
                            as employeename, dateofbirth, branchname,
                            departmentname,
                            gradename,branch_fid,
                            designationname,employeecategoryname,divisionname,projectname,unitname,ct_fid,cast(isnull(gradewisestructure,0) as int) as gradewise";
            // QueryConstants.sqlPlus and condPlus are spliced in verbatim, around the joins and
            // after the company filter; the status condition is appended after them.
            string fromClause = " from " + EasyPay.Model.DAO.MsSql.QueryConstants.sqlPlus + @" left join tbl_branch on tbl_branch.branch_pid = tbl_employee.branch_fid 
                            left join tbl_region on region_pid=tbl_branch.region_fid
                            left join tbl_department on tbl_department.department_pid = tbl_employee.department_fid
                            left join tbl_grade on tbl_grade.grade_pid = tbl_employee.grade_fid
                            left join tbl_designation on tbl_designation.designation_pid = tbl_employee.designation_fid
                            left join tbl_unit on tbl_unit.unit_pid = tbl_employee.unit_fid
                            left join tbl_employeecategory on tbl_employeecategory.employeecategory_pid = tbl_employee.employeecategory_fid
                            left join tbl_division on tbl_division.division_pid = tbl_employee.division_fid
                            left join tbl_project on tbl_project.project_pid = tbl_employee.project_fid 
                            left join tbl_employeeothermaster1 on tbl_employeeothermaster1.employeeothermaster1_pid = tbl_employee.employeeothermaster1_fid
							left join tbl_employeeothermaster2 on tbl_employeeothermaster2.employeeothermaster2_pid = tbl_employee.employeeothermaster2_fid
							left join tbl_employeeothermaster3 on tbl_employeeothermaster3.employeeothermaster3_pid = tbl_employee.employeeothermaster3_fid
							left join tbl_employeeothermaster4 on tbl_employeeothermaster4.employeeothermaster4_pid = tbl_employee.employeeothermaster4_fid
							left join tbl_employeeothermaster5 on tbl_employeeothermaster5.employeeothermaster5_pid = tbl_employee.employeeothermaster5_fid
							left join tbl_employeeothermaster6 on tbl_employeeothermaster6.employeeothermaster6_pid = tbl_employee.employeeothermaster6_fid
							left join tbl_employeeothermaster7 on tbl_employeeothermaster7.employeeothermaster7_pid = tbl_employee.employeeothermaster7_fid
							left join tbl_employeeothermaster8 on tbl_employeeothermaster8.employeeothermaster8_pid = tbl_employee.employeeothermaster8_fid
							left join tbl_employeeothermaster9 on tbl_employeeothermaster9.employeeothermaster9_pid = tbl_employee.employeeothermaster9_fid
							left join tbl_employeeothermaster10 on tbl_employeeothermaster10.employeeothermaster10_pid = tbl_employee.employeeothermaster10_fid
							left join tbl_employeeothermaster11 on tbl_employeeothermaster11.employeeothermaster11_pid = tbl_employee.employeeothermaster11_fid
							left join tbl_employeeothermaster12 on tbl_employeeothermaster12.employeeothermaster12_pid = tbl_employee.employeeothermaster12_fid
							left join tbl_employeeothermaster13 on tbl_employeeothermaster13.employeeothermaster13_pid = tbl_employee.employeeothermaster13_fid
							left join tbl_employeeothermaster14 on tbl_employeeothermaster14.employeeothermaster14_pid = tbl_employee.employeeothermaster14_fid
							left join tbl_employeeothermaster15 on tbl_employeeothermaster15.employeeothermaster15_pid = tbl_employee.employeeothermaster15_fid
							left join tbl_employeeothermaster16 on tbl_employeeothermaster16.employeeothermaster16_pid = tbl_employee.employeeothermaster16_fid
							left join tbl_employeeothermaster17 on tbl_employeeothermaster17.employeeothermaster17_pid = tbl_employee.employeeothermaster17_fid  where tbl_employee.company_fid = " + Users.CompanyID + EasyPay.Model.DAO.MsSql.QueryConstants.condPlus;
            fromClause += statusConditionCurrent;
            sql = selectClause + columns + fromClause;
            // The count query reuses the same fromClause, so it applies the same filters as the
            // select. Users.QuerySortStatement is appended only to the row query.
            if (pgSize > 0)
            {
                string countQry = "declare @TotalCount int; set @TotalCount = (" + selectClause + " count(*) " + fromClause + ");";

                sql = sql + Users.QuerySortStatement;
                // Each returned row then carries the full match count computed by the preceding
                // declare/set.
                sql = sql.Replace("0 as TotalRowCount", "@TotalCount as TotalRowCount");

                // For a cap of 30 the batch reads "declare ...; set rowcount 30; select ... set
                // rowcount 0;". The trailing reset stops the cap from applying to later statements
                // on the same connection.
                sql = countQry + " set rowcount " + pgSize + ";" + sql + " set rowcount 0;";
            }
            else
                sql = sql  + Users.QuerySortStatement;

            return sql;
        }

        [WebMethod(EnableSession = true)]
        public string TestMethod(int page, int rows, string sidx, string sord)
        {
            return null;
        }

        /// <summary>
        /// Builds synthetic grid data over a fixed 205 records. For example, page 5 with rows 50
        /// gives rows 200 to 204 and total (205 + 49) / 50 = 5; the framework serializes the
        /// returned object.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public JqGridData TestMethod2(int page, int rows, string sidx, string sord, bool _search, string filters)
        {

            int totalRowsCount = 205;
            int pgIndex = (page - 1) * rows;

            int initialRow = pgIndex;
            int maxRows = initialRow + rows < totalRowsCount ? initialRow + rows : totalRowsCount;
            if (_search && !string.IsNullOrEmpty(filters))
            {
               var serializer = new JavaScriptSerializer();
               var Filters = serializer.Deserialize<jqGridSearchFilter>(filters);
            }
            var qry = new List<TableRow>(rows);
            for (var rowIndex = pgIndex; rowIndex < maxRows; rowIndex++)
            {
                qry.Add(new TableRow
                {
                    id = rowIndex,
                    cell = new List<string>(2){string.Format("Name{0}",rowIndex),string.Format("Title{0}",rowIndex )}
                });
            }
            return new JqGridData
            {
                total =
                    (totalRowsCount + rows - 1) /
                    rows,
                page = page,
                records = totalRowsCount,
                rows = qry
            };
        }

        /// <summary>
        /// Same shape as EmployeeRow; used by TestMethod2's JqGridData.
        /// </summary>
        public class TableRow
        {
            public int id { get; set; }
            public List<string> cell { get; set; }
        }


        public class JqGridData
        {
            public int total { get; set; }
            public int page { get; set; }
            public int records { get; set; }
            public List<TableRow> rows { get; set; }
        }

        /// <summary>
        /// One search rule in jqGrid filter JSON: the column name, the comparison operator code and
        /// the value being compared.
        /// </summary>
        public class jqGridSearchFilterItem
        {
            public string field { get; set; }

            public string op { get; set; }

            public string data { get; set; }
        }


        /// <summary>
        /// The whole filter: groupOp tells how the rules are combined, and rules lists them.
        /// </summary>
        public class jqGridSearchFilter
        {
            public string groupOp { get; set; }

            public List<jqGridSearchFilterItem> rules { get; set; }
        }
        #endregion
    }
}
