/*
 * The class Enums holds no logic: it only groups enum types and static classes of const strings,
 * so nothing has to be set up or called in any order before use. Enum members without an
 * initializer count up from 0 in declared order, and an alias written as Name = Other reuses
 * Other's number, so a variable of these types that was never assigned reads as the first member.
 * Const strings and enum numbers are fixed into each calling assembly when it is built, so a
 * changed value reaches another assembly only after that assembly is rebuilt.
 */
namespace EasyPay
{
    /// <summary>
    /// The enumerations and named constants shared by the pages, models and DAOs of every part.
    /// Written from their callers. Members that stand for one state under several spellings
    /// (Success, Successful, Successfull, Sucess, SUCCESS ...) share one value, so a state set
    /// under one spelling and read under another still matches. A string constant holds its own
    /// name, so a key written and read under the same constant meets; the text of the original
    /// constants is not part of this source. Callers reach these types as Enums.X,
    /// EasyPay.Enums.X, through the nested Enums of the model, DAO and page bases and through
    /// Helper.Web.Data.Enums (nested types are inherited).
    /// </summary>
    public class Enums
    {
        /// <summary>
        /// The constructor is protected rather than private so that a class can derive from Enums,
        /// as Helper.Web.Data.Enums does below; a derived class needs a reachable base constructor.
        /// Code outside Enums and its subclasses cannot write new EasyPay.Enums().
        /// </summary>
        protected Enums()
        {
        }

        /// <summary>
        /// The values run Success 0, Error 1, Alert 2, Warning 3, Information 4, Exception 5,
        /// ExceptionCaught 6, Fail 7, NoError 8, and so on up to Message 17; the aliases add no new
        /// numbers. Since Success is 0, a Result field that no code has set already reads as
        /// Success, not as Error.
        /// </summary>
        public enum Result
        {
            Success,
            Error,
            Alert,
            Warning,
            Information,
            Exception,
            ExceptionCaught,
            Fail,
            NoError,
            Yes,
            Save,
            Notsave,
            INVALID,
            Valid,
            End,
            Danger,
            Notifiy,
            Message,
            /// <summary>
            /// Failure and Failed equal Fail (7), and the four spellings below equal Success (0),
            /// so Result.Failed == Result.Fail is true. Because several names share one number,
            /// Enum.ToString and Enum.GetName may return any of them for that value, so comparing
            /// name text instead of values can miss. Enum.Parse of any of these spellings gives the
            /// shared number.
            /// </summary>
            Failure = Fail,
            Failed = Fail,
            Successful = Success,
            Successfull = Success,
            Sucess = Success,
            /// <summary>
            /// A member added after this line without its own initializer would take SUCCESS + 1,
            /// that is 1, and so would equal Error. A new member therefore needs an explicit number
            /// above 17, or has to be placed right after Message, where it gets 18.
            /// </summary>
            SUCCESS = Success
        }

        /// <summary>
        /// The values are Save 0, Update 1, Delete 2, OverWrite 3, Create 4, Insert 5, Load 6,
        /// Select 7, Add 8, New 9, Edit 10, FillGrid 11, Loadmodules 12 and UpdateModule 13. Save
        /// is the default, so a CRUDMode field that was never set means Save.
        /// </summary>
        public enum CRUDMode
        {
            Save,
            Update,
            Delete,
            OverWrite,
            Create,
            Insert,
            Load,
            Select,
            Add,
            New,
            Edit,
            FillGrid,
            Loadmodules,
            UpdateModule,
            /// <summary>
            /// Each upper-case or lower-case alias shares its member's number; for example, UPD and
            /// UPDATE both equal Update (1), and MODIFY equals Edit (10). Since Save and SAVE share
            /// 0, CRUDMode.Save.ToString() may yield either spelling, so comparing that text with a
            /// string key such as Mode.Save ("Save") is not reliable, whereas comparing enum values
            /// is.
            /// </summary>
            MODIFY = Edit,
            UPD = Update,
            SAVE = Save,
            UPDATE = Update,
            CREATE = Create,
            ADD = Add,
            NEW = New,
            /// <summary>
            /// A member appended below insert (5) without an initializer would get 6 and so collide
            /// with Load. New members need explicit numbers, or have to be added right after
            /// UpdateModule, where they get 14 onward.
            /// </summary>
            insert = Insert
        }

        public static class AlertEmployeeInductionTbl
        {
            public const string status = "status";
            public const string updatestatus = "updatestatus";
        }

        /// <summary>
        /// The members are in alphabetical order and numbered from 0 (Appraisee) to 6 (Vendor).
        /// Inserting a new group in alphabetical order shifts the number of every group after it,
        /// which changes any value that is stored or compared as an integer.
        /// </summary>
        public enum AppraisalRaterGroup
        {
            Appraisee,
            Customers,
            Manager,
            Other,
            Peers,
            Subordinates,
            Vendor
        }

        public static class Constant
        {
            public const string APP_COMMAND = "APP_COMMAND";
            public const string CMB_DOUBLE = "CMB_DOUBLE";
            public const string CMB_JOBTITLE_BY_JOBCODE = "CMB_JOBTITLE_BY_JOBCODE";
            public const string CMB_PK = "CMB_PK";
            public const string CMB_SINGLE = "CMB_SINGLE";
            public const string C_P_I = "C_P_I";
            public const string C_P_STR_FLAG = "C_P_STR_FLAG";
            public const string C_P_STR_INSERT = "C_P_STR_INSERT";
            public const string C_P_STR_JOBCODE = "C_P_STR_JOBCODE";
            public const string C_P_STR_JOBTITLE = "C_P_STR_JOBTITLE";
            public const string C_P_STR_MODE = "C_P_STR_MODE";
            public const string C_P_STR_OVERWRITE = "C_P_STR_OVERWRITE";
            public const string C_P_STR_PUBLISH = "C_P_STR_PUBLISH";
            public const string C_P_STR_SELECT = "C_P_STR_SELECT";
            public const string C_P_STR_SELECTDS = "C_P_STR_SELECTDS";
            public const string C_P_STR_SELECT_LOV = "C_P_STR_SELECT_LOV";
            public const string C_P_STR_UPDATE = "C_P_STR_UPDATE";
            public const string C_P_S_BO_U = "C_P_S_BO_U";
            /// <summary>
            /// DAL holds the text "DAL", the same as the name of DataLayer.DAL. DataLayer has a
            /// single member with no alias, so DataLayer.DAL.ToString() == Constant.DAL always
            /// holds.
            /// </summary>
            public const string DAL = "DAL";
            /// <summary>
            /// The value is upper-case "DELETE", unlike Entity.Delete ("Delete"), so a
            /// case-sensitive comparison treats the two as different keys.
            /// </summary>
            public const string DELETE = "DELETE";
            public const string DELETE_SUCCESS = "DELETE_SUCCESS";
            public const string DROPDOWN_LIST = "DROPDOWN_LIST";
            public const string ERROR_IN_PROCESS = "ERROR_IN_PROCESS";
            public const string PREVIEW_LETTER = "PREVIEW_LETTER";
            public const string SAVE_SUCCESS = "SAVE_SUCCESS";
            public const string UPDATE_SUCCESS = "UPDATE_SUCCESS";
        }

        /// <summary>
        /// GetPaymentMode is the only member and is numbered 0, so it is also the default of any
        /// DATMODE variable; a second member added below it would get 1.
        /// </summary>
        public enum DATMODE
        {
            GetPaymentMode
        }

        public enum DataLayer
        {
            DAL
        }

        public static class DateFormat
        {
            /// <summary>
            /// This is a .NET custom date format: a four-digit year, then a two-digit month and a
            /// two-digit day, joined by hyphens. Because the fields run from largest to smallest
            /// and are zero-padded, strings in this format sort in the same order as the dates they
            /// hold. MM means month, whereas lower-case mm would mean minutes.
            /// </summary>
            public const string ReverseTransDate = "yyyy-MM-dd";
        }

        public static class EmpStatus
        {
            public const string Inactive = "Inactive";
        }

        /// <summary>
        /// The member names are lower case and numbered 0 to 2. No two members share a number, so
        /// ToString returns the one name exactly; for example, selentitypid yields "selentitypid".
        /// </summary>
        public enum EmployeeEntityDetailsColumns
        {
            entitydefinitioncode,
            selentitypid,
            transferpromotiontype_pid
        }

        public static class EmployeeInductionTbl
        {
            public const string MSGTypes = "MSGTypes";
            public const string transstatus = "transstatus";
        }

        public static class EmployeeTbl
        {
            public const string DisplayName = "DisplayName";
            public const string Officialemail = "Officialemail";
            public const string Personalemail = "Personalemail";
            public const string collegeemail = "collegeemail";
        }

        /// <summary>
        /// Because this class is named Enum, inside Enums and any class derived from it, such as
        /// Helper.Web.Data.Enums, the simple name Enum finds this static class before System.Enum.
        /// Framework calls made there need System.Enum written in full.
        /// </summary>
        public static class Enum
        {
            public const string MethodName = "MethodName";
            public const string Param = "Param";
        }

        /// <summary>
        /// The value "crudMode" differs only in case from Entity.CRUDMode ("CRUDMode"), so a
        /// case-sensitive lookup does not treat the two as the same key.
        /// </summary>
        public static class FLColumns
        {
            public const string crudMode = "crudMode";
        }

        /// <summary>
        /// All FLSearchBy keys are distinct texts. ShiftPattern holds the same text,
        /// "ShiftPattern", as TAShiftPatternColumns.ShiftPattern, so either constant finds a value
        /// stored under the other.
        /// </summary>
        public static class FLSearchBy
        {
            public const string ButtonGroup = "ButtonGroup";
            public const string Combo = "Combo";
            public const string Employee = "Employee";
            public const string Function = "Function";
            public const string GetAllEmpName = "GetAllEmpName";
            public const string GridGroup = "GridGroup";
            public const string OneRecord = "OneRecord";
            public const string ShiftEmpCombo = "ShiftEmpCombo";
            public const string ShiftPattern = "ShiftPattern";
            public const string ShiftPatternEdit = "ShiftPatternEdit";
            public const string ShiftPatternShifts = "ShiftPatternShifts";
            public const string ShiftPatternShowEdit = "ShiftPatternShowEdit";
            public const string ShiftRights = "ShiftRights";
            public const string ShiftSubModules = "ShiftSubModules";
            public const string cmbEmployeesColumns = "cmbEmployeesColumns";
        }

        /// <summary>
        /// Each value keeps its DAO_PMS_ prefix, so the five keys differ only in their endings
        /// (DetailReport, Details, Display, Template, ManageReviewer).
        /// </summary>
        public static class FactoryNames
        {
            public const string DAO_PMS_AppraisalFormDetailReport = "DAO_PMS_AppraisalFormDetailReport";
            public const string DAO_PMS_AppraisalFormDetails = "DAO_PMS_AppraisalFormDetails";
            public const string DAO_PMS_AppraisalFormDisplay = "DAO_PMS_AppraisalFormDisplay";
            public const string DAO_PMS_AppraisalFormTemplate = "DAO_PMS_AppraisalFormTemplate";
            public const string DAO_PMS_AppraisalManageReviewer = "DAO_PMS_AppraisalManageReviewer";
        }

        public static class GenericPage
        {
            public const string SPTransID = "SPTransID";
        }

        /// <summary>
        /// The members are numbered 0 (All) to 9 (ESICChallanMadeFor), so All is the default of a
        /// ListFilter that was never set. Combo (8) and ByCombo (2) are separate members with
        /// separate numbers.
        /// </summary>
        public enum ListFilter
        {
            All,
            AlreadyGeneratedChallan,
            ByCombo,
            ByCriteria,
            ByHeader,
            ByID,
            ByName,
            ByRows,
            Combo,
            ESICChallanMadeFor
        }

        /// <summary>
        /// Mode.FillCombo and Mode.Save hold the same texts as Entity.FillCombo and Entity.Save, so
        /// a mode written with one constant matches a reader that uses the other. List, List1 and
        /// List2 remain three distinct keys.
        /// </summary>
        public static class Mode
        {
            public const string FillCombo = "FillCombo";
            public const string FillDataSet = "FillDataSet";
            public const string List = "List";
            public const string List1 = "List1";
            public const string List2 = "List2";
            public const string Save = "Save";
            public const string Update = "Update";
            public const string UsersCountAlert = "UsersCountAlert";
            public const string ValidateCardNo = "ValidateCardNo";
            public const string ValidateEmployeeCode = "ValidateEmployeeCode";
            public const string ValidateExternalCode = "ValidateExternalCode";
        }

        public static class Modules
        {
            public const string ESS = "ESS";
        }

        /// <summary>
        /// The value dtResult keeps its lower-case first letter. NotificationData and
        /// NotificationDataView are two separate keys, not one.
        /// </summary>
        public static class NotifyMail
        {
            public const string EmailTemplate = "EmailTemplate";
            public const string IsMSG = "IsMSG";
            public const string MsgType = "MsgType";
            public const string NotificationData = "NotificationData";
            public const string NotificationDataView = "NotificationDataView";
            public const string SpecificSendTo = "SpecificSendTo";
            public const string dtResult = "dtResult";
        }

        /// <summary>
        /// The *_Key members and the Client_Mode_ members are all distinct texts, so any of them
        /// can be used side by side as keys of one collection without clashing.
        /// </summary>
        public static class PageConstant
        {
            public const string AppraisalCriteriaSName_Key = "AppraisalCriteriaSName_Key";
            public const string AppraisalCriteriaSPid_Key = "AppraisalCriteriaSPid_Key";
            public const string AppraisalDescription_Key = "AppraisalDescription_Key";
            public const string Assessment_AppraisalSessionPid_Key = "Assessment_AppraisalSessionPid_Key";
            public const string Assessment_ReOpenRatingGroup_Key = "Assessment_ReOpenRatingGroup_Key";
            public const string ClientParameter_Key = "ClientParameter_Key";
            public const string Client_Mode_AddNew = "Client_Mode_AddNew";
            public const string Client_Mode_AddNewCriteria = "Client_Mode_AddNewCriteria";
            public const string Client_Mode_AddnewAppraisalLine = "Client_Mode_AddnewAppraisalLine";
            public const string Client_Mode_AppraisalForm = "Client_Mode_AppraisalForm";
            public const string Client_Mode_ApproveAppraisal = "Client_Mode_ApproveAppraisal";
            public const string Client_Mode_Assessment = "Client_Mode_Assessment";
            public const string Client_Mode_BulkCopy = "Client_Mode_BulkCopy";
            public const string Client_Mode_CheckFormStatus = "Client_Mode_CheckFormStatus";
            public const string Client_Mode_CheckName = "Client_Mode_CheckName";
            public const string Client_Mode_CopyNew = "Client_Mode_CopyNew";
            public const string Client_Mode_CopyOverwrite = "Client_Mode_CopyOverwrite";
            public const string Client_Mode_CreateNew = "Client_Mode_CreateNew";
            public const string Client_Mode_DataDetails = "Client_Mode_DataDetails";
            public const string Client_Mode_DeleteAppraisalline = "Client_Mode_DeleteAppraisalline";
            public const string Client_Mode_DeleteLine = "Client_Mode_DeleteLine";
            public const string Client_Mode_DeleteRecord = "Client_Mode_DeleteRecord";
            public const string Client_Mode_ExcelTemplate = "Client_Mode_ExcelTemplate";
            /// <summary>
            /// Client_Mode_Exisit and Client_Mode_ExisitCriteria keep that spelling in their
            /// values, so a key typed with Exist would not match them, while
            /// Client_Mode_ExistKPICriteria does use the spelling Exist.
            /// </summary>
            public const string Client_Mode_Exisit = "Client_Mode_Exisit";
            public const string Client_Mode_ExisitCriteria = "Client_Mode_ExisitCriteria";
            public const string Client_Mode_ExistKPICriteria = "Client_Mode_ExistKPICriteria";
            public const string Client_Mode_FetchDescAppraisal = "Client_Mode_FetchDescAppraisal";
            public const string Client_Mode_FetchKPIBonusPoint = "Client_Mode_FetchKPIBonusPoint";
            public const string Client_Mode_FetchRating = "Client_Mode_FetchRating";
            public const string Client_Mode_FetchWeightage = "Client_Mode_FetchWeightage";
            public const string Client_Mode_GetAppraisalRawPoint = "Client_Mode_GetAppraisalRawPoint";
            public const string Client_Mode_GetCopyTemplate = "Client_Mode_GetCopyTemplate";
            public const string Client_Mode_GetKPIFormHeader = "Client_Mode_GetKPIFormHeader";
            public const string Client_Mode_GetKPIFormHeaderExist = "Client_Mode_GetKPIFormHeaderExist";
            public const string Client_Mode_HRManager = "Client_Mode_HRManager";
            public const string Client_Mode_LineOverWrite = "Client_Mode_LineOverWrite";
            public const string Client_Mode_LoadAppraisalCriteria = "Client_Mode_LoadAppraisalCriteria";
            public const string Client_Mode_LoadAppraisalSubType = "Client_Mode_LoadAppraisalSubType";
            public const string Client_Mode_LoadCriteriaType = "Client_Mode_LoadCriteriaType";
            public const string Client_Mode_ManageFormMS = "Client_Mode_ManageFormMS";
            public const string Client_Mode_Manager = "Client_Mode_Manager";
            public const string Client_Mode_ManagerGoList = "Client_Mode_ManagerGoList";
            public const string Client_Mode_PopUp = "Client_Mode_PopUp";
            public const string Client_Mode_Process = "Client_Mode_Process";
            public const string Client_Mode_RaterDelete = "Client_Mode_RaterDelete";
            public const string Client_Mode_RaterLoad = "Client_Mode_RaterLoad";
            public const string Client_Mode_RaterUpdate = "Client_Mode_RaterUpdate";
            public const string Client_Mode_RawPoint = "Client_Mode_RawPoint";
            public const string Client_Mode_ReOpenRating = "Client_Mode_ReOpenRating";
            public const string Client_Mode_SelfRatingScoreSummary = "Client_Mode_SelfRatingScoreSummary";
            public const string Client_Mode_SubmitAppraisalForm = "Client_Mode_SubmitAppraisalForm";
            public const string Client_Mode_Supervisor = "Client_Mode_Supervisor";
            public const string Client_Mode_SupervisorGoList = "Client_Mode_SupervisorGoList";
            public const string Client_Mode_Update = "Client_Mode_Update";
            public const string Client_Mode_UpdateAppraisal = "Client_Mode_UpdateAppraisal";
            public const string Client_Mode_UpdateAppraisalLine = "Client_Mode_UpdateAppraisalLine";
            public const string Client_Mode_UpdateRatingPoint = "Client_Mode_UpdateRatingPoint";
            public const string Client_Mode_Weightage = "Client_Mode_Weightage";
            public const string Client_Mode_WeightageValidate = "Client_Mode_WeightageValidate";
            public const string Client_Mode_bgColor = "Client_Mode_bgColor";
            public const string CourseCode_Key = "CourseCode_Key";
            public const string CourseDescription_Key = "CourseDescription_Key";
            public const string CourseName_Key = "CourseName_Key";
            public const string CoursePid_Key = "CoursePid_Key";
            public const string DetailAppraisalName_Key = "DetailAppraisalName_Key";
            public const string DetailAppraisalPid_Key = "DetailAppraisalPid_Key";
            public const string HMainPid_Key = "HMainPid_Key";
            public const string PageRequestMode_Key = "PageRequestMode_Key";
            public const string RefTable_Header = "RefTable_Header";
            public const string Server_Mode = "Server_Mode";
        }

        /// <summary>
        /// Arrears is 0, so it is the default of a ProcessMode that was never set, while Normal is
        /// 5; code that needs Normal when nothing was chosen has to assign it. The members are in
        /// alphabetical order, so adding one in order renumbers every member after it.
        /// </summary>
        public enum ProcessMode
        {
            Arrears,
            Bonus,
            CalculationOrder,
            Gratuity,
            MonthlyProcess,
            Normal,
            OtherMonthlyProcess,
            SalaryStructure,
            Supplementary
        }

        public static class ProgramData
        {
            public const string fileContent = "fileContent";
        }

        public static class ReqMSGTypes
        {
            public const string DeleteCheck = "DeleteCheck";
            /// <summary>
            /// The value "Insert" matches the name CRUDMode.Insert only as text. Insert and insert
            /// share the number 5 in CRUDMode, so CRUDMode.Insert.ToString() may give "insert",
            /// which a case-sensitive comparison does not match with this key.
            /// </summary>
            public const string Insert = "Insert";
            public const string Integration = "Integration";
            public const string MessageType = "MessageType";
            public const string MyInbox = "MyInbox";
            public const string MyInboxCheckList = "MyInboxCheckList";
            public const string TransInitialTaskMan = "TransInitialTaskMan";
            public const string UpdateEmployeeInduction = "UpdateEmployeeInduction";
        }

        public static class SQLFunType
        {
            public const string Chk_ClstbByCTC = "Chk_ClstbByCTC";
            public const string Del_CurrencyChart = "Del_CurrencyChart";
            public const string Del_MasterDetails = "Del_MasterDetails";
            public const string FUN_Discount_by_Student = "FUN_Discount_by_Student";
            public const string Ins_CtcAttdClass2 = "Ins_CtcAttdClass2";
            public const string Ins_CtcClass = "Ins_CtcClass";
            public const string Insert_DailyChart = "Insert_DailyChart";
            public const string Insert_MasterDetails = "Insert_MasterDetails";
            public const string Qry_DailyChart_FindByPK = "Qry_DailyChart_FindByPK";
            public const string Qry_DailyConfigBycompanyno = "Qry_DailyConfigBycompanyno";
            /// <summary>
            /// The keys keep the spellings Definetic and Samary as they stand. The _HK, _Count and
            /// _Refund forms are separate texts, so each one selects its own entry.
            /// </summary>
            public const string Query_Definetic_CTC = "Query_Definetic_CTC";
            public const string Query_Definetic_CTC_HK = "Query_Definetic_CTC_HK";
            public const string Query_Definetic_CTC_Samary = "Query_Definetic_CTC_Samary";
            public const string Query_Definetic_CTC_Samary_HK = "Query_Definetic_CTC_Samary_HK";
            public const string Query_Definetic_CTC_Samary_HK_Count = "Query_Definetic_CTC_Samary_HK_Count";
            public const string Query_Definetic_CTC_Samary_Refund = "Query_Definetic_CTC_Samary_Refund";
            public const string Query_MasterListingByPK = "Query_MasterListingByPK";
            public const string Query_MasterListing_AllowAccessRecord = "Query_MasterListing_AllowAccessRecord";
            public const string Select_CurrencyChart = "Select_CurrencyChart";
            public const string Select_DailyChart = "Select_DailyChart";
            public const string UPD_MasterDetails = "UPD_MasterDetails";
        }

        public static class SQLViewSpType
        {
            public const string CTC_HK = "CTC_HK";
        }

        /// <summary>
        /// The naming styles are mixed: most values end in _Mode, but CheckEmailAccount,
        /// GetEmpOrgDetails, getEmpName and several others do not. A key has to be written through
        /// its constant, since one built from a naming pattern would miss some of them.
        /// </summary>
        public static class ScreenMode
        {
            public const string AlertMode = "AlertMode";
            public const string CheckEmailAccount = "CheckEmailAccount";
            public const string CheckEmployeeAlert = "CheckEmployeeAlert";
            public const string Country_List_Mode = "Country_List_Mode";
            public const string Decline_Draft_Mode = "Decline_Draft_Mode";
            public const string Decline_Mode = "Decline_Mode";
            public const string DeleteAllRecordsMode = "DeleteAllRecordsMode";
            public const string DeleteScreenModule_Mode = "DeleteScreenModule_Mode";
            public const string Department_List_Mode = "Department_List_Mode";
            public const string Designation_List_Mode = "Designation_List_Mode";
            public const string Evnolix_DAO = "Evnolix_DAO";
            public const string FAQPageDetails_Mode = "FAQPageDetails_Mode";
            public const string FAQPopup_Mode = "FAQPopup_Mode";
            public const string GetEmpInitiatingContact = "GetEmpInitiatingContact";
            public const string GetEmpOrgDetails = "GetEmpOrgDetails";
            public const string GetEmpOrgInformation = "GetEmpOrgInformation";
            public const string GetEmpSupervisorandMgtContacts = "GetEmpSupervisorandMgtContacts";
            public const string GetFAQSpecific_Mode = "GetFAQSpecific_Mode";
            public const string HelpPagedetails_Mode = "HelpPagedetails_Mode";
            public const string History_Insert_Mode = "History_Insert_Mode";
            public const string InductedEmployees_List = "InductedEmployees_List";
            public const string Induction_Approved_Mode = "Induction_Approved_Mode";
            public const string Induction_Insert_Mode = "Induction_Insert_Mode";
            public const string Induction_Update_Mode = "Induction_Update_Mode";
            public const string Insert_Mode = "Insert_Mode";
            public const string JobTitle_Mode = "JobTitle_Mode";
            public const string Nationality_List_Mode = "Nationality_List_Mode";
            public const string RecordDetails_Mode = "RecordDetails_Mode";
            public const string SelectAll_Mode = "SelectAll_Mode";
            public const string SelectFAQCategories_Mode = "SelectFAQCategories_Mode";
            public const string SelectScreenDetails_Mode = "SelectScreenDetails_Mode";
            public const string Select_All_Employees_Mode = "Select_All_Employees_Mode";
            public const string StaffVisibleCustomDetails_Mode = "StaffVisibleCustomDetails_Mode";
            public const string State_List_Mode = "State_List_Mode";
            public const string Update_Mode = "Update_Mode";
            public const string getEmpName = "getEmpName";
            public const string getRespSecurityProfileId_Mode = "getRespSecurityProfileId_Mode";
        }

        /// <summary>
        /// EXCHANGE is the only member and is numbered 0, so a ServerType that was never set reads
        /// as EXCHANGE and cannot be told apart from one set explicitly. Its name text is the
        /// upper-case "EXCHANGE".
        /// </summary>
        public enum ServerType
        {
            EXCHANGE
        }

        public static class SpecialChars
        {
            /// <summary>
            /// Unlike most constants here, the value is the separator character itself, a single
            /// ",", so it can serve as the separator of string.Join; for example, "a" + Comma + "b"
            /// gives "a,b".
            /// </summary>
            public const string Comma = ",";
        }

        /// <summary>
        /// Approve and Reject hold exactly those texts. This static class is a different type from
        /// Attributes.Status, the enum of INACTIVE and ACTIVE below, even though both share the
        /// simple name Status.
        /// </summary>
        public static class Status
        {
            public const string Approve = "Approve";
            public const string Reject = "Reject";
        }

        /// <summary>
        /// The members are numbered 0 (attendance_date_from) to 6 (shiftday_fp) in declared order.
        /// ToString gives each name exactly; for example, employee_fid gives "employee_fid".
        /// </summary>
        public enum TAAttendanceRosterColumns
        {
            attendance_date_from,
            attendance_date_to,
            attendancetype_fid,
            attendancevalue,
            employee_fid,
            shift_fid,
            shiftday_fp
        }

        /// <summary>
        /// ColumnID and searchBy hold the same texts as the TAShiftRights members with those names,
        /// so a value stored under TAShiftRights.searchBy is found through
        /// TAShiftPatternColumns.searchBy. from_date, to_date, inService and isSuperUser keep their
        /// lower-case first letters.
        /// </summary>
        public static class TAShiftPatternColumns
        {
            public const string ColumnID = "ColumnID";
            public const string Cycle = "Cycle";
            public const string Employee_Fid = "Employee_Fid";
            public const string IsAllEmployees = "IsAllEmployees";
            public const string ShiftFormula = "ShiftFormula";
            public const string ShiftPattern = "ShiftPattern";
            public const string ShiftPattern_Fid = "ShiftPattern_Fid";
            public const string Stage = "Stage";
            public const string dtGrids = "dtGrids";
            public const string from_date = "from_date";
            public const string inService = "inService";
            public const string isSuperUser = "isSuperUser";
            public const string searchBy = "searchBy";
            public const string to_date = "to_date";
        }

        public static class TAShiftRights
        {
            public const string AccessRights = "AccessRights";
            public const string ColumnID = "ColumnID";
            public const string RelID = "RelID";
            public const string SubModuleID = "SubModuleID";
            public const string searchBy = "searchBy";
        }

        /// <summary>
        /// The two fields hold "AssessmentYearId" and "EmployeeId". EmployeeId differs in case from
        /// Entity.EmployeeID ("EmployeeID"), so a case-sensitive comparison keeps them apart.
        /// </summary>
        public static class TDS1718Fields
        {
            public const string AssessmentYearId = "AssessmentYearId";
            public const string EmployeeId = "EmployeeId";
        }

        public static class TDS18Params
        {
            public const string drTDSAmount = "";
        }

        public static class TDS18Statements
        {
            public const string ChapterVIA_Deductions = "ChapterVIA_Deductions";
            public const string ExcessLICbeyond1dot5Lakh = "ExcessLICbeyond1dot5Lakh";
            public const string page_number = "page_number";
        }

        public static class TDS24QReportPages
        {
            public const string LIC = "LIC";
            public const string PartA = "PartA";
            public const string PartB = "PartB";
        }

        public static class TDSDataTableType
        {
            public const string Deductions = "Deductions";
            public const string Parameters = "Parameters";
            public const string SP = "SP";
            public const string Sections = "Sections";
        }

        public static class TDSDeductionTypes
        {
            public const string TotalAfterMaxQ = "TotalAfterMaxQ";
        }

        public static class TDSDefaultValues
        {
            public const string DecimalAmountFormat = "DecimalAmountFormat";
        }

        /// <summary>
        /// The names and values keep their spellings as they stand. Several pairs are close but
        /// distinct, such as TransportAllowance and TransportationAllowance,
        /// AnyOtherAllowanceExempt and AnyOtherAllowanceExemptNoLimit, and
        /// LeaveEncashmentWhileInService and Leaveencashmentwhileinservicepreceedingyear, so each
        /// is a separate key and none can stand for another.
        /// </summary>
        public static class TDSExemptAllowances
        {
            public const string AdvanceSalary = "AdvanceSalary";
            public const string AllowanceAsPerUNO = "AllowanceAsPerUNO";
            public const string Annualaccreationtoprovidentfundemployercontribution = "Annualaccreationtoprovidentfundemployercontribution";
            public const string AnnuityfromEmployer = "AnnuityfromEmployer";
            public const string AnyOtherAllowance = "AnyOtherAllowance";
            public const string AnyOtherAllowanceExempt = "AnyOtherAllowanceExempt";
            public const string AnyOtherAllowanceExemptNoLimit = "AnyOtherAllowanceExemptNoLimit";
            public const string AnyOtherAllowanceTaxable = "AnyOtherAllowanceTaxable";
            public const string AnyOtherEntertainmentAllowance = "AnyOtherEntertainmentAllowance";
            public const string ArrearsofSalary = "ArrearsofSalary";
            public const string Article220 = "Article220";
            public const string BasicSalary = "BasicSalary";
            public const string Bonus = "Bonus";
            public const string BorderRemoteAllow = "BorderRemoteAllow";
            public const string ChildrenEducation = "ChildrenEducation";
            public const string CityCompensatoryAllowance = "CityCompensatoryAllowance";
            public const string CommutedPension = "CommutedPension";
            public const string CompensatoryAllowance = "CompensatoryAllowance";
            public const string CompensatoryModifiedAllowance = "CompensatoryModifiedAllowance";
            public const string ConveyanceAllowance = "ConveyanceAllowance";
            public const string CounterInsurgencyAllowance = "CounterInsurgencyAllowance";
            public const string DAFormingPartOfSalary = "DAFormingPartOfSalary";
            public const string DANotFormingPartOfSalary = "DANotFormingPartOfSalary";
            public const string EnterTainmentAllowanceA = "EnterTainmentAllowanceA";
            public const string FeesandCommissionOtherwise = "FeesandCommissionOtherwise";
            public const string FeesandCommissionasofturnover = "FeesandCommissionasofturnover";
            public const string FixedMedicalAllowance = "FixedMedicalAllowance";
            public const string Gratuity = "Gratuity";
            public const string HelperforDuty = "HelperforDuty";
            public const string HighAltitudeAllowance = "HighAltitudeAllowance";
            public const string HostelExpenditure = "HostelExpenditure";
            public const string HouseRentAllowance = "HouseRentAllowance";
            public const string IncomeTaxpaidbyemployer = "IncomeTaxpaidbyemployer";
            public const string IslandDutyAllowance = "IslandDutyAllowance";
            public const string LTAIndia = "LTAIndia";
            public const string LeaveEncashmentWhileInService = "LeaveEncashmentWhileInService";
            public const string Leaveencashmentonretirement = "Leaveencashmentonretirement";
            public const string Leaveencashmentwhileinservicepreceedingyear = "Leaveencashmentwhileinservicepreceedingyear";
            public const string LumpsumPaymentreceivedfromunrecognisedProvidentFund = "LumpsumPaymentreceivedfromunrecognisedProvidentFund";
            public const string LunchAllowance = "LunchAllowance";
            public const string MedicalReimbursement = "MedicalReimbursement";
            public const string MonthlyPension = "MonthlyPension";
            public const string OtherTaxablePerquisites = "OtherTaxablePerquisites";
            public const string PaymentreceivedonVoluntaryretirementseperation = "PaymentreceivedonVoluntaryretirementseperation";
            public const string ProfessionaltaxPaidbyemployer = "ProfessionaltaxPaidbyemployer";
            public const string ProvidentFundInterestCredited = "ProvidentFundInterestCredited";
            public const string Remunerationforextrawork = "Remunerationforextrawork";
            public const string ResearchProfessionalEncouragement = "ResearchProfessionalEncouragement";
            public const string RetrenchmentCompensation = "RetrenchmentCompensation";
            public const string SalaryToForeigntechnician = "SalaryToForeigntechnician";
            public const string SalaryfromUNO = "SalaryfromUNO";
            public const string Salaryinlieuofnotice = "Salaryinlieuofnotice";
            public const string Salarytoaforeigndiplomat = "Salarytoaforeigndiplomat";
            public const string ServantAllowance = "ServantAllowance";
            public const string SpecialCompAllowance = "SpecialCompAllowance";
            public const string SpeciallyActiveAllowance = "SpeciallyActiveAllowance";
            public const string SumreceivedunderKeymanPolicyincludingBonus = "SumreceivedunderKeymanPolicyincludingBonus";
            public const string Taxablesalarypaidbythepreviousemployer = "Taxablesalarypaidbythepreviousemployer";
            public const string TiffinAllowance = "TiffinAllowance";
            public const string TransferAllowance = "TransferAllowance";
            public const string TransportAllowance = "TransportAllowance";
            public const string TransportationAllowance = "TransportationAllowance";
            public const string TravelAllowance = "TravelAllowance";
            public const string TribalAreaAllowance = "TribalAreaAllowance";
            public const string UndergroundAllowance = "UndergroundAllowance";
            public const string UniformAllowance = "UniformAllowance";
            public const string VoluntaryPayment = "VoluntaryPayment";
        }

        public static class TDSSections
        {
            public const string Section80C = "Section80C";
        }

        /// <summary>
        /// The members are numbered 0 (AnnuityPlanInvestment) to 6 (UnrecognizedFund).
        /// EmployerContribution (2) and EmployerContribution14 (3) are different members.
        /// </summary>
        public enum TDSSuperannuationPFTypes
        {
            AnnuityPlanInvestment,
            EmployeeContributionInExcess,
            EmployerContribution,
            EmployerContribution14,
            OtherBenefit,
            RecognizedFund,
            UnrecognizedFund
        }

        public static class TDSTable24QParams
        {
            public const string DeductionTablePattern2 = "DeductionTablePattern2";
            public const string DeductionTablePattern3 = "DeductionTablePattern3";
            public const string DeductionTypePattern = "DeductionTypePattern";
            /// <summary>
            /// Unlike the self-named keys above, MaxGTI and MaxGTIEndPattern hold real text that
            /// wraps an expression, so MaxGTI + "a,b" + MaxGTIEndPattern gives "MAX(a,b)".
            /// </summary>
            public const string MaxGTI = "MAX(";
            public const string MaxGTIEndPattern = ")";
        }

        public static class TDSTables
        {
            public const string DeductionTablePattern1 = "DeductionTablePattern1";
        }

        public static class UserProfileTbl
        {
            public const string EmailID = "EmailID";
            public const string EmployeeID2 = "EmployeeID2";
        }

        /// <summary>
        /// The lower-case value "delete" differs from Constant.DELETE ("DELETE") and from
        /// Entity.Delete ("Delete") under a case-sensitive comparison.
        /// </summary>
        public static class VisaA2ATbl
        {
            public const string A2AID = "A2AID";
            public const string delete = "delete";
        }

        /// <summary>
        /// Inside Attributes, the simple name Status means the nested enum below, not the static
        /// class Enums.Status that holds Approve and Reject. Code outside this class must write
        /// Attributes.Status or Enums.Status to pick one of them.
        /// </summary>
        public static class Attributes
        {
            /// <summary>
            /// NO is 0 and YES is 1, so (int)YesNo.YES is 1 and a YesNo that was never set reads
            /// NO. Likewise, INACTIVE is 0 and ACTIVE is 1, so a Status that was never set is
            /// INACTIVE.
            /// </summary>
            public enum YesNo { NO, YES }
            public enum Status { INACTIVE, ACTIVE }
        }
    }
}

namespace Helper.Web.Data
{
    /// <summary>The same types as EasyPay.Enums, reached as Helper.Web.Data.Enums.X.</summary>
    public class Enums : EasyPay.Enums { }
}
