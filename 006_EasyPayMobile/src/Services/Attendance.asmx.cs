/*
 * Serves a mobile client over ASP.NET script services. It marks attendance in and out, reads a
 * day's attendance and hardware punches, counts and lists attendees by branch or department, and
 * reads, uploads and schedules location tracking. Most methods read their input from the request
 * or from a JSON string argument, check the caller's login name and password against a database
 * named in the request, then fill a HybridDictionary that a model (M_Login,
 * M_AttendanceMarkingDaily) or the AttendanceMarkingDaily DAO turns into a query. The
 * session-backed Users.LoginEmployeeId and Users.CompanyID are the default identity, replaced by
 * the ids from a successful login. AppManager.CurrentDatabase is set before the login model loads.
 * Results are serialized with JavaScriptSerializer and written straight to the Response, often
 * inside a "mycallback(...)" wrapper, after which the request ends.
 */
using Conversion;
using DAL;
using EasyPay;
using EasyPay.Core;
using EasyPay.Model;
using EasyPay.Model.DAO;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Services;

namespace EasyPayMobile.Services
{
    /// <summary>
    /// Summary description for Attendance
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class Attendance : System.Web.Services.WebService
    {

        /// <summary>
        /// Returns a fixed string. It reads no parameters, session or login, so it only shows that
        /// the service answers.
        /// </summary>
        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }

        /// <summary>
        /// Marks an in or out punch from values posted in the request, and can store a selfie.
        /// WebMethod(true) turns session on, so the Users defaults and the "DeviceID" session
        /// fallback are available. The outcome goes back as "mycallback({IsSuccess,Message})" with
        /// content type application/json, and the method ends the response itself instead of
        /// returning a value.
        /// </summary>
        [WebMethod(true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void AttendanceMarkInOutPost()
        {
            LogWriter logFile = new LogWriter("Attendance Mark IN and OUT");
            JavaScriptSerializer ser = new JavaScriptSerializer();
            // AllStuff.GetParams reads the request's own fields, not a method argument, so the
            // client sends flat keys such as DeviceID, AttMode and Selfie.
            var xparams = AllStuff.GetParams<HybridDictionary>(System.Web.HttpContext.Current.Request);
            AttendanceResult mobResult = new AttendanceResult();
            // Starts as a failure, so every exit path that does not set it explicitly reports
            // IsSuccess false.
            mobResult.IsSuccess = false;
            var res = "";

            bool Islogin = false;

            // Session identity used when BeforeLogin is false. When BeforeLogin is true and the
            // login succeeds, the ids from the login row replace these.
            int EmpID = Users.LoginEmployeeId;
            int CompanyID = Users.CompanyID;

            string devId = "";
            // The device id from the request wins. A blank value falls back to the "DeviceID"
            // stored in the session, which can also be empty.
            if (Conversion.C.Str(xparams["DeviceID"]) == "" || Conversion.C.Str(xparams["DeviceID"]) == null)
            {
                devId = Conversion.C.Str(System.Web.HttpContext.Current.Session["DeviceID"]);
            }
            else
            {
                devId = Conversion.C.Str(xparams["DeviceID"]);
            }

            var errMsg = "";
            // When BeforeLogin is true, the request carries credentials, and they are checked by
            // loading M_Login with the Type "CheckLogIn" dictionary built below.
            if (Conversion.C.Bool(xparams["BeforeLogin"]))
            {
                logFile.LogWrite("inside login");
                HybridDictionary loginparams = new HybridDictionary();
                loginparams["Type"] = "CheckLogIn";
                loginparams["Mode"] = "D";
                loginparams["DBName"] = Conversion.C.Str(xparams["DBName"]);
                loginparams["CompanyCode"] = Conversion.C.Str(xparams["CompanyCode"]);
                loginparams["HasCompanyID"] = false;

                loginparams["LoginName"] = Conversion.C.Str(xparams["LoginName"]);
                loginparams["LoginPassword"] = Conversion.C.Str(xparams["LoginPassword"]);
                loginparams["ModuleName"] = "ESS";
                loginparams["FromMobileApp"] = true;
                loginparams["WithSession"] = false;
                loginparams["DeviceID"] = devId;
                // A database name containing ';' is rejected before it becomes the current
                // database. This throw sits outside the try below, so it leaves the web method as
                // an exception rather than as a JSON message.
                if (Conversion.C.Str(xparams["DBName"]).Contains(";"))
                    throw new ArgumentException("Invalid database name.");
                // Set before the login model is created and loaded, so the database access that
                // follows reads the requested database name.
                AppManager.CurrentDatabase = Conversion.C.Str(xparams["DBName"]);

                IModel loginmodel = new M_Login();
                // Exceptions from loading the login model are caught and become the error message.
                // A failing login therefore still produces a JSON reply, unlike
                // AttendanceMarkInOut, where Load is not guarded.
                try
                {
                    loginmodel.Load(loginparams);
                    if (loginmodel.ResultType == Enums.Result.Success)
                    {
                        logFile.LogWrite("login success");
                        Islogin = true;
                        DataTable loginTable = (DataTable)loginmodel.DataSource;
                        // A successful login is expected to return at least one row. Its
                        // employee_pid and company_fid become the identity used for the mark.
                        EmpID = Conversion.C.Int(loginTable.Rows[0]["employee_pid"]);
                        CompanyID = Conversion.C.Int(loginTable.Rows[0]["company_fid"]);
                    }
                    else
                    {
                        errMsg = loginmodel.ExceptionMsg;
                    }
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                    Islogin = false;
                }
            }
            else
            {
                // Without BeforeLogin the caller is taken as logged in, and the session ids read
                // above are used unchanged.
                Islogin = true;
            }


            // On a failed login the reply carries the model's or the exception's message.
            // Response.End raises a ThreadAbortException in classic ASP.NET, so the return only
            // completes the code path.
            if (!Islogin)
            {
                mobResult.Message = errMsg;
                res = "mycallback(" + ser.Serialize(mobResult) + ")";

                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.ContentType = "application/json";
                HttpContext.Current.Response.Write(res);
                HttpContext.Current.Response.End();
                return;
            }


            LogWriter log2 = new LogWriter("mark in mark out");
            try
            {
                HybridDictionary param = new HybridDictionary();
                // The attendance date is today, or yesterday when PrevMark is true. Only the date
                // moves back; the punch time below still uses the current clock.
                DateTime attDate = DateTime.Now;
                bool IsPrevDate = Conversion.C.Bool(xparams["PrevMark"]);
                // Lowercased before the comparison below. Any value other than "in", including a
                // blank or missing AttMode, is recorded as an out punch.
                string markMode = Conversion.C.Str(xparams["AttMode"]).ToLower();
                if (IsPrevDate)
                {
                    attDate = attDate.AddDays(-1);
                }
                // The punch time is wrapped in single quotes and uses a 12-hour clock with an
                // AM/PM marker, for example 14:05:09 becomes '02:05:09 PM' after the date. These
                // quoted strings reach the model as SQL literals.
                string nowDate = "'" + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss tt") + "'";
                // The date uses the application's configured DbDateFormat and is quoted the same
                // way as the punch time.
                param["AttendanceDate"] = "'" + attDate.ToString(AppManager.DbDateFormat) + "'";
                // The client address comes from the X-Forwarded-For header when one is present,
                // and otherwise from REMOTE_ADDR.
                var fwdipaddr = Conversion.C.Str(HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"]);
                if (Conversion.C.IsBlank(fwdipaddr))
                {
                    fwdipaddr = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
                }
                // For an in punch, InTime and InIP get the values, OutTime gets the literal text
                // null, and OutIP is empty. The else branch mirrors this for an out punch.
                if (markMode == "In".ToLower())
                {
                    param["Type"] = "InRecord";
                    param["InTime"] = nowDate;
                    param["OutTime"] = "null";
                    param["InIP"] = fwdipaddr;
                    param["OutIP"] = "";
                }
                else
                {
                    param["Type"] = "OutRecord";
                    param["OutTime"] = nowDate;
                    param["InTime"] = "null";
                    param["InIP"] = "";
                    param["OutIP"] = fwdipaddr;
                }

                // Location details are passed through as the client sent them. Latitude and
                // Longitude go through C.Dbl, so the model receives numbers.
                param["Location"] = Conversion.C.Str(xparams["Location"]);
                param["Latitude"] = Conversion.C.Dbl(xparams["Latitude"]);
                param["Longitude"] = Conversion.C.Dbl(xparams["Longitude"]);
                // Fixed values for every mobile mark: facility "0", record type "MA", Mode "D" and
                // the IsFromMobileApp flag.
                param["FacilityNo"] = "0";
                param["EmpID"] = EmpID;
                param["RecordType"] = "MA";
                param["Mode"] = "D";
                param["IsFromMobileApp"] = true;
                param["CompanyID"] = CompanyID;
                param["LocationAccuracy"] = Conversion.C.Str(xparams["LocationAccuracy"]);
                param["LocationProvider"] = Conversion.C.Str(xparams["LocationProvider"]);
                param["LocationFetchTime"] = Conversion.C.Str(xparams["LocationFetchTime"]);
                // Whether the company has app location service turned on comes from the
                // session-backed Users object, not from the request.
                param["AppLocationService"] = Users.EnableMAPP_Location;
                param["DeviceID"] = devId;
                param["CostCenterID"] = Conversion.C.Int(xparams["CostCenterID"]);
                // Seeded false and read back after Create, so the model can report a denied mark
                // by changing this entry in the same dictionary.
                param["DoNotHaveAccess"] = false;
                param["Remarks"] = Conversion.C.Str(xparams["Remarks"]);
                param["HasSelfie"] = Conversion.C.Bool(xparams["HasSelfie"]);
                param["Selfie"] = "";
                var selfieName = "";
                // The selfie name joins the employee id, the company id and the current time. For
                // example, employee 42 of company 7 gets "selfie_42_7_" plus a yyyyMMddhhmmss
                // stamp and ".jpg".
                if (Conversion.C.Bool(xparams["HasSelfie"]))
                {
                    selfieName = "selfie_" + Conversion.C.Str(EmpID) + "_" + Conversion.C.Str(CompanyID) + "_" + Conversion.C.Date(DateTime.Now).ToString("yyyyMMddhhmmss") + ".jpg";

                    param["Selfie"] = selfieName;
                    // Image bytes are decoded only when a Selfie string was sent. Invalid base64
                    // makes FromBase64String throw, and the catch below turns that into a failure
                    // message. If HasSelfie is true but the string is blank, only the file name is
                    // stored.
                    if (!Conversion.C.IsBlank(xparams["Selfie"]))
                    {
                        param["SelfieImg"] = Convert.FromBase64String(Conversion.C.Str(xparams["Selfie"]));
                        // A parameterized insert that the model runs with the new time-record id
                        // as @recordfid and the image bytes as @selfie. It writes to the
                        // tbl_attendanceselfie table that AttendanceHistory creates when it is
                        // absent.
                        param["SelfieImgSql"] = " insert into tbl_attendanceselfie (attendancetimerecord_fid,selfie_img) values(@recordfid,@selfie) ";
                    }
                }

                logFile.LogWrite("before mark");
                IModel attmodel = new M_AttendanceMarkingDaily();
                // The model inserts the punch from the dictionary and sets ResultType and
                // ExceptionMsg, which the lines below read.
                attmodel.Create(param);
                if (Conversion.C.Bool(param["DoNotHaveAccess"]))
                {
                    mobResult.IsSuccess = false;
                    mobResult.Message = "You do not have access to mark in or mark out.";
                }
                else
                {
                    // Success maps to a fixed "Successfully updated" message. Any other result
                    // passes the model's own error text to the client.
                    mobResult.IsSuccess = attmodel.ResultType == Enums.Result.Success ? true : false;
                    mobResult.Message = attmodel.ResultType == Enums.Result.Success ? "Successfully updated" : attmodel.ExceptionMsg;
                }
                logFile.LogWrite("after mark");
            }
            catch (Exception ex)
            {
                logFile.LogWrite("mark exception");
                mobResult.IsSuccess = false;
                mobResult.Message = ex.Message;
            }
            // The same JSONP wrapper as the login-failure path, so the client handles a single
            // reply shape.
            res = "mycallback(" + ser.Serialize(mobResult) + ")";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(res);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Marks an in or out punch from one JSON string argument. It differs from the posted
        /// variant in four ways: the password can arrive encoded as numbers, login exceptions are
        /// not caught, selfies are not handled, and PrevMark moves the punch time back along with
        /// the date. A failed login is reported as a fixed "Invalid Login Credentials" message, and
        /// the model's own error is only logged.
        /// </summary>
        [WebMethod(true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void AttendanceMarkInOut(string markData)
        {
            LogWriter logFile = new LogWriter("Attendance Mark IN and OUT");
            JavaScriptSerializer ser = new JavaScriptSerializer();
            // The JSON text becomes a HybridDictionary keyed by the client's field names, and
            // every read below goes through it.
            HybridDictionary xparams = ser.Deserialize<HybridDictionary>(markData);
            bool Islogin = false;

            int EmpID = Users.LoginEmployeeId;
            int CompanyID = Users.CompanyID;

            string devId = "";
            if (Conversion.C.Str(xparams["DeviceID"]) == "" || Conversion.C.Str(xparams["DeviceID"]) == null)
            {
                devId = Conversion.C.Str(System.Web.HttpContext.Current.Session["DeviceID"]);
            }
            else
            {
                devId = Conversion.C.Str(xparams["DeviceID"]);
            }

            // isPassEncrypt is read only when the key is present, so older clients that never send
            // it are treated as sending plain text.
            bool isPassEncrypt = false;
            if (xparams.Contains("isPassEncrypt"))
            {
                isPassEncrypt = Conversion.C.Bool(xparams["isPassEncrypt"]);
            }

            string passrdStr = "";
            var errMsg = "";

            if (isPassEncrypt)
            {
                // An encoded password is a dot-separated list of character codes. Leading and
                // trailing dots are trimmed, and each number becomes one character, so ".72.105."
                // decodes to "Hi". A blank or non-numeric part makes int.Parse throw, and nothing
                // in this method catches that.
                string[] strarray = Conversion.C.Str(xparams["LoginPassword"]).Trim('.').Split('.');

                for (int i = 0; i < strarray.Length; i++)
                {
                    passrdStr += Convert.ToChar(int.Parse(strarray[i])).ToString();
                }
            }
            else
            {
                passrdStr = Conversion.C.Str(xparams["LoginPassword"]);
            }

            if (Conversion.C.Bool(xparams["BeforeLogin"]))
            {
                logFile.LogWrite("inside login");
                HybridDictionary loginparams = new HybridDictionary();
                loginparams["Type"] = "CheckLogIn";
                loginparams["Mode"] = "D";
                loginparams["DBName"] = Conversion.C.Str(xparams["DBName"]);
                loginparams["CompanyCode"] = Conversion.C.Str(xparams["CompanyCode"]);
                loginparams["HasCompanyID"] = false;

                loginparams["LoginName"] = Conversion.C.Str(xparams["LoginName"]);
                loginparams["LoginPassword"] = passrdStr;
                loginparams["ModuleName"] = "ESS";
                loginparams["FromMobileApp"] = true;
                loginparams["WithSession"] = false;
                loginparams["DeviceID"] = devId;
                // The database name is checked for ';' before it is used, as in the posted
                // variant, and the throw likewise leaves the method as an exception.
                if (Conversion.C.Str(xparams["DBName"]).Contains(";"))
                    throw new ArgumentException("Invalid database name.");
                AppManager.CurrentDatabase = Conversion.C.Str(xparams["DBName"]);

                IModel loginmodel = new M_Login();
                // Not inside a try. An exception from the login model ends the request with an
                // error instead of a JSON reply.
                loginmodel.Load(loginparams);
                if (loginmodel.ResultType == Enums.Result.Success)
                {
                    logFile.LogWrite("login success");
                    Islogin = true;
                    DataTable loginTable = (DataTable)loginmodel.DataSource;
                    EmpID = Conversion.C.Int(loginTable.Rows[0]["employee_pid"]);
                    CompanyID = Conversion.C.Int(loginTable.Rows[0]["company_fid"]);
                }
                else
                {
                    errMsg = loginmodel.ExceptionMsg;
                }

            }
            else
            {
                Islogin = true;
            }

            // The result is built after the login step. Its message is already set for a failed
            // login, so the else branch further down only has to log.
            AttendanceResult mobResult = new AttendanceResult();
            mobResult.IsSuccess = false;
            mobResult.Message = (!Islogin ? "Invalid Login Credentials" : "");

            if (Islogin)
            {
                try
                {
                    HybridDictionary param = new HybridDictionary();
                    DateTime attDate = DateTime.Now;
                    bool IsPrevDate = Conversion.C.Bool(xparams["PrevMark"]);
                    string markMode = Conversion.C.Str(xparams["AttMode"]).ToLower();
                    if (IsPrevDate)
                    {
                        attDate = attDate.AddDays(-1);
                    }
                    // Unlike the posted variant, this takes its time from attDate. With PrevMark,
                    // a mark made at 09:30 is stored as 09:30 on the previous day.
                    string nowDate = "'" + attDate.ToString("yyyy-MM-dd hh:mm:ss tt") + "'";
                    param["AttendanceDate"] = "'" + attDate.ToString(AppManager.DbDateFormat) + "'";
                    var fwdipaddr = Conversion.C.Str(HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"]);
                    if (Conversion.C.IsBlank(fwdipaddr))
                    {
                        fwdipaddr = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
                    }
                    if (markMode == "In".ToLower())
                    {
                        param["Type"] = "InRecord";
                        param["InTime"] = nowDate;
                        param["OutTime"] = "null";
                        param["InIP"] = fwdipaddr;
                        param["OutIP"] = "";
                    }
                    else
                    {
                        param["Type"] = "OutRecord";
                        param["OutTime"] = nowDate;
                        param["InTime"] = "null";
                        param["InIP"] = "";
                        param["OutIP"] = fwdipaddr;
                    }

                    param["Location"] = Conversion.C.Str(xparams["Location"]);
                    param["Latitude"] = Conversion.C.Dbl(xparams["Latitude"]);
                    param["Longitude"] = Conversion.C.Dbl(xparams["Longitude"]);
                    param["FacilityNo"] = "0";
                    param["EmpID"] = EmpID;
                    param["RecordType"] = "MA";
                    param["Mode"] = "D";
                    param["IsFromMobileApp"] = true;
                    param["CompanyID"] = CompanyID;
                    param["LocationAccuracy"] = Conversion.C.Str(xparams["LocationAccuracy"]);
                    param["LocationProvider"] = Conversion.C.Str(xparams["LocationProvider"]);
                    param["LocationFetchTime"] = Conversion.C.Str(xparams["LocationFetchTime"]);
                    param["AppLocationService"] = Users.EnableMAPP_Location;
                    param["DeviceID"] = devId;
                    param["CostCenterID"] = Conversion.C.Int(xparams["CostCenterID"]);
                    param["DoNotHaveAccess"] = false;
                    // These parameters match the posted variant, except that no selfie keys are
                    // added.
                    param["Remarks"] = Conversion.C.Str(xparams["Remarks"]);

                    logFile.LogWrite("before mark");
                    // Creates the record the same way as the posted variant. DoNotHaveAccess is
                    // checked first, so a denied mark reports the fixed access message and not the
                    // model's result.
                    IModel attmodel = new M_AttendanceMarkingDaily();
                    attmodel.Create(param);
                    if (Conversion.C.Bool(param["DoNotHaveAccess"]))
                    {
                        mobResult.IsSuccess = false;
                        mobResult.Message = "You do not have access to mark in or mark out.";
                    }
                    else
                    {
                        mobResult.IsSuccess = attmodel.ResultType == Enums.Result.Success ? true : false;
                        mobResult.Message = attmodel.ResultType == Enums.Result.Success ? "Successfully updated" : attmodel.ExceptionMsg;
                    }
                    logFile.LogWrite("after mark");
                }
                catch (Exception ex)
                {
                    logFile.LogWrite("mark exception");
                    mobResult.IsSuccess = false;
                    mobResult.Message = ex.Message;
                }
            }
            else
            {
                // The real login error only goes to the log. The client sees the generic
                // credentials message set above.
                logFile.LogWrite("Login failed - Exception : " + errMsg);
            }
            // Written with the same "mycallback(...)" wrapper and ended with Response.End.
            var resEnd = "mycallback(" + ser.Serialize(mobResult) + ")";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(resEnd);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Returns the cost centers available to an employee. It always checks the credentials in
        /// the JSON argument first, since it reads no BeforeLogin flag. The reply is plain JSON
        /// shaped as {"CostList":[...]} with no callback wrapper, and a failed login yields a
        /// single entry with id 1 named "Login fail".
        /// </summary>
        [WebMethod(true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void GetCostCenterData(string CenterData)
        {
            LogWriter logFile = new LogWriter("Attendance CostCenter Records");
            JavaScriptSerializer ser = new JavaScriptSerializer();
            HybridDictionary xparams = ser.Deserialize<HybridDictionary>(CenterData);

            var res = "";
            // Filled inside the try. If anything throws, whatever was added so far is still
            // serialized, so a failure can produce an empty or partial list.
            List<CostCenter> ccList = new List<CostCenter>();
            CostCenter item = new CostCenter();
            try
            {
                HybridDictionary prms = new HybridDictionary();
                bool Islogin = false;
                string connStr = "";
                int EmpID = 0;
                int CompanyID = 0;


                // The ';' check runs before the name is used, both as the current database and in
                // the connection string below.
                if (Conversion.C.Str(xparams["DBName"]).Contains(";"))
                    throw new ArgumentException("Invalid database name.");
                // Only multi-database setups switch here, but the login step below sets
                // CurrentDatabase unconditionally anyway.
                if (EasyPay.AppManager.MultiDatabase)
                {
                    EasyPay.AppManager.CurrentDatabase = Conversion.C.Str(xparams["DBName"]);
                }

                // Built from the configured server and credentials plus the requested database
                // name, and passed to MSDataTier just before the cost-center query.
                connStr = "server=" + EasyPay.AppManager.ServerName + ";database=" + Conversion.C.Str(xparams["DBName"]) + ";uid=" + EasyPay.AppManager.DbUser + ";pwd=" + EasyPay.AppManager.DbPass;


                string passrdStr = "";
                bool isPassEncrypt = false;
                if (xparams.Contains("isPassEncrypt"))
                {
                    isPassEncrypt = Conversion.C.Bool(xparams["isPassEncrypt"]);
                }
                // Same dotted character-code decoding as AttendanceMarkInOut. Here a bad part
                // throws inside the try, so it only gets logged and the reply carries the list as
                // it stands.
                if (isPassEncrypt)
                {
                    string[] strarray = Conversion.C.Str(xparams["LoginPassword"]).Trim('.').Split('.');

                    for (int i = 0; i < strarray.Length; i++)
                    {
                        passrdStr += Convert.ToChar(int.Parse(strarray[i])).ToString();
                    }
                }
                else
                {
                    passrdStr = Conversion.C.Str(xparams["LoginPassword"]);
                }


                HybridDictionary loginparams = new HybridDictionary();
                loginparams["Type"] = "CheckLogIn";
                loginparams["Mode"] = "D";
                loginparams["DBName"] = Conversion.C.Str(xparams["DBName"]);
                loginparams["CompanyCode"] = Conversion.C.Str(xparams["CompanyCode"]);
                loginparams["HasCompanyID"] = false;

                loginparams["LoginName"] = Conversion.C.Str(xparams["LoginName"]);
                loginparams["LoginPassword"] = passrdStr;
                loginparams["ModuleName"] = "ESS";
                loginparams["FromMobileApp"] = true;
                loginparams["WithSession"] = false;
                AppManager.CurrentDatabase = Conversion.C.Str(xparams["DBName"]);

                IModel loginmodel = new M_Login();
                // Load is inside the outer try. A thrown login error is logged, and an empty
                // CostList comes back, not the "Login fail" entry.
                loginmodel.Load(loginparams);
                if (loginmodel.ResultType == Enums.Result.Success)
                {
                    Islogin = true;
                    DataTable loginTable = (DataTable)loginmodel.DataSource;
                    EmpID = Conversion.C.Int(loginTable.Rows[0]["employee_pid"]);
                    CompanyID = Conversion.C.Int(loginTable.Rows[0]["company_fid"]);
                }

                if (Islogin)
                {
                    // The DAO picks the cost-center query by Type "AttendanceHistory" with SubType
                    // "GetCostCenters", filtered by the employee and company from the login row.
                    prms["SubType"] = "GetCostCenters";
                    prms["Type"] = "AttendanceHistory";
                    prms["Mode"] = "D";
                    prms["EmployeeID"] = EmpID;
                    prms["CompanyID"] = CompanyID;

                    string errorStr = "";
                    MSDataTier tier = new DAL.MSDataTier(connStr);
                    IDao hrdao = new EasyPay.Model.DAO.MsSql.AttendanceMarkingDaily();
                    // If the DAO returns no table, reading Rows throws a NullReferenceException,
                    // which the outer catch logs, and the reply has an empty list.
                    DataTable dt = (DataTable)hrdao.SelectObject(prms, out errorStr);
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        item = new CostCenter();
                        item.CostCenterID = Conversion.C.Int(dt.Rows[i]["costcenter_pid"]);
                        item.CostCenterName = Conversion.C.Str(dt.Rows[i]["costcentername"]);
                        ccList.Add(item);
                    }
                }
                else
                {
                    // A sentinel entry tells the client the login failed, while keeping the same
                    // list shape as a successful reply.
                    item = new CostCenter();
                    item.CostCenterID = 1;
                    item.CostCenterName = "Login fail";
                    ccList.Add(item);
                }
            }
            catch (Exception ex)
            {
                logFile.LogWrite("Error in cost center records" + ex.Message);
            }
            // No "mycallback(...)" wrapper here, unlike the attendance methods, so this reply is
            // plain JSON.
            res = "{\"CostList\":" + ser.Serialize(ccList) + "}";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(res);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// One cost center as the client receives it, with the id taken from costcenter_pid and the
        /// name from costcentername.
        /// </summary>
        private class CostCenter
        {
            public int CostCenterID { get; set; }
            public string CostCenterName { get; set; }
        }

        /// <summary>
        /// Reply body of both mark methods. IsSuccess defaults to false, and Message carries either
        /// the success text or an error.
        /// </summary>
        private class AttendanceResult
        {
            public bool IsSuccess { get; set; }
            public string Message { get; set; }
        }

        /// <summary>
        /// Lists one day's punches for the session's employee and company without checking a login.
        /// It returns "mycallback({"INOUT":[...],"Hardware":[...]})": app marks from
        /// tbl_attendancetimerecord with optional selfie links, followed by device logs from
        /// tbl_ta_timelog. Selfie images stored in the database are written out as files under
        /// view\selfie so that the returned URLs can serve them.
        /// </summary>
        [WebMethod(true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void AttendanceHistory(string attDate)
        {
            LogWriter logFile = new LogWriter("attendance history");
            JavaScriptSerializer ser = new JavaScriptSerializer();

            string sqlCode = "";
            string errorStr = "";

            HybridDictionary prms = new HybridDictionary();
            // An empty, null or literal "null" date means today, formatted yyyy-MM-dd to match the
            // SQL comparisons below.
            if (attDate == "" || attDate == null || attDate == "null")
            {
                attDate = DateTime.Now.ToString("yyyy-MM-dd");
            }
            // Single quotes are doubled because the date is pasted into several SQL string
            // literals.
            attDate = attDate.Replace("'", "''");

            string connStr = "";
            // Multi-database installs use the database chosen by the last login, and
            // single-database installs use the configured DatabaseName.
            if (EasyPay.AppManager.MultiDatabase)
            {
                connStr = "server=" + EasyPay.AppManager.ServerName + ";database=" + EasyPay.AppManager.CurrentDatabase + ";uid=" + EasyPay.AppManager.DbUser + ";pwd=" + EasyPay.AppManager.DbPass;
            }
            else
            {
                connStr = "server=" + EasyPay.AppManager.ServerName + ";database=" + EasyPay.AppManager.DatabaseName + ";uid=" + EasyPay.AppManager.DbUser + ";pwd=" + EasyPay.AppManager.DbPass;
            }

            MSDataTier tier = new DAL.MSDataTier(connStr);
            IDao hrdao = new EasyPay.Model.DAO.MsSql.AttendanceMarkingDaily();

            // Runs before the history select on every call. It reads the selfie column's data type
            // from INFORMATION_SCHEMA and issues ALTER TABLE to add a varchar(250) selfie column
            // when the comparison with 'varchar' holds.
            sqlCode = " declare @colnname varchar(45);\r\n                        set @colnname = (\r\n                        SELECT top 1 DATA_TYPE\r\n                        FROM INFORMATION_SCHEMA.COLUMNS\r\n                        WHERE\r\n                             TABLE_NAME = 'tbl_attendancetimerecord' AND\r\n                             COLUMN_NAME = 'selfie' )\r\n\r\n\t                     if @colnname <> 'varchar' \r\n                            alter table tbl_attendancetimerecord add selfie varchar(250) null \r\n                        ";

            // Creates tbl_attendanceselfie when it is absent: an identity key, the owning
            // time-record id and an image column. This is the table the posted mark inserts into.
            sqlCode += " if not exists (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'tbl_attendanceselfie')\r\n                        begin \r\n                        CREATE TABLE [dbo].[tbl_attendanceselfie](\r\n\t                        [attendanceselfie_pid] [int] IDENTITY(1,1) NOT NULL,\r\n\t                        [attendancetimerecord_fid] [int] NOT NULL,\r\n\t                        [selfie_img] [image] NULL,\r\n                         CONSTRAINT [PK_tbl_attendanceselfie] PRIMARY KEY CLUSTERED \r\n                        (\r\n\t                        [attendanceselfie_pid] ASC\r\n                        )\r\n                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]\r\n                        end\r\n                        ";

            // Two selects joined by UNION. The first shows intime as an IN Punch when intime is
            // set, and falls back to outtime as an OUT Punch. The second prefers outtime. A record
            // with both times yields one IN row and one OUT row. A record with only an intime
            // yields the same IN row twice, which UNION collapses to one. location_ip falls back
            // to the IP on the chosen side when location is blank, and rows are ordered newest
            // first.
            sqlCode += " select employeecode,attendancetimerecord_pid, attendance_date, (case when isnull(intime, '') = '' then outtime else intime end) as att_time,\r\n                        (case when isnull(intime, '') = '' then 'OUT Punch' else 'IN Punch' end) as att_type,\r\n                        (case when isnull(location,'')= '' then (case when isnull(intime, '') = '' then outip else inip end) else location end) location_ip,\r\n                        app_mark_inout_remarks, selfie, (select res_fid from tbl_applicationresources_company where res_fid in \r\n                            ('MOBILE_APP_ATT_SELFIE') \r\n                            and company_fid = " + Users.CompanyID + " and isnull(deactivatedbyclient, 0) = 0) as selfie_activated\r\n                        from tbl_attendancetimerecord\r\n                        inner join tbl_employee on employee_pid = employee_fid\r\n                        where attendance_date = '" + attDate + "'\r\n                        and employee_fid = " + Users.LoginEmployeeId + " \r\n                        and tbl_attendancetimerecord.company_fid = " + Users.CompanyID + "\r\n                            union                         \r\n                        select employeecode,attendancetimerecord_pid, attendance_date, (case when isnull(outtime, '') = '' then intime else outtime end) as att_time,\r\n                        (case when isnull(outtime, '') = '' then 'IN Punch' else 'OUT Punch' end) as att_type,\r\n                        (case when isnull(location,'')= '' then (case when isnull(outtime, '') = '' then inip else outip end) else location end) location_ip,\r\n                        app_mark_inout_remarks, selfie, (select res_fid from tbl_applicationresources_company where res_fid in \r\n                            ('MOBILE_APP_ATT_SELFIE') \r\n                            and company_fid = " + Users.CompanyID + " and isnull(deactivatedbyclient, 0) = 0) as selfie_activated\r\n                        from tbl_attendancetimerecord\r\n                        inner join tbl_employee on employee_pid = employee_fid\r\n                        where attendance_date = '" + attDate + "'\r\n                        and employee_fid = " + Users.LoginEmployeeId + " \r\n                        and tbl_attendancetimerecord.company_fid = " + Users.CompanyID + "\r\n                        order by attendancetimerecord_pid desc; ";

            // Loads every stored selfie for the same day, employee and company in one query, so
            // each history row can be matched in memory instead of querying per row.
            var attserchkselfie = " select * from tbl_attendanceselfie \r\n                            where attendancetimerecord_fid in (select attendancetimerecord_pid from tbl_attendancetimerecord \r\n                                where attendance_date = '" + attDate + "' \r\n                                and employee_fid = " + Users.LoginEmployeeId + " \r\n                                and tbl_attendancetimerecord.company_fid = " + Users.CompanyID + "); ";

            // The raw SQL travels in the "Sql" entry, and the DAO runs it for Type
            // "AttendanceHistory".
            prms["SubType"] = "";
            prms["Sql"] = sqlCode;
            prms["Type"] = "AttendanceHistory";
            prms["Mode"] = "D";

            var res = "";
            List<AttendanceHistroy> attList = new List<AttendanceHistroy>();
            List<AttendanceHistroy> hwAttList = new List<AttendanceHistroy>();
            AttendanceHistroy item = null;
            DataTable dt = null;
            try
            {
                logFile.LogWrite("before select query" + sqlCode);
                dt = (DataTable)hrdao.SelectObject(prms, out errorStr);
                DataTable dtAttser = null;
                string imagePath = "";
                bool isSelfieActivated = false;

                logFile.LogWrite("after select query Error:" + errorStr);
                // A null table leaves INOUT empty. The hardware section below still runs.
                if (dt != null)
                {
                    try
                    {
                        // selfie_activated comes from a per-company subquery, so the first row's
                        // value holds for the whole result. Any error loading the selfie table is
                        // swallowed, which leaves dtAttser null and means no selfie links are
                        // produced.
                        if (dt.Rows.Count > 0)
                        {
                            isSelfieActivated = Conversion.C.IsBlank(dt.Rows[0]["selfie_activated"]) ? false : true;

                            HybridDictionary prmsAttser = new HybridDictionary();
                            prmsAttser["SubType"] = "";
                            prmsAttser["Sql"] = attserchkselfie;
                            prmsAttser["Type"] = "AttendanceHistory";
                            prmsAttser["Mode"] = "D";
                            dtAttser = (DataTable)hrdao.SelectObject(prmsAttser, out errorStr);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    logFile.LogWrite("attendance history records started");
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        item = new AttendanceHistroy();
                        var row = dt.Rows[i];
                        item.AttID = Conversion.C.Int(row["attendancetimerecord_pid"]);
                        // Dates are sent as dd-MM-yyyy and times as hh:mm tt, so 14:05 becomes
                        // "02:05 PM".
                        item.AttendanceDate = Conversion.C.Date(row["attendance_date"]).ToString("dd-MM-yyyy");
                        item.AttendanceTime = Conversion.C.Date(row["att_time"]).ToString("hh:mm tt");
                        item.AttendanceType = Conversion.C.Str(row["att_type"]);
                        item.Location = Conversion.C.Str(row["location_ip"]);

                        logFile.LogWrite("Domain path:" + System.Web.HttpRuntime.AppDomainAppPath);
                        // The physical path of the application root. Only its last folder name is
                        // reused in the public URL below.
                        var serverpath = HttpContext.Current.Server.MapPath("~");
                        logFile.LogWrite("Server path:" + serverpath);
                        try
                        {
                            imagePath = "";
                            item.ShowSelfie = false;
                            // A link is produced only when the record names a selfie file and the
                            // selfie table loaded. ShowSelfie is reset first so that rows without
                            // a selfie report false.
                            if (!Conversion.C.IsBlank(row["selfie"]) && dtAttser != null)
                            {
                                // DataTable.Select finds the stored image whose
                                // attendancetimerecord_fid equals this row's id.
                                var selfdr = dtAttser.Select("attendancetimerecord_fid=" + Conversion.C.Int(row["attendancetimerecord_pid"]) + "");
                                // The URL is scheme, host, the application's folder name with the
                                // backslash turned into a slash, then /view/selfie/ and the file
                                // name. An app folder ending in \mobile gives
                                // "/mobile/view/selfie/" plus the name.
                                imagePath = Context.Request.Url.Scheme + "://" + Context.Request.Url.Host + serverpath.Substring(serverpath.LastIndexOf('\\')).Replace('\\', '/') + "/view/selfie/" + Conversion.C.Str(row["selfie"]);

                                // The file goes under the application's physical root, the same
                                // place the URL above points to.
                                var strFilePath = System.Web.HttpRuntime.AppDomainAppPath + "view\\selfie";
                                try
                                {
                                    // Only the first matching image row is written. The folder is
                                    // created when missing, and the bytes are decoded as an image
                                    // and saved as JPEG.
                                    if (selfdr.Length > 0)
                                    {
                                        if (!Directory.Exists(strFilePath))
                                        {
                                            Directory.CreateDirectory(strFilePath);
                                        }
                                        logFile.LogWrite("before creating file");

                                        var pathfile = strFilePath + "\\" + Conversion.C.Str(row["selfie"]);
                                        using (Image image = Image.FromStream(new MemoryStream((byte[])selfdr[0]["selfie_img"])))
                                        {
                                            image.Save(pathfile, ImageFormat.Jpeg);
                                        }

                                        logFile.LogWrite("after creating file");
                                    }
                                }
                                catch
                                {
                                    // A failure to write the file is only logged. The row still
                                    // carries the URL and the flag set next.
                                    logFile.LogWrite("error in creating selfie image file");
                                }

                                item.Selfie = imagePath;
                                // The selfie is shown only if the company has the selfie resource
                                // active, even when a file exists.
                                item.ShowSelfie = isSelfieActivated;
                                logFile.LogWrite("Selfie Found.");
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // ShowRemarks ends false for every row, whatever the remarks hold. Remarks
                        // still carries the text after StrDBSafe.
                        item.ShowRemarks = false;
                        if (Conversion.C.IsBlank(row["app_mark_inout_remarks"]))
                        {
                            item.ShowRemarks = false;
                        }
                        item.Remarks = Conversion.C.StrDBSafe(row["app_mark_inout_remarks"]);
                        attList.Add(item);
                    }
                    logFile.LogWrite("attendance history records end");
                }
            }
            catch (Exception ex)
            {
                logFile.LogWrite("Error in attendance history records " + ex.Message);
            }

            //**Hardware
            sqlCode = " select * from tbl_ta_timelog\r\n                        where logtime between '" + attDate + " 00:00:00.000' and '" + attDate + " 23:59:59.000'\r\n                        and employee_fid = " + Users.LoginEmployeeId + " \r\n                        and company_fid = " + Users.CompanyID + "  ";

            // Hardware logs for the same day are matched by time between 00:00:00.000 and
            // 23:59:59.000. A log stamped 23:59:59.500 falls outside the range.
            prms = new HybridDictionary();
            prms["Sql"] = sqlCode;
            prms["Type"] = "AttendanceHistory";
            prms["Mode"] = "D";

            try
            {
                errorStr = "";
                DataTable dthw = (DataTable)hrdao.SelectObject(prms, out errorStr);
                if (dthw != null)
                {
                    logFile.LogWrite("attendance history h/w records started");
                    AttendanceHistroy itemhw = null;
                    for (int i = 0; i < dthw.Rows.Count; i++)
                    {
                        itemhw = new AttendanceHistroy();
                        var row = dthw.Rows[i];
                        itemhw.AttID = Conversion.C.Int(row["timelog_pid"]);
                        itemhw.AttendanceDate = Conversion.C.Date(row["logtime"]).ToString("dd-MM-yyyy");
                        itemhw.AttendanceTime = Conversion.C.Date(row["logtime"]).ToString("hh:mm tt");
                        // The punch type is inferred from position in the order the DAO returns
                        // rows: indexes 0, 2 and 4 are IN, and 1, 3 and 5 are OUT.
                        if ((i % 2) == 0)
                        {
                            itemhw.AttendanceType = "IN Punch";
                        }
                        else
                        {
                            itemhw.AttendanceType = "OUT Punch";
                        }

                        // Device logs have no location text, so the log IP is shown when present
                        // and left blank otherwise.
                        if (Conversion.C.IsBlank(row["logIP"]))
                        {
                            itemhw.Location = "";
                        }
                        else
                        {
                            itemhw.Location = "Log IP Address " + Conversion.C.Str(row["logIP"]);
                        }

                        hwAttList.Add(itemhw);
                    }
                    logFile.LogWrite("attendance history h/w records end");
                }
            }
            catch (Exception ex)
            {
                logFile.LogWrite("Error in attendance history h/w records " + ex.Message);
            }

            logFile.LogWrite("history service ends");
            // Both lists go in one callback object, and each can be empty on its own.
            res = "mycallback({\"INOUT\":" + ser.Serialize(attList) + ",\"Hardware\":" + ser.Serialize(hwAttList) + "})";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(res);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Counts, per branch of the session's company, the distinct employees who have an
        /// attendance entry or a device log on the given date. It returns
        /// "mycallback({"BranchWiseDetails":[...]})". It uses the session identity and does not
        /// check a login.
        /// </summary>
        [WebMethod(true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void GetBranchwiseDetails(string attDate)
        {
            JavaScriptSerializer ser = new JavaScriptSerializer();
            string sqlCode = "";
            string errorStr = "";
            // Only an empty string becomes today. A null date skips this default, and the ?? below
            // turns it into an empty SQL literal.
            if (attDate == "")
            {
                attDate = DateTime.Now.ToString("yyyy-MM-dd");
            }
            attDate = (attDate ?? "").Replace("'", "''");
            HybridDictionary prms = new HybridDictionary();
            // Attendance dates from tbl_attendance and tbl_ta_timelog are stacked with UNION ALL
            // and joined to employees. Rows are grouped by branch and date, HAVING keeps the
            // requested date, and each employee is counted once. An employee with two logs and one
            // attendance row that day counts as 1. Branch names are then joined in.
            sqlCode =   @" select  employeeCount,B.branchname,B.branch_pid from ( select count(distinct(A.employee_fid)) as employeeCount,branch_fid from tbl_employee E
                inner join (
                select employee_fid, CONVERT(date, attendance_date_from, 101) as attendance_date from tbl_attendance
                UNION ALL
                select employee_fid, CONVERT(date, logtime, 101) as attendance_date from tbl_ta_timelog
                ) A on E.employee_pid=A.employee_fid
                where E.company_fid = " + Users.CompanyID + @"
                group by E.branch_fid,A.attendance_date having A.attendance_date = '"+ attDate + "')as E" +
                " inner join tbl_branch B on E.branch_fid=B.branch_pid";

            prms["Sql"] = sqlCode;
            prms["Type"] = "AttendanceHistory";
            prms["Mode"] = "D";

            IDao hrdao = new EasyPay.Model.DAO.MsSql.AttendanceMarkingDaily();
            DataTable dt = (DataTable)hrdao.SelectObject(prms, out errorStr);
            List<EmployeeCountDetails> attList = new List<EmployeeCountDetails>();
            if (dt != null)
            {
                EmployeeCountDetails item = null;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    item = new EmployeeCountDetails();
                    var row = dt.Rows[i];
                    // The count is sent as a string because it is read with ToString. The branch
                    // id goes through C.Int.
                    item.EmployeeCount = row["employeeCount"].ToString();
                    item.Name = row["branchname"].ToString();
                    item.Id = Conversion.C.Int(row["branch_pid"].ToString());
                    attList.Add(item);
                }

            }
            var res = "mycallback({\"BranchWiseDetails\":" + ser.Serialize(attList) + "})";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            // Content-Length is the byte count of the reply under the response encoding. Flush
            // sends the headers before the body is written.
            HttpContext.Current.Response.AddHeader("content-length", HttpContext.Current.Response.ContentEncoding.GetByteCount(res).ToString());
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.Write(res);
            // CompleteRequest skips to the end of the pipeline and lets the method return
            // normally, instead of aborting the thread as Response.End does.
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// The department counterpart of GetBranchwiseDetails. It runs the same counting query,
        /// grouped by department_fid and joined to tbl_department, and replies under
        /// "DepartmentWiseDetails".
        /// </summary>
        [WebMethod(true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void GetDepartmentwiseDetails(string attDate)
        {
            JavaScriptSerializer ser = new JavaScriptSerializer();
            string sqlCode = "";
            string errorStr = "";
            if (attDate == "")
            {
                attDate = DateTime.Now.ToString("yyyy-MM-dd");
            }
            attDate = (attDate ?? "").Replace("'", "''");
            HybridDictionary prms = new HybridDictionary();
            // Same stacking of both date sources as the branch query. Each department with at
            // least one attendee on the date appears once with its distinct-employee count.
            sqlCode = @"select  employeeCount, D.departmentname,D.department_pid from ( select count(distinct(A.employee_fid)) as employeeCount,department_fid from tbl_employee E
                inner join (
                select employee_fid, CONVERT(date, attendance_date_from, 101) as attendance_date from tbl_attendance
                UNION ALL
                select employee_fid, CONVERT(date, logtime, 101) as attendance_date from tbl_ta_timelog
                ) A on E.employee_pid=A.employee_fid
                where E.company_fid = " + Users.CompanyID + @"
                group by E.department_fid,A.attendance_date having A.attendance_date = '" + attDate + "')as E" +
                " inner join tbl_department D on E.department_fid=D.department_pid";

            prms["Sql"] = sqlCode;
            prms["Type"] = "AttendanceHistory";
            prms["Mode"] = "D";

            IDao hrdao = new EasyPay.Model.DAO.MsSql.AttendanceMarkingDaily();
            DataTable dt = (DataTable)hrdao.SelectObject(prms, out errorStr);
            List<EmployeeCountDetails> attList = new List<EmployeeCountDetails>();
            if (dt != null)
            {
                EmployeeCountDetails item = null;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    item = new EmployeeCountDetails();
                    var row = dt.Rows[i];
                    item.EmployeeCount = row["employeeCount"].ToString();
                    item.Name = row["departmentname"].ToString();
                    item.Id = Conversion.C.Int(row["department_pid"].ToString());
                    attList.Add(item);
                }

            }
            var res = "mycallback({\"DepartmentWiseDetails\":" + ser.Serialize(attList) + "})";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            // The reply is sent the same way as the branch reply: explicit Content-Length, flush,
            // write, then CompleteRequest.
            HttpContext.Current.Response.AddHeader("content-length", HttpContext.Current.Response.ContentEncoding.GetByteCount(res).ToString());
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.Write(res);
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// Lists the employees of one department in the session's company who have an attendance
        /// entry or a device log on the date. It replies as "mycallback({"data":[{ID,Name}]})".
        /// DepartmentId is an int, so it is pasted into the SQL as a number.
        /// </summary>
        [WebMethod(true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void DepartmentwiseEmployeeDetails(string attDate, int DepartmentId)
        {
            JavaScriptSerializer ser = new JavaScriptSerializer();
            string sqlCode = "";
            string errorStr = "";
            if (attDate == "")
            {
                attDate = DateTime.Now.ToString("yyyy-MM-dd");
            }
            attDate = (attDate ?? "").Replace("'", "''");
            HybridDictionary prms = new HybridDictionary();
            // DISTINCT on the employee id collapses several entries for the same person on that
            // date into one row. The name joins first, middle and last names with spaces.
            sqlCode = " select distinct(A.employee_fid) as employeeId,E.fname +' '+mname+' '+lname as Name from tbl_employee E"+
            @" inner join (select employee_fid, CONVERT(date, attendance_date_from, 101) as attendance_date from tbl_attendance
            UNION ALL
            select employee_fid, CONVERT(date, logtime, 101) as attendance_date from tbl_ta_timelog) A on E.employee_pid=A.employee_fid
            where E.department_fid = " + DepartmentId+ " and E.company_fid = " + Users.CompanyID + " and  A.attendance_date = '"+ attDate + "'";

            prms["Sql"] = sqlCode;
            prms["Type"] = "AttendanceHistory";
            prms["Mode"] = "D";

            IDao hrdao = new EasyPay.Model.DAO.MsSql.AttendanceMarkingDaily();
            DataTable dt = (DataTable)hrdao.SelectObject(prms, out errorStr);
            List<EmployeeDetails> attList = new List<EmployeeDetails>();
            if (dt != null)
            {
                EmployeeDetails item = null;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    item = new EmployeeDetails();
                    var row = dt.Rows[i];
                    // Both fields are sent as strings from ToString, so the id arrives at the
                    // client as text.
                    item.ID = row["employeeId"].ToString();
                    item.Name = row["Name"].ToString();
                    attList.Add(item);
                }

            }
            var res = "mycallback({\"data\":" + ser.Serialize(attList) + "})";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.AddHeader("content-length", HttpContext.Current.Response.ContentEncoding.GetByteCount(res).ToString());
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.Write(res);
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// The branch counterpart of DepartmentwiseEmployeeDetails. It filters by E.branch_fid
        /// instead of department and returns the same {"data":[...]} shape.
        /// </summary>
        [WebMethod(true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void BranchwiseEmployeeDetails(string attDate, int BranchId)
        {
            JavaScriptSerializer ser = new JavaScriptSerializer();
            string sqlCode = "";
            string errorStr = "";
            if (attDate == "")
            {
                attDate = DateTime.Now.ToString("yyyy-MM-dd");
            }
            attDate = (attDate ?? "").Replace("'", "''");
            HybridDictionary prms = new HybridDictionary();
            // Same union of attendance and device-log dates. Only the employee filter differs from
            // the department query.
            sqlCode = "select distinct(A.employee_fid) as employeeId,E.fname +' '+mname+' '+lname as Name from tbl_employee E" +
            @" inner join (select employee_fid, CONVERT(date, attendance_date_from, 101) as attendance_date from tbl_attendance
                UNION ALL
                select employee_fid, CONVERT(date, logtime, 101) as attendance_date from tbl_ta_timelog) A on E.employee_pid=A.employee_fid
                where E.branch_fid = " + BranchId + " and E.company_fid = " + Users.CompanyID + " and  A.attendance_date = '"+ attDate + "'";

            prms["Sql"] = sqlCode;
            prms["Type"] = "AttendanceHistory";
            prms["Mode"] = "D";

            IDao hrdao = new EasyPay.Model.DAO.MsSql.AttendanceMarkingDaily();
            DataTable dt = (DataTable)hrdao.SelectObject(prms, out errorStr);
            List<EmployeeDetails> attList = new List<EmployeeDetails>();
            if (dt != null)
            {
                EmployeeDetails item = null;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    item = new EmployeeDetails();
                    var row = dt.Rows[i];
                    item.ID = row["employeeId"].ToString();
                    item.Name = row["Name"].ToString();
                    attList.Add(item);
                }

            }
            var res = "mycallback({\"data\":" + ser.Serialize(attList) + "})";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.AddHeader("content-length", HttpContext.Current.Response.ContentEncoding.GetByteCount(res).ToString());
            HttpContext.Current.Response.Flush();
            HttpContext.Current.Response.Write(res);
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// One attendee in the branch or department lists. Both values are text taken from the
        /// query columns.
        /// </summary>
        private class EmployeeDetails
        {
            public string ID { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// One branch or department row with its attendee count as text, and its id as an int.
        /// </summary>
        private class EmployeeCountDetails
        {
            public string EmployeeCount { get; set; }
            public string Name { get; set; }
            public int Id { get; set; }
        }

        /// <summary>
        /// One history line as the client receives it, used for both app marks and device logs.
        /// Device-log rows leave the remark and selfie fields at their defaults.
        /// </summary>
        private class AttendanceHistroy
        {
            public int AttID { get; set; }
            public string AttendanceDate { get; set; }
            public string AttendanceTime { get; set; }
            public string AttendanceType { get; set; }
            public string Location { get; set; }

            public bool ShowRemarks { get; set; }
            public string Remarks { get; set; }

            public bool ShowSelfie { get; set; }
            public string Selfie { get; set; }
        }

        /// <summary>
        /// Returns the tracking routes recorded for the caller between TrackDate minus NoOfDays and
        /// TrackDate. Each route's points are limited to the requesting device. Credentials from
        /// the request are checked with AllStuff.CheckLogin, and the reply is a plain
        /// TrackingResult JSON with no callback wrapper.
        /// </summary>
        [WebMethod(true)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public void AttendanceTrackingHistory()
        {
            TrackingResult<TrackingHistory> mobResult = new TrackingResult<TrackingHistory>();
            List<TrackingHistory> attList = new List<TrackingHistory>();

            JavaScriptSerializer ser = new JavaScriptSerializer();

            var xparams = AllStuff.GetParams<HybridDictionary>(System.Web.HttpContext.Current.Request);

            // The login keys are forced onto the request's own dictionary, so the client cannot
            // change the check's Type, Mode or module.
            xparams["WithSession"] = false;

            xparams["WithSession"] = false;
            xparams["Mode"] = "D";
            xparams["Type"] = "CheckLogIn";
            xparams["ModuleName"] = "ESS";
            xparams["Module"] = "ESS";
            object loginset = null;
            string loginerrmsg = "";

            // Session ids serve as defaults. ResolveLoginEmployee replaces them only when the
            // login dataset carries an employee row.
            var empId = Users.LoginEmployeeId;
            var compId = Users.CompanyID;

            if (AllStuff.CheckLogin("Tracking Service", xparams, out loginset, out loginerrmsg))
            {
                ResolveLoginEmployee(loginset, ref empId, ref compId);
                // NoOfDays widens the range backwards. A TrackDate of day D with NoOfDays 3 covers
                // D-3 through D inclusive, and zero or a negative value covers D alone.
                int noOfDays = Conversion.C.Int(xparams["NoOfDays"]); //number of days for sync
                DateTime trackDate = Conversion.C.Date(xparams["TrackDate"]);

                string sql = "";
                string devId = "";
                if (noOfDays > 0)
                {
                    trackDate = trackDate.AddDays(-noOfDays);
                }
                try
                {
                    // The device id has its single quotes doubled because it is pasted into a SQL
                    // literal. Any error while reading it leaves it empty.
                    devId = Conversion.C.Str(xparams["DeviceID"]).Replace("'", "''");
                }
                catch
                {
                    devId = "";
                }

                // A two-statement batch. The first reads route headers in the date range for this
                // employee and company, ordered by date. The second reads the points of those same
                // headers, limited to this device, ordered by time. Table 0 and table 1 of the
                // DataSet follow this order.
                sql = " select * from tbl_tracking where \r\n                            trackingdate between '" + Conversion.C.Date(trackDate).ToString("yyyy-MM-dd") + "' and '" + Conversion.C.Date(xparams["TrackDate"]).ToString("yyyy-MM-dd") + "'\r\n                            and employee_fid = " + empId + " \r\n                            and company_fid = " + compId + "\r\n                            order by trackingdate;\r\n\r\n                            select * from tbl_trackingdetails where \r\n                            tracking_fid in (select tracking_pid from tbl_tracking where \r\n                            trackingdate between '" + Conversion.C.Date(trackDate).ToString("yyyy-MM-dd") + "' and '" + Conversion.C.Date(xparams["TrackDate"]).ToString("yyyy-MM-dd") + "'\r\n                            and employee_fid = " + empId + " and company_fid = " + compId + ")\r\n                            and deviceid = '" + devId + "' and employee_fid = " + empId + " and company_fid = " + compId + " order by trackingtime; ";

                HybridDictionary prms = new HybridDictionary();
                prms["Sql"] = sql;
                prms["Type"] = "AttendanceTrackingHistory";
                prms["Mode"] = "D";

                LogWriter logFile = new LogWriter("Tracking History");
                logFile.LogWrite("Tracking History Query @@" + sql + "@@");

                string errorStr = "";
                IDao eddao = new EasyPay.Model.DAO.MsSql.AttendanceMarkingDaily();
                try
                {
                    // SelectDataSet returns both result sets together. A null DataSet is treated
                    // as a query failure, and its error text is sent back.
                    DataSet ds = eddao.SelectDataSet(prms, out errorStr);
                    List<LocationItem> locItem = new List<LocationItem>();
                    if (ds != null)
                    {
                        DataTable dtTrack = ds.Tables[0];
                        DataTable dtTrackingDetail = ds.Tables[1];
                        if (dtTrack != null && dtTrack.Rows.Count > 0)
                        {
                            logFile.LogWrite("Tracking Data Rows count (" + dtTrack.Rows.Count + ")");
                            for (int i = 0; i < dtTrack.Rows.Count; i++)
                            {
                                TrackingHistory item = new TrackingHistory();
                                item.TrackID = Conversion.C.Int(dtTrack.Rows[i]["tracking_pid"]);
                                item.StartTrackTime = Conversion.C.Date(dtTrack.Rows[i]["starttracktime"]).ToString("yyyy-MM-dd hh:mm:ss tt");
                                item.EndTrackTime = Conversion.C.Date(dtTrack.Rows[i]["endtracktime"]).ToString("yyyy-MM-dd hh:mm:ss tt");
                                // Each header's points are picked out of the details table by
                                // tracking_fid. A header without points keeps Locations null but
                                // is still listed.
                                DataRow[] drtrk = dtTrackingDetail.Select("tracking_fid = " + Conversion.C.Int(dtTrack.Rows[i]["tracking_pid"]));
                                if (drtrk != null && drtrk.Length > 0)
                                {
                                    locItem = new List<LocationItem>();
                                    for (int j = 0; j < drtrk.Length; j++)
                                    {
                                        LocationItem li = new LocationItem();
                                        li.Latitude = Conversion.C.Dbl(drtrk[j]["tracklatitude"]);
                                        li.Longitude = Conversion.C.Dbl(drtrk[j]["tracklongitude"]);
                                        locItem.Add(li);
                                    }
                                    item.Locations = locItem;
                                }
                                else
                                {
                                    logFile.LogWrite("No Tracking records found for the date and time.");
                                }
                                attList.Add(item);
                            }
                            // Success is reported only when at least one header exists. An empty
                            // range replies "Record not found".
                            mobResult.success = true;
                            mobResult.data = attList;
                        }
                        else
                        {
                            logFile.LogWrite("Record not found");
                            mobResult.success = false;
                            mobResult.message = "Record not found";
                        }
                    }
                    else
                    {
                        logFile.LogWrite("Tracking Data not found or may be query failed, Query error ##" + errorStr + "##");
                        mobResult.success = false;
                        mobResult.message = errorStr;
                    }
                    logFile.LogWrite("Tracking History End");
                }
                catch (Exception ex)
                {
                    logFile.LogWrite("Error in Tracking History " + ex.Message);
                }
            }
            else
            {
                mobResult.success = false;
                mobResult.message = loginerrmsg;
            }

            var res = ser.Serialize(mobResult);

            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(res);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Stores tracking data uploaded by the app. The request body is bound to LocationUpdate,
        /// the caller is logged in, and one SQL batch is built that finds or creates each route
        /// header and then updates or inserts each point. The batch runs in a single UpdateData
        /// call. If the login fails or no trackings are sent, nothing sets the result, and the
        /// client gets success false with a null message.
        /// </summary>
        [WebMethod(true)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public void UpdateTracking()
        {
            TrackingResult<TrackingHistory> mobResult = new TrackingResult<TrackingHistory>();

            JavaScriptSerializer ser = new JavaScriptSerializer();
            LocationUpdate xparams = AllStuff.GetParams<LocationUpdate>(System.Web.HttpContext.Current.Request);

            HybridDictionary param = new HybridDictionary();

            // Login fields are copied from the typed body into a dictionary, because CheckLogin
            // takes a HybridDictionary. The check's own keys are fixed after them.
            param["BeforeLogin"] = xparams.BeforeLogin;
            param["isPassEncrypt"] = xparams.isPassEncrypt;
            param["DBName"] = xparams.DBName;
            param["Key"] = xparams.Key;
            param["CompanyCode"] = xparams.CompanyCode;
            param["LoginName"] = xparams.LoginName;
            param["LoginPassword"] = xparams.LoginPassword;
            param["DeviceID"] = xparams.DeviceID;
            param["FromMobileApp"] = true;
            param["WithSession"] = false;
            param["Mode"] = "D";
            param["Type"] = "CheckLogIn";
            param["ModuleName"] = "ESS";
            param["Module"] = "ESS";
            object loginset = null;
            string loginerrmsg = "";

            var empId = Users.LoginEmployeeId;
            var compId = Users.CompanyID;

            if (AllStuff.CheckLogin("Update Tracking Service", param, out loginset, out loginerrmsg))
            {
                ResolveLoginEmployee(loginset, ref empId, ref compId);
                IDao eddao = new EasyPay.Model.DAO.MsSql.AttendanceMarkingDaily();
                if (xparams != null && xparams.Trackings.Count > 0)
                {
                    StringBuilder sql = new StringBuilder();
                    LogWriter logFile = new LogWriter("Updating Tracking");
                    logFile.LogWrite("Tracking Data Rows count (" + xparams.Trackings.Count + ")");

                    // Single quotes are doubled once here, and the result is reused in every
                    // update and insert.
                    string devIdSql = (Conversion.C.Str(param["DeviceID"]) ?? "").Replace("'", "''");

                    sql.Length = 0;
                    // @trackid is declared once for the whole batch and reassigned for each route,
                    // so the statements for each point use the route set just before them.
                    sql.Append(" declare @trackid int ");

                    for (int i = 0; i < xparams.Trackings.Count; i++)
                    {
                        TrackingHistory item = xparams.Trackings[i];
                        List<LocationItem> locItem = item.Locations;

                        // A positive TrackID from the client is trusted as the header id as sent.
                        // Otherwise the header is looked up by exact start and end time.
                        if (item.TrackID > 0)
                        {
                            sql.Append(" set @trackid = " + item.TrackID);
                        }
                        else
                        {
                            // The header is matched on employee, company and exact start and end
                            // times in 24-hour form. isnull turns "no match" into 0, which
                            // triggers the insert below.
                            sql.Append(" set @trackid = isnull((select top 1 tracking_pid from tbl_tracking where employee_fid = " + empId + " and company_fid = " + compId + " and [starttime] = '" + Conversion.C.Date(item.StartTrackTime).ToString("yyyy-MM-dd HH:mm:ss") + "' and [endtime] = '" + Conversion.C.Date(item.EndTrackTime).ToString("yyyy-MM-dd HH:mm:ss") + "'), 0) ");
                            sql.Append(" if @trackid <= 0 begin ");
                            sql.Append(" insert into [tbl_tracking] (company_fid, employee_fid, trackdate, starttime, endtime) values(" + compId + "," + empId + ",'" + Conversion.C.Date(item.StartTrackTime).ToString("yyyy-MM-dd") + "','" + Conversion.C.Date(item.StartTrackTime).ToString("yyyy-MM-dd HH:mm:ss") + "', '" + Conversion.C.Date(item.EndTrackTime).ToString("yyyy-MM-dd HH:mm:ss") + "')");
                            // @@identity holds the last identity value inserted in this session,
                            // here the new header's id.
                            sql.Append(" set @trackid = (select @@identity) end ");
                        }

                        if (locItem != null)
                        {
                            for (int j = 0; j < locItem.Count; j++)
                            {
                                LocationItem litem = locItem[j];


                                // A point counts as the same point when its route, latitude and
                                // longitude match. Uploading the same point twice therefore
                                // updates the first row instead of adding a second.
                                sql.Append(" update [tbl_trackingdetails] set deviceid='" + devIdSql + "', tracktime='" + Conversion.C.Date(litem.RecordTime).ToString("yyyy-MM-dd hh:mm:ss tt") + "',trackaddress='" + Conversion.C.StrDBSafe(litem.Address) + "',\r\n                                                speed=" + litem.Speed + ", provider='" + Conversion.C.StrDBSafe(litem.Provider) + "', hasSpeed=" + Conversion.C.Int(litem.HasSpeed) + ", \r\n                                                hasBearing=" + Conversion.C.Int(litem.HasBearing) + ", hasAltitude=" + Conversion.C.Int(litem.HasAltitude) + ", hasAccuracy=" + Conversion.C.Int(litem.HasAccuracy) + ", \r\n                                                bearing=" + Conversion.C.Dbl(litem.Bearing) + ", altitude=" + Conversion.C.Dbl(litem.Altitude) + ", accuracy=" + Conversion.C.Dbl(litem.Accuracy) + ", recordupdate_datetime='" + Conversion.C.Date(DateTime.Now).ToString("yyyy-MM-dd hh:mm:ss tt") + "'\r\n                                                where tbl_trackingdetails.employee_fid = " + empId + " and tbl_trackingdetails.company_fid = " + compId + " and tracking_fid = @trackid and tracklatitude=" + litem.Latitude + " and tracklongitude=" + litem.Longitude + "");

                                // @@rowcount still refers to the update just before it. Zero rows
                                // changed means the point is new and gets inserted.
                                sql.Append(" if @@rowcount <= 0 ");
                                sql.Append(" insert into [tbl_trackingdetails](employee_fid,company_fid,tracking_fid,tracklatitude,tracklongitude,tracktime,trackaddress,\r\n                                                speed, provider, hasSpeed, hasBearing, hasAltitude, hasAccuracy, bearing, altitude, accuracy, deviceid, recordupdate_datetime) \r\n                                        values(" + empId + "," + compId + ",@trackid," + litem.Latitude + "," + litem.Longitude + ", '" + Conversion.C.Date(litem.RecordTime).ToString("yyyy-MM-dd hh:mm:ss tt") + "','" + Conversion.C.StrDBSafe(litem.Address) + "',\r\n                                        " + litem.Speed + ", '" + Conversion.C.StrDBSafe(litem.Provider) + "', " + Conversion.C.Int(litem.HasSpeed) + ", " + Conversion.C.Int(litem.HasBearing) + ", " + Conversion.C.Int(litem.HasAltitude) + ", " + Conversion.C.Int(litem.HasAccuracy) + ", " + Conversion.C.Dbl(litem.Bearing) + ", " + Conversion.C.Dbl(litem.Altitude) + ", " + Conversion.C.Dbl(litem.Accuracy) + ", '" + devIdSql + "', '" + Conversion.C.Date(DateTime.Now).ToString("yyyy-MM-dd hh:mm:ss tt") + "')");
                            }
                            logFile.LogWrite("Tracking Update Query @@" + sql.ToString() + "@@");
                        }
                    }

                    try
                    {
                        if (sql.Length > 0)
                        {
                            HybridDictionary prms = new HybridDictionary();
                            prms["Sql"] = sql.ToString();
                            prms["Type"] = "UpdateTracking";
                            prms["Mode"] = "D";
                            string errorStr = "";
                            // The whole batch runs in one call. Success is decided only by an
                            // empty errorStr from the DAO.
                            eddao.UpdateData(prms, out errorStr);
                            if (errorStr == "")
                            {
                                mobResult.success = true;
                                mobResult.message = "Data updated successfully";
                                logFile.LogWrite("Data updated successfully");
                            }
                            else
                            {
                                mobResult.success = false;
                                mobResult.message = errorStr;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        mobResult.success = false;
                        mobResult.message = ex.Message;
                    }
                }
            }

            var res = ser.Serialize(mobResult);

            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(res);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Reply envelope for the tracking methods. Its lowercase property names become the JSON
        /// keys success, message and data.
        /// </summary>
        public class TrackingResult<T>
        {
            public bool success { get; set; }
            public string message { get; set; }
            public List<T> data { get; set; }
        }

        /// <summary>
        /// One calendar date, formatted yyyy-MM-dd, with the tracking windows that apply on it.
        /// </summary>
        public class TrackingTimeSlot
        {
            public string TrackDate { get; set; }
            public List<TrackingHistory> TrackTimeSlot { get; set; }
        }

        /// <summary>
        /// Request body shape for UpdateTracking: the login fields followed by the routes to store.
        /// </summary>
        public class LocationUpdate
        {
            public bool BeforeLogin { get; set; }
            public bool isPassEncrypt { get; set; }
            public string DBName { get; set; }
            public string Key { get; set; }
            public string CompanyCode { get; set; }
            public string LoginName { get; set; }
            public string LoginPassword { get; set; }
            public string DeviceID { get; set; }
            public List<TrackingHistory> Trackings { get; set; }
        }

        /// <summary>
        /// One route. It is used both for uploads, where TrackID can be 0 to mean "find or create",
        /// and for replies, where the start and end times are formatted strings.
        /// </summary>
        public class TrackingHistory
        {
            public int EmpID { get; set; }
            public int CompID { get; set; }
            public int TrackID { get; set; }
            public string StartTrackTime { get; set; }
            public string EndTrackTime { get; set; }
            public List<LocationItem> Locations { get; set; }
        }

        /// <summary>
        /// One recorded point. Latitude and longitude identify the point within its route, and the
        /// other fields are stored as sent.
        /// </summary>
        public class LocationItem
        {
            public double Latitude { get; set; }
            public double Longitude { get; set; }

            public string Address { get; set; }
            public string RecordTime { get; set; }
            public float Speed { get; set; }
            public string Provider { get; set; }
            public bool HasSpeed { get; set; }
            public bool HasBearing { get; set; }
            public bool HasAltitude { get; set; }
            public bool HasAccuracy { get; set; }
            public float Bearing { get; set; }
            public double Altitude { get; set; }
            public float Accuracy { get; set; }
        }

        /// <summary>
        /// A merged tracking window. Only the time of day is used when the window is later placed
        /// on a date.
        /// </summary>
        public class TrackTime
        {
            public DateTime StartTime { get; set; }
            public DateTime EndTime { get; set; }
        }

        /// <summary>
        /// Copies employee_pid and company_fid from the first row of the login dataset's
        /// tbl_employee table. In any other case the ids are left unchanged: a non-DataSet login
        /// result, a missing table, or no rows.
        /// </summary>
        private static void ResolveLoginEmployee(object loginset, ref int empId, ref int compId)
        {
            DataSet ds = loginset as DataSet;
            if (ds != null && ds.Tables.Contains("tbl_employee") && ds.Tables["tbl_employee"].Rows.Count > 0)
            {
                DataRow row = ds.Tables["tbl_employee"].Rows[0];
                empId = Conversion.C.Int(row["employee_pid"]);
                compId = Conversion.C.Int(row["company_fid"]);
            }
        }

        /// <summary>
        /// Works out when the caller's device should record its location. It logs the caller in,
        /// loads the company's tracking settings and time slots, and keeps the first setting that
        /// UtilityRights marks as applicable to the employee. It merges that setting's slots into
        /// continuous windows and places them on dates according to the setting's datefilter. The
        /// reply is a TrackingResult holding a list of dates with their windows.
        /// </summary>
        [WebMethod(true)]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public void TrackingTimeSlots()
        {
            string res = "";
            TrackingResult<TrackingTimeSlot> mobResult = new TrackingResult<TrackingTimeSlot>();
            mobResult.success = false;
            var logFile = new LogWriter("Tracking");
            DataTable dtempDetails = null;

            JavaScriptSerializer ser = new JavaScriptSerializer();

            var xparams = AllStuff.GetParams<HybridDictionary>(System.Web.HttpContext.Current.Request);

            // Unlike the other tracking methods, this login check is told to use the session.
            xparams["WithSession"] = true;
            xparams["Mode"] = "D";
            xparams["Type"] = "CheckLogIn";
            xparams["ModuleName"] = "ESS";
            xparams["Module"] = "ESS";
            xparams["FromMobileApp"] = true;

            IDao eddao = new EasyPay.Model.DAO.MsSql.AttendanceMarkingDaily();
            List<TrackingTimeSlot> tsList = new List<TrackingTimeSlot>();
            object loginset = null;
            string loginerrmsg = "";

            int empId = Users.LoginEmployeeId;
            int compId = Users.CompanyID;

            if (AllStuff.CheckLogin("TimeSlot Service", xparams, out loginset, out loginerrmsg))
            {
                // Outside the try below, so a login result without a tbl_employee table or row
                // ends the request with an exception instead of a JSON error.
                dtempDetails = ((DataSet)loginset).Tables["tbl_employee"];
                empId = Conversion.C.Int(dtempDetails.Rows[0]["employee_pid"]);
                compId = Conversion.C.Int(dtempDetails.Rows[0]["company_fid"]);
                logFile.LogWrite("inside login");

                // Two selects in one batch, with no separator needed. Table 0 is the company's
                // tracking settings joined to their utility rights, and table 1 is all of its time
                // slots.
                string sql = " select * from [tbl_trackingsettings] left join tbl_utilityrights on rights_pid = rights_fid " +
                                " where tbl_trackingsettings.company_fid = " + compId +
                                " select * from [tbl_trackingtimeslot] where company_fid = " + compId + " ";
                HybridDictionary prms = new HybridDictionary();
                prms["Sql"] = sql;
                prms["Type"] = "TrackingTimeSlot";
                prms["Mode"] = "D";

                logFile.LogWrite("Tracking TimeSlot Query @@" + sql + "@@");
                try
                {
                    string errorStr = "";
                    DataSet ds = (DataSet)eddao.SelectObject(prms, out errorStr);
                    DataTable dtTrack = ds.Tables[0];
                    DataTable dtTimeSlot = ds.Tables[1];
                    if (dtTrack != null && dtTrack.Rows.Count > 0)
                    {
                        List<TrackTime> ttList = new List<TrackTime>();
                        // The applicable column has to exist before CheckApplicability fills it
                        // for the employee's row. The view filter then keeps only settings marked
                        // applicable.
                        dtTrack.Columns.Add("applicable", typeof(bool));
                        logFile.LogWrite("Tracking TimeSlot count (" + dtTrack.Rows.Count + ")");
                        UtilityRights.CheckApplicability(dtTrack, dtempDetails.Rows[0]);
                        dtTrack.DefaultView.RowFilter = "applicable=1";

                        if (dtTrack.DefaultView.Count > 0)
                        {
                            // Only the first applicable setting is used. Its trackingtimeslot_fid
                            // holds a comma-separated list of slot ids.
                            var stringArray = Conversion.C.Str(dtTrack.DefaultView[0]["trackingtimeslot_fid"]).Split(',');
                            TrackTime item = null;
                            DateTime? prevDate = default(DateTime?);
                            // Slots whose start equals the previous slot's end are merged. For
                            // example, 09:00-10:00, 10:00-11:00 and 13:00-14:00 give the windows
                            // 09:00-11:00 and 13:00-14:00. Ids with no matching slot are skipped.
                            for (int j = 0; j < stringArray.Length; j++)
                            {
                                DataRow[] drTimeslot = dtTimeSlot.Select("trackingtimeslot_pid = " + Conversion.C.Int(stringArray[j]));
                                if (drTimeslot != null && drTimeslot.Length > 0)
                                {
                                    if (j == 0)
                                    {
                                        item = new TrackTime();
                                        item.StartTime = Conversion.C.Date(drTimeslot[0]["starttime"]);
                                        prevDate = Conversion.C.Date(drTimeslot[0]["endtime"]);
                                        if (stringArray.Length == j + 1)
                                        {
                                            item.EndTime = Conversion.C.Date(drTimeslot[0]["endtime"]);
                                            ttList.Add(item);
                                        }
                                    }
                                    else
                                    {
                                        // Comparing full DateTime values means a slot continues a
                                        // window only when its start is exactly the previous end,
                                        // date part included.
                                        if (Conversion.C.Date(drTimeslot[0]["starttime"]) != prevDate)
                                        {
                                            item.EndTime = Conversion.C.Date(prevDate);
                                            ttList.Add(item);
                                            prevDate = Conversion.C.Date(drTimeslot[0]["endtime"]);
                                            item = new TrackTime();
                                            item.StartTime = Conversion.C.Date(drTimeslot[0]["starttime"]);
                                            if (stringArray.Length == j + 1)
                                            {
                                                item.EndTime = Conversion.C.Date(drTimeslot[0]["endtime"]);
                                                ttList.Add(item);
                                            }
                                        }
                                        else
                                        {
                                            item.EndTime = Conversion.C.Date(drTimeslot[0]["starttime"]);
                                            prevDate = Conversion.C.Date(drTimeslot[0]["endtime"]);
                                            if (stringArray.Length == j + 1)
                                            {
                                                item.EndTime = Conversion.C.Date(prevDate);
                                                ttList.Add(item);
                                            }
                                        }
                                    }
                                }
                            }

                            logFile.LogWrite("Record found");
                            List<TrackingHistory> tmList = new List<TrackingHistory>();
                            // Each pass reads the first applicable setting, so several applicable
                            // rows repeat the same expansion. On a repeat, the existing date is
                            // found and its window list is replaced with an equal one.
                            for (int i = 0; i < dtTrack.DefaultView.Count; i++)
                            {
                                TrackingTimeSlot tsItem = null;
                                if (Conversion.C.Str(dtTrack.DefaultView[0]["datefilter"]).ToLower() == "all")
                                {
                                    tmList = new List<TrackingHistory>();
                                    // For "all", the windows are placed on today only. Each time
                                    // of day is joined to today's date in 12-hour form, so a
                                    // window starting at 13:00 reads "01:00:00 PM" after the date.
                                    tsItem = tsList.Find(x => Conversion.C.Date(x.TrackDate).ToString("dd-MM-yyyy") == Conversion.C.Date(DateTime.Now).ToString("dd-MM-yyyy"));

                                    if (tsItem == null)
                                    {
                                        tsItem = new TrackingTimeSlot();
                                        tsItem.TrackDate = Conversion.C.Date(DateTime.Now).ToString("yyyy-MM-dd");

                                        for (int k = 0; k < ttList.Count; k++)
                                        {
                                            TrackingHistory itm = new TrackingHistory();
                                            itm.StartTrackTime = Conversion.C.Date(tsItem.TrackDate).ToString("yyyy-MM-dd") + " " + Conversion.C.Date(ttList[k].StartTime).ToString("hh:mm:ss tt");
                                            itm.EndTrackTime = Conversion.C.Date(tsItem.TrackDate).ToString("yyyy-MM-dd") + " " + Conversion.C.Date(ttList[k].EndTime).ToString("hh:mm:ss tt");
                                            tmList.Add(itm);
                                        }
                                        tsItem.TrackTimeSlot = tmList;
                                        tsList.Add(tsItem);
                                    }
                                    else
                                    {
                                        for (int k = 0; k < ttList.Count; k++)
                                        {
                                            TrackingHistory itm = new TrackingHistory();
                                            itm.StartTrackTime = Conversion.C.Date(tsItem.TrackDate).ToString("yyyy-MM-dd") + " " + Conversion.C.Date(ttList[k].StartTime).ToString("hh:mm:ss tt");
                                            itm.EndTrackTime = Conversion.C.Date(tsItem.TrackDate).ToString("yyyy-MM-dd") + " " + Conversion.C.Date(ttList[k].EndTime).ToString("hh:mm:ss tt");
                                            tmList.Add(itm);
                                        }
                                        tsItem.TrackTimeSlot = tmList;
                                    }
                                }
                                else if (Conversion.C.Str(dtTrack.DefaultView[0]["datefilter"]).ToLower() == "date")
                                {
                                    // For "date", filtereddates is a comma-separated list of days
                                    // of the current month. In a 30-day month, "5,31" yields only
                                    // day 5.
                                    var dateArray = Conversion.C.Str(dtTrack.DefaultView[0]["filtereddates"]).Split(',');

                                    for (int j = 0; j < dateArray.Length; j++)
                                    {
                                        if (!Conversion.C.IsBlank(dateArray[j]))
                                        {
                                            tmList = new List<TrackingHistory>();
                                            if (Conversion.C.Int(dateArray[j]) > DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month))
                                            {
                                                continue;
                                            }
                                            // The date is built from the current year and month
                                            // plus the listed day, then matched against existing
                                            // entries by its dd-MM-yyyy text.
                                            DateTime tmpdate = new DateTime(Conversion.C.Int(Conversion.C.Date(DateTime.Now).ToString("yyyy")), Conversion.C.Int(Conversion.C.Date(DateTime.Now).ToString("MM")), Conversion.C.Int(dateArray[j]));
                                            tsItem = tsList.Find(x => Conversion.C.Date(x.TrackDate).ToString("dd-MM-yyyy") == Conversion.C.Date(tmpdate).ToString("dd-MM-yyyy"));

                                            if (tsItem == null)
                                            {
                                                tsItem = new TrackingTimeSlot();
                                                tsItem.TrackDate = Conversion.C.Date(tmpdate).ToString("yyyy-MM-dd");
                                                for (int k = 0; k < ttList.Count; k++)
                                                {
                                                    TrackingHistory itm = new TrackingHistory();
                                                    itm.StartTrackTime = Conversion.C.Date(tmpdate).ToString("yyyy-MM-dd") + " " + Conversion.C.Date(ttList[k].StartTime).ToString("hh:mm:ss tt");
                                                    itm.EndTrackTime = Conversion.C.Date(tmpdate).ToString("yyyy-MM-dd") + " " + Conversion.C.Date(ttList[k].EndTime).ToString("hh:mm:ss tt");
                                                    tmList.Add(itm);
                                                }
                                                tsItem.TrackTimeSlot = tmList;
                                                tsList.Add(tsItem);
                                            }
                                            else
                                            {
                                                for (int k = 0; k < ttList.Count; k++)
                                                {
                                                    TrackingHistory itm = new TrackingHistory();
                                                    itm.StartTrackTime = Conversion.C.Date(tmpdate).ToString("yyyy-MM-dd") + " " + Conversion.C.Date(ttList[k].StartTime).ToString("hh:mm:ss tt");
                                                    itm.EndTrackTime = Conversion.C.Date(tmpdate).ToString("yyyy-MM-dd") + " " + Conversion.C.Date(ttList[k].EndTime).ToString("hh:mm:ss tt");
                                                    tmList.Add(itm);
                                                }
                                                tsItem.TrackTimeSlot = tmList;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // For any other filter, the entries of filtereddates are not
                                    // compared with the day name. Any non-blank entry produces a
                                    // single entry for today, and later entries find it by today's
                                    // weekday name and rebuild its windows.
                                    var todaysDay = Conversion.C.Str(Conversion.C.Date(DateTime.Now).ToString("dddd")).ToLower();
                                    var dateArray = Conversion.C.Str(dtTrack.DefaultView[0]["filtereddates"]).Split(',');
                                    for (int j = 0; j < dateArray.Length; j++)
                                    {
                                        if (!Conversion.C.IsBlank(dateArray[j]))
                                        {
                                            tmList = new List<TrackingHistory>();
                                            tsItem = tsList.Find(x => Conversion.C.Date(x.TrackDate).ToString("dddd").ToLower() == todaysDay.ToLower());

                                            if (tsItem == null)
                                            {
                                                tsItem = new TrackingTimeSlot();
                                                tsItem.TrackDate = Conversion.C.Date(DateTime.Now).ToString("yyyy-MM-dd");

                                                for (int k = 0; k < ttList.Count; k++)
                                                {
                                                    TrackingHistory itm = new TrackingHistory();
                                                    itm.StartTrackTime = Conversion.C.Date(tsItem.TrackDate).ToString("yyyy-MM-dd") + " " + Conversion.C.Date(ttList[k].StartTime).ToString("hh:mm:ss tt");
                                                    itm.EndTrackTime = Conversion.C.Date(tsItem.TrackDate).ToString("yyyy-MM-dd") + " " + Conversion.C.Date(ttList[k].EndTime).ToString("hh:mm:ss tt");
                                                    tmList.Add(itm);
                                                }
                                                tsItem.TrackTimeSlot = tmList;
                                                tsList.Add(tsItem);
                                            }
                                            else
                                            {
                                                for (int k = 0; k < ttList.Count; k++)
                                                {
                                                    TrackingHistory itm = new TrackingHistory();
                                                    itm.StartTrackTime = Conversion.C.Date(tsItem.TrackDate).ToString("yyyy-MM-dd") + " " + Conversion.C.Date(ttList[k].StartTime).ToString("hh:mm:ss tt");
                                                    itm.EndTrackTime = Conversion.C.Date(tsItem.TrackDate).ToString("yyyy-MM-dd") + " " + Conversion.C.Date(ttList[k].EndTime).ToString("hh:mm:ss tt");
                                                    tmList.Add(itm);
                                                }
                                                tsItem.TrackTimeSlot = tmList;
                                            }
                                        }
                                    }
                                }
                            }
                            // Success is reported whenever an applicable setting exists, even when
                            // its filters produce no dates and data is an empty list.
                            mobResult.success = true;
                            mobResult.message = "";
                            mobResult.data = tsList;
                        }
                        else
                        {
                            // Settings exist, but none applies to this employee.
                            logFile.LogWrite("Tracking Time slot is not available for this emoployee.");
                            mobResult.success = false;
                            mobResult.message = "Tracking Time slot is not available for this emoployee.";
                        }
                    }
                    else
                    {
                        // The company has no tracking settings.
                        logFile.LogWrite("No record found.");
                        mobResult.success = false;
                        mobResult.message = "No record found.";
                    }
                }
                catch (Exception ex)
                {
                    mobResult.success = false;
                    mobResult.message = ex.Message;
                }
            }
            else
            {
                mobResult.success = false;
                mobResult.message = loginerrmsg;
            }
            // Plain JSON with no callback wrapper, like the other tracking replies.
            res = ser.Serialize(mobResult);
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(res);
            HttpContext.Current.Response.End();
        }
    }
}
