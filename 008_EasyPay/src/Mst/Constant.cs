/*
 * Holds compile-time string and integer constants that other code compares against or stores. They
 * are grouped into structs by area: salary reconciliation messages, roles, entity kinds,
 * time-attendance hardware, punches and shifts, timesheet and workflow actions, transfers, report
 * types, admin defaults and salary heads. No struct here has fields or methods, so each serves
 * only as a named scope for its constants and never holds state. C# const values are copied into
 * every assembly that uses them when it compiles, so a changed value reaches other assemblies only
 * after they are rebuilt.
 */
namespace EasyPay.Mst
{
    #region "Salary Reconcilation Reasons Structure"

    /// <summary>
    /// Reason texts for comparing a base month with a target month. Apart from the two capitalized
    /// month labels, the texts start in lower case, so each reads as the end of a sentence rather
    /// than a whole one.
    /// </summary>
    public struct SalaryReconcilationReasons
    {
        public const string BASEMONTH = "Base Month";
        public const string TARGETMONTH = "Target Month";

        /* Salary not processed */

        public const string PROCESSEDBASEMONTH = "salary has not been processed in the base month.";
        public const string PROCESSEDTARGETMONTH = "salary has not been processed in the target month.";

        public const string SALARYSTRUCTURECHANGED = "salary structure has been changed in the target month.";

        public const string ABSENTBASEMONTH = "has more absent days in base month.";
        public const string ABSENTTARGETMONTH = "has more absent days in target month.";

        public const string DIFFERENCEINVALUE = "difference in amount.";

        public const string JOINEDTARGETMONTH = "has joined in the target month.";
        public const string LEFTBASEMONTH = "has left in the base month.";

        /// <summary>
        /// Covers both conditions at once: joining late in the base month and leaving early in the
        /// target month. JOINEDLATE and LEFTEARLY below cover each condition on its own.
        /// </summary>
        public const string JOINEDLATELEFTEARLY = "had joined late in the base month and left early in the target month.";

        public const string JOINEDLATE = "had joined late in the base month.";
        public const string LEFTEARLY = "had left early in the target month.";

        public const string BRANCHBASEMONTH = "has been transferred to other branch in the base month.";
        public const string BRANCHTARGETMONTH = "has been transferred to other branch in the target month.";
        public const string FNFBASE = "Full n Final settelement has occured in base month";
        public const string FNFTARGET = "Full n Final settelement has occured in target month";
    }
    #endregion

    public struct SalaryType
    {
        public const string MS = "MS";
        public const string MSAR = "MSAR";
    }

    /// <summary>
    /// Entity kind keys in upper case. Each value equals its member name, so the text compared or
    /// stored is the same as the identifier seen in code.
    /// </summary>
    public struct SystemEnitityDefinition
    {
        public const string BRANCH = "BRANCH";
        public const string DEPARTMENT = "DEPARTMENT";
        public const string GRADE = "GRADE";
        public const string DESIGNATION = "DESIGNATION";
        public const string UNIT = "UNIT";
        public const string PROJECT = "PROJECT";
        public const string EMPLOYEECATEGORY = "EMPLOYEECATEGORY";
        public const string DIVISION = "DIVISION";
        public const string ENTITYMASTERDATA = "ENTITYMASTERDATA";
        public const string STATE = "STATE";
    }

    /// <summary>
    /// Role codes of one to three letters. The member name describes the role, while the value is
    /// the short code, so comparisons against role data must use these values. Plain string
    /// equality is case-sensitive, so a lower-case code will not match.
    /// </summary>
    public struct SytemRolesList
    {
        public const string SuperAdmin = "SA";
        public const string Admin = "A";
        public const string User = "U";
        public const string Employee = "E";
        public const string Manager = "M";
        public const string External = "EXT";
        public const string InternalAdmin = "IA";
        public const string VacancyRequisitionOfficer = "VRO";
        public const string HiringManager = "HM";
        public const string ExternalHiringAgency = "EHA";
        public const string ExternalClient = "EC";
    }

    public struct TAHardwareConnectionType
    {
        public const string ETHERNET = "ETHERNET";
        public const string SERIAL = "SERIAL";
    }

    /// <summary>
    /// Device directions: three plain kinds and three OTHERS-prefixed counterparts of the same
    /// three directions.
    /// </summary>
    public struct TAHardwareType
    {
        public const string IN = "IN";
        public const string OUT = "OUT";
        public const string INOUT = "INOUT";
        public const string OTHERSIN = "OTHERSIN";
        public const string OTHERSOUT = "OTHERSOUT";
        public const string OTHERSINOUT = "OTHERSINOUT";
    }

    /// <summary>
    /// Punch status labels in mixed case; each value repeats its member name exactly.
    /// </summary>
    public struct TAPunchStatus
    {
        public const string NoPunch = "NoPunch";
        public const string SinglePunch = "SinglePunch";
        public const string ManualPunch = "ManualPunch";
        public const string OddPunch = "OddPunch";
        public const string EvenPunch = "EvenPunch";
    }

    public struct TAShiftDayType
    {
        public const string FULL = "FULL";
        public const string PARTIAL = "PARTIAL";
    }

    public struct TAShiftPatternType
    {
        public const string WEEKLY = "WEEKLY";
    }

    /// <summary>
    /// Rotation periods. Day is in mixed case while the other values are upper case, so exact
    /// comparisons must use these constants rather than retyped text.
    /// </summary>
    public struct TAShiftRoatationBase
    {
        public const string Day = "Day";
        public const string WEEK = "WEEK";
        public const string FORTNIGHT = "FORTNIGHT";
        public const string MONTH = "MONTH";
    }

    /// <summary>
    /// Column names for the shift slab references, all ending in _shiftslab_fid. Every member has a
    /// same-named member in TAShiftSalbTypes, ten in each, so a slab type can be paired with its
    /// column by member name. A new slab kind needs an entry in both structs.
    /// </summary>
    public struct TAShiftSalbColumn
    {
        public const string LATECOME = "lateminutes_shiftslab_fid";
        public const string EARLYGO = "earlyminutes_shiftslab_fid";
        public const string OTBEFORESTART = "ot_shiftstart_shiftslab_fid";
        public const string OTAFTEREND = "ot_shiftend_shiftslab_fid";
        public const string BREAK1START = "break1start_shiftslab_fid";
        public const string BREAK1END = "break1end_shiftslab_fid";
        public const string BREAK2START = "break2start_shiftslab_fid";
        public const string BREAK2END = "break2end_shiftslab_fid";
        public const string BREAK3START = "break3start_shiftslab_fid";
        public const string BREAK3END = "break3end_shiftslab_fid";
    }

    /// <summary>
    /// Upper-case slab type keys whose member names mirror TAShiftSalbColumn one for one.
    /// </summary>
    public struct TAShiftSalbTypes
    {
        public const string LATECOME = "LATECOME";
        public const string EARLYGO = "EARLYGO";
        public const string OTBEFORESTART = "OTBEFORESTART";
        public const string OTAFTEREND = "OTAFTEREND";
        public const string BREAK1START = "BREAK1START";
        public const string BREAK1END = "BREAK1END";
        public const string BREAK2START = "BREAK2START";
        public const string BREAK2END = "BREAK2END";
        public const string BREAK3START = "BREAK3START";
        public const string BREAK3END = "BREAK3END";
    }

    public struct TAShiftTotalHours
    {
        public const string SHIFTINOUT = "SHIFTINOUT";
        public const string TOTALHOURS = "TOTALHOURS";
    }

    public struct TAShiftType
    {
        public const string SHIFT = "SHIFT";
        public const string SHIFTPATTERN = "SHIFTPATTERN";
        public const string SHIFTROTATION = "SHIFTROTATION";
    }

    /// <summary>
    /// Timesheet workflow actions. The SV and PA suffixes split submit, accept and reject into two
    /// variants each, alongside plain ENTER, REOPEN and ACCEPT.
    /// </summary>
    public struct TimeSheetWFActions
    {
        public const string ENTER = "ENTER";
        public const string REOPEN = "REOPEN";
        public const string ACCEPT = "ACCEPT";
        public const string SUBMITSV = "SUBMITSV";
        public const string SUBMITPA = "SUBMITPA";
        public const string ACCEPTSV = "ACCEPTSV";
        public const string REJECTSV = "REJECTSV";
        public const string ACCEPTPA = "ACCEPTPA";
        public const string REJECTPA = "REJECTPA";
    }

    /// <summary>
    /// Each stage comes as an ID, the short key, and a Value, the readable text. The cancellation
    /// pair uses SelectionCancellation as its key.
    /// </summary>
    public struct Training_WorkflowStages
    {
        public const string NominationID = "Nomination";
        public const string NominationValue = "Nomination Stage";
        public const string SelectionID = "Selection";
        public const string SelectionValue = "Selection Stage";
        public const string CancellationRequestID = "SelectionCancellation";
        public const string CancellationRequestValue = "Selection Cancellation";
    }

    /// <summary>
    /// Transfer labels keyed by kind. All the values end in Transfer, including those whose member
    /// names say Promotion, so any text compared or saved follows the values.
    /// </summary>
    public struct TransferType
    {
        public const string BranchTransfer = "Branch Transfer";
        public const string DepartmentTransfer = "Department Transfer";
        public const string GradePromotion = "Grade Transfer";
        public const string DesignationPromotion = "Designation Transfer";
        public const string UnitTransfer = "Unit Transfer";
        public const string DivisionTransfer = "Division Transfer";
        public const string EmployeeCategoryPromotion = "Employee Category Transfer";
        public const string ProjectTransfer = "Project Transfer";
    }

    /// <summary>
    /// Report type keys. Most are in mixed case, but COSTCENTERREPORT is upper case, and
    /// comparisons must match it exactly.
    /// </summary>
    public struct UDFReportType
    {
        public const string HRREPORT = "HRReport";
        public const string MONTHREPORT = "MonthReport";
        public const string SALARYCOMPARISIONREPORT = "SalaryComparisionReport";
        public const string COSTCENTERREPORT = "COSTCENTERREPORT";

        public const string ATTENDANCEDAILYPUNCH = "AttendanceDailyPunch";
        public const string ATTENDANCEDATEWISE = "AttendanceDatewise";
        public const string ATTENDANCESUMMARY = "AttendanceSummary";
        public const string ATTENDANCETIMELOG = "AttendanceTimeLog";
        public const string SALARYANALYSIS = "SalaryAnalysis";
    }

    /// <summary>
    /// Defaults for the system-created administrator role. The two flags are ints rather than
    /// bools, and both are set to 1.
    /// </summary>
    public struct UserRoleAdminDefaultValues
    {
        public const string AdminUserRolename = "Admin";
        public const int AdminIsSystemDefined = 1;
        public const int AdminIsActive = 1;
        public const string AdminComments = "System created administrator.";
    }

    /// <summary>
    /// Workflow action keys. For SENDER, RECEIVER and DEPARTMENT the value differs from the member
    /// name (SEND, RECEIVE and DEPARTMENTCLEARANCE), so searching data for the member name will not
    /// find these entries.
    /// </summary>
    public struct WorkFlowConfigAction
    {
        public const string SUBMIT = "SUBMIT";
        public const string ACCEPT = "ACCEPT";
        public const string REJECT = "REJECT";
        public const string ACKNOWLEDGE = "ACKNOWLEDGE";
        public const string FORWARD = "FORWARD";
        public const string REQUESTESCALATION = "REQUESTESCALATION";
        public const string REQUESTACKNOWLEDGE = "REQUESTACKNOWLEDGE";
        public const string CANCEL = "CANCEL";
        public const string REPLY = "REPLY";
        public const string SENDER = "SEND";
        public const string RECEIVER = "RECEIVE";
        public const string ADDED = "ADDED";
        public const string EDITED = "EDITED";
        public const string DELETED = "DELETED";
        public const string DEPARTMENT = "DEPARTMENTCLEARANCE";
        public const string WAITINGLIST = "WAITINGLIST";
        public const string FINALIZE = "FINALIZE";
    }

    /// <summary>
    /// Workflow type keys. The member EPUdpate carries the value EPUpdate, so the value, not the
    /// member name, is what appears in compared text.
    /// </summary>
    public struct WorkflowConfigTypes
    {
        public const string EPUdpate = "EPUpdate";
        public const string Exit = "Exit";
        public const string Training = "Training";
        public const string PMS = "PMS";
        public const string LoanRequest = "LoanRequest";
        public const string TravelRequest = "TravelRequest";
        public const string TimeSheet = "TimeSheet";
    }

    /// <summary>
    /// Salary head codes. Most values repeat their member name, including its E_, M_, D_ or V_
    /// prefix.
    /// </summary>
    public struct SalaryHeads
    {
        public const string E_BS = "E_BS";
        public const string M_BS = "M_BS";
        public const string E_LE = "E_LE";
        public const string E_SN = "E_SN";
        public const string D_SN = "D_SN";
        public const string D_ESIC = "D_ESIC";
        public const string D_EPF = "V_PFWage";
        public const string V_PFWage = "V_PFWage";
        public const string V_PENSIONWage = "V_PENSIONWage";
        public const string V_EPSEMP = "V_EPSEMP";
        public const string V_EPFEMP = "V_EPFEMP";
        public const string V_PFAdmin = "V_PFAdmin";
        public const string V_EDLIWage = "V_EDLIWage";
        public const string V_EDLIEMP = "V_EDLIEMP";
        public const string V_EDLIAdmin = "V_EDLIAdmin";
        public const string V_ESICWageCHK = "V_ESICWageCHK";
        public const string V_ESICWage = "V_ESICWage";
        public const string V_ESICEMP = "V_ESICEMP";
        public const string D_PT = "D_PT";
        public const string V_PTWage = "V_PTWage";
        public const string D_TDS = "D_TDS";
        public const string D_LWF = "D_LWF";
        public const string V_LWFWage = "V_LWFWage";
        public const string V_LWFEMP = "V_LWFEMP";
        /// <summary>
        /// The three totals carry no prefix, unlike the heads above.
        /// </summary>
        public const string GROSSSALARY = "GROSSSALARY";
        public const string NETPAY = "NETPAY";
        public const string TOTALDEDUCTIONS = "TOTALDEDUCTIONS";
    }
}
