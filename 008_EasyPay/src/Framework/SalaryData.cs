/*
 * Keeps the state of a salary run for the length of a user's session. SessionStore decides where
 * each value lives: in the ASP.NET session when the current request has one, and otherwise in one
 * synchronized table that every caller in the process shares. SalaryData writes its values through
 * that store under keys that begin with "SalaryData." and converts each one back to its type on
 * every read. ClearCache removes exactly those keys. ProgressKey builds a per-session, per-user
 * key from the same session and from Users.UserID, which lives in the same store under its own
 * prefix.
 */
using System;
using System.Collections;
using System.Web;
using Conversion;

namespace EasyPay
{
    /// <summary>
    /// Keeps values for the length of the user's session: in the ASP.NET session, or outside a
    /// request in one store for the process.
    /// </summary>
    internal static class SessionStore
    {
        /// <summary>
        /// Used only when HttpContext.Current or its session is null, for example on a thread
        /// outside a request. Its values are shared by every such caller in the process, not kept
        /// per user. Every key put here comes from Set, so every key is a string.
        /// </summary>
        private static readonly Hashtable processStore = Hashtable.Synchronized(new Hashtable());

        public static object Get(string key)
        {
            // The test runs on each call, so a value written inside a request is not seen by a
            // read made outside one, and the other way round.
            HttpContext context = HttpContext.Current;
            // A missing key gives null from both the session and the Hashtable, so callers get
            // null and convert it themselves.
            if (context != null && context.Session != null) return context.Session[key];
            return processStore[key];
        }

        public static void Set(string key, object value)
        {
            HttpContext context = HttpContext.Current;
            if (context != null && context.Session != null) context.Session[key] = value;
            else processStore[key] = value;
        }

        /// <summary>
        /// Removes every key that starts with the prefix, compared ordinally (case-sensitive and
        /// culture-independent). With "SalaryData." it removes "SalaryData.EmpList" but not
        /// "Users.UserID".
        /// </summary>
        public static void RemovePrefix(string prefix)
        {
            HttpContext context = HttpContext.Current;
            // Keys are gathered first and removed in a second loop, because removing entries while
            // enumerating a Hashtable's or the session's keys makes the enumerator throw
            // InvalidOperationException.
            ArrayList keys = new ArrayList();
            if (context != null && context.Session != null)
            {
                foreach (string key in context.Session.Keys) if (key.StartsWith(prefix, StringComparison.Ordinal)) keys.Add(key);
                foreach (string key in keys) context.Session.Remove(key);
            }
            else
            {
                // The cast to string holds because Set is the only writer and takes string keys.
                foreach (object key in processStore.Keys) if (((string)key).StartsWith(prefix, StringComparison.Ordinal)) keys.Add(key);
                foreach (object key in keys) processStore.Remove(key);
            }
        }
    }

    /// <summary>
    /// The state of the salary process the user runs: the base and display months, the payment,
    /// the employees taken and the kind of run (ProcMode). The salary models set it when a run
    /// starts and read it while the run goes on; it is kept for the user's session.
    /// </summary>
    public class SalaryData
    {
        /// <summary>
        /// Prefix of every key this class writes. It keeps these keys apart from the "Users." keys
        /// in the same store, and it is the prefix ClearCache removes.
        /// </summary>
        private const string Prefix = "SalaryData.";

        protected SalaryData()
        {
        }

        public static Enums.ProcessMode ProcMode
        {
            // A stored value that is not a ProcessMode reads as Normal, including a missing value
            // or a value stored as a plain int. So before a run sets it, or after ClearCache,
            // ProcMode is Normal.
            get { object value = SessionStore.Get(Prefix + "ProcMode"); return value is Enums.ProcessMode ? (Enums.ProcessMode)value : Enums.ProcessMode.Normal; }
            set { SessionStore.Set(Prefix + "ProcMode", value); }
        }

        /// <summary>
        /// The properties from here on share one pattern: each stores its value under Prefix plus
        /// its own name (BaseMonthID under "SalaryData.BaseMonthID") and reads it back through
        /// ValueConverter on each access. A property not yet set in this session reads as whatever
        /// that converter makes of null.
        /// </summary>
        public static bool IsBusy { get { return ValueConverter.Bool(SessionStore.Get(Prefix + "IsBusy")); } set { SessionStore.Set(Prefix + "IsBusy", value); } }
        public static bool IsMonthlyArrears { get { return ValueConverter.Bool(SessionStore.Get(Prefix + "IsMonthlyArrears")); } set { SessionStore.Set(Prefix + "IsMonthlyArrears", value); } }
        public static bool OnlyDisburse { get { return ValueConverter.Bool(SessionStore.Get(Prefix + "OnlyDisburse")); } set { SessionStore.Set(Prefix + "OnlyDisburse", value); } }
        public static int ArrearsID { get { return ValueConverter.Int(SessionStore.Get(Prefix + "ArrearsID")); } set { SessionStore.Set(Prefix + "ArrearsID", value); } }
        public static int BaseMonthID { get { return ValueConverter.Int(SessionStore.Get(Prefix + "BaseMonthID")); } set { SessionStore.Set(Prefix + "BaseMonthID", value); } }
        public static int BaseMonthVal { get { return ValueConverter.Int(SessionStore.Get(Prefix + "BaseMonthVal")); } set { SessionStore.Set(Prefix + "BaseMonthVal", value); } }
        public static int BaseMonthValSortNo { get { return ValueConverter.Int(SessionStore.Get(Prefix + "BaseMonthValSortNo")); } set { SessionStore.Set(Prefix + "BaseMonthValSortNo", value); } }
        public static int BaseMonthValYear { get { return ValueConverter.Int(SessionStore.Get(Prefix + "BaseMonthValYear")); } set { SessionStore.Set(Prefix + "BaseMonthValYear", value); } }
        public static int BonusID { get { return ValueConverter.Int(SessionStore.Get(Prefix + "BonusID")); } set { SessionStore.Set(Prefix + "BonusID", value); } }
        public static int DisplayMonthID { get { return ValueConverter.Int(SessionStore.Get(Prefix + "DisplayMonthID")); } set { SessionStore.Set(Prefix + "DisplayMonthID", value); } }
        public static int DisplayMonthVal { get { return ValueConverter.Int(SessionStore.Get(Prefix + "DisplayMonthVal")); } set { SessionStore.Set(Prefix + "DisplayMonthVal", value); } }
        public static int DisplayMonthValSortNo { get { return ValueConverter.Int(SessionStore.Get(Prefix + "DisplayMonthValSortNo")); } set { SessionStore.Set(Prefix + "DisplayMonthValSortNo", value); } }
        public static int DisplayMonthValYear { get { return ValueConverter.Int(SessionStore.Get(Prefix + "DisplayMonthValYear")); } set { SessionStore.Set(Prefix + "DisplayMonthValYear", value); } }
        public static int DRAROVIO_RefNumber { get { return ValueConverter.Int(SessionStore.Get(Prefix + "DRAROVIO_RefNumber")); } set { SessionStore.Set(Prefix + "DRAROVIO_RefNumber", value); } }
        public static int ReimbursementSalaryID { get { return ValueConverter.Int(SessionStore.Get(Prefix + "ReimbursementSalaryID")); } set { SessionStore.Set(Prefix + "ReimbursementSalaryID", value); } }
        public static int ReimbursementYearID { get { return ValueConverter.Int(SessionStore.Get(Prefix + "ReimbursementYearID")); } set { SessionStore.Set(Prefix + "ReimbursementYearID", value); } }
        /// <summary>
        /// The dates are kept as text; nothing in this class parses or checks their format, so a
        /// reader gets back the text the run set.
        /// </summary>
        public static string BaseAttendanceEndDate { get { return ValueConverter.Str(SessionStore.Get(Prefix + "BaseAttendanceEndDate")); } set { SessionStore.Set(Prefix + "BaseAttendanceEndDate", value); } }
        public static string BaseAttendanceStartDate { get { return ValueConverter.Str(SessionStore.Get(Prefix + "BaseAttendanceStartDate")); } set { SessionStore.Set(Prefix + "BaseAttendanceStartDate", value); } }
        public static string BaseMonthEndDate { get { return ValueConverter.Str(SessionStore.Get(Prefix + "BaseMonthEndDate")); } set { SessionStore.Set(Prefix + "BaseMonthEndDate", value); } }
        public static string BaseMonthStartDate { get { return ValueConverter.Str(SessionStore.Get(Prefix + "BaseMonthStartDate")); } set { SessionStore.Set(Prefix + "BaseMonthStartDate", value); } }
        public static string BaseMonthValPartNo { get { return ValueConverter.Str(SessionStore.Get(Prefix + "BaseMonthValPartNo")); } set { SessionStore.Set(Prefix + "BaseMonthValPartNo", value); } }
        public static string BonusIDCSV { get { return ValueConverter.Str(SessionStore.Get(Prefix + "BonusIDCSV")); } set { SessionStore.Set(Prefix + "BonusIDCSV", value); } }
        public static string CalculationDate { get { return ValueConverter.Str(SessionStore.Get(Prefix + "CalculationDate")); } set { SessionStore.Set(Prefix + "CalculationDate", value); } }
        public static string DisplayMonthEndDate { get { return ValueConverter.Str(SessionStore.Get(Prefix + "DisplayMonthEndDate")); } set { SessionStore.Set(Prefix + "DisplayMonthEndDate", value); } }
        public static string DisplayMonthStartDate { get { return ValueConverter.Str(SessionStore.Get(Prefix + "DisplayMonthStartDate")); } set { SessionStore.Set(Prefix + "DisplayMonthStartDate", value); } }
        public static string DisplayMonthValPartNo { get { return ValueConverter.Str(SessionStore.Get(Prefix + "DisplayMonthValPartNo")); } set { SessionStore.Set(Prefix + "DisplayMonthValPartNo", value); } }
        public static string EmpList { get { return ValueConverter.Str(SessionStore.Get(Prefix + "EmpList")); } set { SessionStore.Set(Prefix + "EmpList", value); } }
        public static string EmpQuery { get { return ValueConverter.Str(SessionStore.Get(Prefix + "EmpQuery")); } set { SessionStore.Set(Prefix + "EmpQuery", value); } }
        public static string SalaryPaymentCode { get { return ValueConverter.Str(SessionStore.Get(Prefix + "SalaryPaymentCode")); } set { SessionStore.Set(Prefix + "SalaryPaymentCode", value); } }
        public static string SalaryPaymentID { get { return ValueConverter.Str(SessionStore.Get(Prefix + "SalaryPaymentID")); } set { SessionStore.Set(Prefix + "SalaryPaymentID", value); } }
        public static string SalaryPaymentName { get { return ValueConverter.Str(SessionStore.Get(Prefix + "SalaryPaymentName")); } set { SessionStore.Set(Prefix + "SalaryPaymentName", value); } }
        public static string SalType { get { return ValueConverter.Str(SessionStore.Get(Prefix + "SalType")); } set { SessionStore.Set(Prefix + "SalType", value); } }

        /// <summary>The key under which the run's progress is reported (one per user session).</summary>
        public static string ProgressKey()
        {
            HttpContext context = HttpContext.Current;
            // Outside a request with a session, the middle part is the fixed text "process", so
            // every such caller with the same UserID gets the same key. Example: session ID "abc"
            // and UserID 7 give "SalaryProcess_abc_7"; with no session and UserID 7 the key is
            // "SalaryProcess_process_7".
            return "SalaryProcess_" + (context != null && context.Session != null ? context.Session.SessionID : "process") + "_" + Users.UserID;
        }

        /// <summary>Forgets the state of the last run.</summary>
        public static void ClearCache()
        {
            // Only keys that begin with "SalaryData." are removed, so the user's Users values
            // stay. Afterwards every property here reads as if it had never been set, and ProcMode
            // reads Normal.
            SessionStore.RemovePrefix(Prefix);
        }
    }
}
