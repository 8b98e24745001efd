using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.Configuration;
using Conversion;

namespace EasyPay
{
    /// <summary>
    /// The application's settings and shared helpers. LoadConfigFile reads the settings from the
    /// site's appSettings, where each key is stored in the form the code reads it: passed through
    /// ValueConverter.Encrypt (a key stored in plain text is read too). The database chosen at
    /// sign-in (CurrentDatabase) belongs to the session.
    /// </summary>
    public class AppManager
    {
        private static NameValueCollection settings = new NameValueCollection();
        private static readonly object sync = new object();
        private static int activeUsers;
        private static string currentDatabase = string.Empty;

        protected AppManager()
        {
        }

        /// <summary>Reads (again) every setting of the application.</summary>
        public static void LoadConfigFile()
        {
            NameValueCollection loaded = new NameValueCollection();
            NameValueCollection source = WebConfigurationManager.AppSettings;
            foreach (string name in new string[] { "Server", "Database", "DbUser", "DbPass", "IntegratedSecurity",
                "ConnectionString", "MDB", "ESS", "MSS", "HttpsForwarding", "ApplicationUrl", "DBProvider",
                "AccountingYear", "AssessmentYear", "FolderName", "CustomEmployeeExitDate", "TDSAssemblyDAO",
                "AllowanceEndsWith", "TDSTXNTYPEID_1415", "TDSTXNTYPEID_intimation1415",
                "MailServer", "MailPort", "MailSsl", "MailFrom", "MailUser", "MailPassword" })
            {
                string value = source[ValueConverter.Encrypt(name)] ?? source[name];
                if (value != null) loaded[name] = value;
            }
            lock (sync) settings = loaded;
            MultiDatabase = ValueConverter.Bool(loaded["MDB"]);
            ESS = ValueConverter.Bool(loaded["ESS"]);
            MSS = ValueConverter.Bool(loaded["MSS"]);
            DBProvider = ValueConverter.Str(loaded["DBProvider"]);
        }

        private static string Setting(string name)
        {
            return ValueConverter.Str(settings[name]);
        }

        public static string NewLine { get { return Environment.NewLine; } }

        public static string ServerName { get { return Setting("Server"); } }
        /// <summary>The database of the application; set, it replaces the setting for the application.</summary>
        public static string DatabaseName
        {
            get { return Setting("Database"); }
            set { lock (sync) { NameValueCollection changed = new NameValueCollection(settings); changed["Database"] = value; settings = changed; } }
        }
        public static string DbUser { get { return Setting("DbUser"); } }
        public static string DbPass { get { return Setting("DbPass"); } }
        public static bool IntegratedSecurity { get { return ValueConverter.Bool(Setting("IntegratedSecurity")); } }
        /// <summary>A whole connection string; when set it is used as it stands.</summary>
        public static string AltConnString { get { return Setting("ConnectionString"); } }
        public static bool HttpsForwarding { get { return ValueConverter.Bool(Setting("HttpsForwarding")); } }
        public static string ApplicationUrl { get { return Setting("ApplicationUrl"); } }
        public static string CustomEmployeeExitDate { get { return Setting("CustomEmployeeExitDate"); } }
        public static string TDSAssemblyDAO { get { return Setting("TDSAssemblyDAO"); } }
        public static string AllowanceEndsWith { get { return Setting("AllowanceEndsWith"); } }
        public static string TDSTXNTYPEID_1415 { get { return Setting("TDSTXNTYPEID_1415"); } }
        public static string TDSTXNTYPEID_intimation1415 { get { return Setting("TDSTXNTYPEID_intimation1415"); } }
        /// <summary>The SMTP server the application's own notices (leave, reimbursement) go through.</summary>
        public static string MailServer { get { return Setting("MailServer"); } }
        public static int MailPort { get { return ValueConverter.Int(Setting("MailPort")); } }
        public static bool MailSsl { get { return ValueConverter.Bool(Setting("MailSsl")); } }
        public static string MailFrom { get { return Setting("MailFrom"); } }
        public static string MailUser { get { return Setting("MailUser"); } }
        public static string MailPassword { get { return Setting("MailPassword"); } }

        public static bool MultiDatabase { get; set; }
        public static bool ESS { get; set; }
        public static bool MSS { get; set; }
        public static string DBProvider { get; set; }

        /// <summary>The database the user chose at sign-in (multi-database mode).</summary>
        public static string CurrentDatabase
        {
            get
            {
                HttpContext context = HttpContext.Current;
                if (context != null && context.Session != null) return ValueConverter.Str(context.Session["AppManager.CurrentDatabase"]);
                return currentDatabase;
            }
            set
            {
                HttpContext context = HttpContext.Current;
                if (context != null && context.Session != null) context.Session["AppManager.CurrentDatabase"] = value;
                else currentDatabase = value;
            }
        }

        /// <summary>The number of sign-ins since the application started.</summary>
        public static int ActiveUsers
        {
            get { return activeUsers; }
            set { lock (sync) activeUsers = value; }
        }

        /// <summary>The financial year, e.g. "2019/2020"; it runs from April of StartYear.</summary>
        public static string AccountingYear
        {
            get
            {
                string value = Setting("AccountingYear");
                if (value.Length > 0) return value;
                int start = DateTime.Today.Month >= 4 ? DateTime.Today.Year : DateTime.Today.Year - 1;
                return start + "/" + (start + 1);
            }
        }

        /// <summary>The assessment year, the year after the financial year, e.g. "2020-2021".</summary>
        public static string AssessmentYear
        {
            get
            {
                string value = Setting("AssessmentYear");
                if (value.Length > 0) return value;
                return (StartYear + 1) + "-" + (StartYear + 2);
            }
        }

        public static int StartYear { get { return ValueConverter.Int(AccountingYear.Substring(0, Math.Min(4, AccountingYear.Length))); } }
        public static int EndYear { get { return StartYear + 1; } }

        /// <summary>The folder of the year's files: the FolderName setting and the assessment year.</summary>
        public static string FolderName { get { return Setting("FolderName") + AssessmentYear.Replace("-", string.Empty); } }

        public static string DateFormat { get { return "dd-MM-yyyy"; } }
        public static string DbDateFormat { get { return "yyyy-MM-dd"; } }
        public static string DbDateTimeFormat { get { return "yyyy-MM-dd HH:mm:ss"; } }
        public static string GridDateFormat { get { return "{0:dd-MM-yyyy}"; } }
        public static string GridTimeSpan { get { return "{0:HH:mm}"; } }

        /// <summary>The number of rows a grid shows on one page.</summary>
        public static int RecordCount { get { return 25; } }

        /// <summary>A new unique string on every read (script keys, file names).</summary>
        public static string UniqueString { get { return GetUniqueString(); } }

        public static string GetUniqueString()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>A unique string; salted, it starts with the session's id.</summary>
        public static string GetUniqueString(bool salted)
        {
            HttpContext context = HttpContext.Current;
            if (!salted || context == null || context.Session == null) return GetUniqueString();
            return context.Session.SessionID + GetUniqueString();
        }
    }
}
