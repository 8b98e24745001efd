using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Model.DAO;

namespace EasyPay.Core
{
    /// <summary>
    /// The notice mail of an application (leave, reimbursement): sent through the application's SMTP
    /// server (AppManager.Mail*) to the request's "EmailTo" (and "EmailCc") with its "EmailSubject"
    /// and "EmailBody". A request that names no recipient is not sent (false, with the reason).
    /// </summary>
    internal static class RequestMail
    {
        public static bool Send(HybridDictionary hash, out string error)
        {
            DispatchEmail mail = new DispatchEmail();
            mail.SMTPServer = AppManager.MailServer;
            mail.PortNo = AppManager.MailPort;
            mail.IsSSL = AppManager.MailSsl;
            mail.EmailID = AppManager.MailFrom;
            mail.LoginUserId = AppManager.MailUser;
            mail.LoginPassword = AppManager.MailPassword;
            return mail.SendMail(ValueConverter.Str(hash["EmailTo"]), AppManager.MailFrom, ValueConverter.Str(hash["EmailCc"]), string.Empty,
                ValueConverter.Str(hash["EmailSubject"]), ValueConverter.Str(hash["EmailBody"]), true, null, out error);
        }

        /// <summary>A copy of the request with the columns of one row of its data added.</summary>
        public static HybridDictionary WithRow(HybridDictionary hash, DataRow row)
        {
            HybridDictionary copy = new HybridDictionary();
            foreach (DictionaryEntry entry in hash) copy[entry.Key] = entry.Value;
            foreach (DataColumn column in row.Table.Columns) copy[column.ColumnName] = row[column];
            return copy;
        }
    }

    /// <summary>
    /// The steps of a leave application around its save by the leave DAO: the checks of the request
    /// (LeaveApplicationValidation) before an insert or update, and the notice mail after it.
    /// </summary>
    public static class LeaveApplication
    {
        public static HybridDictionary InsertApplication(HybridDictionary hash) { return Check(hash); }
        public static HybridDictionary UpdateApplication(HybridDictionary hash) { return Check(hash); }
        public static HybridDictionary InsertCancelApplication(HybridDictionary hash) { return Check(hash); }
        public static HybridDictionary UpdateCancelApplication(HybridDictionary hash) { return Check(hash); }

        public static bool LeaveApplicationSendMail(HybridDictionary hash, out string error)
        {
            return RequestMail.Send(hash, out error);
        }

        /// <summary>Sends the cancellation notice; the request comes back with the mail's outcome under "EmailSent".</summary>
        public static HybridDictionary CancelLAApplicationSendMail(HybridDictionary hash, out string error)
        {
            hash["EmailSent"] = RequestMail.Send(hash, out error);
            return hash;
        }

        /// <summary>
        /// Blocks the save (the flag the leave model reads, set to 1, with the message beside it) when
        /// the request's period is not valid.
        /// </summary>
        private static HybridDictionary Check(HybridDictionary hash)
        {
            HybridDictionary result = EasyPay.Model.LeaveApplicationValidation.ValidateLA(hash);
            if (ValueConverter.Int(result["isSuccess"]) == 0)
            {
                hash[StringTable.ResolveString(143327279)] = 1;
                hash[StringTable.ResolveString(143327236)] = result["ErrorMsg"];
            }
            return hash;
        }
    }

    /// <summary>The attendance report of a request.</summary>
    public static class AttendanceProcess
    {
        /// <summary>
        /// Fills dtEmp with one row per day of the request's period ("FromDate" to "ToDate") for the
        /// employee "EmployeeID" (first column: the employee, second: the day); each day takes the
        /// values of the row of attendance for that employee and day, on the columns the two tables share.
        /// </summary>
        public static void PrepareAttendanceReport(DataTable dtEmp, DataTable attendance, HybridDictionary hash, bool onlyWorkingDays)
        {
            DateTime from, to;
            if (!DateTime.TryParse(ValueConverter.Str(hash["FromDate"]).Trim('\'', ' '), out from) ||
                !DateTime.TryParse(ValueConverter.Str(hash["ToDate"]).Trim('\'', ' '), out to)) return;
            int employee = ValueConverter.Int(hash["EmployeeID"]);
            for (DateTime day = from.Date; day <= to.Date; day = day.AddDays(1))
            {
                if (onlyWorkingDays && day.DayOfWeek == DayOfWeek.Sunday) continue;
                DataRow row = dtEmp.NewRow();
                row[0] = employee;
                row[1] = day;
                foreach (DataRow source in attendance.Rows)
                {
                    if (ValueConverter.Int(source[0]) != employee || ValueConverter.Date(source[1]).Date != day) continue;
                    foreach (DataColumn column in dtEmp.Columns)
                    {
                        if (column.Ordinal > 1 && attendance.Columns.Contains(column.ColumnName))
                            row[column] = source[column.ColumnName];
                    }
                }
                dtEmp.Rows.Add(row);
            }
        }
    }

    /// <summary>The application steps of a reimbursement claim: the checks before its save, the batch save, the notice mail.</summary>
    public partial class Reimbursement
    {
        public static HybridDictionary InsertApplication(HybridDictionary hash) { return Check(hash, true); }
        public static HybridDictionary InsertApplicationWithoutSession(HybridDictionary hash) { return Check(hash, false); }
        public static HybridDictionary UpdateApplication(HybridDictionary hash) { return Check(hash, true); }
        public static HybridDictionary UpdateApplicationWithoutSession(HybridDictionary hash) { return Check(hash, false); }

        /// <summary>The claim for many employees: checked, then saved by the claim DAO; its id goes under "CNLAIM_APP_ID".</summary>
        public static HybridDictionary InsertApplication_Batch(HybridDictionary hash)
        {
            Check(hash, true);
            if (ValueConverter.Int(hash[ConstReim.ISSUE_ERROR]) == 1 || !ValueConverter.IsBlank(hash[ConstReim.VALIDATION_MESSAGE])) return hash;
            string error;
            IDao dao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.WF_Reimbursement");
            hash["CNLAIM_APP_ID"] = dao.InsertData(hash, out error);
            if (!ValueConverter.IsBlank(error)) hash[ConstReim.VALIDATION_MESSAGE] = error;
            return hash;
        }

        public static bool ReimApplicationSendMail(HybridDictionary hash, out string error)
        {
            return RequestMail.Send(hash, out error);
        }

        public static bool ReimApplicationSendMail_Batch(HybridDictionary hash, out string error)
        {
            return RequestMail.Send(hash, out error);
        }

        /// <summary>
        /// ISSUE_ERROR is 1 when the session has no signed-in user (and the session counts); else each
        /// line of the claim (HEADER_DT) is checked by ValidateInputFinancialStatement, the first
        /// failure's message going to VALIDATION_MESSAGE.
        /// </summary>
        private static HybridDictionary Check(HybridDictionary hash, bool needSession)
        {
            hash[ConstReim.ISSUE_ERROR] = needSession && Users.UserID <= 0 ? 1 : 0;
            hash[ConstReim.VALIDATION_MESSAGE] = string.Empty;
            DataTable lines = hash[ConstReim.HEADER_DT] as DataTable;
            if (ValueConverter.Int(hash[ConstReim.ISSUE_ERROR]) == 1 || lines == null) return hash;
            foreach (DataRow line in lines.Rows)
            {
                HybridDictionary lineInfo = RequestMail.WithRow(hash, line);
                if (!ValidateInputFinancialStatement(lines.DefaultView, lineInfo))
                {
                    hash[ConstReim.VALIDATION_MESSAGE] = lineInfo[DBField.strMessageInfo];
                    break;
                }
            }
            return hash;
        }
    }
}

namespace EasyPay.Model.DAO
{
    /// <summary>The display form of the leave ledger.</summary>
    public static class LeaveLedgerStore
    {
        /// <summary>
        /// The ledger's tables with one more, "Display": one row per ledger table (in order, named by
        /// the table), holding the sum of each number column the ledger tables have.
        /// </summary>
        public static DataSet GetDataTable2Display(DataSet ds)
        {
            DataTable display = new DataTable("Display");
            display.Columns.Add("Ledger", typeof(string));
            foreach (DataTable table in ds.Tables)
            {
                foreach (DataColumn column in table.Columns)
                {
                    if (IsNumber(column) && !display.Columns.Contains(column.ColumnName)) display.Columns.Add(column.ColumnName, typeof(double));
                }
            }
            foreach (DataTable table in ds.Tables)
            {
                DataRow row = display.NewRow();
                row[0] = table.TableName;
                foreach (DataColumn column in table.Columns)
                {
                    if (!IsNumber(column)) continue;
                    double sum = 0;
                    foreach (DataRow source in table.Rows) sum += ValueConverter.Dbl(source[column]);
                    row[column.ColumnName] = sum;
                }
                display.Rows.Add(row);
            }
            if (ds.Tables.Contains(display.TableName)) ds.Tables.Remove(display.TableName);
            ds.Tables.Add(display);
            return ds;
        }

        /// <summary>The table turned for display: one row per column of the table (Name, then one value column per row).</summary>
        public static DataTable GetDataTable2Display(DataTable dt)
        {
            DataTable display = new DataTable(dt == null ? "Display" : dt.TableName);
            display.Columns.Add("Name", typeof(string));
            if (dt == null) return display;
            for (int i = 0; i < dt.Rows.Count; i++) display.Columns.Add("Value" + (i + 1), typeof(string));
            foreach (DataColumn column in dt.Columns)
            {
                DataRow row = display.NewRow();
                row[0] = column.ColumnName;
                for (int i = 0; i < dt.Rows.Count; i++) row[i + 1] = ValueConverter.Str(dt.Rows[i][column]);
                display.Rows.Add(row);
            }
            return display;
        }

        private static bool IsNumber(DataColumn column)
        {
            Type type = column.DataType;
            return type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(double) || type == typeof(decimal) || type == typeof(float);
        }
    }
}

namespace EasyPay.Model.DAO
{
    /// <summary>The cache of the salary views the statutory sheets (PF, ESIC, LWF, TDS) read; Clear empties it.</summary>
    public static class ViewSalaryStore
    {
        private static readonly Hashtable views = Hashtable.Synchronized(new Hashtable());

        public static void Clear()
        {
            views.Clear();
        }
    }
}

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>A salary function's request: its name and its parameters, as the functions DAO reads them.</summary>
    public class FunctionEntity
    {
        public string Name { get; set; }
        public string[] Prm { get; set; }
    }
}

namespace EasyPay.Model
{
    /// <summary>
    /// The check of a leave request's period: the leave dates ("dtLeaveFrom", "dtLeaveTo"; else
    /// "FromDate", "ToDate") both given and the first not after the second. The answer: isSuccess
    /// (1 valid, 0 not), ErrorMsg, isPrompt and isBlock (an invalid period blocks the request).
    /// </summary>
    public static class LeaveApplicationValidation
    {
        public static HybridDictionary ValidateLA(HybridDictionary hash)
        {
            HybridDictionary result = new HybridDictionary();
            string error = string.Empty;
            DateTime from, to;
            if (!Date(hash["dtLeaveFrom"] ?? hash["FromDate"], out from) || !Date(hash["dtLeaveTo"] ?? hash["ToDate"], out to))
                error = "The leave period needs a from date and a to date.";
            else if (from.Date > to.Date)
                error = "The leave starts after it ends.";
            result["isSuccess"] = error.Length == 0 ? 1 : 0;
            result["ErrorMsg"] = error;
            result["isPrompt"] = false;
            result["isBlock"] = error.Length > 0;
            return result;
        }

        private static bool Date(object value, out DateTime date)
        {
            if (value is DateTime)
            {
                date = (DateTime)value;
                return date != DateTime.MinValue;
            }
            return DateTime.TryParse(ValueConverter.Str(value).Trim('\'', ' '), out date);
        }
    }
}

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The DAO of the mobile sign-in's notices: the leave notifications of a request (Type
    /// "LoadNotifications") are read by the leave DAO (WF_LAConfig), which holds the leave
    /// applications and their workflow.
    /// </summary>
    public class Login : BaseDao, IDao
    {
        DataSet IDao.SelectDataSet(object criteria, out string error)
        {
            IDao leave = new WF_LAConfig();
            return leave.SelectDataSet(criteria, out error);
        }
    }
}
