/*
 * Keeps application-wide settings and helpers for the web app: fixed format strings and year
 * bounds, values read from appSettings, unique-string generators and per-user database selection.
 * The class caches only the version string; configuration values are read again on every access.
 * Random, database and key state live in ASP.NET Session or Application storage, so those members
 * need a current HttpContext with a session. The multi-database properties build their Application
 * keys from Users.UserID and Users.CompanyID, so what they return depends on the user and company
 * in effect when they are called.
 */
using System;
using System.Web;
using EasyPay;
using System.Configuration;


namespace CALDABEX
{
    /// <summary>
    ///  class for Manage Global Function
    /// </summary>
    public class AppManager
    {
        /// <summary>
        /// Source for both Version and VersionNo, so changing it updates both.
        /// </summary>
        static string _appVersion = "2.1.0";

        #region Parameters to be used acros the Application

        /// <summary>
        /// Session-backed storage behind ProjEmpKeys, kept under the "ProjEmpKeys" entry and scoped
        /// to the current user's session.
        /// </summary>
        private static string GetMultiDBPayrollKeys()
        {
            return ValueConverter.Str(HttpContext.Current.Session["ProjEmpKeys"]);
        }
        private static void SetMultiDBPayrollKeys(string value)
        {
            HttpContext.Current.Session["ProjEmpKeys"] = value;
        }

        public static string NewLine { get { return System.Environment.NewLine; } }

        public static string Version { get { return _appVersion; } }

        /// <summary>
        /// Version defines the Number Version
        /// </summary>
        public static int VersionNo { get { return (ValueConverter.Int(_appVersion.Replace(".", string.Empty))); } }

        /// <summary>
        /// defines the Date Format
        /// </summary>
        public static string DateFormat { get { return "DD-MM-YYYY"; } }

        public static string GridDateFormat { get { return "{0:dd-MM-yyyy}"; } }

        public static string GridTimeSpan { get { return "{0:HH:mm}"; } }

        public static string Seperator { get { return "-"; } }

        public static string DbDateFormat { get { return "dd/MM/yyyy"; } }

        /// <summary>
        /// Calls GetUniqueString on every read, so two reads give different values.
        /// </summary>
        public static string UniqueString { get { return GetUniqueString(); } }

        public static int StartYear { get { return 2019; } }

        public static int EndYear { get { return 2020; } }

        /// <summary>
        /// Read from appSettings on every access rather than cached.
        /// </summary>
        public static string AccountingYear { get { return ConfigurationSettings.AppSettings["AccountingYear"].ToString(); } }

        public static string AssessmentYear { get { return ConfigurationSettings.AppSettings["AssessmentYear"].ToString(); } }

        /// <summary>
        /// Folder Name to Store the Revoke Data
        /// </summary>
        public static string FolderName
        {
            get
            {
                string _letterFolder;
                // Appended Letters folder name to Assessment Year
                _letterFolder = ConfigurationSettings.AppSettings["FolderName"] + AssessmentYear.Replace("-", string.Empty);

                return _letterFolder;
            }
        }

        #endregion

        #region Shared Methods & Functions

        /// <summary>
        /// Return Random Number
        /// </summary>
        /// <returns>Random</returns>
        public static Random GetRandom()
        {
            // Reuses the Random stored in session under "Random" when one is already there, so
            // later calls in that session share one generator.
            if (HttpContext.Current.Session["Random"] != null)
                return (Random)HttpContext.Current.Session["Random"];

            HttpContext.Current.Session["Random"] = new Random();
            return new Random();
        }

        /// <summary>
        /// Return Unique String 
        /// </summary>
        /// <returns>String</returns>
        public static string _GetUniqueString()
        {
            // Joins a random number below the given bound to the current time down to hundredths
            // of a second.
            return GetRandom().Next(1571123526).ToString() + DateTime.Now.ToString("yyyyMMddHHmmssff");
        }

        /// <summary>
        /// Return Unique String 
        /// </summary>
        /// <returns>String</returns>
        public static string GetUniqueString()
        {
            // Reads the first 8 bytes of a new Guid as a signed 64-bit integer, so the result can
            // be negative and begin with "-".
            byte[] guidArray = Guid.NewGuid().ToByteArray();

            return ValueConverter.Str(BitConverter.ToInt64(guidArray, 0));
        }

        /// <summary>
        /// Returns the Uniqu string using HTTPContext.Current.Session.SessionId
        /// </summary>
        public static string GetUniqueString(bool salted)
        {
            // Without salting this is the plain Guid-based value, with no session ID in front.
            if (!(salted))
                return GetUniqueString();

            return HttpContext.Current.Session.SessionID + GetUniqueString();
        }

        #endregion

        #region Grid Properties
        /// <summary>
        /// Morethan the summary record, grid height increase
        /// </summary>
        public static int RecordCount { get { return 25; } }

        /// <summary>
        /// Auto Refreh the clipping when there is small windows height
        /// </summary>
        public static bool AutoRefresh { get { return true; } }

        #endregion Grid Properties

        #region MultiDatabase Properties

        public static bool MultiDatabase
        {
            // Application state is shared across all sessions, so a user-and-company pair keeps
            // one flag that every session of that pair sees.
            get { return (ValueConverter.Bool(HttpContext.Current.Application["MultiDatabase_" + Users.UserID + "_" + Users.CompanyID])); }
            set { HttpContext.Current.Application["MultiDatabase_" + Users.UserID + "_" + Users.CompanyID] = value; }
        }

        public static string CurrentDatabase
        {
            // Uses the same user-and-company key scheme as MultiDatabase, in its own entry.
            get { return (ValueConverter.Str(HttpContext.Current.Application["CurrentDatabase_" + Users.UserID + "_" + Users.CompanyID])); }
            set { HttpContext.Current.Application["CurrentDatabase_" + Users.UserID + "_" + Users.CompanyID] = value; }
        }

        public static string ProjEmpKeys
        {
            // Stored in Session, unlike the two Application-backed properties above, so each
            // session of a user has its own value.
            get { return (GetMultiDBPayrollKeys()); }
            set { SetMultiDBPayrollKeys(value); }
        }

        #endregion MultiDatabase Properties

    }
}
