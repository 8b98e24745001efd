/*
 * Holds the signed-in user and the company's settings for the session. Each value is stored
 * through SessionStore under "Users." plus the member's name, so it lives in the ASP.NET session
 * when there is one and in the shared process store otherwise. Each property converts on read:
 * bool, int and string through ValueConverter, and DataTable by a cast that gives null for
 * anything else. Fill sets the properties from a login row by matching column names to member
 * names through reflection. ActiveOperation and SalaryData.ProgressKey build their per-user keys
 * from UserID, so those keys differ per user only once UserID has been filled.
 */
using System;
using System.Data;
using System.Reflection;
using Conversion;

namespace EasyPay
{
    /// <summary>
    /// The signed-in user and the settings of the user's company, kept for the length of the
    /// user's session (in the ASP.NET session; outside a request, in one store for the process).
    /// The login (M_Login) fills it from the rows that the login query returns: Fill copies each
    /// column whose name is the name of a member here.
    /// </summary>
    public class Users
    {
        /// <summary>
        /// Every member is static, so no instance is needed; the constructor is protected so the
        /// class cannot be created directly.
        /// </summary>
        protected Users()
        {
        }

        /// <summary>
        /// Each key is "Users." plus the name given here, for example "Users.CompanyID". The prefix
        /// keeps these keys apart from SalaryData's, so SalaryData.ClearCache leaves them alone.
        /// </summary>
        private static object Get(string key)
        {
            return SessionStore.Get("Users." + key);
        }

        /// <summary>
        /// Nothing is converted on write: the value is stored as given, and the getters convert it
        /// on each read.
        /// </summary>
        private static void Set(string key, object value)
        {
            SessionStore.Set("Users." + key, value);
        }

        /// <summary>
        /// The session key under which the page keeps the data of the operation it runs.
        /// </summary>
        public static string ActiveOperation { get { return "ActiveOperation_" + UserID; } }

        /// <summary>
        /// The bool settings read through ValueConverter.Bool on each access. Fill sets one when
        /// the login row has a column of the same name; a setting with no such column keeps
        /// whatever value the session already held.
        /// </summary>
        public static bool AadharDuplicationCheck { get { return ValueConverter.Bool(Get("AadharDuplicationCheck")); } set { Set("AadharDuplicationCheck", value); } }
        public static bool EnableIntegration { get { return ValueConverter.Bool(Get("EnableIntegration")); } set { Set("EnableIntegration", value); } }
        public static bool AutoEmployeeCode { get { return ValueConverter.Bool(Get("AutoEmployeeCode")); } set { Set("AutoEmployeeCode", value); } }
        public static bool AutoMoveToMss { get { return ValueConverter.Bool(Get("AutoMoveToMss")); } set { Set("AutoMoveToMss", value); } }
        public static bool BankAccountDuplicationCheck { get { return ValueConverter.Bool(Get("BankAccountDuplicationCheck")); } set { Set("BankAccountDuplicationCheck", value); } }
        public static bool Consider_ArrearsInBaseMonth_TDS { get { return ValueConverter.Bool(Get("Consider_ArrearsInBaseMonth_TDS")); } set { Set("Consider_ArrearsInBaseMonth_TDS", value); } }
        /// <summary>
        /// The lower-case name still matches a login column named "ConsiderNCPDays", because Fill
        /// ignores case when it looks up members.
        /// </summary>
        public static bool considerNCPDays { get { return ValueConverter.Bool(Get("considerNCPDays")); } set { Set("considerNCPDays", value); } }
        public static bool DefaultAbsent { get { return ValueConverter.Bool(Get("DefaultAbsent")); } set { Set("DefaultAbsent", value); } }
        public static bool DoNoShowIfNoProject_TRN { get { return ValueConverter.Bool(Get("DoNoShowIfNoProject_TRN")); } set { Set("DoNoShowIfNoProject_TRN", value); } }
        public static bool EnableCostCategory { get { return ValueConverter.Bool(Get("EnableCostCategory")); } set { Set("EnableCostCategory", value); } }
        public static bool EnableCTCPerHourRate { get { return ValueConverter.Bool(Get("EnableCTCPerHourRate")); } set { Set("EnableCTCPerHourRate", value); } }
        public static bool EnableDateAttendance { get { return ValueConverter.Bool(Get("EnableDateAttendance")); } set { Set("EnableDateAttendance", value); } }
        public static bool EnableDatewiseAttendanceForLeaveApplications { get { return ValueConverter.Bool(Get("EnableDatewiseAttendanceForLeaveApplications")); } set { Set("EnableDatewiseAttendanceForLeaveApplications", value); } }
        public static bool EnableDivisionMaster { get { return ValueConverter.Bool(Get("EnableDivisionMaster")); } set { Set("EnableDivisionMaster", value); } }
        public static bool EnableEmpCatMaster { get { return ValueConverter.Bool(Get("EnableEmpCatMaster")); } set { Set("EnableEmpCatMaster", value); } }
        public static bool EnableESS { get { return ValueConverter.Bool(Get("EnableESS")); } set { Set("EnableESS", value); } }
        public static bool EnableGratuity { get { return ValueConverter.Bool(Get("EnableGratuity")); } set { Set("EnableGratuity", value); } }
        public static bool EnableMAPP_Location { get { return ValueConverter.Bool(Get("EnableMAPP_Location")); } set { Set("EnableMAPP_Location", value); } }
        public static bool EnableOfflineProjection { get { return ValueConverter.Bool(Get("EnableOfflineProjection")); } set { Set("EnableOfflineProjection", value); } }
        public static bool EnableOTShift { get { return ValueConverter.Bool(Get("EnableOTShift")); } set { Set("EnableOTShift", value); } }
        public static bool EnableProjectMaster { get { return ValueConverter.Bool(Get("EnableProjectMaster")); } set { Set("EnableProjectMaster", value); } }
        public static bool EnableSuperAnuation { get { return ValueConverter.Bool(Get("EnableSuperAnuation")); } set { Set("EnableSuperAnuation", value); } }
        public static bool EnableTimeAttendance { get { return ValueConverter.Bool(Get("EnableTimeAttendance")); } set { Set("EnableTimeAttendance", value); } }
        public static bool EnableTimeLog { get { return ValueConverter.Bool(Get("EnableTimeLog")); } set { Set("EnableTimeLog", value); } }
        public static bool EnableUnitMaster { get { return ValueConverter.Bool(Get("EnableUnitMaster")); } set { Set("EnableUnitMaster", value); } }
        public static bool ESICDuplicationCheck { get { return ValueConverter.Bool(Get("ESICDuplicationCheck")); } set { Set("ESICDuplicationCheck", value); } }
        public static bool ESSManager { get { return ValueConverter.Bool(Get("ESSManager")); } set { Set("ESSManager", value); } }
        public static bool IsAutoPFNo { get { return ValueConverter.Bool(Get("IsAutoPFNo")); } set { Set("IsAutoPFNo", value); } }
        public static bool IsConfirmationDateCompulsory { get { return ValueConverter.Bool(Get("IsConfirmationDateCompulsory")); } set { Set("IsConfirmationDateCompulsory", value); } }
        public static bool IsGlobalUser { get { return ValueConverter.Bool(Get("IsGlobalUser")); } set { Set("IsGlobalUser", value); } }
        public static bool IsMonthMasterConfigChecker { get { return ValueConverter.Bool(Get("IsMonthMasterConfigChecker")); } set { Set("IsMonthMasterConfigChecker", value); } }
        public static bool IsMonthMasterConfigMaker { get { return ValueConverter.Bool(Get("IsMonthMasterConfigMaker")); } set { Set("IsMonthMasterConfigMaker", value); } }
        public static bool IsUserDefinedEntityTitles { get { return ValueConverter.Bool(Get("IsUserDefinedEntityTitles")); } set { Set("IsUserDefinedEntityTitles", value); } }
        public static bool PANDuplicationCheck { get { return ValueConverter.Bool(Get("PANDuplicationCheck")); } set { Set("PANDuplicationCheck", value); } }
        public static bool PFDuplicationCheck { get { return ValueConverter.Bool(Get("PFDuplicationCheck")); } set { Set("PFDuplicationCheck", value); } }
        public static bool RestrictMssInAttendance { get { return ValueConverter.Bool(Get("RestrictMssInAttendance")); } set { Set("RestrictMssInAttendance", value); } }
        public static bool RestrictODDayBasis { get { return ValueConverter.Bool(Get("RestrictODDayBasis")); } set { Set("RestrictODDayBasis", value); } }
        public static bool RestrictODHourBasis { get { return ValueConverter.Bool(Get("RestrictODHourBasis")); } set { Set("RestrictODHourBasis", value); } }
        /// <summary>
        /// The int members convert through ValueConverter.Int on each read, so a member never
        /// filled reads as whatever that converter makes of null.
        /// </summary>
        public static int ClientID { get { return ValueConverter.Int(Get("ClientID")); } set { Set("ClientID", value); } }
        public static int CompanyGroup { get { return ValueConverter.Int(Get("CompanyGroup")); } set { Set("CompanyGroup", value); } }
        public static int CompanyID { get { return ValueConverter.Int(Get("CompanyID")); } set { Set("CompanyID", value); } }
        /// <summary>
        /// Filled like the other ints, but EncryptPassword's two-argument form ignores the version
        /// it is passed, so this value never changes the cipher.
        /// </summary>
        public static int DatabaseVersion { get { return ValueConverter.Int(Get("DatabaseVersion")); } set { Set("DatabaseVersion", value); } }
        public static int EmployeeCount { get { return ValueConverter.Int(Get("EmployeeCount")); } set { Set("EmployeeCount", value); } }
        public static int EmployeePid { get { return ValueConverter.Int(Get("EmployeePid")); } set { Set("EmployeePid", value); } }
        public static int ESSManagerID { get { return ValueConverter.Int(Get("ESSManagerID")); } set { Set("ESSManagerID", value); } }
        public static int GlobalUserID { get { return ValueConverter.Int(Get("GlobalUserID")); } set { Set("GlobalUserID", value); } }
        public static int HardwareLimit { get { return ValueConverter.Int(Get("HardwareLimit")); } set { Set("HardwareLimit", value); } }
        public static int LeaveRoundoffDigits { get { return ValueConverter.Int(Get("LeaveRoundoffDigits")); } set { Set("LeaveRoundoffDigits", value); } }
        public static int LoginEmployeeAttendanceYearDefinitionId { get { return ValueConverter.Int(Get("LoginEmployeeAttendanceYearDefinitionId")); } set { Set("LoginEmployeeAttendanceYearDefinitionId", value); } }
        public static int LoginEmployeeId { get { return ValueConverter.Int(Get("LoginEmployeeId")); } set { Set("LoginEmployeeId", value); } }
        public static int LoginTried { get { return ValueConverter.Int(Get("LoginTried")); } set { Set("LoginTried", value); } }
        public static int TanRegistrationPid { get { return ValueConverter.Int(Get("TanRegistrationPid")); } set { Set("TanRegistrationPid", value); } }
        /// <summary>
        /// Also forms other keys: with UserID 12, ActiveOperation is "ActiveOperation_12", and
        /// SalaryData.ProgressKey ends in "_12".
        /// </summary>
        public static int UserID { get { return ValueConverter.Int(Get("UserID")); } set { Set("UserID", value); } }
        public static int UserRoleID { get { return ValueConverter.Int(Get("UserRoleID")); } set { Set("UserRoleID", value); } }
        /// <summary>
        /// The string members read through ValueConverter.Str; Fill passes every matching column
        /// value through the same converter before storing it.
        /// </summary>
        public static string AutoEmployeeCodePrefix { get { return ValueConverter.Str(Get("AutoEmployeeCodePrefix")); } set { Set("AutoEmployeeCodePrefix", value); } }
        public static string AutoEmployeeCodeSuffix { get { return ValueConverter.Str(Get("AutoEmployeeCodeSuffix")); } set { Set("AutoEmployeeCodeSuffix", value); } }
        public static string ChangePwdReason { get { return ValueConverter.Str(Get("ChangePwdReason")); } set { Set("ChangePwdReason", value); } }
        public static string CompanyCode { get { return ValueConverter.Str(Get("CompanyCode")); } set { Set("CompanyCode", value); } }
        public static string CompanyDefaultReportFormat { get { return ValueConverter.Str(Get("CompanyDefaultReportFormat")); } set { Set("CompanyDefaultReportFormat", value); } }
        public static string CompanyName { get { return ValueConverter.Str(Get("CompanyName")); } set { Set("CompanyName", value); } }
        public static string CompanyRestrictionColumn { get { return ValueConverter.Str(Get("CompanyRestrictionColumn")); } set { Set("CompanyRestrictionColumn", value); } }
        public static string DefaultPasswordBasedOn { get { return ValueConverter.Str(Get("DefaultPasswordBasedOn")); } set { Set("DefaultPasswordBasedOn", value); } }
        public static string EntityBranchTitle { get { return ValueConverter.Str(Get("EntityBranchTitle")); } set { Set("EntityBranchTitle", value); } }
        public static string EntityDepartmentTitle { get { return ValueConverter.Str(Get("EntityDepartmentTitle")); } set { Set("EntityDepartmentTitle", value); } }
        public static string EntityDesignationTitle { get { return ValueConverter.Str(Get("EntityDesignationTitle")); } set { Set("EntityDesignationTitle", value); } }
        public static string EntityDivisionTitle { get { return ValueConverter.Str(Get("EntityDivisionTitle")); } set { Set("EntityDivisionTitle", value); } }
        public static string EntityEmCategoryTitle { get { return ValueConverter.Str(Get("EntityEmCategoryTitle")); } set { Set("EntityEmCategoryTitle", value); } }
        public static string EntityGradeTitle { get { return ValueConverter.Str(Get("EntityGradeTitle")); } set { Set("EntityGradeTitle", value); } }
        public static string EntityProjectTitle { get { return ValueConverter.Str(Get("EntityProjectTitle")); } set { Set("EntityProjectTitle", value); } }
        public static string EntityUnitTitle { get { return ValueConverter.Str(Get("EntityUnitTitle")); } set { Set("EntityUnitTitle", value); } }
        public static string LoginEmployeeCode { get { return ValueConverter.Str(Get("LoginEmployeeCode")); } set { Set("LoginEmployeeCode", value); } }
        public static string LoginEmployeeDefaultReportFormat { get { return ValueConverter.Str(Get("LoginEmployeeDefaultReportFormat")); } set { Set("LoginEmployeeDefaultReportFormat", value); } }
        public static string LoginEmployeeEName { get { return ValueConverter.Str(Get("LoginEmployeeEName")); } set { Set("LoginEmployeeEName", value); } }
        public static string LoginEmployeeFName { get { return ValueConverter.Str(Get("LoginEmployeeFName")); } set { Set("LoginEmployeeFName", value); } }
        public static string LoginEmployeeFullName { get { return ValueConverter.Str(Get("LoginEmployeeFullName")); } set { Set("LoginEmployeeFullName", value); } }
        public static string LoginEmployeeLName { get { return ValueConverter.Str(Get("LoginEmployeeLName")); } set { Set("LoginEmployeeLName", value); } }
        public static string LoginMode { get { return ValueConverter.Str(Get("LoginMode")); } set { Set("LoginMode", value); } }
        public static string LoginPassword { get { return ValueConverter.Str(Get("LoginPassword")); } set { Set("LoginPassword", value); } }
        public static string LoginUsername { get { return ValueConverter.Str(Get("LoginUsername")); } set { Set("LoginUsername", value); } }
        public static string MakerConfig { get { return ValueConverter.Str(Get("MakerConfig")); } set { Set("MakerConfig", value); } }
        public static string ModuleName { get { return ValueConverter.Str(Get("ModuleName")); } set { Set("ModuleName", value); } }
        public static string NCPDaysFields { get { return ValueConverter.Str(Get("NCPDaysFields")); } set { Set("NCPDaysFields", value); } }
        public static string ProvidedPassword { get { return ValueConverter.Str(Get("ProvidedPassword")); } set { Set("ProvidedPassword", value); } }
        public static string QuerySortStatement { get { return ValueConverter.Str(Get("QuerySortStatement")); } set { Set("QuerySortStatement", value); } }
        public static string ReportFolder { get { return ValueConverter.Str(Get("ReportFolder")); } set { Set("ReportFolder", value); } }
        public static string SQLQueryRights { get { return ValueConverter.Str(Get("SQLQueryRights")); } set { Set("SQLQueryRights", value); } }
        public static string TanRegistrationNo { get { return ValueConverter.Str(Get("TanRegistrationNo")); } set { Set("TanRegistrationNo", value); } }
        public static string TDSCompanyName { get { return ValueConverter.Str(Get("TDSCompanyName")); } set { Set("TDSCompanyName", value); } }
        public static string UserLoginID { get { return ValueConverter.Str(Get("UserLoginID")); } set { Set("UserLoginID", value); } }
        public static string UserRoleCode { get { return ValueConverter.Str(Get("UserRoleCode")); } set { Set("UserRoleCode", value); } }
        /// <summary>
        /// The DataTable members are read with an "as" cast, so a stored value of another type
        /// reads as null. Fill skips them, so they hold only what other code assigns.
        /// </summary>
        public static DataTable DtAppResources { get { return Get("DtAppResources") as DataTable; } set { Set("DtAppResources", value); } }
        public static DataTable DtCustomData { get { return Get("DtCustomData") as DataTable; } set { Set("DtCustomData", value); } }
        public static DataTable DtEmployee { get { return Get("DtEmployee") as DataTable; } set { Set("DtEmployee", value); } }
        public static DataTable dtPages { get { return Get("dtPages") as DataTable; } set { Set("dtPages", value); } }
        public static DataTable DtRCRHandler { get { return Get("DtRCRHandler") as DataTable; } set { Set("DtRCRHandler", value); } }
        public static DataTable DtWebPart { get { return Get("DtWebPart") as DataTable; } set { Set("DtWebPart", value); } }

        /// <summary>
        /// Passwords are stored encrypted; the same text always gives the same cipher text, so a
        /// stored password can be compared with an entered one. The database version is accepted
        /// for the callers that pass it; every version uses the same cipher.
        /// </summary>
        public static string EncryptPassword(object password)
        {
            // The argument is first turned into text by ValueConverter.Str, so the cipher is
            // computed from whatever text that converter gives for the object passed in.
            return ValueConverter.Encrypt(ValueConverter.Str(password));
        }

        public static string EncryptPassword(object password, int databaseVersion)
        {
            return EncryptPassword(password);
        }

        public static string DecryptPassword(object password)
        {
            string text = ValueConverter.Str(password);
            // Empty text is returned as it is, without calling Decrypt, so an empty stored
            // password decrypts to the empty string; any other text goes to
            // ValueConverter.Decrypt.
            if (text.Length == 0) return text;
            return ValueConverter.Decrypt(text);
        }

        /// <summary>
        /// Copies every column of the row whose name (case ignored) is the name of a settable
        /// member of Users.
        /// </summary>
        public static void Fill(DataRow row)
        {
            // A null row sets nothing and leaves every earlier value in place.
            if (row == null) return;
            // The row's columns drive the loop, so members with no matching column keep their
            // values. Filling from a second row overwrites only the members that row has columns
            // for.
            foreach (DataColumn column in row.Table.Columns)
            {
                // IgnoreCase lets a column "userid" set UserID. A column that matches no public
                // static member gives null and is skipped.
                PropertyInfo property = typeof(Users).GetProperty(column.ColumnName,
                    BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
                // ActiveOperation is also skipped, because it has no setter, and so are the
                // DataTable members.
                if (property == null || !property.CanWrite || property.PropertyType == typeof(DataTable)) continue;
                object value = row[column];
                // The value is converted to the property's type first, because SetValue throws
                // when the value's type does not match the property's. Every settable member that
                // is not bool, int or DataTable is a string, so the last branch covers the rest.
                // The target is null because the members are static.
                if (property.PropertyType == typeof(bool)) property.SetValue(null, ValueConverter.Bool(value), null);
                else if (property.PropertyType == typeof(int)) property.SetValue(null, ValueConverter.Int(value), null);
                else property.SetValue(null, ValueConverter.Str(value), null);
            }
        }
    }
}
