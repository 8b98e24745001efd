/*
 * Serves a mobile client with an employee's recent monthly salary slips, payslip PDFs, and cleanup
 * of generated files in the server's temp folder. The history methods build a SQL string and pass
 * it to an M_AttendanceMarkingDaily model in a HybridDictionary with Sql, Type and Mode keys. Each
 * returned DataRow becomes a private PaySlips object, and the list is serialized with
 * JavaScriptSerializer. The download methods fill a second HybridDictionary with report keys,
 * register it through ReportParameters.SetReportParams, and hand it to PrintPdf.PrintReport; the
 * resulting path travels back in a PaySlipResult. Most methods take identity from EasyPay.Users,
 * but the iOS download logs in again with credentials from the request first.
 */
using EasyPay;
using EasyPay.Model;
using EasyPay.Rpt;
using EasyPay.View;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Services;

namespace EasyPayMobile.Services
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class PaySlip : System.Web.Services.WebService
    {
        /// <summary>
        /// Shape of one slip as sent to the client. Days and amounts are preformatted strings with
        /// a unit suffix, so the client receives display text rather than numbers.
        /// </summary>
        private class PaySlips
        {
            public int PaySlipsID { get; set; }
            public string MonthVal { get; set; }
            public string MonthValName { get; set; }
            public string PayDays { get; set; }
            public string Gross { get; set; }
            public string Deduction { get; set; }
            public string NetPay { get; set; }
            public string DisplayHeadID { get; set; }
            public string SalaryPaymentID { get; set; }
        }

        /// <summary>
        /// Reply to a download request. DownloadPath holds a file path only when IsSuccess is true;
        /// otherwise it carries a message or exception text, so clients must check IsSuccess first.
        /// </summary>
        public class PaySlipResult
        {

            public bool IsSuccess { get; set; }

            public string DownloadPath { get; set; }

        }

        /// <summary>
        /// Returns a constant string and touches no data, so it can serve as a simple reachability
        /// check.
        /// </summary>
        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }

        /// <summary>
        /// Returns up to 15 of the logged-in employee's 'MS' salary slips, newest month first,
        /// wrapped in mycallback(...). Employee and company both come from EasyPay.Users. Any load
        /// failure is logged, and an empty array is still written.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void PaySlipHistory()
        {
            LogWriter iPayHead = new LogWriter("paySlip History");
            var ser = new JavaScriptSerializer();
            
            HybridDictionary dict = new HybridDictionary();

            // The set statement needs the subquery to return at most one salary payment row
            // flagged monthlysalary for the company. totaldays sums paymasterdays minus
            // late-joining and early-exit absences over each group. For example, 30 days with 2
            // late-joining and 1 early-exit absence gives 27.
            string Sql = @"" +
                            @"declare @MSId int
                            set @MSId = (select salarypayment_pid from tbl_salarypayments
                            where company_fid = " + EasyPay.Users.CompanyID + @"
                            and coalesce(monthlysalary,0) = 1)  
                            select top 15 monthval,monthvalname,tbl_paydetails.paydetails_pid,
                            sum(coalesce(paymasterdays,0) - coalesce(absentby_latejoining,0) - coalesce(absentby_earlyexit,0)) as totaldays,grosssalary,
                            totaldeductions,netpay , tbl_salarypayments.salarypayment_pid,
                            (case when (coalesce(monthlysalary,0) = 1) then coalesce(@MSId,0) 
                             when (coalesce(spayment,0) = 1) then coalesce(@MSId,0)
                             when coalesce(arrearspayment,0) = 1 then coalesce(@MSId,0)
                             when coalesce(isfnf,0) = 1 then coalesce(@MSId,0)
                             when coalesce(oppayment,0) = 1 then coalesce(tbl_salarypayments.salarypayment_pid,0) end) as displayheadid
                            from tbl_paydetails
                            inner join tbl_paymaster on paymaster_pid = paymaster_fid
                            inner join tbl_salarypayments on salarypayment_pid = salarypayment_fid
                            inner join tbl_monthmaster on monthmaster_pid = monthmaster_fid
                            inner join tbl_month on month_pid = month_fid
                            where tbl_monthmaster.employee_fid = " + EasyPay.Users.LoginEmployeeId + @"  
                            and salarypaymentcode = 'MS'
                            and tbl_paymaster.company_fid = " + EasyPay.Users.CompanyID + @"
                            GROUP BY monthval, monthvalname, tbl_paydetails.paydetails_pid, grosssalary, totaldeductions, netpay, 
                            tbl_salarypayments.salarypayment_pid, monthlysalary, spayment, arrearspayment, isfnf, oppayment
                            order by tbl_month.monthval desc ";



            // Load receives the full query text under Sql; Type and Mode are the other keys this
            // model call is given.
            dict["Sql"] = Sql;
            dict["Type"] = "PaySlips";
            dict["Mode"] = "D";


            List<PaySlips> slips = new List<PaySlips>();
            try
            {


                IModel m = new M_AttendanceMarkingDaily();
                m.Load(dict);
                // A null DataTable counts as a failed load, and the model's ExceptionMsg and
                // Message are then logged instead of rows.
                DataTable dt = (DataTable)m.DataSource;
                if (dt != null)
                {
                    PaySlips slip = null;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        slip = new PaySlips();
                        DataRow row = dt.Rows[i];
                        slip.PaySlipsID = Conversion.C.Int(row["paydetails_pid"]);
                        slip.MonthVal = Conversion.C.Str(row["monthval"]);
                        slip.MonthValName = Conversion.C.Str(row["monthvalname"]);
                        slip.DisplayHeadID = Conversion.C.Str(row["displayheadid"]);
                        slip.SalaryPaymentID = Conversion.C.Str(row["salarypayment_pid"]);
                        // totaldays passes through a double before formatting, so 27 becomes "27
                        // Days" and 26.5 becomes "26.5 Days".
                        slip.PayDays = Conversion.C.Dbl(row["totaldays"]).ToString() + " Days";
                        slip.Gross = Conversion.C.Str(row["grosssalary"]) + " /-";
                        slip.Deduction = Conversion.C.Str(row["totaldeductions"]) + " /-";
                        // NetPay goes through Dbl while Gross and Deduction go through Str, so the
                        // same stored value may print differently between these fields.
                        slip.NetPay = Conversion.C.Dbl(row["netpay"]) + " /-";

                        slips.Add(slip);
                    }
                }
                else
                {
                    iPayHead.LogWrite("Error in Payslip History " + m.ExceptionMsg + " " + m.Message);
                }
            }
            catch (Exception ex)
            {
                iPayHead.LogWrite("Error in Payslip History " + ex.Message);
            }
            // This block sits outside the try, so the ThreadAbortException that Response.End
            // raises in classic ASP.NET is never caught and logged here. Clearing the response
            // first leaves only the callback text in the body.
            String callback = "mycallback(" + ser.Serialize(slips) + ")";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(callback);
            HttpContext.Current.Response.End();
        }

        /// <summary>
        /// Takes a JSON payData object with EmployeeID, CompanyID and DBName, and writes plain JSON
        /// with no callback wrapper and no Response.End.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void PaySlipHistoryUpdated(string payData)
        {
            LogWriter iPayHead = new LogWriter("PaySlipHistoryUpdated");
            var ser = new JavaScriptSerializer();
            // If payData is malformed or lacks EmployeeID or CompanyID, this throws before the try
            // block, so nothing is logged.
            Dictionary<string, string> objPay = ser.Deserialize<Dictionary<string, string>>(payData.ToString());
            // Both payload ids must equal the logged-in employee and company. On any mismatch an
            // empty JSON array is written and no query runs.
            if (Conversion.C.Int(objPay["EmployeeID"]) != Conversion.C.Int(EasyPay.Users.LoginEmployeeId)
                || Conversion.C.Int(objPay["CompanyID"]) != Conversion.C.Int(EasyPay.Users.CompanyID))
            {
                Context.Response.Write(ser.Serialize(new List<PaySlips>()));
                return;
            }
            HybridDictionary dict = new HybridDictionary();

            // @tmp gathers every company salary payment id that links to a paymaster and month,
            // built up as '12, 15, '. LEN ignores the trailing space and returns 7, so
            // SUBSTRING(@tmp, 0, 7) returns the first 6 characters, '12, 15', which drops the
            // trailing comma. This query takes max rather than sum of the day counts, uses top 1
            // for @MSId, and keeps only months listed in tbl_monthavailibility for the employee's
            // branch.
            string Sql = @"" +
                            @"declare @MSId int;  declare @tmp varchar(100);
                            set @MSId = (select top 1 salarypayment_pid from tbl_salarypayments
                            where company_fid = " + Conversion.C.Int(objPay["CompanyID"]) + @"
                            and coalesce(monthlysalary,0) = 1)  " +
                            @" SET @tmp = ''
                        select @tmp = @tmp + cast(salarypayment_pid as varchar(45)) + ', ' from tbl_salarypayments
                        where tbl_salarypayments.company_fid = " + Conversion.C.Int(objPay["CompanyID"]) + @"
                        and salarypayment_pid in (select salarypayment_pid from tbl_salarypayments inner join tbl_paymaster on salarypayment_pid = salarypayment_fid
                        inner join tbl_monthmaster on monthmaster_pid = monthmaster_fid
                        inner join tbl_month on month_pid = month_fid where tbl_salarypayments.company_fid = " + Conversion.C.Int(objPay["CompanyID"]) + @")
                        SET @tmp = (select SUBSTRING(@tmp, 0, LEN(@tmp))) " +
                            @"
                            select top 15 monthval,monthvalname,tbl_paydetails.paydetails_pid,
                            max(coalesce(paymasterdays,0) - coalesce(absentby_latejoining,0) - coalesce(absentby_earlyexit,0)) as totaldays,grosssalary,
                            totaldeductions,netpay , @tmp as salarypayment_pid,
                            (case when (coalesce(monthlysalary,0) = 1) then coalesce(@MSId,0) 
                             when (coalesce(spayment,0) = 1) then coalesce(@MSId,0)
                             when coalesce(arrearspayment,0) = 1 then coalesce(@MSId,0)
                             when coalesce(isfnf,0) = 1 then coalesce(@MSId,0)
                             when coalesce(oppayment,0) = 1 then coalesce(tbl_salarypayments.salarypayment_pid,0) end) as displayheadid
                            from tbl_paydetails
                            inner join tbl_paymaster on paymaster_pid = paymaster_fid
                            inner join tbl_salarypayments on salarypayment_pid = salarypayment_fid
                            inner join tbl_monthmaster on monthmaster_pid = monthmaster_fid
                            inner join tbl_month on month_pid = month_fid
                            inner join tbl_employee on employee_pid = tbl_monthmaster.employee_fid
							inner join tbl_monthavailibility on tbl_employee.branch_fid = tbl_monthavailibility.branch_fid
                                        and tbl_month.month_pid = tbl_monthavailibility.month_fid
                            where tbl_monthmaster.employee_fid = " + Conversion.C.Int(objPay["EmployeeID"]) + @"  
                            and salarypaymentcode = 'MS' 
                            and tbl_paymaster.company_fid = " + Conversion.C.Int(objPay["CompanyID"]) + @"
                            GROUP BY monthval, monthvalname, tbl_paydetails.paydetails_pid, grosssalary, totaldeductions, netpay, 
                            tbl_salarypayments.salarypayment_pid, monthlysalary, spayment, arrearspayment, isfnf, oppayment
                            order by tbl_month.monthval desc ";



            dict["Sql"] = Sql;
            dict["Type"] = "PaySlips";
            dict["Mode"] = "D";
            // The client-supplied DBName reaches the model under MobileAppDB, which this call adds
            // and PaySlipHistory does not.
            dict["MobileAppDB"] = Conversion.C.Str(objPay["DBName"]);

            List<PaySlips> slips = new List<PaySlips>();
            try
            {


                IModel m = new M_AttendanceMarkingDaily();
                m.Load(dict);
                DataTable dt = (DataTable)m.DataSource;
                if (dt != null)
                {
                    PaySlips slip = null;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        slip = new PaySlips();
                        DataRow row = dt.Rows[i];
                        slip.PaySlipsID = Conversion.C.Int(row["paydetails_pid"]);
                        slip.MonthVal = Conversion.C.Str(row["monthval"]);
                        slip.MonthValName = Conversion.C.Str(row["monthvalname"]);
                        slip.DisplayHeadID = Conversion.C.Str(row["displayheadid"]);
                        // Here this is the shared @tmp list, not the payment id of this row.
                        slip.SalaryPaymentID = Conversion.C.Str(row["salarypayment_pid"]);
                        slip.PayDays = Conversion.C.Dbl(row["totaldays"]) + " Days";
                        slip.Gross = Conversion.C.Str(row["grosssalary"]) + " /-";
                        slip.Deduction = Conversion.C.Str(row["totaldeductions"]) + " /-";
                        // NetPay is passed through Str here, unlike PaySlipHistory, which converts
                        // it with Dbl.
                        slip.NetPay = Conversion.C.Str(row["netpay"]) + " /-";

                        slips.Add(slip);
                    }
                }
                else
                {
                    iPayHead.LogWrite("Error in PaySlipHistoryUpdated " + m.ExceptionMsg + " " + m.Message);
                }
            }
            catch (Exception ex) 
            {
                iPayHead.LogWrite("Error in PaySlipHistoryUpdated " + ex.Message);
            }
            // Only the JSON array is written here; the response is not cleared or ended, unlike
            // the JSONP methods.
            Context.Response.Write(ser.Serialize(slips));
           
        }


        /// <summary>
        /// Builds a one-month payslip PDF for the logged-in employee. payInfo supplies SMonthVal,
        /// SMonthValName, DisplayPaymentID and SalaryPaymentID. The failure message set up front
        /// stays in place unless PrintReport returns a non-empty path.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = true)]
        public void DownloadPaySlip(string payInfo)
        {

            var ser = new JavaScriptSerializer();
            // Deserialization sits outside the try, so bad or missing payInfo throws before any
            // callback is written.
            Dictionary<string, string> objPay = ser.Deserialize<Dictionary<string, string>>(payInfo.ToString());
            HybridDictionary dict = new HybridDictionary();
            PaySlipResult ret = new PaySlipResult();
            ret.IsSuccess = false;
            ret.DownloadPath = "Error while downloading payslip, please try again.";
            LogWriter iPayHead = new LogWriter("payslip");
            try
            {
                dict["Export"] = false;
                // A company copy at Reports\<ReportFolder>\crPaySlipEmployee_General.rpt under the
                // app root is used when that file exists. If ReportFolder is blank or the file is
                // absent, the shared report name is used.
                if (Conversion.C.IsBlank(EasyPay.Users.ReportFolder))
                {
                    dict["RepName"] = "crPaySlipEmployee_General.rpt";
                }
                else
                {
                    dict["RepName"] = EasyPay.Users.ReportFolder + "\\crPaySlipEmployee_General.rpt";
                    if (!System.IO.File.Exists(HttpRuntime.AppDomainAppPath + "Reports\\" + EasyPay.Users.ReportFolder + "\\crPaySlipEmployee_General.rpt"))
                    {
                        dict["RepName"] = "crPaySlipEmployee_General.rpt";
                    }
                }
                iPayHead.LogWrite(Conversion.C.Str(dict["RepName"]));
                // Start and end are both set to the requested month, so the report covers exactly
                // that one month.
                dict["SMonthVal"] = objPay["SMonthVal"];
                dict["SMonthValName"] = objPay["SMonthValName"];
                dict["EMonthVal"] = objPay["SMonthVal"];
                dict["EMonthValName"] = objPay["SMonthValName"];
                dict["ReportType"] = "crPaySlipEmployee_General.rpt";
                dict["DisplayPaymentID"] = objPay["DisplayPaymentID"];
                dict["SalaryPaymentID"] = objPay["SalaryPaymentID"];
                // The employee filter always uses the logged-in employee, whatever ids the payload
                // carries.
                dict["EmployeeFilterIds"] = Conversion.C.Str(EasyPay.Users.LoginEmployeeId);
                dict["YearDefID"] = EasyPay.Users.LoginEmployeeAttendanceYearDefinitionId;
                // ClubID reuses the requested SalaryPaymentID here, while DownloadPaySlip_iOS
                // passes "0".
                dict["ClubID"] = objPay["SalaryPaymentID"];
                dict["SepID"] = "0";
                dict["_RptType"] = "PAYSLIPEMPLOYEE";
                dict["PageModule"] = "ESS";
                dict["FileExtension"] = "pdf";
                dict["QueryClass"] = "Print_V";

                // SetReportParams sees the dictionary as it stands at this point, so any key it
                // should read must be set before this call. Its return value is stored back as
                // RptKey before PrintReport runs.
                dict["RptKey"] = ReportParameters.SetReportParams(dict);
                iPayHead.LogWrite("EmployeeID :" + EasyPay.Users.LoginEmployeeId);
                iPayHead.LogWrite("LoginEmployeeAttendanceYearDefinitionId :" + EasyPay.Users.LoginEmployeeAttendanceYearDefinitionId);
                iPayHead.LogWrite("before calling easypay method ");
                string strPath = new PrintPdf().PrintReport(dict);
                
                iPayHead.LogWrite("after calling easypay method " + strPath);
                // An empty path is not an exception; it simply leaves IsSuccess false and the
                // default message in place.
                if (strPath != "")
                {
                    ret.IsSuccess = true;
                    ret.DownloadPath = strPath;
                }
            }
            catch (Exception ex)
            {
                iPayHead.LogWrite("Print Exception " + ex.Message);
                ret.IsSuccess = false;
                // The client receives the inner exception's message when there is one, otherwise
                // the exception's own message.
                ret.DownloadPath = (ex.InnerException ?? ex).Message;
            }

            String callback = "mycallback(" + ser.Serialize(ret) + ")";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(callback);
            HttpContext.Current.Response.End();

        }


        /// <summary>
        /// Unlike DownloadPaySlip, this does not rely on an earlier login. It first authenticates
        /// with DBName, CompanyCode, LoginName and LoginPassword from payInfo through M_Login. Only
        /// on success does it build the same report, with ClubID "0" and an empty PageModule.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = true)]
        public void DownloadPaySlip_iOS(string payInfo)
        {
            PaySlipResult ret = new PaySlipResult();
            Dictionary<string, string> objPay = null;
            HybridDictionary dict = new HybridDictionary();
            var ser = new JavaScriptSerializer();
            // If deserialization fails, objPay stays null. The next block then throws on its first
            // lookup, and its catch replaces this message with its own.
            try
            {
                objPay = ser.Deserialize<Dictionary<string, string>>(payInfo.ToString());
                ret.IsSuccess = false;
                ret.DownloadPath = "Error while downloading payslip, please try again.";
            }
            catch(Exception ex)
            {
                ret.IsSuccess = false;
                ret.DownloadPath = ex.Message + "not found Error while downloading payslip, please try again.";
            }

            try
            {
                HybridDictionary dictCheckLogIn = new HybridDictionary();
                dictCheckLogIn["Type"] = "CheckLogIn";
                dictCheckLogIn["Mode"] = "D";
                dictCheckLogIn["DBName"] = Conversion.C.Str(objPay["DBName"]);
                dictCheckLogIn["CompanyCode"] = Conversion.C.Str(objPay["CompanyCode"]);
                dictCheckLogIn["HasCompanyID"] = false;
                dictCheckLogIn["LoginName"] = Conversion.C.Str(objPay["LoginName"]);
                dictCheckLogIn["LoginPassword"] = Conversion.C.Str(objPay["LoginPassword"]);
                dictCheckLogIn["ModuleName"] = "ESS";
                dictCheckLogIn["FromMobileApp"] = true;
                dictCheckLogIn["WithSession"] = true;

                // A DBName containing ';' is rejected before it can become the current database.
                if (Conversion.C.Str(objPay["DBName"]).Contains(";"))
                    throw new ArgumentException("Invalid database name.");
                // CurrentDatabase is set before the login Load runs, so the credential check uses
                // the requested database.
                AppManager.CurrentDatabase = Conversion.C.Str(objPay["DBName"]);
                IModel m_Login = new M_Login();
                m_Login.Load(dictCheckLogIn);

                // Any result other than Success skips report generation and returns the default
                // failure message. The report keys below read EasyPay.Users after this login has
                // run.
                if (m_Login.ResultType == Enums.Result.Success)
                {
                    dict["Export"] = false;
                    if (Conversion.C.IsBlank(EasyPay.Users.ReportFolder))
                    {
                        dict["RepName"] = "crPaySlipEmployee_General.rpt";
                    }
                    else
                    {
                        dict["RepName"] = EasyPay.Users.ReportFolder + "\\crPaySlipEmployee_General.rpt";
                        if (!System.IO.File.Exists(HttpRuntime.AppDomainAppPath + "Reports\\" + EasyPay.Users.ReportFolder + "\\crPaySlipEmployee_General.rpt"))
                        {
                            dict["RepName"] = "crPaySlipEmployee_General.rpt";
                        }
                    }
                    dict["SMonthVal"] = objPay["SMonthVal"];
                    dict["SMonthValName"] = objPay["SMonthValName"];
                    dict["EMonthVal"] = objPay["SMonthVal"];
                    dict["EMonthValName"] = objPay["SMonthValName"];
                    dict["ReportType"] = "crPaySlipEmployee_General.rpt";
                    dict["DisplayPaymentID"] = objPay["DisplayPaymentID"];
                    dict["SalaryPaymentID"] = objPay["SalaryPaymentID"];
                    dict["EmployeeFilterIds"] = Conversion.C.Str(EasyPay.Users.LoginEmployeeId);
                    dict["YearDefID"] = EasyPay.Users.LoginEmployeeAttendanceYearDefinitionId;
                    dict["ClubID"] = "0";
                    dict["SepID"] = "0";
                    dict["_RptType"] = "PAYSLIPEMPLOYEE";
                    dict["PageModule"] = "";
                    dict["FileExtension"] = "pdf";
                    dict["QueryClass"] = "Print_V";

                    dict["RptKey"] = ReportParameters.SetReportParams(dict);

                    string strPath = new PrintPdf().PrintReport(dict);
                    if (strPath != "")
                    {
                        ret.IsSuccess = true;
                        ret.DownloadPath = strPath;
                    }
                }
            }
            catch (Exception ex)
            {
                ret.IsSuccess = false;
                // The error text sent back includes the current EasyPay.Users.LoginEmployeeId
                // alongside the exception message.
                ret.DownloadPath = "Empid" + EasyPay.Users.LoginEmployeeId + " | message : " + (ex.InnerException ?? ex).Message;
            }

            String callback = "mycallback(" + ser.Serialize(ret) + ")";
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.ContentType = "application/json";
            HttpContext.Current.Response.Write(callback);
            HttpContext.Current.Response.End();

        }

        /// <summary>
        /// Deletes the files named in FileList, separated by '|' as in "a.pdf|b.pdf", from
        /// view\temp under the app root. Names containing '\', '/' or ':' are skipped, so only bare
        /// names inside that folder are considered. Missing files are ignored, and an empty
        /// response is always written.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json, UseHttpGet = true)]
        public void DeleteServerFiles(string fileInfo)
        {

            var ser = new JavaScriptSerializer();
            Dictionary<string, string> objFile = ser.Deserialize<Dictionary<string, string>>(fileInfo.ToString());
            string path = HttpRuntime.AppDomainAppPath + "view\\temp\\";
            string[] ss = Conversion.C.Str(objFile["FileList"]).Split(new char[] { '|' });
            for (int i = 0; i < ss.Length; i++)
            {
                if (ss[i].IndexOfAny(new char[] { '\\', '/', ':' }) < 0 && System.IO.File.Exists(path + ss[i]))
                {
                    System.IO.File.Delete(path + ss[i]);
                }
            }

            Context.Response.Write("");

        }
    }
}
