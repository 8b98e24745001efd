// The key and value constants that the payroll code reads from classes that are not part of this
// source, written from their callers: each constant holds its own name, so a value written and read
// under one constant meets (the original texts are not known).
namespace EasyPay
{
    /// <summary>
    /// ACT.SAVE and ACT.UPDATE hold the same text as Constants.SAVE, DPKeys.SAVE, MessageTypes.SAVE
    /// and Constants.UPDATE, DPKeys.UPDATE, EActionType.UPDATE, TransactionTypes.UPDATE. Code that
    /// writes an entry under one of these and reads it under another therefore meets the same
    /// entry. DELETE_STATUS, LOAD_FOR_DROP_DOWN and LOAD_USER_ROLE share their text with no
    /// constant in any other class.
    /// </summary>
    public class ACT
    {
        /// <summary>
        /// The protected constructor stops outside code from creating an ACT, but a class may still
        /// derive from it and reach the constants by their short names. Almost every class below
        /// has this same shape. A const field is static by rule, so it is read as ACT.SAVE and
        /// never through an instance. The compiler also copies a const's text into each caller, so
        /// a changed value reaches a caller only when that caller is built again.
        /// </summary>
        protected ACT() { }
        public const string DELETE_STATUS = "DELETE_STATUS";
        public const string LOAD_FOR_DROP_DOWN = "LOAD_FOR_DROP_DOWN";
        public const string LOAD_USER_ROLE = "LOAD_USER_ROLE";
        public const string SAVE = "SAVE";
        public const string UPDATE = "UPDATE";
    }

    /// <summary>
    /// Each of the six keys in the nested Constants class has the same text as the same-named
    /// member of the top-level Constants class. APP_BL.Constants.FUNCTION_TYPE and
    /// Constants.FUNCTION_TYPE are therefore one key, and either spelling reads what the other
    /// wrote.
    /// </summary>
    public class APP_BL
    {
        protected APP_BL() { }
        /// <summary>
        /// Inside APP_BL, the simple name Constants binds to this nested class and hides the
        /// top-level EasyPay.Constants. Code placed in APP_BL that needs the larger class must
        /// write EasyPay.Constants. Because it is a static class, it can hold only static members
        /// and can neither be created nor derived from.
        /// </summary>
        public static class Constants
        {
            public const string FUNCTION_CRUD_MODE = "FUNCTION_CRUD_MODE";
            public const string FUNCTION_LOAD_TYPE = "FUNCTION_LOAD_TYPE";
            public const string FUNCTION_TYPE = "FUNCTION_TYPE";
            public const string FUNCTION_TYPE_EXPENSE_CLAIM_DETAILS = "FUNCTION_TYPE_EXPENSE_CLAIM_DETAILS";
            public const string FUNCTION_TYPE_LOAD = "FUNCTION_TYPE_LOAD";
            public const string FUNCTION_TYPE_SAVE = "FUNCTION_TYPE_SAVE";
        }
    }

    /// <summary>
    /// Create and Load have the same text as DataTransfer.Create, ModelRequest.Create and
    /// DataTransfer.Load. M_Discipline equals ListAlias.M_Discipline, TableAlias.M_Discipline and
    /// TransactionAlias.M_Discipline. Any of these names therefore reaches an entry stored under
    /// the others.
    /// </summary>
    public class ActionAlias
    {
        protected ActionAlias() { }
        public const string Create = "Create";
        public const string Load = "Load";
        public const string M_Discipline = "M_Discipline";
    }

    /// <summary>
    /// Inside the Constants class, ActionName is also a string constant. Code written there that
    /// says ActionName.ACT_SAVE binds ActionName to that string, not to this class, and looks for a
    /// member ACT_SAVE on string. It must write EasyPay.ActionName instead.
    /// </summary>
    public class ActionName
    {
        protected ActionName() { }
        public const string ACT_SAVE = "ACT_SAVE";
        public const string ACT_SELECT_ALL = "ACT_SELECT_ALL";
        public const string ACT_SELECT_BY_ID = "ACT_SELECT_BY_ID";
        public const string ACT_UPDATE = "ACT_UPDATE";
    }

    /// <summary>
    /// C holds the single upper-case letter C. Lookups in a store keyed by ordinary string
    /// comparison are case-sensitive, so a lower-case c does not match it. ViewAll, TanColumnList
    /// and TanColumnListTitle are three separate keys even where their texts overlap, because only
    /// whole-text equality counts.
    /// </summary>
    public class ActionType
    {
        protected ActionType() { }
        public const string C = "C";
        public const string IdentifierUANMaster = "IdentifierUANMaster";
        public const string TanColumnList = "TanColumnList";
        public const string TanColumnListTitle = "TanColumnListTitle";
        public const string ViewAll = "ViewAll";
    }

    /// <summary>
    /// Save and Delete are the most shared texts in this namespace. Save equals Constants.Save,
    /// Constants.Methods.Save, DataTransfer.Save, FireFunctions.Save, ModelRequest.Save,
    /// PayConstants.Save, PropertyValues.Save, _promptmsg.Save and _transtype.Save. Delete equals
    /// Constants.Methods.Delete, Constants.Query.Delete, DataLayerConstants.Delete,
    /// ListAlias.Delete, PropertyValues.Delete, _promptmsg.Delete and _transtype.Delete. CheckExist
    /// equals Constants.CheckExist, and Search equals PropertyValues.Search.
    /// </summary>
    public class Actions
    {
        protected Actions() { }
        public const string CheckExist = "CheckExist";
        public const string Delete = "Delete";
        public const string FillAll = "FillAll";
        public const string FillIDs = "FillIDs";
        public const string FillOne = "FillOne";
        public const string FillOneByName = "FillOneByName";
        public const string FillRotation = "FillRotation";
        public const string ReadOne = "ReadOne";
        public const string Save = "Save";
        public const string SaveSetting = "SaveSetting";
        public const string Search = "Search";
    }

    /// <summary>
    /// AppConstant and AppConstants (below) differ only by a final s and are two unrelated types.
    /// CRUDMode here has the same text as Common.CRUDMode, Globals.Common.CRUDMode,
    /// DefineModuleMethods.CRUDMode, Fields.CRUDMode, ModelService.CRUDMode and
    /// EnumsKeys.Key.CRUDMode. ModuleName equals AppDataDictionaryKeys.ModuleName. Any of these
    /// pairs names the same entry in a shared store.
    /// </summary>
    public class AppConstant
    {
        protected AppConstant() { }
        public const string ALREADY_EXIST = "ALREADY_EXIST";
        public const string Baned_Corporate_Requisition = "Baned_Corporate_Requisition";
        /// <summary>
        /// CRUDMode differs from Cons.CrudMode, Keys.CrudMode and ModelConstants.CRUDMODE only in
        /// letter case. Under ordinary case-sensitive comparison they are separate keys, but in a
        /// store that ignores case they would all collide with this one.
        /// </summary>
        public const string CRUDMode = "CRUDMode";
        public const string DAO_METHOD_NAME = "DAO_METHOD_NAME";
        public const string DELETE_DATA = "DELETE_DATA";
        public const string DELETE_SUCCESSFULLY = "DELETE_SUCCESSFULLY";
        public const string DeletedID = "DeletedID";
        public const string ERROR_WHILE_PROCESSING_TRANSACTION = "ERROR_WHILE_PROCESSING_TRANSACTION";
        public const string HQL_SHIFT = "HQL_SHIFT";
        public const string IEmployeecertificationDao = "IEmployeecertificationDao";
        public const string INSERT_DATA = "INSERT_DATA";
        public const string IReportlayoutDao = "IReportlayoutDao";
        public const string IShiftBindingConfigurationDao = "IShiftBindingConfigurationDao";
        public const string IShiftBindingDao = "IShiftBindingDao";
        public const string IShiftDao = "IShiftDao";
        public const string ISkillDao = "ISkillDao";
        public const string ISkillgroupDao = "ISkillgroupDao";
        public const string LOAD_DATA = "LOAD_DATA";
        public const string LOAD_OBJECT = "LOAD_OBJECT";
        public const string MODULE_VIEW = "MODULE_VIEW";
        public const string ModuleName = "ModuleName";
        public const string RECORD_IS_EXIST = "RECORD_IS_EXIST";
        public const string SAVE_SUCCESSFULLY = "SAVE_SUCCESSFULLY";
        public const string SELECT_DATA = "SELECT_DATA";
        public const string SELECT_SHIFT_BINDING_CONFIGURATION = "SELECT_SHIFT_BINDING_CONFIGURATION";
        public const string Shift = "Shift";
        public const string ShiftPid = "ShiftPid";
        /// <summary>
        /// Shiftcode and Shiftname use a lower-case second word. Cons.SkillCode and this class's
        /// Skillcode therefore differ in case and are distinct under case-sensitive comparison.
        /// </summary>
        public const string Shiftcode = "Shiftcode";
        public const string Shiftname = "Shiftname";
        public const string Skill = "Skill";
        public const string SkillPid = "SkillPid";
        public const string Skillcode = "Skillcode";
        public const string Skillgroup = "Skillgroup";
        public const string Skillgroupcode = "Skillgroupcode";
        public const string Skillgroupid = "Skillgroupid";
        public const string Skillgroupname = "Skillgroupname";
        public const string Skillname = "Skillname";
        public const string UPDATE_DATA = "UPDATE_DATA";
        public const string UPDATE_SUCCESSFULLY = "UPDATE_SUCCESSFULLY";
        /// <summary>
        /// filename and filename1 are two separate keys. filename in lower case also differs from
        /// Constants.FILENAME and AppDictionaryNames.AttachmentsGroup_filename, so each of the
        /// three names its own entry unless a store ignores case, in which case filename and
        /// FILENAME meet.
        /// </summary>
        public const string filename = "filename";
        public const string filename1 = "filename1";
        public const string filetype = "filetype";
    }

    /// <summary>
    /// None of these keys shares its text with a constant in another class, so each names an entry
    /// that only this class can reach. PER_EMPDETAILS_TABLE and PER_EMPDETAILS_TABLE_OT are
    /// distinct keys, as are PER_EMP_ALLOWANCE and PER_EMP_ALLOWANCE_OT, because the suffix is part
    /// of the text.
    /// </summary>
    public class AppConstants
    {
        protected AppConstants() { }
        public const string IDao_Transaction_PMSGoalSheet_Option = "IDao_Transaction_PMSGoalSheet_Option";
        public const string IDao_Transaction_PMS_DefaultGoalSheet_Option = "IDao_Transaction_PMS_DefaultGoalSheet_Option";
        public const string PER_EMPDETAILS_TABLE = "PER_EMPDETAILS_TABLE";
        public const string PER_EMPDETAILS_TABLE_OT = "PER_EMPDETAILS_TABLE_OT";
        public const string PER_EMP_ALLOWANCE = "PER_EMP_ALLOWANCE";
        public const string PER_EMP_ALLOWANCE_OT = "PER_EMP_ALLOWANCE_OT";
        public const string PER_EMP_EXITGRATUITY = "PER_EMP_EXITGRATUITY";
        public const string PER_EMP_GRATUITYPROVISION = "PER_EMP_GRATUITYPROVISION";
        public const string PER_EMP_LEAVESREMAINING = "PER_EMP_LEAVESREMAINING";
        public const string PER_EMP_LOANDED = "PER_EMP_LOANDED";
        public const string PER_EMP_NONMONTHLYLOAN = "PER_EMP_NONMONTHLYLOAN";
        public const string PER_EMP_PERDIEM = "PER_EMP_PERDIEM";
    }

    /// <summary>
    /// EmployeePid has the same text as ModelKeys.EmployeePid and
    /// Incrementview.ColumnNames.EmployeePid, and ModuleName equals AppConstant.ModuleName.
    /// AuditUserIP, AuditUserName, OldData and PrimaryKeyValue match nothing elsewhere and must be
    /// read back through this class.
    /// </summary>
    public class AppDataDictionaryKeys
    {
        protected AppDataDictionaryKeys() { }
        public const string AuditUserIP = "AuditUserIP";
        public const string AuditUserName = "AuditUserName";
        public const string DaoFireFunction = "DaoFireFunction";
        public const string EmployeePid = "EmployeePid";
        public const string ModuleName = "ModuleName";
        public const string OldData = "OldData";
        public const string PrimaryKeyValue = "PrimaryKeyValue";
    }

    /// <summary>
    /// The AttachmentsGroup_ and Reimb_Bill_ keys share a prefix, but each is compared as a whole
    /// text, so no prefix search is implied by the constants themselves. FunctionName and classname
    /// match no constant elsewhere.
    /// </summary>
    public class AppDictionaryNames
    {
        protected AppDictionaryNames() { }
        public const string AttachmentsGroup_Byte = "AttachmentsGroup_Byte";
        public const string AttachmentsGroup_Employee_Id = "AttachmentsGroup_Employee_Id";
        public const string AttachmentsGroup_Isemebededindb = "AttachmentsGroup_Isemebededindb";
        public const string AttachmentsGroup_Store_group_id = "AttachmentsGroup_Store_group_id";
        public const string AttachmentsGroup_description = "AttachmentsGroup_description";
        public const string AttachmentsGroup_filename = "AttachmentsGroup_filename";
        public const string AttachmentsGroup_filepath = "AttachmentsGroup_filepath";
        public const string AttachmentsGroup_id = "AttachmentsGroup_id";
        public const string Bill_Data_BillPid = "Bill_Data_BillPid";
        public const string FunctionName = "FunctionName";
        public const string Reimb_Bill_BillPid = "Reimb_Bill_BillPid";
        public const string Reimb_Bill_CreatedBy = "Reimb_Bill_CreatedBy";
        public const string Reimb_Bill_EmployeeFID = "Reimb_Bill_EmployeeFID";
        public const string Reimb_Bill_FullDesc = "Reimb_Bill_FullDesc";
        public const string Reimb_Bill_Reason = "Reimb_Bill_Reason";
        public const string SecOp_Add_AuditMessage_End = "SecOp_Add_AuditMessage_End";
        public const string SecOp_Add_AuditMessage_Start = "SecOp_Add_AuditMessage_Start";
        public const string classnAttachementDAO = "classnAttachementDAO";
        public const string classnBillsDAO = "classnBillsDAO";
        public const string classnReimDepErps = "classnReimDepErps";
        public const string classnReimErp = "classnReimErp";
        public const string classnReimbDepartments = "classnReimbDepartments";
        public const string classnReimbursment_Bill_Details = "classnReimbursment_Bill_Details";
        public const string classnReimbursment_Settings = "classnReimbursment_Settings";
        public const string classnTblAttachement = "classnTblAttachement";
        public const string classname = "classname";
        public const string daoAttachment = "daoAttachment";
        public const string daoReimDepErps = "daoReimDepErps";
        public const string daoReimErp = "daoReimErp";
        /// <summary>
        /// Unlike its neighbours, this constant holds Reimbursement_Bill, not its own name. A
        /// caller that writes the literal daoReimb_Bill as a key will not find what was stored
        /// through this constant. Code must go through AppDictionaryNames.daoReimb_Bill on both
        /// sides.
        /// </summary>
        public const string daoReimb_Bill = "Reimbursement_Bill";
        public const string daoReimb_Detail = "daoReimb_Detail";
        public const string daoReimb_Settings = "daoReimb_Settings";
        public const string fun_Delete = "fun_Delete";
        public const string fun_GetAll = "fun_GetAll";
        public const string fun_GetAllCol = "fun_GetAllCol";
        public const string fun_GetBillByID = "fun_GetBillByID";
        public const string fun_GetBill_BillsWithBalance_Optimized = "fun_GetBill_BillsWithBalance_Optimized";
        public const string fun_GetBill_GetLapsedBills = "fun_GetBill_GetLapsedBills";
        public const string fun_GetBill_SalarylaspeBills = "fun_GetBill_SalarylaspeBills";
        public const string fun_GetBill_dependent = "fun_GetBill_dependent";
        public const string fun_GetDataWhere_EmpID = "fun_GetDataWhere_EmpID";
        public const string fun_GetDataWhere_ID = "fun_GetDataWhere_ID";
        public const string fun_GetDepErps = "fun_GetDepErps";
        public const string fun_GetPartialCol = "fun_GetPartialCol";
        public const string fun_GetReimbErp_WhereID = "fun_GetReimbErp_WhereID";
        public const string fun_GetReimbErps = "fun_GetReimbErps";
        public const string fun_GetReimb_Settings = "fun_GetReimb_Settings";
        public const string fun_Get_Data_For_Reimbursment_Details = "fun_Get_Data_For_Reimbursment_Details";
        public const string fun_Save = "fun_Save";
        public const string fun_Update = "fun_Update";
        public const string modelRequestedId = "modelRequestedId";
        public const string selectDepart = "selectDepart";
    }

    /// <summary>
    /// None of these keys equals a constant in another class. The success and failure keys pair up
    /// by name only: INSERT_DONE and INSERT_FAILED, UPDATE_DONE and UPDATE_FAILED. Nothing in the
    /// constants links one to the other.
    /// </summary>
    public class AppMessages
    {
        protected AppMessages() { }
        public const string COURSE_MASTER = "COURSE_MASTER";
        public const string DELETE_DONE = "DELETE_DONE";
        public const string EMAIL_SUCCESS = "EMAIL_SUCCESS";
        public const string E_BeforeOps = "E_BeforeOps";
        public const string E_Get = "E_Get";
        public const string E_Save = "E_Save";
        public const string INSERT_DONE = "INSERT_DONE";
        public const string INSERT_FAILED = "INSERT_FAILED";
        public const string MODEL_EXCEPTION = "MODEL_EXCEPTION";
        public const string RECORD_WITHDRAWN = "RECORD_WITHDRAWN";
        public const string REC_EXIST = "REC_EXIST";
        public const string S_Delete_success = "S_Delete_success";
        public const string S_Edit_success = "S_Edit_success";
        public const string S_Save_success = "S_Save_success";
        public const string UPDATESAVE_DONE = "UPDATESAVE_DONE";
        public const string UPDATE_DONE = "UPDATE_DONE";
        public const string UPDATE_FAILED = "UPDATE_FAILED";
        public const string err_request = "err_request";
        public const string m_Delete = "m_Delete";
        public const string m_SaveSuccess = "m_SaveSuccess";
        public const string m_Update = "m_Update";
    }

    /// <summary>
    /// The five keys here are separate from AppMessages and AppMsg's other near-namesakes.
    /// RECORD_ADDED_SUCCESS and RECORD_ADDED_FAILURE are distinct texts, and a lookup must spell
    /// each one exactly as declared.
    /// </summary>
    public class AppMsg
    {
        protected AppMsg() { }
        public const string RECORD_ADDED_FAILURE = "RECORD_ADDED_FAILURE";
        public const string RECORD_ADDED_SUCCESS = "RECORD_ADDED_SUCCESS";
        public const string RECORD_DELETE_SUCCESS = "RECORD_DELETE_SUCCESS";
        public const string RECORD_UPDATED_SUCCESS = "RECORD_UPDATED_SUCCESS";
        public const string RETREIVE_ERROR = "RETREIVE_ERROR";
    }

    /// <summary>
    /// Two plain keys sit beside eight nested static classes. A member is reached as
    /// AppSettings.Inner.Name, so two nested classes may each declare a member with the same name
    /// without clashing. ModelSettings.sUpdate and PMS_ModelSettings.sUpdate are two such members,
    /// and since both hold sUpdate they still name one entry.
    /// </summary>
    public class AppSettings
    {
        protected AppSettings() { }
        public const string GetTmpEmployeeGoalAllocatedCompletionByGoalIdModel = "GetTmpEmployeeGoalAllocatedCompletionByGoalIdModel";
        public const string GetTmpEmployeeGoalBySemesterModel = "GetTmpEmployeeGoalBySemesterModel";
        /// <summary>
        /// A nested static class holding one key. It is reached as
        /// AppSettings.DAOSettings.ClassN_PMS_EmployeeProgressDAO, and its text matches no other
        /// constant.
        /// </summary>
        public static class DAOSettings
        {
            public const string ClassN_PMS_EmployeeProgressDAO = "ClassN_PMS_EmployeeProgressDAO";
        }
        /// <summary>
        /// sDelete has the same text as Cons.sDelete, and sUpdate equals PMS_ModelSettings.sUpdate.
        /// The Workflow keys WorkflowProcess, WorkflowLastProcess, WorkflowRecordNotSaved and
        /// WorkflowRecordNotSavedError are four separate entries, because each comparison uses the
        /// whole text.
        /// </summary>
        public static class ModelSettings
        {
            public const string CRUDProcess = "CRUDProcess";
            /// <summary>
            /// Inside ModelSettings, this string constant named Operation hides the sibling nested
            /// class AppSettings.Operation. Code placed in ModelSettings that writes
            /// Operation.SELECT would look for a member SELECT on string. Its text also equals
            /// OperationTypes.Operation.
            /// </summary>
            public const string Operation = "Operation";
            public const string WorkflowLastProcess = "WorkflowLastProcess";
            public const string WorkflowProcess = "WorkflowProcess";
            public const string WorkflowRecordNotSaved = "WorkflowRecordNotSaved";
            public const string WorkflowRecordNotSavedError = "WorkflowRecordNotSavedError";
            public const string sDelete = "sDelete";
            public const string sInsert = "sInsert";
            public const string sNormalEmployeeAutoEvaluateGoalAllocationModel = "sNormalEmployeeAutoEvaluateGoalAllocationModel";
            public const string sSave = "sSave";
            public const string sSaveEmployeeGoalModelByEmpModel = "sSaveEmployeeGoalModelByEmpModel";
            public const string sSaveGoalAllocationByEmpModel = "sSaveGoalAllocationByEmpModel";
            public const string sSaveGoalCompletionModel = "sSaveGoalCompletionModel";
            public const string sUpdate = "sUpdate";
        }
        /// <summary>
        /// Inside AppSettings, the name Operation binds to this nested class, not to the top-level
        /// EasyPay.Operation. Its NHibernate and SELECT still hold the same text as
        /// EasyPay.Operation.NHibernate and EasyPay.Operation.SELECT, so either reaches the same
        /// entry.
        /// </summary>
        public static class Operation
        {
            public const string NHibernate = "NHibernate";
            public const string SELECT = "SELECT";
        }
        /// <summary>
        /// Four keys, each starting with ClassN_PMS_. They match no constant outside this class.
        /// </summary>
        public static class PMS_DAOSettings
        {
            public const string ClassN_PMS_ActionPlanDAO = "ClassN_PMS_ActionPlanDAO";
            public const string ClassN_PMS_CourseDAO = "ClassN_PMS_CourseDAO";
            public const string ClassN_PMS_GoalPolicyDAO = "ClassN_PMS_GoalPolicyDAO";
            public const string ClassN_PMS_PmsPromotionRecDAO = "ClassN_PMS_PmsPromotionRecDAO";
        }
        /// <summary>
        /// All 24 keys start with the same long prefix and differ only in their ending. A lookup
        /// depends on the whole text, spelled exactly as declared, including the prefix.
        /// </summary>
        public static class PMS_DBSettings
        {
            public const string EmployeeGoalDAllocaitonActuvalTarget = "EmployeeGoalDAllocaitonActuvalTarget";
            public const string EmployeeGoalDAllocaitonBasketGoalId = "EmployeeGoalDAllocaitonBasketGoalId";
            public const string EmployeeGoalDAllocaitonCode = "EmployeeGoalDAllocaitonCode";
            public const string EmployeeGoalDAllocaitonCompanyGoalId = "EmployeeGoalDAllocaitonCompanyGoalId";
            public const string EmployeeGoalDAllocaitonConfigId = "EmployeeGoalDAllocaitonConfigId";
            public const string EmployeeGoalDAllocaitonCurrentScore = "EmployeeGoalDAllocaitonCurrentScore";
            public const string EmployeeGoalDAllocaitonDepartmentalId = "EmployeeGoalDAllocaitonDepartmentalId";
            public const string EmployeeGoalDAllocaitonDescription = "EmployeeGoalDAllocaitonDescription";
            public const string EmployeeGoalDAllocaitonEmployeeTarget = "EmployeeGoalDAllocaitonEmployeeTarget";
            public const string EmployeeGoalDAllocaitonGenerateCode = "EmployeeGoalDAllocaitonGenerateCode";
            public const string EmployeeGoalDAllocaitonGoalCategoryId = "EmployeeGoalDAllocaitonGoalCategoryId";
            public const string EmployeeGoalDAllocaitonGoalDriverId = "EmployeeGoalDAllocaitonGoalDriverId";
            public const string EmployeeGoalDAllocaitonId = "EmployeeGoalDAllocaitonId";
            public const string EmployeeGoalDAllocaitonIsActivate = "EmployeeGoalDAllocaitonIsActivate";
            public const string EmployeeGoalDAllocaitonLastYearScore = "EmployeeGoalDAllocaitonLastYearScore";
            public const string EmployeeGoalDAllocaitonMarksId = "EmployeeGoalDAllocaitonMarksId";
            public const string EmployeeGoalDAllocaitonName = "EmployeeGoalDAllocaitonName";
            public const string EmployeeGoalDAllocaitonNatureId = "EmployeeGoalDAllocaitonNatureId";
            public const string EmployeeGoalDAllocaitonParameter = "EmployeeGoalDAllocaitonParameter";
            public const string EmployeeGoalDAllocaitonPredefineTarget = "EmployeeGoalDAllocaitonPredefineTarget";
            public const string EmployeeGoalDAllocaitonScoringId = "EmployeeGoalDAllocaitonScoringId";
            public const string EmployeeGoalDAllocaitonSessionalId = "EmployeeGoalDAllocaitonSessionalId";
            public const string EmployeeGoalDAllocaitonTargetHint = "EmployeeGoalDAllocaitonTargetHint";
            public const string EmployeeGoalDAllocaitonWeightage = "EmployeeGoalDAllocaitonWeightage";
        }
        /// <summary>
        /// CompanyId has the same text as Constants.CompanyId, Grade equals Constants.Table.Grade,
        /// and Level equals Incrementview.ColumnNames.Level. The get and s keys are separate
        /// entries, for example getCourse, getCourseByID and getCourseByCode.
        /// </summary>
        public static class PMS_ModelSettings
        {
            public const string CompanyId = "CompanyId";
            public const string CourseCode = "CourseCode";
            public const string CourseDescription = "CourseDescription";
            public const string CourseName = "CourseName";
            public const string GoalCategory = "GoalCategory";
            public const string GoalDriver = "GoalDriver";
            public const string Grade = "Grade";
            public const string Level = "Level";
            public const string getAllGoal = "getAllGoal";
            public const string getCompetencyByID = "getCompetencyByID";
            public const string getCourse = "getCourse";
            public const string getCourseByCode = "getCourseByCode";
            public const string getCourseByID = "getCourseByID";
            public const string getCourseSessionByID = "getCourseSessionByID";
            public const string getGoal = "getGoal";
            public const string getGoalAllocatedByEmp = "getGoalAllocatedByEmp";
            public const string getGoalAllocation = "getGoalAllocation";
            public const string getGoalAllocationDetails = "getGoalAllocationDetails";
            public const string getGoalAllocationDetailsNoAttach = "getGoalAllocationDetailsNoAttach";
            public const string getNonInputEmployees = "getNonInputEmployees";
            public const string getObjAccomplished = "getObjAccomplished";
            public const string sCalculatePointToAchieve = "sCalculatePointToAchieve";
            public const string sCalculateScore = "sCalculateScore";
            public const string sDeleteActionPlan = "sDeleteActionPlan";
            public const string sDeleteComGoalPolicyLevelById = "sDeleteComGoalPolicyLevelById";
            public const string sDeleteCourse = "sDeleteCourse";
            public const string sDeletePromotionCriteriaByPromotionCodeId = "sDeletePromotionCriteriaByPromotionCodeId";
            public const string sGetCompanyGoalPolicy = "sGetCompanyGoalPolicy";
            public const string sGetCompanyGoalPolicyById = "sGetCompanyGoalPolicyById";
            public const string sGetCompanyGoalPolicyByLevel = "sGetCompanyGoalPolicyByLevel";
            public const string sGetPromotionCriteriaByJobGroupId = "sGetPromotionCriteriaByJobGroupId";
            public const string sGetPromotioncriteriaByBandId = "sGetPromotioncriteriaByBandId";
            public const string sUpdate = "sUpdate";
        }
        /// <summary>
        /// PID has the same text as Constants.PID, CommonDBConst.PID, Constants.Department.PID,
        /// Constants.Holiday.PID and _modelkey.PID. It is one of the most widely shared keys in the
        /// namespace, and it differs in case from EasyPayKey.Employee.Pid.
        /// </summary>
        public static class Q
        {
            public const string PID = "PID";
        }
        /// <summary>
        /// These eight keys match no constant elsewhere. RecordSaved and RecordNotSaved, and
        /// RecordDeleted and RecordNotDeleted, are separate entries rather than one key with a
        /// flag.
        /// </summary>
        public static class SysMessage
        {
            public const string ApproveNotSaved = "ApproveNotSaved";
            public const string CannotDeleteGoal = "CannotDeleteGoal";
            public const string RecordDeleted = "RecordDeleted";
            public const string RecordNotDeleted = "RecordNotDeleted";
            public const string RecordNotSaved = "RecordNotSaved";
            public const string RecordSaved = "RecordSaved";
            public const string UnknownError = "UnknownError";
            public const string UpdateSaved = "UpdateSaved";
        }
    }

    /// <summary>
    /// Two keys, ApplicationKey and CompanyCode, which match no constant in other classes.
    /// </summary>
    public class ApplicationKeyPrefix
    {
        protected ApplicationKeyPrefix() { }
        public const string ApplicationKey = "ApplicationKey";
        public const string CompanyCode = "CompanyCode";
    }

    /// <summary>
    /// Holds no keys of its own, only two nested static classes, reached as
    /// ApplicationMessage.CalculationTable.Name and ApplicationMessage.DAOGeneralMessage.Name.
    /// </summary>
    public class ApplicationMessage
    {
        protected ApplicationMessage() { }
        /// <summary>
        /// A class named CalculationTable is also nested in DAOFields and DAOUtilMethods. The three
        /// are distinct types, and each needs its outer class name. Category and Section here have
        /// the same text as DAOFields.CalculationTable.Category and .Section, and Category also
        /// equals FieldIndexTable.Category.
        /// </summary>
        public static class CalculationTable
        {
            public const string AuditDescription = "AuditDescription";
            public const string CalCodePrefix = "CalCodePrefix";
            public const string Category = "Category";
            public const string DuplicateName = "DuplicateName";
            public const string HeadType_Earning = "HeadType_Earning";
            public const string LookupPrefix = "LookupPrefix";
            public const string LookupSufix = "LookupSufix";
            public const string PRCodePrefix = "PRCodePrefix";
            public const string Regular = "Regular";
            public const string Section = "Section";
        }
        /// <summary>
        /// SaveMessage has the same text as EasyPayKey.Message.SaveMessage and
        /// ModelMessage.SaveMessage, so all three reach one entry.
        /// </summary>
        public static class DAOGeneralMessage
        {
            public const string SaveMessage = "SaveMessage";
        }
    }

    /// <summary>
    /// MONTH here differs from Constants.Month only in letter case, and is a separate key under
    /// case-sensitive comparison. OTHER_MONTH, ALSOUPDATED and UPDATE_ACTION match nothing
    /// elsewhere.
    /// </summary>
    public class AuditMessage
    {
        protected AuditMessage() { }
        public const string ALSOUPDATED = "ALSOUPDATED";
        public const string MONTH = "MONTH";
        public const string OTHER_MONTH = "OTHER_MONTH";
        public const string UPDATE_ACTION = "UPDATE_ACTION";
    }

    /// <summary>
    /// A class named ColumnNames is also nested in HRDomainSchema's classes and in Incrementview.
    /// Each is its own type and is reached through its outer class.
    /// </summary>
    public class AutoIncrement
    {
        protected AutoIncrement() { }
        public static class ColumnNames
        {
            public const string IsProcessed = "IsProcessed";
        }
    }

    /// <summary>
    /// Its nested Models class holds three keys, reached as BLLBase.Models.BaseQuery and so on.
    /// None of them matches another constant.
    /// </summary>
    public class BLLBase
    {
        protected BLLBase() { }
        public static class Models
        {
            public const string BaseQuery = "BaseQuery";
            public const string M_IPAddressBinding = "M_IPAddressBinding";
            public const string M_Journal = "M_Journal";
        }
    }

    /// <summary>
    /// Base.Enums derives from EasyPay.Enums and gets an implicit public parameterless constructor
    /// that calls the base one. This compiles only while EasyPay.Enums is an unsealed class with an
    /// accessible parameterless constructor. Static members and nested types of EasyPay.Enums can
    /// be named through Base.Enums, so Base.Enums.X and EasyPay.Enums.X refer to the same member.
    /// </summary>
    public class Base
    {
        protected Base() { }
        /// <summary>EasyPay.Enums as the code reaches it through EasyPay.Base.Enums.</summary>
        public class Enums : EasyPay.Enums { }
    }

    /// <summary>
    /// ClassNames and classNames (further below) differ only in case. C# treats them as two types,
    /// so a reference must match the case exactly. Their members don't overlap.
    /// </summary>
    public class ClassNames
    {
        protected ClassNames() { }
        public const string BDAO_ManageEmployee = "BDAO_ManageEmployee";
        public const string BDAO_ReportWriter = "BDAO_ReportWriter";
        public const string Evnolix_DAO = "Evnolix_DAO";
        public const string M_Mst_LDAP_Dao = "M_Mst_LDAP_Dao";
        public const string M_WF_EmployeeInduction = "M_WF_EmployeeInduction";
        public const string M_WF_EmployeeInduction_DAO = "M_WF_EmployeeInduction_DAO";
        public const string M_WF_FAQ = "M_WF_FAQ";
        public const string M_WF_FAQ_App_DAO = "M_WF_FAQ_App_DAO";
        public const string M_WF_ManagementDetailsStore_DAO = "M_WF_ManagementDetailsStore_DAO";
        public const string M_Wf_E_Email_Dao = "M_Wf_E_Email_Dao";
    }

    /// <summary>
    /// EmployeeID has the same text as Fields.EmployeeID, EmployeeName equals
    /// EnumsPtaxChallan.PC.EmployeeName, and WorkFlow equals PayConstants.WorkFlow. WorkflowIdFlag
    /// and isAllWorkflowCompleted use other casing and are separate keys.
    /// </summary>
    public class ColumnAlias
    {
        protected ColumnAlias() { }
        public const string AccessControl_RightsPid = "AccessControl_RightsPid";
        public const string ActionFid = "ActionFid";
        public const string CompanyFid = "CompanyFid";
        public const string Dateofoffence = "Dateofoffence";
        public const string DisciplinePid = "DisciplinePid";
        public const string DisciplineRemarks = "DisciplineRemarks";
        public const string EaAchievement = "EaAchievement";
        public const string EaAchievementremarks = "EaAchievementremarks";
        public const string EaDateofachievement = "EaDateofachievement";
        public const string EmployeeFid = "EmployeeFid";
        public const string EmployeeID = "EmployeeID";
        public const string EmployeeName = "EmployeeName";
        public const string EmployeeachievementPid = "EmployeeachievementPid";
        public const string EndDate = "EndDate";
        public const string ExitDetailed = "ExitDetailed";
        public const string Explanationbyemployee = "Explanationbyemployee";
        public const string FromDate = "FromDate";
        public const string OffenceFid = "OffenceFid";
        public const string Offenceindetail = "Offenceindetail";
        public const string ReviewedToApprovedEmpBody = "ReviewedToApprovedEmpBody";
        public const string ReviewedToApprovedEmpSubject = "ReviewedToApprovedEmpSubject";
        public const string RightsMsg = "RightsMsg";
        public const string WorkFlow = "WorkFlow";
        public const string WorkflowIdFlag = "WorkflowIdFlag";
        public const string isAllWorkflowCompleted = "isAllWorkflowCompleted";
    }

    /// <summary>
    /// One key, DataTable. Its text matches no other constant, although Constants.dtDataTable and
    /// SessionConstants.DATATABLE look alike.
    /// </summary>
    public class CommandResultType
    {
        protected CommandResultType() { }
        public const string DataTable = "DataTable";
    }

    /// <summary>
    /// Action has the same text as Constants.Action, Fields.Action, SystemVariables.Action and
    /// EnumBo.BoAction.Action. Action1, Action2 and Action3 are three further keys, not derived
    /// from Action by any code here.
    /// </summary>
    public class CommandString
    {
        protected CommandString() { }
        public const string Action = "Action";
        public const string Action1 = "Action1";
        public const string Action2 = "Action2";
        public const string Action3 = "Action3";
        public const string CheckType = "CheckType";
    }

    /// <summary>
    /// The keys are declared in text order, so for example CMD_UPDATE_MACHINE_PARTEIGHT comes
    /// before PARTONE. Declaration order means nothing to the compiler or to a lookup. Each PART
    /// key is a separate entry reached only by its full text, and no code here builds one name from
    /// another.
    /// </summary>
    public class CommandTypes
    {
        protected CommandTypes() { }
        public const string AND_CLAUSE = "AND_CLAUSE";
        public const string CMD_DELETE_MACHINE = "CMD_DELETE_MACHINE";
        public const string CMD_DELETE_MACHINE_UPLOAD_DOWNLOAD_CHEKING = "CMD_DELETE_MACHINE_UPLOAD_DOWNLOAD_CHEKING";
        public const string CMD_DELETE_MACHINE_UPLOAD_DOWNLOAD_CHEKING_PARTTWO = "CMD_DELETE_MACHINE_UPLOAD_DOWNLOAD_CHEKING_PARTTWO";
        public const string CMD_UPDATE_MACHINE_PARTEIGHT = "CMD_UPDATE_MACHINE_PARTEIGHT";
        public const string CMD_UPDATE_MACHINE_PARTELEVEN = "CMD_UPDATE_MACHINE_PARTELEVEN";
        public const string CMD_UPDATE_MACHINE_PARTFIVE = "CMD_UPDATE_MACHINE_PARTFIVE";
        public const string CMD_UPDATE_MACHINE_PARTFOUR = "CMD_UPDATE_MACHINE_PARTFOUR";
        public const string CMD_UPDATE_MACHINE_PARTNINE = "CMD_UPDATE_MACHINE_PARTNINE";
        public const string CMD_UPDATE_MACHINE_PARTONE = "CMD_UPDATE_MACHINE_PARTONE";
        public const string CMD_UPDATE_MACHINE_PARTSEVEN = "CMD_UPDATE_MACHINE_PARTSEVEN";
        public const string CMD_UPDATE_MACHINE_PARTSIX = "CMD_UPDATE_MACHINE_PARTSIX";
        public const string CMD_UPDATE_MACHINE_PARTTEN = "CMD_UPDATE_MACHINE_PARTTEN";
        public const string CMD_UPDATE_MACHINE_PARTTHIRTEEN = "CMD_UPDATE_MACHINE_PARTTHIRTEEN";
        public const string CMD_UPDATE_MACHINE_PARTTHREE = "CMD_UPDATE_MACHINE_PARTTHREE";
        public const string CMD_UPDATE_MACHINE_PARTTWELVE = "CMD_UPDATE_MACHINE_PARTTWELVE";
        public const string CMD_UPDATE_MACHINE_PARTTWO = "CMD_UPDATE_MACHINE_PARTTWO";
        /// <summary>
        /// COMPANY_ID_WHERE_CLAUSE and COMPANY_ID_WHERE_CLAUSE_Non_Admin are two keys. The suffix,
        /// in its mixed case, is part of the text and must be matched exactly.
        /// </summary>
        public const string COMPANY_ID_WHERE_CLAUSE = "COMPANY_ID_WHERE_CLAUSE";
        public const string COMPANY_ID_WHERE_CLAUSE_Non_Admin = "COMPANY_ID_WHERE_CLAUSE_Non_Admin";
        public const string COMPANY_ID_WHERE_PARTTHREE = "COMPANY_ID_WHERE_PARTTHREE";
        public const string COMPANY_ID_WHERE_PARTTWO = "COMPANY_ID_WHERE_PARTTWO";
        public const string COMPANY_ID_WHERE_PARTTWO_Non_Admin = "COMPANY_ID_WHERE_PARTTWO_Non_Admin";
        public const string INSERT_MACHINES_INFO_SQL = "INSERT_MACHINES_INFO_SQL";
        public const string IS_NOT_NULL = "IS_NOT_NULL";
        public const string IS_NULL_CLAUSE = "IS_NULL_CLAUSE";
        public const string MSS_COND = "MSS_COND";
        public const string NOT_MSS_COND = "NOT_MSS_COND";
        /// <summary>
        /// The PERIODIC_CHART keys share a long prefix. A lookup compares the whole text, so a key
        /// like PERIODIC_CHART_EMP_OT_DATA does not match PERIODIC_CHART_EMP_OT_DATA_PARTONE.
        /// </summary>
        public const string PERIODIC_CHART_EMP_OT_DATA = "PERIODIC_CHART_EMP_OT_DATA";
        public const string PERIODIC_CHART_EMP_OT_DATA_PARTFIVE_COND = "PERIODIC_CHART_EMP_OT_DATA_PARTFIVE_COND";
        public const string PERIODIC_CHART_EMP_OT_DATA_PARTFOUR_Employee_COND = "PERIODIC_CHART_EMP_OT_DATA_PARTFOUR_Employee_COND";
        public const string PERIODIC_CHART_EMP_OT_DATA_PARTFOUR_Summary_COND = "PERIODIC_CHART_EMP_OT_DATA_PARTFOUR_Summary_COND";
        public const string PERIODIC_CHART_EMP_OT_DATA_PARTONE = "PERIODIC_CHART_EMP_OT_DATA_PARTONE";
        public const string PERIODIC_CHART_EMP_OT_DATA_PARTTHREE_Employee_COND = "PERIODIC_CHART_EMP_OT_DATA_PARTTHREE_Employee_COND";
        public const string PERIODIC_CHART_EMP_OT_DATA_PARTTHREE_Employee_Forecast_COND = "PERIODIC_CHART_EMP_OT_DATA_PARTTHREE_Employee_Forecast_COND";
        public const string PERIODIC_CHART_EMP_OT_DATA_PARTTHREE_Summary_COND = "PERIODIC_CHART_EMP_OT_DATA_PARTTHREE_Summary_COND";
        public const string PERIODIC_CHART_EMP_OT_DATA_PARTTWO = "PERIODIC_CHART_EMP_OT_DATA_PARTTWO";
        public const string PERIODIC_CHART_EMP_WORKING_HRS = "PERIODIC_CHART_EMP_WORKING_HRS";
        public const string PERIODIC_CHART_EMP_WORKING_HRS_PARTFOUR = "PERIODIC_CHART_EMP_WORKING_HRS_PARTFOUR";
        public const string PERIODIC_CHART_EMP_WORKING_HRS_PARTONE = "PERIODIC_CHART_EMP_WORKING_HRS_PARTONE";
        public const string PERIODIC_CHART_EMP_WORKING_HRS_PARTTHREE = "PERIODIC_CHART_EMP_WORKING_HRS_PARTTHREE";
        public const string PERIODIC_CHART_EMP_WORKING_HRS_PARTTWO = "PERIODIC_CHART_EMP_WORKING_HRS_PARTTWO";
        public const string PERIODIC_CHART_GET_HOLIDAYS_FOR_YEAR = "PERIODIC_CHART_GET_HOLIDAYS_FOR_YEAR";
        public const string PERIODIC_CHART_GET_HOLIDAYS_FOR_YEAR_COND = "PERIODIC_CHART_GET_HOLIDAYS_FOR_YEAR_COND";
        public const string PERIODIC_CHART_SELECT_ALL_COMPANIES_SQL = "PERIODIC_CHART_SELECT_ALL_COMPANIES_SQL";
        public const string PERIODIC_CHART_SELECT_ALL_Employees = "PERIODIC_CHART_SELECT_ALL_Employees";
        public const string PERIODIC_CHART_SELECT_ALL_Employees_Cond = "PERIODIC_CHART_SELECT_ALL_Employees_Cond";
        public const string PERIODIC_CHART_SELECT_ALL_Employees_For_Reports = "PERIODIC_CHART_SELECT_ALL_Employees_For_Reports";
        public const string PERIODIC_CHART_SELECT_ALL_Employees_For_Reports_Cond = "PERIODIC_CHART_SELECT_ALL_Employees_For_Reports_Cond";
        public const string PERIODIC_CHART_SELECT_EMP_LEAVES_FOR_REPORTS = "PERIODIC_CHART_SELECT_EMP_LEAVES_FOR_REPORTS";
        public const string PERIODIC_CHART_SELECT_EMP_LEAVE_NOT_NULLAPPROVEDBY = "PERIODIC_CHART_SELECT_EMP_LEAVE_NOT_NULLAPPROVEDBY";
        public const string PERIODIC_CHART_SELECT_EMP_LOAN_SCH_PARTXONE = "PERIODIC_CHART_SELECT_EMP_LOAN_SCH_PARTXONE";
        public const string PERIODIC_CHART_SELECT_EMP_LOAN_SCH_PARTYONE = "PERIODIC_CHART_SELECT_EMP_LOAN_SCH_PARTYONE";
        public const string PERIODIC_CHART_SELECT_EMP_LOAN_SCH_PARTYTWO = "PERIODIC_CHART_SELECT_EMP_LOAN_SCH_PARTYTWO";
        public const string PERIODIC_CHART_SELECT_EMP_LOAN_SCH_PARTZONE = "PERIODIC_CHART_SELECT_EMP_LOAN_SCH_PARTZONE";
        public const string PERIODIC_CHART_SELECT_EMP_LOAN_SCH_SQL = "PERIODIC_CHART_SELECT_EMP_LOAN_SCH_SQL";
        public const string PERIODIC_CHART_SELECT_PAYROLL_CALENDAR_BY_COMP_SQL = "PERIODIC_CHART_SELECT_PAYROLL_CALENDAR_BY_COMP_SQL";
        public const string PERIODIC_CHART_SELECT_PAY_CALENDAR_COMPANYID = "PERIODIC_CHART_SELECT_PAY_CALENDAR_COMPANYID";
        public const string PERIODIC_CHART_SELECT_PAY_CALENDAR_DATAOBJECTID = "PERIODIC_CHART_SELECT_PAY_CALENDAR_DATAOBJECTID";
        public const string PERIODIC_CHART_SELECT_PAY_SUMMARY_SQL = "PERIODIC_CHART_SELECT_PAY_SUMMARY_SQL";
        public const string PERIOIDC_CHART_AND_CALENDER_CONDITION = "PERIOIDC_CHART_AND_CALENDER_CONDITION";
        public const string SELECT_ALL_CCENTERS_Sql = "SELECT_ALL_CCENTERS_Sql";
        public const string SELECT_EMPLOYEE_LEAVES_OUTER_SQL = "SELECT_EMPLOYEE_LEAVES_OUTER_SQL";
        public const string SELECT_EMPLOYEE_LEAVES_SQL = "SELECT_EMPLOYEE_LEAVES_SQL";
    }

    /// <summary>
    /// These keys match no constant in other classes. The class is distinct from CommandTypes and
    /// CommandString, and each of the three holds its own set.
    /// </summary>
    public class Commands
    {
        protected Commands() { }
        public const string AddPeriodicChart = "AddPeriodicChart";
        public const string DeleteAllPeriodChart = "DeleteAllPeriodChart";
        public const string DeleteNPLCalendar = "DeleteNPLCalendar";
        public const string DeletePFHeadMappingWithInterestProRated = "DeletePFHeadMappingWithInterestProRated";
        public const string DeletePeriodicChart = "DeletePeriodicChart";
        public const string GetAllPeriodChart = "GetAllPeriodChart";
        public const string GetHolidayPeriodicChart = "GetHolidayPeriodicChart";
        public const string GetNPLPayPeriod = "GetNPLPayPeriod";
        public const string GetNextPayperiod = "GetNextPayperiod";
        public const string GetPayrunNoFromPayPeriod = "GetPayrunNoFromPayPeriod";
        public const string GetPayslipConfiguration = "GetPayslipConfiguration";
        public const string GetPayslipFromPayPeriod = "GetPayslipFromPayPeriod";
        public const string GetPeriodChart = "GetPeriodChart";
        public const string InsertPFHeadMapping = "InsertPFHeadMapping";
        public const string LoadFinancialYearForInterestYearWise = "LoadFinancialYearForInterestYearWise";
        public const string LoadPFHeadMappingFree = "LoadPFHeadMappingFree";
        public const string LoadPFHeadMappingWithInterest = "LoadPFHeadMappingWithInterest";
        public const string LoadPFHeadMappingWithInterest_With_FinancialYear = "LoadPFHeadMappingWithInterest_With_FinancialYear";
        public const string LoadPPFromAttachment = "LoadPPFromAttachment";
        public const string LoadPayPeriodTiming = "LoadPayPeriodTiming";
        public const string LoadPayrunPPMonths = "LoadPayrunPPMonths";
        public const string LoadPayrunPPPeriods = "LoadPayrunPPPeriods";
        public const string LoadPayrunPPQuarters = "LoadPayrunPPQuarters";
        public const string LoadPayrunPPYears = "LoadPayrunPPYears";
        public const string LoadPayslipConfiguration = "LoadPayslipConfiguration";
        public const string LoadPeriodicChart = "LoadPeriodicChart";
        public const string LoadPeriodicChartAttachmentYears = "LoadPeriodicChartAttachmentYears";
        public const string LoadPeriodicChartMonths = "LoadPeriodicChartMonths";
        public const string LoadPeriodicChartQuarters = "LoadPeriodicChartQuarters";
        public const string LoadPeriodicChartYears = "LoadPeriodicChartYears";
        public const string LoadYears = "LoadYears";
        public const string NPLNextPayperiod = "NPLNextPayperiod";
        public const string NextPayrunpp = "NextPayrunpp";
        public const string PayrunIDbasedOnPayperiodI = "PayrunIDbasedOnPayperiodI";
        public const string PeriodicFillWithAllPayunit = "PeriodicFillWithAllPayunit";
        public const string SelectPeriodicChart = "SelectPeriodicChart";
        public const string UpdatePFHeadMapping = "UpdatePFHeadMapping";
        public const string UpdatePFHeadMappingProRated = "UpdatePFHeadMappingProRated";
        public const string UpdatePeriodicChart = "UpdatePeriodicChart";
    }

    /// <summary>
    /// Every member of Globals.Common has a member here with the same name and text. The four
    /// members of MessageCatalog.Common also appear here with the same text. Either spelling
    /// therefore reaches the same entry. Common additionally holds keys such as Accommodation,
    /// Loan, Travel and Gross_Salary that Globals.Common lacks.
    /// </summary>
    public class Common
    {
        protected Common() { }
        public const string Accommodation = "Accommodation";
        public const string Accountingcode = "Accountingcode";
        public const string AssetTransfer = "AssetTransfer";
        public const string Balance = "Balance";
        public const string CRUDMode = "CRUDMode";
        public const string Car = "Car";
        public const string Club = "Club";
        public const string Contra = "Contra";
        public const string CostCenter = "CostCenter";
        public const string CreditCard = "CreditCard";
        public const string CreditNote = "CreditNote";
        public const string DAOPaySettings = "DAOPaySettings";
        public const string DATETIME_PARAMETER_MUST_EQUAL_OR_LESSER_THAN_TODAY_DATE = "DATETIME_PARAMETER_MUST_EQUAL_OR_LESSER_THAN_TODAY_DATE";
        public const string Dc = "Dc";
        public const string Debitnote = "Debitnote";
        public const string Deductions = "Deductions";
        public const string DeleteMessage = "DeleteMessage";
        public const string Description = "Description";
        public const string Employeecontract = "Employeecontract";
        public const string FreeEducation = "FreeEducation";
        public const string FreeMeals = "FreeMeals";
        public const string GENERIC_DATABASE_ERROR = "GENERIC_DATABASE_ERROR";
        public const string Gifts = "Gifts";
        public const string Gross_Salary = "Gross_Salary";
        /// <summary>
        /// Holiday here is a string constant. Constants.Holiday is a nested class with its own
        /// keys, and the two never meet, because one is a value and the other a type.
        /// </summary>
        public const string Holiday = "Holiday";
        public const string ID = "ID";
        public const string Isbalancing = "Isbalancing";
        public const string Isemployeewise = "Isemployeewise";
        public const string Journal = "Journal";
        public const string JournalAccountsExistsMsg = "JournalAccountsExistsMsg";
        public const string JournalFid = "JournalFid";
        public const string JournalGroupingDet = "JournalGroupingDet";
        public const string JournalGroupingDet2 = "JournalGroupingDet2";
        public const string JournalGroupingDet3 = "JournalGroupingDet3";
        public const string JournalPid = "JournalPid";
        public const string Journalcode = "Journalcode";
        public const string Journalcostcenter = "Journalcostcenter";
        public const string Journalcostcenter1 = "Journalcostcenter1";
        public const string Journalcostcenter2 = "Journalcostcenter2";
        public const string JournaldetailPid = "JournaldetailPid";
        public const string Journalgrouping = "Journalgrouping";
        public const string Journalgrouping1 = "Journalgrouping1";
        public const string Journalgrouping2 = "Journalgrouping2";
        public const string Journalname = "Journalname";
        public const string Journalpassword = "Journalpassword";
        public const string JournalrightsFid = "JournalrightsFid";
        public const string Journalsalaryheads = "Journalsalaryheads";
        public const string Loan = "Loan";
        public const string Logging = "Logging";
        public const string MovableAssets = "MovableAssets";
        public const string NHType = "NHType";
        public const string Name = "Name";
        public const string Narration = "Narration";
        public const string OtherBenefit = "OtherBenefit";
        public const string OtherInformation1 = "OtherInformation1";
        public const string OtherInformation2 = "OtherInformation2";
        public const string OtherInformation3 = "OtherInformation3";
        public const string Payment = "Payment";
        public const string Perquisites = "Perquisites";
        public const string PostingCode = "PostingCode";
        public const string ProfessionTax = "ProfessionTax";
        public const string Purchase = "Purchase";
        public const string RECORD_DELETE_SUCCESSFUL = "RECORD_DELETE_SUCCESSFUL";
        public const string RECORD_SAVE_OR_UPDATE_SUCCESSFUL = "RECORD_SAVE_OR_UPDATE_SUCCESSFUL";
        public const string Receipt = "Receipt";
        public const string Rounding = "Rounding";
        public const string SQLType = "SQLType";
        public const string STType = "STType";
        public const string Salary = "Salary";
        public const string Sales = "Sales";
        public const string Servant = "Servant";
        public const string Sortno = "Sortno";
        public const string StockOption = "StockOption";
        public const string Travel = "Travel";
        public const string Utilities = "Utilities";
        public const string Vouchertype = "Vouchertype";
        /// <summary>
        /// Eight keys, reached as Common.E_FormUsers.Name. UsrParam1 to UsrParam4 are four separate
        /// keys, and no code here forms them from a number.
        /// </summary>
        public static class E_FormUsers
        {
            public const string UsrCategory = "UsrCategory";
            public const string UsrDivision = "UsrDivision";
            public const string UsrParam1 = "UsrParam1";
            public const string UsrParam2 = "UsrParam2";
            public const string UsrParam3 = "UsrParam3";
            public const string UsrParam4 = "UsrParam4";
            public const string UsrProject = "UsrProject";
            public const string UsrUnit = "UsrUnit";
        }
        /// <summary>
        /// CompanyID has the same text as EasyPayUtility.Users.CompanyID, Cons.CompanyID and
        /// PropertyNames.CompanyID. It differs in case from Constants.CompanyId and
        /// PMS_ModelSettings.CompanyId.
        /// </summary>
        public static class Users
        {
            public const string CompanyID = "CompanyID";
        }
    }

    /// <summary>
    /// All has the same text as PayConstants.All, so both name one entry.
    /// </summary>
    public class CommonConstants
    {
        protected CommonConstants() { }
        public const string All = "All";
    }

    /// <summary>
    /// CODE, NAME and PID have the same text as the same-named members of Constants,
    /// Constants.Department and, for NAME and PID, Constants.Holiday. V1 and iKEY match nothing
    /// elsewhere.
    /// </summary>
    public class CommonDBConst
    {
        protected CommonDBConst() { }
        public const string CODE = "CODE";
        public const string NAME = "NAME";
        public const string PID = "PID";
        public const string V1 = "V1";
        public const string iKEY = "iKEY";
    }

    /// <summary>
    /// Five keys matching no constant outside this class. Key_M_PFBulk and Key_M_PFRegistration are
    /// distinct texts.
    /// </summary>
    public class CommonProperties
    {
        protected CommonProperties() { }
        public const string Key_M_AppraisalCompetencies = "Key_M_AppraisalCompetencies";
        public const string Key_M_ESIPFLoad = "Key_M_ESIPFLoad";
        public const string Key_M_PFBulk = "Key_M_PFBulk";
        public const string Key_M_PFRegistration = "Key_M_PFRegistration";
        public const string ObjPayProcess = "ObjPayProcess";
    }

    /// <summary>
    /// Four keys that share a prefix. EmployeeModificationConfig, EmployeeModificationConfigKey,
    /// EmployeeModificationConfiguration and EmployeeModificationApprovalConfigKey are four
    /// separate entries.
    /// </summary>
    public class ConfigKeyConstants
    {
        protected ConfigKeyConstants() { }
        public const string EmployeeModificationApprovalConfigKey = "EmployeeModificationApprovalConfigKey";
        public const string EmployeeModificationConfig = "EmployeeModificationConfig";
        public const string EmployeeModificationConfigKey = "EmployeeModificationConfigKey";
        public const string EmployeeModificationConfiguration = "EmployeeModificationConfiguration";
    }

    /// <summary>
    /// CompanyID has the same text as Common.Users.CompanyID. CrudMode equals Keys.CrudMode,
    /// Company equals TableConstants.Company, Branch equals M_TBLTANREGISTRATIONMASTER.Branch, and
    /// sDelete equals AppSettings.ModelSettings.sDelete. RecInsert and sRecInsert, and RecDelete
    /// and sDelete, are separate pairs.
    /// </summary>
    public class Cons
    {
        protected Cons() { }
        public const string Branch = "Branch";
        public const string ComboCodeSelected = "ComboCodeSelected";
        public const string Company = "Company";
        public const string CompanyID = "CompanyID";
        public const string ControlCode2 = "ControlCode2";
        public const string CrudMode = "CrudMode";
        public const string DeleteRec = "DeleteRec";
        public const string Department = "Department";
        public const string Designation = "Designation";
        public const string Division = "Division";
        public const string EmployeeNumber = "EmployeeNumber";
        public const string EmployeeNumberSelected = "EmployeeNumberSelected";
        public const string Gender = "Gender";
        public const string GetAllRecs = "GetAllRecs";
        public const string GetRecordByField = "GetRecordByField";
        public const string GetUIPrompt = "GetUIPrompt";
        public const string RecAdd = "RecAdd";
        public const string RecChangeType = "RecChangeType";
        public const string RecDelete = "RecDelete";
        public const string RecInsert = "RecInsert";
        public const string RecSelectAttach = "RecSelectAttach";
        public const string RecUpdate = "RecUpdate";
        public const string RefNum = "RefNum";
        public const string Religion = "Religion";
        /// <summary>
        /// SkillCode differs in case from AppConstant.Skillcode and VKey.vkSkillCode's ending. The
        /// three do not meet under case-sensitive comparison.
        /// </summary>
        public const string SkillCode = "SkillCode";
        public const string SkillGroupName = "SkillGroupName";
        public const string SkillGroupRemarks = "SkillGroupRemarks";
        public const string UIPrompt = "UIPrompt";
        public const string cboSkill = "cboSkill";
        public const string cboSkillGroup = "cboSkillGroup";
        public const string cboSkillRemarks = "cboSkillRemarks";
        public const string cpSkillCode = "cpSkillCode";
        public const string cpSkillGroup = "cpSkillGroup";
        public const string sDelete = "sDelete";
        public const string sGetAllRec = "sGetAllRec";
        public const string sIDX = "sIDX";
        public const string sRecInsert = "sRecInsert";
        public const string scboSkillGroup = "scboSkillGroup";
    }

    /// <summary>
    /// COMPANYID and COMPANY_ID are two separate keys here. COMPANY_ID also equals
    /// DALConstants.COMPANY_ID and DBFields.HR.LoginInfo.COMPANY_ID, while COMPANYID equals
    /// clsKey.INSERT_INDEX.COMPANYID. REMARKS equals Constants.Holiday.REMARKS, and NEMPLOYEEID and
    /// NEMPLOYEEID_1 are distinct.
    /// </summary>
    public class ConstReim
    {
        protected ConstReim() { }
        public const string APPLY_FOR_MANY = "APPLY_FOR_MANY";
        public const string APPROVAL_INBOX_DT = "APPROVAL_INBOX_DT";
        public const string APPROVAL_INBOX_META_DT = "APPROVAL_INBOX_META_DT";
        public const string APPROVAL_OUTBOX_DT = "APPROVAL_OUTBOX_DT";
        public const string APPROVAL_OUTBOX_META_DT = "APPROVAL_OUTBOX_META_DT";
        public const string APPROVER_DATATABLE = "APPROVER_DATATABLE";
        public const string CCOLOUMNCODE = "CCOLOUMNCODE";
        public const string CCOLOUMNTITLE = "CCOLOUMNTITLE";
        public const string CCOLOUMVALUE = "CCOLOUMVALUE";
        public const string CCREATEDBY = "CCREATEDBY";
        public const string CDBCOLOUMNCODE = "CDBCOLOUMNCODE";
        public const string CEMPLOYEEID = "CEMPLOYEEID";
        public const string CEQUAIVALENTVALUE = "CEQUAIVALENTVALUE";
        public const string CLAIM_COLUMNS = "CLAIM_COLUMNS";
        public const string COL_R_ID = "COL_R_ID";
        public const string COMMAND = "COMMAND";
        public const string COMMAND_DML = "COMMAND_DML";
        public const string COMMAND_TYPE = "COMMAND_TYPE";
        public const string COMPANYID = "COMPANYID";
        public const string COMPANY_ID = "COMPANY_ID";
        public const string CREMARKS = "CREMARKS";
        public const string CSOURCETABLE = "CSOURCETABLE";
        public const string EMAIL_STATUS = "EMAIL_STATUS";
        public const string EMPLOYEE_CODE = "EMPLOYEE_CODE";
        public const string EMPLOYEE_RIGHTS = "EMPLOYEE_RIGHTS";
        public const string HEADER_DT = "HEADER_DT";
        public const string INSERT_APP_COLUMN = "INSERT_APP_COLUMN";
        public const string INSERT_SHARED_APPLICATION = "INSERT_SHARED_APPLICATION";
        public const string ISSUE_ERROR = "ISSUE_ERROR";
        public const string IS_DASHBOARD_MULTI = "IS_DASHBOARD_MULTI";
        public const string MENU_TYPE = "MENU_TYPE";
        public const string MENU_TYPE_CONDN = "MENU_TYPE_CONDN";
        public const string NCLAIM_APP_ID = "NCLAIM_APP_ID";
        public const string NCLAIM_EFF_AMT = "NCLAIM_EFF_AMT";
        public const string NCOLOUM_SEQUENCE = "NCOLOUM_SEQUENCE";
        public const string NEMPLOYEEID = "NEMPLOYEEID";
        public const string NEMPLOYEEID_1 = "NEMPLOYEEID_1";
        public const string NESSSIONID = "NESSSIONID";
        public const string NISACTIVE = "NISACTIVE";
        public const string NLIMIT = "NLIMIT";
        public const string NSHARE_EMP_PERCENTAGE = "NSHARE_EMP_PERCENTAGE";
        public const string NSTATUS = "NSTATUS";
        public const string PK_ID = "PK_ID";
        public const string REMARKS = "REMARKS";
        public const string SAVE_COMMAND_TYPE = "SAVE_COMMAND_TYPE";
        public const string SEND_WORKFLOW = "SEND_WORKFLOW";
        public const string SHARED_COL_ID = "SHARED_COL_ID";
        public const string SHARED_SESSION_KEY = "SHARED_SESSION_KEY";
        public const string SHAREMENT_PERCENTAGE = "SHAREMENT_PERCENTAGE";
        public const string VALIDATION_MESSAGE = "VALIDATION_MESSAGE";
    }

    /// <summary>
    /// MODE_INSERT and MODE_UPDATE have the same text as Constants.MODE_INSERT and
    /// Constants.MODE_UPDATE. The other MODE_ keys here, such as MODE_DELETE and MODE_SELECT, match
    /// nothing in Constants.
    /// </summary>
    public class ConstantClass
    {
        protected ConstantClass() { }
        public const string ACTIVITY_SQL = "ACTIVITY_SQL";
        public const string ActivePeriod = "ActivePeriod";
        public const string CONTROLLER_PAGE_USER = "CONTROLLER_PAGE_USER";
        public const string ClientLedger = "ClientLedger";
        public const string ClientLedgerFilter = "ClientLedgerFilter";
        public const string CompanyInfo = "CompanyInfo";
        public const string DAO_ObjectCreateMode = "DAO_ObjectCreateMode";
        public const string DdlFilterChallan = "DdlFilterChallan";
        public const string DdlFilterCustomer = "DdlFilterCustomer";
        public const string DdlFilterProdOpen = "DdlFilterProdOpen";
        public const string DdlFilterRegular = "DdlFilterRegular";
        public const string DdlFilterSTE = "DdlFilterSTE";
        public const string EmployeeMaster = "EmployeeMaster";
        public const string FIRST_NAME = "FIRST_NAME";
        public const string INTRA_MAPPER_ACTIVITY = "INTRA_MAPPER_ACTIVITY";
        public const string INTRA_MAPPER_DEPARTMENTCODE = "INTRA_MAPPER_DEPARTMENTCODE";
        public const string INTRA_MAPPER_EMPCODE = "INTRA_MAPPER_EMPCODE";
        public const string INTRA_MAPPER_MODE = "INTRA_MAPPER_MODE";
        public const string IncomeDetailsFilter = "IncomeDetailsFilter";
        public const string LABEL_FILLERCODE = "LABEL_FILLERCODE";
        public const string MESSAGE_CALC_TS_SUCCESS = "MESSAGE_CALC_TS_SUCCESS";
        public const string MESSAGE_ERROR = "MESSAGE_ERROR";
        public const string MESSAGE_REJECT_SUCCESSFUL = "MESSAGE_REJECT_SUCCESSFUL";
        public const string MESSAGE_SUCCESSADD = "MESSAGE_SUCCESSADD";
        public const string MESSAGE_SUCCESSREMOVE = "MESSAGE_SUCCESSREMOVE";
        public const string MODE_CALC_TIMESHEET_COST = "MODE_CALC_TIMESHEET_COST";
        public const string MODE_DELETE = "MODE_DELETE";
        public const string MODE_GET_ALL_DATA = "MODE_GET_ALL_DATA";
        public const string MODE_GET_ALL_EMPLOYEE = "MODE_GET_ALL_EMPLOYEE";
        public const string MODE_GET_CHARGE_RATE = "MODE_GET_CHARGE_RATE";
        public const string MODE_GET_COLUMN = "MODE_GET_COLUMN";
        public const string MODE_GET_FIRST_TIMESHEET_FILLER = "MODE_GET_FIRST_TIMESHEET_FILLER";
        public const string MODE_GET_IS_EMP_IS_ACTIVE = "MODE_GET_IS_EMP_IS_ACTIVE";
        public const string MODE_GET_ROW = "MODE_GET_ROW";
        public const string MODE_GET_ROW_COUNT = "MODE_GET_ROW_COUNT";
        public const string MODE_GET_TIMESHEET_ALL_COST_DATA = "MODE_GET_TIMESHEET_ALL_COST_DATA";
        public const string MODE_INSERT = "MODE_INSERT";
        public const string MODE_POPULATE = "MODE_POPULATE";
        public const string MODE_POPULATE_LINEMANAGER = "MODE_POPULATE_LINEMANAGER";
        public const string MODE_POPULATE_REPORT = "MODE_POPULATE_REPORT";
        public const string MODE_POPULATE_TIMESHEET_COST_CAPTURE = "MODE_POPULATE_TIMESHEET_COST_CAPTURE";
        public const string MODE_POPULATE_WITH_IS_ACTIVE_DATA_ORDER_BY = "MODE_POPULATE_WITH_IS_ACTIVE_DATA_ORDER_BY";
        public const string MODE_REJECT = "MODE_REJECT";
        public const string MODE_SELECT = "MODE_SELECT";
        public const string MODE_SELECT_ATTENDANCE = "MODE_SELECT_ATTENDANCE";
        public const string MODE_SELECT_ATTENDANCE_DESC = "MODE_SELECT_ATTENDANCE_DESC";
        public const string MODE_SELECT_ATTENDANCE_DESC_DATE = "MODE_SELECT_ATTENDANCE_DESC_DATE";
        public const string MODE_UPDATE = "MODE_UPDATE";
        public const string MODULE_TS_FILLER_MODEL = "MODULE_TS_FILLER_MODEL";
        public const string PrintForm = "PrintForm";
        public const string Queries = "Queries";
        public const string QueriesDetails = "QueriesDetails";
        public const string RptAckNoWiseFilingDate = "RptAckNoWiseFilingDate";
        public const string RptChallan = "RptChallan";
        public const string RptChallanStatus = "RptChallanStatus";
        public const string RptForm16 = "RptForm16";
        public const string RptFormFill = "RptFormFill";
        public const string RptFormFillEmp = "RptFormFillEmp";
        public const string RptIncomeTaxPaid = "RptIncomeTaxPaid";
        public const string RptIncomeTaxPaidSum = "RptIncomeTaxPaidSum";
        /// <summary>
        /// STRING_EMPTY holds the twelve-letter text STRING_EMPTY, not an empty string. Comparing a
        /// value with it therefore tests for that word, and string.Empty is the only constant in
        /// the language that equals "".
        /// </summary>
        public const string STRING_EMPTY = "STRING_EMPTY";
        public const string SalaryDetails = "SalaryDetails";
        public const string Salary_Accommodation = "Salary_Accommodation";
        public const string Salary_AssAmt = "Salary_AssAmt";
        public const string Salary_ChallanList = "Salary_ChallanList";
        public const string Salary_Declaration = "Salary_Declaration";
        public const string Salary_EmployeeList = "Salary_EmployeeList";
        public const string Salary_ExempAll = "Salary_ExempAll";
        public const string Salary_ExempAllEmpData = "Salary_ExempAllEmpData";
        public const string Salary_ExempDeclaration = "Salary_ExempDeclaration";
        public const string Salary_ExmpAllEmpData = "Salary_ExmpAllEmpData";
        public const string Salary_IncExpEmp = "Salary_IncExpEmp";
        public const string Salary_IncomeDetails = "Salary_IncomeDetails";
        public const string Salary_IncomeSummary = "Salary_IncomeSummary";
        public const string Salary_IncomeTax = "Salary_IncomeTax";
        public const string Salary_MonthList = "Salary_MonthList";
        public const string Salary_OtherPerquisites = "Salary_OtherPerquisites";
        public const string Salary_Perquisites = "Salary_Perquisites";
        public const string Salary_PerquisitesFinal = "Salary_PerquisitesFinal";
        public const string Salary_PerquisitesPart1 = "Salary_PerquisitesPart1";
        public const string Salary_PerquisitesPart2 = "Salary_PerquisitesPart2";
        public const string Salary_Profit = "Salary_Profit";
        public const string Salary_QuarterList = "Salary_QuarterList";
        public const string Salary_TanList = "Salary_TanList";
        public const string TDSEmployeeInfo = "TDSEmployeeInfo";
        public const string TDSEmployeeTDSInfo = "TDSEmployeeTDSInfo";
        public const string TDSForm16 = "TDSForm16";
        public const string TDSForm16Data = "TDSForm16Data";
        public const string TDSForm24Q = "TDSForm24Q";
        public const string TDSForm24QData = "TDSForm24QData";
        public const string TDSForm24QMatchCalData = "TDSForm24QMatchCalData";
        public const string TDSForm24QMatchData = "TDSForm24QMatchData";
        public const string TDSForm24QSummary = "TDSForm24QSummary";
        public const string TDSTanDeductor = "TDSTanDeductor";
        public const string TPM_TIMESHEET_BACKDATE_ERROR = "TPM_TIMESHEET_BACKDATE_ERROR";
        public const string TPM_TIMESHEET_COST_CALCULATION_LEVEL = "TPM_TIMESHEET_COST_CALCULATION_LEVEL";
        public const string TPM_TIMESHEET_COST_CYCLE_DETAIL_TABLE = "TPM_TIMESHEET_COST_CYCLE_DETAIL_TABLE";
        public const string TPM_TIMESHEET_COST_CYCLE_HEADER_TABLE = "TPM_TIMESHEET_COST_CYCLE_HEADER_TABLE";
        public const string TPM_TIMESHEET_COST_TSID = "TPM_TIMESHEET_COST_TSID";
        public const string TPM_TIMESHEET_TIMESHEET_DETAIL = "TPM_TIMESHEET_TIMESHEET_DETAIL";
        public const string TRANS_TIMESHEET_ATTACHMENT = "TRANS_TIMESHEET_ATTACHMENT";
        public const string TdsSaveAsXML = "TdsSaveAsXML";
        public const string UploaChallan278Data = "UploaChallan278Data";
        public const string UploadChallanData = "UploadChallanData";
        public const string UploadEmployeeMaster = "UploadEmployeeMaster";
        public const string UploadEmployeeSalary = "UploadEmployeeSalary";
        public const string UploadMonthWiseData = "UploadMonthWiseData";
        public const string UploadQuarterWiseData = "UploadQuarterWiseData";
        public const string UploadSummaryDocument = "UploadSummaryDocument";
        public const string UploadTANDeductorRegd = "UploadTANDeductorRegd";
    }

    /// <summary>
    /// Six keys matching no constant in other classes. UPDATEMSG pairs with ADDEDMSG and DELETEDMSG
    /// by name only.
    /// </summary>
    public class ConstantMessages
    {
        protected ConstantMessages() { }
        public const string ADDEDMSG = "ADDEDMSG";
        public const string AUDITSUBJECT = "AUDITSUBJECT";
        public const string DELETEDMSG = "DELETEDMSG";
        public const string ERRORDISPMSG = "ERRORDISPMSG";
        public const string ERRORSAVEMSG = "ERRORSAVEMSG";
        public const string UPDATEMSG = "UPDATEMSG";
    }

    /// <summary>
    /// The largest class. Many members share their text with members of other classes, and several
    /// pairs differ only in case: AutoID and AutoId, EmpID and EmpId, UserID and UserId, COMMA and
    /// comma, END and end, EQUALS and equals, QUOTE and quote, Criteria and criteria, SAVE and
    /// Save. Under ordinary case-sensitive comparison each pair names two entries. A store that
    /// ignores case would merge them.
    /// </summary>
    public class Constants
    {
        protected Constants() { }
        public const string ABID = "ABID";
        public const string ACTION = "ACTION";
        public const string ACTION_CREATE = "ACTION_CREATE";
        public const string ACTION_CRITERIA = "ACTION_CRITERIA";
        public const string ACTION_DELETE = "ACTION_DELETE";
        public const string ACTION_DELETE_MGR_CMNT = "ACTION_DELETE_MGR_CMNT";
        public const string ACTION_DEPARTMENT_NAME = "ACTION_DEPARTMENT_NAME";
        public const string ACTION_DIVISION_NAME = "ACTION_DIVISION_NAME";
        public const string ACTION_EMP_DETAIL = "ACTION_EMP_DETAIL";
        public const string ACTION_EXEC = "ACTION_EXEC";
        public const string ACTION_LOAD = "ACTION_LOAD";
        public const string ACTION_LOAD_MGR_STATUS_NOMINATION = "ACTION_LOAD_MGR_STATUS_NOMINATION";
        public const string ACTION_LOAD_NOMINATION = "ACTION_LOAD_NOMINATION";
        public const string ACTION_LOAD_QUERY = "ACTION_LOAD_QUERY";
        public const string ACTION_RECORD_NOTIFY = "ACTION_RECORD_NOTIFY";
        public const string ACTION_SELECT = "ACTION_SELECT";
        public const string ACTION_SHOW_HOD_COMMENTS = "ACTION_SHOW_HOD_COMMENTS";
        public const string ACTION_SHOW_MGR_COMMENTS = "ACTION_SHOW_MGR_COMMENTS";
        public const string ACTION_SHOW_SELF_COMMENTS = "ACTION_SHOW_SELF_COMMENTS";
        public const string ACTION_UPDATE = "ACTION_UPDATE";
        public const string ACTION_UPDATE_HOD_APPROVAL_CMNTS = "ACTION_UPDATE_HOD_APPROVAL_CMNTS";
        public const string ACTION_UPDATE_MGR_APPROVAL_CMNTS = "ACTION_UPDATE_MGR_APPROVAL_CMNTS";
        public const string ACTION_UPDATE_MGR_SELF_EMAIL = "ACTION_UPDATE_MGR_SELF_EMAIL";
        public const string ADDED = "ADDED";
        public const string ADD_MODE = "ADD_MODE";
        public const string AND = "AND";
        public const string APPLICABLETOENTITYDEFINITION = "APPLICABLETOENTITYDEFINITION";
        public const string ASSIGNUDFVALUEMASTER = "ASSIGNUDFVALUEMASTER";
        public const string AUDIT_CHILDTYPE = "AUDIT_CHILDTYPE";
        public const string AUDIT_NOMINATION_REASON = "AUDIT_NOMINATION_REASON";
        /// <summary>
        /// A_SINGLE_QUOTE, like COMMA, SEMICOLON, QUOTE and SingleQuote, holds its own name, not a
        /// punctuation character. Code that needs the character itself gets it from Intconstants'
        /// char members or from a literal.
        /// </summary>
        public const string A_SINGLE_QUOTE = "A_SINGLE_QUOTE";
        public const string AccountNo = "AccountNo";
        /// <summary>
        /// Action equals CommandString.Action, Fields.Action and SystemVariables.Action. It differs
        /// from the upper-case ACTION, which instead equals DBKEYS.ACTION, DPKeys.ACTION and
        /// M.ACTION.
        /// </summary>
        public const string Action = "Action";
        public const string ActionAdd = "ActionAdd";
        public const string ActionList = "ActionList";
        /// <summary>
        /// Inside Constants, this string named ActionName hides the top-level class
        /// EasyPay.ActionName. Code placed here that needs that class must qualify it with its
        /// namespace.
        /// </summary>
        public const string ActionName = "ActionName";
        public const string Active = "Active";
        public const string ActiveActionWeb = "ActiveActionWeb";
        public const string ActiveDisableActionWeb = "ActiveDisableActionWeb";
        public const string AddInlineWeb = "AddInlineWeb";
        public const string AddNewWeb = "AddNewWeb";
        public const string Adjust = "Adjust";
        public const string AdjustEduCess = "AdjustEduCess";
        public const string AdjustHighEduCess = "AdjustHighEduCess";
        public const string AdjustSurcharge = "AdjustSurcharge";
        public const string AdjustTax = "AdjustTax";
        public const string AdjustedFlag = "AdjustedFlag";
        public const string AdministrationModule = "AdministrationModule";
        public const string AmdUserEquCompanyId = "AmdUserEquCompanyId";
        public const string AmendmentUserWithCompanyId = "AmendmentUserWithCompanyId";
        public const string AndChallanHeadOffice = "AndChallanHeadOffice";
        public const string AndChallanId = "AndChallanId";
        public const string AndChallanNo = "AndChallanNo";
        public const string AndCmidAsIn = "AndCmidAsIn";
        public const string AndCompanyId = "AndCompanyId";
        public const string AndCompanyIdEnd = "AndCompanyIdEnd";
        public const string AndDeducterHeadOffice = "AndDeducterHeadOffice";
        public const string AndDetailInTime = "AndDetailInTime";
        public const string AndDetailOutTime = "AndDetailOutTime";
        public const string AndEmployeeUniqueId = "AndEmployeeUniqueId";
        public const string AndFinYear = "AndFinYear";
        public const string AndHeadOffice = "AndHeadOffice";
        public const string AndJoin = "AndJoin";
        public const string AndLeaveUniqueId = "AndLeaveUniqueId";
        public const string AndReturnCompany = "AndReturnCompany";
        public const string AndReturnForm = "AndReturnForm";
        public const string AndReturnHeadOffice = "AndReturnHeadOffice";
        public const string AndUnionHeadOffice = "AndUnionHeadOffice";
        public const string AndYearNo = "AndYearNo";
        public const string AppMode = "AppMode";
        public const string ApplicationError = "ApplicationError";
        public const string Appointment = "Appointment";
        public const string AttendanceDayTable = "AttendanceDayTable";
        public const string AttendanceHolidayTable = "AttendanceHolidayTable";
        public const string AttendanceInOut = "AttendanceInOut";
        public const string AttendanceLeaveSummaryStore = "AttendanceLeaveSummaryStore";
        public const string AttendanceLeaveTable = "AttendanceLeaveTable";
        public const string AttendanceLoginStore = "AttendanceLoginStore";
        public const string AttendanceMarkingDailyStore = "AttendanceMarkingDailyStore";
        /// <summary>
        /// AutoID and AutoId differ only in the final letter's case. A case-sensitive store keeps
        /// two entries, so the writer and the reader must use the same one of the two.
        /// </summary>
        public const string AutoID = "AutoID";
        public const string AutoId = "AutoId";
        public const string BINDLIST_MODE = "BINDLIST_MODE";
        public const string BINDRECORD_MODE = "BINDRECORD_MODE";
        public const string BIND_EMPLOYEE = "BIND_EMPLOYEE";
        public const string BINLIST_MODE = "BINLIST_MODE";
        public const string BSRCode = "BSRCode";
        public const string BankName = "BankName";
        public const string BracketClose = "BracketClose";
        public const string BranchName = "BranchName";
        public const string CHALLANDETAILSELECT = "CHALLANDETAILSELECT";
        public const string CHALLAN_DEDUCTER_SELECT = "CHALLAN_DEDUCTER_SELECT";
        public const string CHALLAN_ID = "CHALLAN_ID";
        public const string CHALLAN_NO = "CHALLAN_NO";
        public const string CHECKSTATUS = "CHECKSTATUS";
        public const string CHECKXMLEXIST = "CHECKXMLEXIST";
        public const string CHECK_15CA = "CHECK_15CA";
        public const string CHECK_FOR_ERROR = "CHECK_FOR_ERROR";
        public const string CHECK_RECORD = "CHECK_RECORD";
        /// <summary>
        /// CMID and CMID_LIST are separate keys. The lower-case cmidcoqitool further down is a
        /// third, unrelated key.
        /// </summary>
        public const string CMID = "CMID";
        public const string CMID_LIST = "CMID_LIST";
        public const string CM_COMPANY_ID = "CM_COMPANY_ID";
        public const string CM_HEAD_OFFICE_ID = "CM_HEAD_OFFICE_ID";
        public const string CODE = "CODE";
        public const string COI = "COI";
        public const string COLUMN_NAME = "COLUMN_NAME";
        public const string COMBOLISTITEM = "COMBOLISTITEM";
        /// <summary>
        /// COMMA holds the word COMMA, while comma (1872) holds the word comma. Neither is the
        /// character ','. That character is Intconstants.STR_COMMA_SYMBOL_CHAR.
        /// </summary>
        public const string COMMA = "COMMA";
        public const string CONFIRMATION_MAIL_SUCCESS = "CONFIRMATION_MAIL_SUCCESS";
        public const string CORRECTION_CONDITION = "CORRECTION_CONDITION";
        public const string CORRECTION_END = "CORRECTION_END";
        public const string CORRECTION_IDS = "CORRECTION_IDS";
        public const string COUNTER = "COUNTER";
        public const string CP_ITEM_SAVE = "CP_ITEM_SAVE";
        public const string CP_ITEM_SAVE_ALL = "CP_ITEM_SAVE_ALL";
        /// <summary>
        /// CRUD_MODE has the same text as ModelConstants.CRUD_MODE and
        /// OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.CRUD_MODE, but differs from CRUDMode,
        /// CrudMode and CRUDMODE elsewhere.
        /// </summary>
        public const string CRUD_MODE = "CRUD_MODE";
        public const string C_SAVE_D_SUCCESS = "C_SAVE_D_SUCCESS";
        public const string Challan = "Challan";
        public const string ChallanDate = "ChallanDate";
        public const string ChallanHeadOffice = "ChallanHeadOffice";
        public const string ChallanNo = "ChallanNo";
        public const string ChangeStatus = "ChangeStatus";
        public const string CheckBeforeReversal = "CheckBeforeReversal";
        public const string CheckExist = "CheckExist";
        public const string CheckStatus26Q = "CheckStatus26Q";
        public const string CheckStatus27EQ = "CheckStatus27EQ";
        public const string CheckStatus27Q = "CheckStatus27Q";
        public const string ClassEsicChallan = "ClassEsicChallan";
        public const string ClassEsicRegistration = "ClassEsicRegistration";
        public const string ClearSchedule = "ClearSchedule";
        public const string ClientMachineName = "ClientMachineName";
        public const string CommandName_DELETE = "CommandName_DELETE";
        public const string CommandName_EMP_MST_CHART_DETAIL = "CommandName_EMP_MST_CHART_DETAIL";
        public const string CommandName_GET_PAY_TYPE_ID = "CommandName_GET_PAY_TYPE_ID";
        public const string CommandName_MENU = "CommandName_MENU";
        public const string CommandName_MENU_UPDATE = "CommandName_MENU_UPDATE";
        public const string CommandName_MST_CHART_DETAIL = "CommandName_MST_CHART_DETAIL";
        public const string CommandName_MST_CHART_UPDATE = "CommandName_MST_CHART_UPDATE";
        public const string CommandName_MST_CHART_View_DETAIL = "CommandName_MST_CHART_View_DETAIL";
        public const string CommandName_MST_REPORT_VIEW_DETAIL = "CommandName_MST_REPORT_VIEW_DETAIL";
        public const string CommandName_RPT_REPORTS = "CommandName_RPT_REPORTS";
        public const string CommandName_SALARY_PAY_TYPE = "CommandName_SALARY_PAY_TYPE";
        public const string CompanyIDLoad = "CompanyIDLoad";
        /// <summary>
        /// CompanyId matches PMS_ModelSettings.CompanyId but differs in case from the CompanyID
        /// constants in Cons, Common.Users, EasyPayUtility.Users and PropertyNames.
        /// </summary>
        public const string CompanyId = "CompanyId";
        public const string CondEqual = "CondEqual";
        public const string CondLike = "CondLike";
        public const string CondPlus = "CondPlus";
        public const string ConfigMessage = "ConfigMessage";
        public const string ConflictStatusReview = "ConflictStatusReview";
        public const string ConflictStatusSettle = "ConflictStatusSettle";
        public const string ConflictStatusSettleShow = "ConflictStatusSettleShow";
        public const string ContainsFilter = "ContainsFilter";
        public const string CreateTable = "CreateTable";
        public const string CreatedBy = "CreatedBy";
        public const string Creditsection = "Creditsection";
        public const string Credittype = "Credittype";
        /// <summary>
        /// Criteria and criteria (1873) differ only in their first letter's case, and
        /// ACTION_CRITERIA is a third key.
        /// </summary>
        public const string Criteria = "Criteria";
        public const string CurrentFormMode = "CurrentFormMode";
        public const string DAILYATTENDANCEPROCESS = "DAILYATTENDANCEPROCESS";
        public const string DAOSearchCommandName = "DAOSearchCommandName";
        public const string DAO_ACTION = "DAO_ACTION";
        public const string DAO_GETCLAIMTYPE = "DAO_GETCLAIMTYPE";
        public const string DAO_GET_SETTING = "DAO_GET_SETTING";
        public const string DAO_MISACCRUAL = "DAO_MISACCRUAL";
        public const string DAO_OPERATION = "DAO_OPERATION";
        public const string DAO_REIMBURSEMENTYEAR = "DAO_REIMBURSEMENTYEAR";
        public const string DAO_REMOVE_EMPLOYEE = "DAO_REMOVE_EMPLOYEE";
        public const string DAO_SET_SERVICE_YEAR = "DAO_SET_SERVICE_YEAR";
        public const string DAO_SET_SETTING = "DAO_SET_SETTING";
        public const string DAO_VIEWTRANSACTIONS = "DAO_VIEWTRANSACTIONS";
        public const string DAO_VIEW_GROUP = "DAO_VIEW_GROUP";
        public const string DATASET = "DATASET";
        public const string DATA_NAVIGATION_ERROR = "DATA_NAVIGATION_ERROR";
        public const string DATEPICKER = "DATEPICKER";
        public const string DATEPICKER_CALENDAR = "DATEPICKER_CALENDAR";
        public const string DB_ERROR = "DB_ERROR";
        public const string DEACTIVATED = "DEACTIVATED";
        public const string DEDUCTEE_CALCUALTION = "DEDUCTEE_CALCUALTION";
        public const string DEDUCTEE_COLUMNS = "DEDUCTEE_COLUMNS";
        public const string DEDUCTER_TYPE = "DEDUCTER_TYPE";
        /// <summary>
        /// DELETE has the same text as DPKeys.DELETE, EActionType.DELETE, MessageTypes.DELETE and
        /// TransactionTypes.DELETE. It differs from the Delete constants in Actions and elsewhere.
        /// </summary>
        public const string DELETE = "DELETE";
        public const string DELETEUDF = "DELETEUDF";
        public const string DELETEUDFSTORE = "DELETEUDFSTORE";
        public const string DELETE_DENIED_WFINUSE = "DELETE_DENIED_WFINUSE";
        public const string DELETE_DIVISION_HEAD = "DELETE_DIVISION_HEAD";
        public const string DELETE_FAILURE = "DELETE_FAILURE";
        public const string DELETE_MESSAGE = "DELETE_MESSAGE";
        public const string DELETE_OPERATION = "DELETE_OPERATION";
        public const string DELETE_RECORDS = "DELETE_RECORDS";
        public const string DELETE_SELECTED_RECORDS = "DELETE_SELECTED_RECORDS";
        public const string DELETE_SUCCESS = "DELETE_SUCCESS";
        public const string DELETE_SUCCESS1 = "DELETE_SUCCESS1";
        public const string DEPARTMENT_CODE = "DEPARTMENT_CODE";
        public const string DEPARTMENT_NAME = "DEPARTMENT_NAME";
        public const string DEPARTMENT_PID = "DEPARTMENT_PID";
        public const string DIVISIONHEAD = "DIVISIONHEAD";
        public const string DIVISION_HEAD_LOG_MESSAGE = "DIVISION_HEAD_LOG_MESSAGE";
        public const string DTO_EMPLOYEE_ID = "DTO_EMPLOYEE_ID";
        public const string DTO_MANAGER_ID = "DTO_MANAGER_ID";
        public const string DTO_VARIABLE_ONE = "DTO_VARIABLE_ONE";
        public const string DTO_VARIABLE_TWO = "DTO_VARIABLE_TWO";
        public const string Data = "Data";
        public const string DataSourceUniqueId = "DataSourceUniqueId";
        public const string DateSeparator = "DateSeparator";
        public const string DeducteeCompany = "DeducteeCompany";
        public const string DeducteeHeadOffice = "DeducteeHeadOffice";
        public const string DeducteeTable = "DeducteeTable";
        public const string DefaultFilterValue = "DefaultFilterValue";
        public const string DefaultLeavesCount = "DefaultLeavesCount";
        public const string DeleteDepartmentHead = "DeleteDepartmentHead";
        public const string DeleteDivisionHead = "DeleteDivisionHead";
        /// <summary>
        /// DeleteMessage has the same text as Common.DeleteMessage, Globals.Common.DeleteMessage,
        /// EasyPayKey.Message.DeleteMessage and ModelMessage.DeleteMessage. DELETE_MESSAGE is a
        /// separate key.
        /// </summary>
        public const string DeleteMessage = "DeleteMessage";
        public const string DeleteString = "DeleteString";
        public const string DeleteWeb = "DeleteWeb";
        public const string DeleteYearCreationEntry = "DeleteYearCreationEntry";
        /// <summary>
        /// DeletedSuccessfully equals DefineModuleErroMsg.DeletedSuccessfully. DELETE_SUCCESS and
        /// DELETE_SUCCESS1 are two other keys, distinct from each other and from this one.
        /// </summary>
        public const string DeletedSuccessfully = "DeletedSuccessfully";
        public const string DetailedAttendanceDeclare = "DetailedAttendanceDeclare";
        public const string DetailedAttendanceSetDates = "DetailedAttendanceSetDates";
        public const string DigiPAY = "DigiPAY";
        public const string DisableWeb = "DisableWeb";
        public const string EDIT = "EDIT";
        public const string EDIT_MODE = "EDIT_MODE";
        public const string EMPLOYEEID = "EMPLOYEEID";
        public const string EMPWEB = "EMPWEB";
        /// <summary>
        /// END and end (1875) differ only in case. EndBlock, EndBracket and the other End keys are
        /// separate entries.
        /// </summary>
        public const string END = "END";
        public const string ENTITY = "ENTITY";
        /// <summary>
        /// EQUALS, equals (1876), EqualTo and EqualToSign are four separate keys. None holds the
        /// character '=' itself.
        /// </summary>
        public const string EQUALS = "EQUALS";
        public const string ERROR_DELETE_SELECT = "ERROR_DELETE_SELECT";
        public const string ERROR_DISABLE_CONTACTS = "ERROR_DISABLE_CONTACTS";
        public const string ERROR_LOAD_GENERIC = "ERROR_LOAD_GENERIC";
        public const string ERROR_MAIL_TO = "ERROR_MAIL_TO";
        public const string ERROR_MASTER_GENERIC = "ERROR_MASTER_GENERIC";
        public const string ERROR_MESSAGE = "ERROR_MESSAGE";
        public const string ERROR_OCCURRED = "ERROR_OCCURRED";
        public const string ERROR_RECORD_EXISTS = "ERROR_RECORD_EXISTS";
        public const string ERROR_RECORD_INUSE = "ERROR_RECORD_INUSE";
        public const string ERR_OCCURRED = "ERR_OCCURRED";
        public const string ESICForm5DAO = "ESICForm5DAO";
        public const string ESICSheetDAO = "ESICSheetDAO";
        public const string ESICViewSalaryDao = "ESICViewSalaryDao";
        public const string ESS = "ESS";
        public const string EXITTYPE = "EXITTYPE";
        public const string EXPENSELEDGER_DETAILS_LEDGERDETAILS_PID = "EXPENSELEDGER_DETAILS_LEDGERDETAILS_PID";
        public const string EXPENSELEDGER_EMPLOYEE_FID = "EXPENSELEDGER_EMPLOYEE_FID";
        public const string EXPENSELEDGER_EXPENSEAMOUNT = "EXPENSELEDGER_EXPENSEAMOUNT";
        public const string EXPENSELEDGER_EXPENSECLAIMDATE = "EXPENSELEDGER_EXPENSECLAIMDATE";
        public const string EXPENSELEDGER_EXPENSECLAIM_DETAILS_KEY = "EXPENSELEDGER_EXPENSECLAIM_DETAILS_KEY";
        public const string EXPENSELEDGER_EXPENSECLAIM_RELEASE_KEY = "EXPENSELEDGER_EXPENSECLAIM_RELEASE_KEY";
        public const string EXPENSELEDGER_EXPENSECUSTOMERLOCATION_FID = "EXPENSELEDGER_EXPENSECUSTOMERLOCATION_FID";
        public const string EXPENSELEDGER_EXPENSECUSTOMER_FID = "EXPENSELEDGER_EXPENSECUSTOMER_FID";
        public const string EXPENSELEDGER_EXPENSEFROMDATE = "EXPENSELEDGER_EXPENSEFROMDATE";
        public const string EXPENSELEDGER_EXPENSELEDGER_PID = "EXPENSELEDGER_EXPENSELEDGER_PID";
        public const string EXPENSELEDGER_EXPENSENAME = "EXPENSELEDGER_EXPENSENAME";
        public const string EXPENSELEDGER_EXPENSENOOFDAYS = "EXPENSELEDGER_EXPENSENOOFDAYS";
        public const string EXPENSELEDGER_EXPENSERATEPERDAY = "EXPENSELEDGER_EXPENSERATEPERDAY";
        public const string EXPENSELEDGER_EXPENSEREMARKS = "EXPENSELEDGER_EXPENSEREMARKS";
        public const string EXPENSELEDGER_EXPENSESANCTIONEDAMOUNT = "EXPENSELEDGER_EXPENSESANCTIONEDAMOUNT";
        public const string EXPENSELEDGER_EXPENSESANCTIONEDBY_EMPLOYEE_FID = "EXPENSELEDGER_EXPENSESANCTIONEDBY_EMPLOYEE_FID";
        public const string EXPENSELEDGER_EXPENSESANCTIONEDDATE = "EXPENSELEDGER_EXPENSESANCTIONEDDATE";
        public const string EXPENSELEDGER_EXPENSETODATE = "EXPENSELEDGER_EXPENSETODATE";
        public const string EXPENSELEDGER_EXPENSE_FID = "EXPENSELEDGER_EXPENSE_FID";
        public const string EXPENSELEDGER_MASTER_EMPLOYEE_FID = "EXPENSELEDGER_MASTER_EMPLOYEE_FID";
        public const string EXPENSELEDGER_MONTH_FID = "EXPENSELEDGER_MONTH_FID";
        public const string EXPENSELEDGER_OBJECTFACTORY_DAO = "EXPENSELEDGER_OBJECTFACTORY_DAO";
        public const string EXPENSELEDGER_VOUCHERNO = "EXPENSELEDGER_VOUCHERNO";
        public const string EXPENSE_ATTACHCUSTOMERINFO = "EXPENSE_ATTACHCUSTOMERINFO";
        public const string EXPENSE_CODE = "EXPENSE_CODE";
        public const string EXPENSE_EXPENSECODE = "EXPENSE_EXPENSECODE";
        public const string EXPENSE_EXPENSENAME = "EXPENSE_EXPENSENAME";
        public const string EXPENSE_EXPENSE_PID = "EXPENSE_EXPENSE_PID";
        public const string EXPENSE_NAME = "EXPENSE_NAME";
        public const string EXPENSE_OBJECTFACTORY_DAO = "EXPENSE_OBJECTFACTORY_DAO";
        public const string EXPENSE_PID = "EXPENSE_PID";
        public const string EXPENSE_SALARYFID = "EXPENSE_SALARYFID";
        public const string EXPENSE_SALARYHEAD_FID = "EXPENSE_SALARYHEAD_FID";
        public const string EditWeb = "EditWeb";
        public const string Edu = "Edu";
        public const string EduCess = "EduCess";
        public const string EduTaxAmount = "EduTaxAmount";
        public const string EmailConfigurationNotFound = "EmailConfigurationNotFound";
        public const string EmailNotification = "EmailNotification";
        public const string EmailSent_Message = "EmailSent_Message";
        public const string EmailType = "EmailType";
        /// <summary>
        /// EmpID and EmpId differ only in the final letter's case. OtherCommon.EmpNo and
        /// Keys.EmpCode are further distinct keys.
        /// </summary>
        public const string EmpID = "EmpID";
        public const string EmpId = "EmpId";
        public const string EmployeeBalanceWeb = "EmployeeBalanceWeb";
        public const string EmployeeDAO = "EmployeeDAO";
        public const string EmployeeEntitlementWeb = "EmployeeEntitlementWeb";
        public const string EmployeeEntity = "EmployeeEntity";
        public const string EnableEmail = "EnableEmail";
        public const string EndBlock = "EndBlock";
        public const string EndBracket = "EndBracket";
        public const string EndCondition = "EndCondition";
        public const string EndCurly = "EndCurly";
        public const string EndReturnStatus = "EndReturnStatus";
        public const string EndSingleQuote = "EndSingleQuote";
        public const string EndWithoutBreak = "EndWithoutBreak";
        public const string EndWithoutQuote = "EndWithoutQuote";
        public const string EndsWith = "EndsWith";
        public const string EntityConditionXml = "EntityConditionXml";
        public const string EntityDetailsCount = "EntityDetailsCount";
        public const string EntryDate = "EntryDate";
        public const string EntryUserName = "EntryUserName";
        public const string EqualTo = "EqualTo";
        public const string EqualToSign = "EqualToSign";
        /// <summary>
        /// ErrorMessage has the same text as EasyPayKey.Message.ErrorMessage and
        /// ModelMessage.ErrorMessage. ERROR_MESSAGE is a separate key.
        /// </summary>
        public const string ErrorMessage = "ErrorMessage";
        public const string EsicChallanDAO = "EsicChallanDAO";
        public const string EsicRegistrationDAO = "EsicRegistrationDAO";
        public const string EventSubmit = "EventSubmit";
        public const string EventType = "EventType";
        public const string ExcludeLastBracket = "ExcludeLastBracket";
        public const string ExclusiveTo = "ExclusiveTo";
        public const string FAILURE_MESSAGE = "FAILURE_MESSAGE";
        public const string FALSE = "FALSE";
        public const string FETCHSTRING = "FETCHSTRING";
        public const string FIELDDEFINITION = "FIELDDEFINITION";
        public const string FIELDTYPE = "FIELDTYPE";
        public const string FIELD_ERRORTRACEMESSAGE = "FIELD_ERRORTRACEMESSAGE";
        /// <summary>
        /// FILENAME differs from AppConstant.filename only in case and from Constants.FILENAME
        /// nowhere else.
        /// </summary>
        public const string FILENAME = "FILENAME";
        public const string FILTER = "FILTER";
        public const string FILTERDEPARTMENT = "FILTERDEPARTMENT";
        public const string FILTERDESIGNATION = "FILTERDESIGNATION";
        public const string FILTERDESK = "FILTERDESK";
        public const string FINANCIAL_YEAR = "FINANCIAL_YEAR";
        public const string FIN_YEAR = "FIN_YEAR";
        public const string FIN_YEAR_ID = "FIN_YEAR_ID";
        public const string FIN_YEAR_QUARTER_SELECT = "FIN_YEAR_QUARTER_SELECT";
        public const string FIN_YEAR_SELECT = "FIN_YEAR_SELECT";
        public const string FORM_NO = "FORM_NO";
        public const string FROM_DATE = "FROM_DATE";
        /// <summary>
        /// FUNCTION_CRUD_MODE through FUNCTION_TYPE_SAVE include the six keys also declared in
        /// APP_BL.Constants, with the same text. The remaining FUNCTION_ keys here exist only in
        /// this class.
        /// </summary>
        public const string FUNCTION_CRUD_MODE = "FUNCTION_CRUD_MODE";
        public const string FUNCTION_LOAD_TYPE = "FUNCTION_LOAD_TYPE";
        public const string FUNCTION_LOAD_TYPE_EMPLOYEE_EXPENSE = "FUNCTION_LOAD_TYPE_EMPLOYEE_EXPENSE";
        public const string FUNCTION_TYPE = "FUNCTION_TYPE";
        public const string FUNCTION_TYPE_BIND = "FUNCTION_TYPE_BIND";
        public const string FUNCTION_TYPE_EDIT = "FUNCTION_TYPE_EDIT";
        public const string FUNCTION_TYPE_EMPLOYEE = "FUNCTION_TYPE_EMPLOYEE";
        public const string FUNCTION_TYPE_EMPLOYEE_LAST_VOUCHERNO = "FUNCTION_TYPE_EMPLOYEE_LAST_VOUCHERNO";
        public const string FUNCTION_TYPE_EMPLOYEE_LAST_VOUCHERNODATE = "FUNCTION_TYPE_EMPLOYEE_LAST_VOUCHERNODATE";
        public const string FUNCTION_TYPE_EXPENSE_CLAIM = "FUNCTION_TYPE_EXPENSE_CLAIM";
        public const string FUNCTION_TYPE_EXPENSE_CLAIM_DETAILS = "FUNCTION_TYPE_EXPENSE_CLAIM_DETAILS";
        public const string FUNCTION_TYPE_EXPENSE_CLAIM_EMPLOYEE_MONTH = "FUNCTION_TYPE_EXPENSE_CLAIM_EMPLOYEE_MONTH";
        public const string FUNCTION_TYPE_EXPENSE_CLAIM_KEY = "FUNCTION_TYPE_EXPENSE_CLAIM_KEY";
        public const string FUNCTION_TYPE_EXPENSE_CLAIM_MONTH = "FUNCTION_TYPE_EXPENSE_CLAIM_MONTH";
        public const string FUNCTION_TYPE_EXPENSE_CLAIM_RELEASE = "FUNCTION_TYPE_EXPENSE_CLAIM_RELEASE";
        public const string FUNCTION_TYPE_EXPENSE_RELEASE_KEY = "FUNCTION_TYPE_EXPENSE_RELEASE_KEY";
        public const string FUNCTION_TYPE_GRID_BIND = "FUNCTION_TYPE_GRID_BIND";
        public const string FUNCTION_TYPE_LOAD = "FUNCTION_TYPE_LOAD";
        public const string FUNCTION_TYPE_MONTH = "FUNCTION_TYPE_MONTH";
        public const string FUNCTION_TYPE_SAVE = "FUNCTION_TYPE_SAVE";
        public const string FeeChallan = "FeeChallan";
        public const string FeeHeadOffice = "FeeHeadOffice";
        public const string FilterCompany = "FilterCompany";
        public const string FilterEntity = "FilterEntity";
        public const string FilterEntityMaster = "FilterEntityMaster";
        public const string FilterEntityUniqueId = "FilterEntityUniqueId";
        public const string FilterText = "FilterText";
        public const string FilterYearAll = "FilterYearAll";
        public const string FilterYearSingle = "FilterYearSingle";
        public const string For15CA = "For15CA";
        public const string For15CA1 = "For15CA1";
        public const string For15CA2 = "For15CA2";
        public const string For15CA3 = "For15CA3";
        /// <summary>
        /// For26Q, For26Q1, For26Q2 and For26Q3 are four separate keys, as are the For15CA, For27EQ
        /// and For27Q groups. No code here derives the numbered ones from the bare one.
        /// </summary>
        public const string For26Q = "For26Q";
        public const string For26Q1 = "For26Q1";
        public const string For26Q2 = "For26Q2";
        public const string For26Q3 = "For26Q3";
        public const string For27EQ = "For27EQ";
        public const string For27EQ1 = "For27EQ1";
        public const string For27EQ2 = "For27EQ2";
        public const string For27EQ3 = "For27EQ3";
        public const string For27Q = "For27Q";
        public const string For27Q1 = "For27Q1";
        public const string For27Q2 = "For27Q2";
        public const string For27Q3 = "For27Q3";
        public const string FromPlus = "FromPlus";
        public const string FromYear = "FromYear";
        public const string FunctionMode = "FunctionMode";
        public const string GETDATA = "GETDATA";
        public const string GETEMPLOYEEID = "GETEMPLOYEEID";
        public const string GET_SHIFT_PATTERN = "GET_SHIFT_PATTERN";
        public const string GRID = "GRID";
        public const string GRIDGRIDLOADDESIGNATION = "GRIDGRIDLOADDESIGNATION";
        public const string GRIDLOAD = "GRIDLOAD";
        public const string GetEntityDATAForSpecific = "GetEntityDATAForSpecific";
        public const string GetEntityDATAForSpecificEnd = "GetEntityDATAForSpecificEnd";
        public const string GetLeaveTypeForAllT = "GetLeaveTypeForAllT";
        public const string GetLeaveTypeForAllTEnd = "GetLeaveTypeForAllTEnd";
        public const string GetLeaveTypeForSpecificT = "GetLeaveTypeForSpecificT";
        public const string GetLeaveTypeForSpecificTEnd = "GetLeaveTypeForSpecificTEnd";
        public const string GoalSheetVersions = "GoalSheetVersions";
        public const string GradeViolationCheckWeb = "GradeViolationCheckWeb";
        public const string GridWeb = "GridWeb";
        public const string HASH_ACTION = "HASH_ACTION";
        public const string HOFFICEBULKPROCESSING = "HOFFICEBULKPROCESSING";
        public const string HOFFICESELECT = "HOFFICESELECT";
        public const string HarmonysManualAGIMAGI = "HarmonysManualAGIMAGI";
        public const string Heads = "Heads";
        public const string HighEduCess = "HighEduCess";
        public const string HouseRentAmt = "HouseRentAmt";
        public const string HtmlContent = "HtmlContent";
        public const string IDENTITY = "IDENTITY";
        public const string IMPORT = "IMPORT";
        public const string INACTIVE = "INACTIVE";
        public const string INSERT = "INSERT";
        public const string INSERTDATA = "INSERTDATA";
        public const string INSERTUPDATE = "INSERTUPDATE";
        public const string INSERT_OPERATION = "INSERT_OPERATION";
        public const string IS_CORRECTION = "IS_CORRECTION";
        public const string ITEM_LOAD = "ITEM_LOAD";
        public const string IdentityInt = "IdentityInt";
        public const string InSortClose = "InSortClose";
        public const string IncomeHeadOffice = "IncomeHeadOffice";
        public const string IncomeTable = "IncomeTable";
        public const string InnerJoin = "InnerJoin";
        public const string InsertData = "InsertData";
        public const string InsertDepartmentHead = "InsertDepartmentHead";
        public const string InsertDepartmentHeadFromDepartment = "InsertDepartmentHeadFromDepartment";
        public const string InsertLeaveSeparator = "InsertLeaveSeparator";
        public const string InsertUserSeparator = "InsertUserSeparator";
        public const string InsertYearCreationAll = "InsertYearCreationAll";
        public const string InsertYearCreationEnd = "InsertYearCreationEnd";
        public const string InsertYearCreationSingle = "InsertYearCreationSingle";
        public const string Interest = "Interest";
        public const string InterestChallan = "InterestChallan";
        public const string InterestHeadOffice = "InterestHeadOffice";
        public const string InvalidEmailConfiguration = "InvalidEmailConfiguration";
        public const string InvalidForm = "InvalidForm";
        public const string InvalidLoginAttempt = "InvalidLoginAttempt";
        public const string InvalidPassword = "InvalidPassword";
        public const string IsTDS = "IsTDS";
        public const string IxberioAdmin = "IxberioAdmin";
        public const string JoinTwo = "JoinTwo";
        public const string LEAVE_ARREARS = "LEAVE_ARREARS";
        public const string LEFTJoin = "LEFTJoin";
        public const string LINE_DELIMITER = "LINE_DELIMITER";
        public const string LIST = "LIST";
        public const string LISTNEW = "LISTNEW";
        public const string LOADXML = "LOADXML";
        public const string LOAD_ATT_DETAILS = "LOAD_ATT_DETAILS";
        public const string LOAD_DETAILS = "LOAD_DETAILS";
        public const string LOAD_ERR = "LOAD_ERR";
        public const string LOAD_PUNCHINGS = "LOAD_PUNCHINGS";
        public const string LateFee = "LateFee";
        public const string LeaveScheduleDetailPending = "LeaveScheduleDetailPending";
        public const string LeaveScheduleUniqueId = "LeaveScheduleUniqueId";
        public const string LikeFirst = "LikeFirst";
        public const string LoadMessageDataSet = "LoadMessageDataSet";
        public const string LoginMode = "LoginMode";
        public const string LoginPassword = "LoginPassword";
        public const string MASTER = "MASTER";
        /// <summary>
        /// The MAX keys are listed in text order, so MAX10 comes before MAX100 and MAX2 after
        /// MAX199's neighbours. Each is an independent key. A caller building the name from a
        /// number, as "MAX" + n, meets the constant only where a member with that exact text is
        /// declared.
        /// </summary>
        public const string MAX0 = "MAX0";
        public const string MAX1 = "MAX1";
        public const string MAX10 = "MAX10";
        public const string MAX100 = "MAX100";
        public const string MAX101 = "MAX101";
        public const string MAX102 = "MAX102";
        public const string MAX103 = "MAX103";
        public const string MAX104 = "MAX104";
        public const string MAX105 = "MAX105";
        public const string MAX106 = "MAX106";
        public const string MAX107 = "MAX107";
        public const string MAX108 = "MAX108";
        public const string MAX109 = "MAX109";
        public const string MAX11 = "MAX11";
        public const string MAX110 = "MAX110";
        public const string MAX112 = "MAX112";
        public const string MAX113 = "MAX113";
        public const string MAX114 = "MAX114";
        public const string MAX115 = "MAX115";
        public const string MAX116 = "MAX116";
        public const string MAX117 = "MAX117";
        public const string MAX118 = "MAX118";
        public const string MAX119 = "MAX119";
        public const string MAX12 = "MAX12";
        public const string MAX120 = "MAX120";
        public const string MAX121 = "MAX121";
        public const string MAX122 = "MAX122";
        public const string MAX123 = "MAX123";
        public const string MAX125 = "MAX125";
        public const string MAX127 = "MAX127";
        public const string MAX128 = "MAX128";
        public const string MAX129 = "MAX129";
        public const string MAX13 = "MAX13";
        public const string MAX130 = "MAX130";
        public const string MAX131 = "MAX131";
        public const string MAX132 = "MAX132";
        public const string MAX133 = "MAX133";
        public const string MAX134 = "MAX134";
        public const string MAX135 = "MAX135";
        public const string MAX136 = "MAX136";
        public const string MAX137 = "MAX137";
        public const string MAX138 = "MAX138";
        public const string MAX139 = "MAX139";
        public const string MAX14 = "MAX14";
        public const string MAX140 = "MAX140";
        public const string MAX141 = "MAX141";
        public const string MAX142 = "MAX142";
        public const string MAX143 = "MAX143";
        public const string MAX144 = "MAX144";
        public const string MAX145 = "MAX145";
        public const string MAX146 = "MAX146";
        public const string MAX147 = "MAX147";
        public const string MAX148 = "MAX148";
        public const string MAX15 = "MAX15";
        public const string MAX16 = "MAX16";
        public const string MAX17 = "MAX17";
        public const string MAX18 = "MAX18";
        public const string MAX19 = "MAX19";
        public const string MAX2 = "MAX2";
        public const string MAX20 = "MAX20";
        public const string MAX21 = "MAX21";
        public const string MAX22 = "MAX22";
        public const string MAX23 = "MAX23";
        public const string MAX24 = "MAX24";
        public const string MAX25 = "MAX25";
        public const string MAX26 = "MAX26";
        public const string MAX27 = "MAX27";
        public const string MAX28 = "MAX28";
        public const string MAX29 = "MAX29";
        public const string MAX3 = "MAX3";
        public const string MAX30 = "MAX30";
        public const string MAX31 = "MAX31";
        public const string MAX32 = "MAX32";
        public const string MAX33 = "MAX33";
        public const string MAX34 = "MAX34";
        public const string MAX35 = "MAX35";
        public const string MAX36 = "MAX36";
        public const string MAX37 = "MAX37";
        public const string MAX38 = "MAX38";
        public const string MAX39 = "MAX39";
        public const string MAX4 = "MAX4";
        public const string MAX40 = "MAX40";
        public const string MAX41 = "MAX41";
        public const string MAX42 = "MAX42";
        public const string MAX43 = "MAX43";
        public const string MAX44 = "MAX44";
        public const string MAX45 = "MAX45";
        public const string MAX46 = "MAX46";
        public const string MAX47 = "MAX47";
        public const string MAX48 = "MAX48";
        public const string MAX49 = "MAX49";
        public const string MAX5 = "MAX5";
        public const string MAX50 = "MAX50";
        public const string MAX51 = "MAX51";
        public const string MAX52 = "MAX52";
        public const string MAX53 = "MAX53";
        public const string MAX54 = "MAX54";
        public const string MAX55 = "MAX55";
        public const string MAX56 = "MAX56";
        public const string MAX57 = "MAX57";
        public const string MAX58 = "MAX58";
        public const string MAX59 = "MAX59";
        public const string MAX6 = "MAX6";
        public const string MAX60 = "MAX60";
        public const string MAX61 = "MAX61";
        public const string MAX62 = "MAX62";
        public const string MAX63 = "MAX63";
        public const string MAX64 = "MAX64";
        public const string MAX65 = "MAX65";
        public const string MAX66 = "MAX66";
        public const string MAX67 = "MAX67";
        public const string MAX68 = "MAX68";
        public const string MAX69 = "MAX69";
        public const string MAX7 = "MAX7";
        public const string MAX70 = "MAX70";
        public const string MAX71 = "MAX71";
        public const string MAX72 = "MAX72";
        public const string MAX73 = "MAX73";
        public const string MAX74 = "MAX74";
        public const string MAX75 = "MAX75";
        public const string MAX76 = "MAX76";
        public const string MAX77 = "MAX77";
        public const string MAX78 = "MAX78";
        public const string MAX79 = "MAX79";
        public const string MAX8 = "MAX8";
        public const string MAX80 = "MAX80";
        public const string MAX81 = "MAX81";
        public const string MAX82 = "MAX82";
        public const string MAX83 = "MAX83";
        public const string MAX84 = "MAX84";
        public const string MAX85 = "MAX85";
        public const string MAX87 = "MAX87";
        public const string MAX88 = "MAX88";
        public const string MAX89 = "MAX89";
        public const string MAX9 = "MAX9";
        public const string MAX90 = "MAX90";
        public const string MAX91 = "MAX91";
        public const string MAX92 = "MAX92";
        public const string MAX93 = "MAX93";
        public const string MAX94 = "MAX94";
        public const string MAX95 = "MAX95";
        public const string MAX96 = "MAX96";
        public const string MAX97 = "MAX97";
        public const string MAX98 = "MAX98";
        public const string MAX99 = "MAX99";
        /// <summary>
        /// MODE has the same text as DPKeys.MODE. MODEL_ and MODE_ keys here are separate entries,
        /// and MODE_INSERT and MODE_UPDATE also equal ConstantClass's members of the same name.
        /// </summary>
        public const string MODE = "MODE";
        public const string MODEL_DEPARTMENTS = "MODEL_DEPARTMENTS";
        public const string MODEL_REIMBURSEMENT_POLICY_FACADE = "MODEL_REIMBURSEMENT_POLICY_FACADE";
        public const string MODEL_RELIGION_FACADE = "MODEL_RELIGION_FACADE";
        public const string MODEL_REMINDER_GENERATION = "MODEL_REMINDER_GENERATION";
        public const string MODE_DELETEBYID = "MODE_DELETEBYID";
        public const string MODE_ENQUIRY = "MODE_ENQUIRY";
        public const string MODE_INSERT = "MODE_INSERT";
        public const string MODE_SELECTALL = "MODE_SELECTALL";
        public const string MODE_SELECTBYCOMPANY = "MODE_SELECTBYCOMPANY";
        public const string MODE_SELECTBYID = "MODE_SELECTBYID";
        public const string MODE_SELECTBYREIMBURSEMENT = "MODE_SELECTBYREIMBURSEMENT";
        public const string MODE_SELECTBYREIMBURSEMENTBILL = "MODE_SELECTBYREIMBURSEMENTBILL";
        public const string MODE_SELECTDATASET = "MODE_SELECTDATASET";
        public const string MODE_SELECTREPORT = "MODE_SELECTREPORT";
        public const string MODE_SELECTREPORT_EMP_DETAILSUMMARY = "MODE_SELECTREPORT_EMP_DETAILSUMMARY";
        public const string MODE_UPDATE = "MODE_UPDATE";
        public const string MSS = "MSS";
        public const string M_DEPARTMENTDIVISIONHEAD = "M_DEPARTMENTDIVISIONHEAD";
        public const string M_REMINDER_RULE = "M_REMINDER_RULE";
        public const string Management_EmpMaster = "Management_EmpMaster";
        /// <summary>
        /// Message has the same text as PayConstants.Message. It differs from EasyPayKey.Message,
        /// which is a nested class, not a key.
        /// </summary>
        public const string Message = "Message";
        public const string MgrCancelWeb = "MgrCancelWeb";
        public const string MgrDeleteWeb = "MgrDeleteWeb";
        public const string MgrGoalSheetPeriod = "MgrGoalSheetPeriod";
        public const string ModelMethod = "ModelMethod";
        public const string Month = "Month";
        public const string MonthFilter = "MonthFilter";
        public const string MonthlyTax = "MonthlyTax";
        public const string NAME = "NAME";
        public const string NEWINSERT = "NEWINSERT";
        public const string NO = "NO";
        public const string NONGST = "NONGST";
        public const string NONGSTEnd = "NONGSTEnd";
        public const string NO_CHAR = "NO_CHAR";
        public const string NO_WORD = "NO_WORD";
        public const string NULL = "NULL";
        public const string NotContains = "NotContains";
        public const string NotEqualTo = "NotEqualTo";
        public const string NotEqualToSign = "NotEqualToSign";
        public const string NotIn = "NotIn";
        public const string NotLikeFirst = "NotLikeFirst";
        public const string OPERATION = "OPERATION";
        public const string OVERWRITE = "OVERWRITE";
        public const string OnBehalfReporteesWeb = "OnBehalfReporteesWeb";
        public const string OrJoin = "OrJoin";
        public const string Order = "Order";
        public const string OrderByInserted = "OrderByInserted";
        public const string OrderFincancialYear = "OrderFincancialYear";
        public const string Others = "Others";
        public const string OverDueSurcharge = "OverDueSurcharge";
        public const string Overdue = "Overdue";
        /// <summary>
        /// PID shares its text with CommonDBConst.PID and others. PID2 and PID1 (2070) are two
        /// further keys, and nothing here derives them from PID.
        /// </summary>
        public const string PID = "PID";
        public const string PID2 = "PID2";
        public const string PRINT_CONFIRMED = "PRINT_CONFIRMED";
        public const string PROCEED_RETURN = "PROCEED_RETURN";
        public const string ParamDeducterType = "ParamDeducterType";
        public const string ParamFinYear = "ParamFinYear";
        public const string ParamFormNo = "ParamFormNo";
        public const string ParamHeadOffice = "ParamHeadOffice";
        public const string ParamReturnStatus = "ParamReturnStatus";
        public const string PayMonth = "PayMonth";
        public const string Penalty = "Penalty";
        public const string PostedStatus = "PostedStatus";
        public const string PresentCountAll = "PresentCountAll";
        public const string PresentCountSingle = "PresentCountSingle";
        /// <summary>
        /// QUERY equals M.QUERY. QUERYTYPE, QueryType and queryType (1880) are three keys that
        /// differ only in case. QueryString also equals PropertyNames.QueryString.
        /// </summary>
        public const string QUERY = "QUERY";
        public const string QUERYCA = "QUERYCA";
        public const string QUERYCA1 = "QUERYCA1";
        public const string QUERYCA2 = "QUERYCA2";
        public const string QUERYCONDITION = "QUERYCONDITION";
        public const string QUERYTYPE = "QUERYTYPE";
        /// <summary>
        /// QUOTE and quote (1881) hold the words themselves, not a quotation mark, and differ from
        /// each other in case.
        /// </summary>
        public const string QUOTE = "QUOTE";
        public const string QueryString = "QueryString";
        public const string QueryType = "QueryType";
        public const string QuoteSeparator = "QuoteSeparator";
        public const string REASON_DELETE_FAIL = "REASON_DELETE_FAIL";
        public const string RECORDEXISTS = "RECORDEXISTS";
        public const string REPORTFILTERXML = "REPORTFILTERXML";
        public const string RETURNPREPARATION = "RETURNPREPARATION";
        public const string RETURN_FORM = "RETURN_FORM";
        public const string RETURN_STATUS = "RETURN_STATUS";
        public const string RETURN_STATUS_SELECT = "RETURN_STATUS_SELECT";
        public const string ROW_COUNT = "ROW_COUNT";
        public const string RRFormula = "RRFormula";
        public const string RawTablePrefix = "RawTablePrefix";
        public const string Reason = "Reason";
        public const string RecordCount = "RecordCount";
        public const string RecordCountWeb = "RecordCountWeb";
        public const string RecordsToBeDisplayed = "RecordsToBeDisplayed";
        public const string RejectDetailsWeb = "RejectDetailsWeb";
        public const string Remarks = "Remarks";
        public const string ResubmitActionWeb = "ResubmitActionWeb";
        public const string ReturnCSV = "ReturnCSV";
        public const string ReturnDataTable = "ReturnDataTable";
        public const string RightJoin = "RightJoin";
        public const string RolesDuplicate = "RolesDuplicate";
        public const string RolesEdit = "RolesEdit";
        public const string RolesSave = "RolesSave";
        public const string RolesUpdate = "RolesUpdate";
        public const string SALHEADONAME = "SALHEADONAME";
        /// <summary>
        /// SAVE and Save (1698) are two keys. SAVE equals ACT.SAVE, DPKeys.SAVE and
        /// MessageTypes.SAVE, while Save equals Actions.Save and the other Save constants.
        /// </summary>
        public const string SAVE = "SAVE";
        public const string SAVEDEPARTMENTHEADS = "SAVEDEPARTMENTHEADS";
        public const string SAVEDIVISIONHEADS = "SAVEDIVISIONHEADS";
        public const string SAVE_DIVISION_HEAD = "SAVE_DIVISION_HEAD";
        public const string SAVE_D_SUCCESS = "SAVE_D_SUCCESS";
        public const string SAVE_MESSAGE = "SAVE_MESSAGE";
        public const string SAVE_R_SUCCESS = "SAVE_R_SUCCESS";
        public const string SAVE_SUCCESS = "SAVE_SUCCESS";
        public const string SEARCH_CONFIRMED = "SEARCH_CONFIRMED";
        public const string SEARCH_RECORD = "SEARCH_RECORD";
        public const string SELECTCHALLAN = "SELECTCHALLAN";
        public const string SELECTDATA = "SELECTDATA";
        public const string SELECTDATASET = "SELECTDATASET";
        public const string SELECTDATA_RECORD_BUSINESS_VALIDATION = "SELECTDATA_RECORD_BUSINESS_VALIDATION";
        public const string SELECTDOCUMENT = "SELECTDOCUMENT";
        public const string SELECTOR = "SELECTOR";
        public const string SELECTSCALAR = "SELECTSCALAR";
        public const string SELECTSTRING = "SELECTSTRING";
        public const string SELECTTYPE = "SELECTTYPE";
        public const string SELECT_CORRECTION_DEDUCTEE = "SELECT_CORRECTION_DEDUCTEE";
        public const string SELECT_CORRECTION_PART2 = "SELECT_CORRECTION_PART2";
        public const string SELECT_RAW_DEDUCTEE_END = "SELECT_RAW_DEDUCTEE_END";
        public const string SELECT_RAW_DEDUCTEE_NONGST_PART1 = "SELECT_RAW_DEDUCTEE_NONGST_PART1";
        public const string SELECT_RAW_DEDUCTEE_NONGST_PART2 = "SELECT_RAW_DEDUCTEE_NONGST_PART2";
        public const string SELECT_RAW_DEDUCTEE_PART1 = "SELECT_RAW_DEDUCTEE_PART1";
        public const string SELECT_RAW_DEDUCTEE_PART2 = "SELECT_RAW_DEDUCTEE_PART2";
        public const string SELECT_RAW_DEDUCTEE_PART3 = "SELECT_RAW_DEDUCTEE_PART3";
        public const string SELECT_RAW_DEDUCTEE_PART4 = "SELECT_RAW_DEDUCTEE_PART4";
        public const string SEMICOLON = "SEMICOLON";
        public const string SESSSIONID = "SESSSIONID";
        public const string SHIFT_DETAILS = "SHIFT_DETAILS";
        public const string SHIFT_ROTATION = "SHIFT_ROTATION";
        public const string SHOWDATE_Column = "SHOWDATE_Column";
        public const string SMSSent = "SMSSent";
        public const string SPCallingDetailedAttendance = "SPCallingDetailedAttendance";
        public const string SPCheckBeforeReversal = "SPCheckBeforeReversal";
        public const string SPGetEntityAttendanceDetailedModule = "SPGetEntityAttendanceDetailedModule";
        public const string SPPolicyDetail = "SPPolicyDetail";
        public const string SPPolicyDetailPolicyEffectOnEntity = "SPPolicyDetailPolicyEffectOnEntity";
        public const string SQLDelete = "SQLDelete";
        public const string SQuarter = "SQuarter";
        public const string START_DATE = "START_DATE";
        public const string SUCCESS_LOAD_SAVE = "SUCCESS_LOAD_SAVE";
        public const string SUCCESS_LOAD_UPDATE = "SUCCESS_LOAD_UPDATE";
        public const string SUCCESS_MASTER_GENERIC = "SUCCESS_MASTER_GENERIC";
        public const string Save = "Save";
        public const string SaveInformation = "SaveInformation";
        /// <summary>
        /// SavedSuccessfully has the same text as DefineModuleErroMsg.SavedSuccessfully,
        /// Messages.SavedSuccessfully and Resources.Messages.SavedSuccessfully.
        /// </summary>
        public const string SavedSuccessfully = "SavedSuccessfully";
        public const string ScheduleSeparator = "ScheduleSeparator";
        public const string ScheduleUniqueId = "ScheduleUniqueId";
        public const string Second = "Second";
        public const string SelectAccesWeb = "SelectAccesWeb";
        public const string SelectAccesWeb1 = "SelectAccesWeb1";
        public const string SelectAll = "SelectAll";
        public const string SelectAvailRole = "SelectAvailRole";
        public const string SelectChallanDeducter = "SelectChallanDeducter";
        public const string SelectChallanDetail = "SelectChallanDetail";
        public const string SelectCheckRecordExist = "SelectCheckRecordExist";
        public const string SelectCmContinaing = "SelectCmContinaing";
        public const string SelectCmid = "SelectCmid";
        public const string SelectCmidFrom = "SelectCmidFrom";
        public const string SelectColumnNames = "SelectColumnNames";
        public const string SelectCompanyUsers = "SelectCompanyUsers";
        public const string SelectDataWeb = "SelectDataWeb";
        public const string SelectDataWithoutCondition = "SelectDataWithoutCondition";
        public const string SelectDepartmentHead = "SelectDepartmentHead";
        public const string SelectDepartmentHeadDivi = "SelectDepartmentHeadDivi";
        public const string SelectDept = "SelectDept";
        public const string SelectDetail = "SelectDetail";
        public const string SelectDivisionDeptbasedExist = "SelectDivisionDeptbasedExist";
        public const string SelectGroup = "SelectGroup";
        public const string SelectMonthAll = "SelectMonthAll";
        public const string SelectPhoto = "SelectPhoto";
        public const string SelectProxyByAdmin = "SelectProxyByAdmin";
        public const string SelectQuarterDates = "SelectQuarterDates";
        public const string SelectReturnStatus = "SelectReturnStatus";
        public const string SelectSpecificDepartment = "SelectSpecificDepartment";
        public const string SelectSpecificDepartmentHead = "SelectSpecificDepartmentHead";
        public const string SelectSpecificDeptLoadOne = "SelectSpecificDeptLoadOne";
        public const string SelectWeb = "SelectWeb";
        public const string SelectedIndexChanged = "SelectedIndexChanged";
        public const string Separator = "Separator";
        public const string SingleQuote = "SingleQuote";
        public const string SpBulkProcessing = "SpBulkProcessing";
        public const string SpecialJoin = "SpecialJoin";
        public const string StartsWith = "StartsWith";
        public const string StatusFinYear = "StatusFinYear";
        public const string StatusFromDate = "StatusFromDate";
        public const string StatusHeadOffice = "StatusHeadOffice";
        public const string StatusModifiedBy = "StatusModifiedBy";
        public const string StatusToDate = "StatusToDate";
        public const string StatusUser = "StatusUser";
        public const string SubTotal = "SubTotal";
        public const string SuffixEqu = "SuffixEqu";
        public const string SummaryChallan = "SummaryChallan";
        public const string SummaryChallanCompany = "SummaryChallanCompany";
        public const string SummaryCompany = "SummaryCompany";
        public const string SummaryHeadOffice = "SummaryHeadOffice";
        public const string SuperAdmin = "SuperAdmin";
        /// <summary>
        /// TABLENAME, TABLE_NAME and TableName (1766) are three separate keys. TableName also
        /// equals HRDomainSchema.IncrementpolicyView.TableName.
        /// </summary>
        public const string TABLENAME = "TABLENAME";
        public const string TABLEOBFILEDLIST = "TABLEOBFILEDLIST";
        public const string TABLE_NAME = "TABLE_NAME";
        public const string TAmount = "TAmount";
        public const string TBLEXPENSELEDGERRELEASE_WHERE_EXPENSERELEASE_PID = "TBLEXPENSELEDGERRELEASE_WHERE_EXPENSERELEASE_PID";
        public const string TBLEXPENSELEDGER_WHERE_EXPENSELEDGER_PID = "TBLEXPENSELEDGER_WHERE_EXPENSELEDGER_PID";
        public const string TBLEXPENSE_WHERE_EXPENSE_PID = "TBLEXPENSE_WHERE_EXPENSE_PID";
        public const string TDSDeclarationConfigDDL = "TDSDeclarationConfigDDL";
        public const string TDSDeclarationConfigRuleDelete = "TDSDeclarationConfigRuleDelete";
        public const string TDSManipulateData = "TDSManipulateData";
        public const string TDS_ARRAY = "TDS_ARRAY";
        public const string TO_DATE = "TO_DATE";
        public const string TRUE = "TRUE";
        public const string TS_DELETE_FAIL = "TS_DELETE_FAIL";
        /// <summary>
        /// Inside Constants, this string named TableName hides the top-level class
        /// EasyPay.TableName. Code placed in Constants that needs that class must write
        /// EasyPay.TableName.
        /// </summary>
        public const string TableName = "TableName";
        public const string TablePrefix = "TablePrefix";
        public const string TaxDeclarationConfigName = "TaxDeclarationConfigName";
        public const string TaxHeadOffice = "TaxHeadOffice";
        public const string TaxPaymentID = "TaxPaymentID";
        public const string ToEmployee = "ToEmployee";
        public const string ToYear = "ToYear";
        public const string ToolbarCountWeb = "ToolbarCountWeb";
        public const string TotalAmount = "TotalAmount";
        public const string TotalChallan = "TotalChallan";
        public const string TotalCompany = "TotalCompany";
        public const string TotalCompanyEnd = "TotalCompanyEnd";
        public const string TotalMatches = "TotalMatches";
        public const string TravelRequestDataSet = "TravelRequestDataSet";
        public const string TravelRequestDetailsWeb = "TravelRequestDetailsWeb";
        public const string UCrtbal = "UCrtbal";
        public const string UDF = "UDF";
        public const string UDFX = "UDFX";
        public const string UNION = "UNION";
        public const string UPDATE = "UPDATE";
        public const string UPDATECHALLAN = "UPDATECHALLAN";
        public const string UPDATED = "UPDATED";
        public const string UPDATEDEPARTMENT = "UPDATEDEPARTMENT";
        public const string UPDATE_MESSAGE = "UPDATE_MESSAGE";
        public const string UPDATE_SUCCESS = "UPDATE_SUCCESS";
        public const string UPLOADFILE = "UPLOADFILE";
        public const string UPLOADRETURN = "UPLOADRETURN";
        public const string USERID = "USERID";
        public const string USER_MSG_AN_ERROR_HAS_OCCURED = "USER_MSG_AN_ERROR_HAS_OCCURED";
        public const string USER_MSG_DELETE_SUCCESSFULL = "USER_MSG_DELETE_SUCCESSFULL";
        public const string USER_MSG_ENTERED_CODE_ALREADY_EXISTS = "USER_MSG_ENTERED_CODE_ALREADY_EXISTS";
        public const string USER_MSG_SAVE_UPDATE_FAILED = "USER_MSG_SAVE_UPDATE_FAILED";
        public const string USER_MSG_SUCCESSFULLY_SAVED = "USER_MSG_SUCCESSFULLY_SAVED";
        public const string USER_MSG_SUCCESSFULLY_UPDATED = "USER_MSG_SUCCESSFULLY_UPDATED";
        public const string USER_TYPE_ADMIN = "USER_TYPE_ADMIN";
        public const string USP_GET_DataImportTableMappingDefinition = "USP_GET_DataImportTableMappingDefinition";
        public const string USP_PAYROLL_BulkInsertAllBirthday = "USP_PAYROLL_BulkInsertAllBirthday";
        public const string USP_PAYROLL_BulkInsertAllRedFlagLeaves = "USP_PAYROLL_BulkInsertAllRedFlagLeaves";
        public const string USP_PAYROLL_BulkInsertRecEmp = "USP_PAYROLL_BulkInsertRecEmp";
        public const string USP_PAYROLL_BulkInsertRepeatBirthday = "USP_PAYROLL_BulkInsertRepeatBirthday";
        public const string USP_PAYROLL_CheckBnkSchCdExist = "USP_PAYROLL_CheckBnkSchCdExist";
        public const string USP_PAYROLL_CheckCalenderNameExist = "USP_PAYROLL_CheckCalenderNameExist";
        public const string USP_PAYROLL_CheckCompOffPeriodExist = "USP_PAYROLL_CheckCompOffPeriodExist";
        public const string USP_PAYROLL_CheckDOJPeriodExist = "USP_PAYROLL_CheckDOJPeriodExist";
        public const string USP_PAYROLL_CheckEmpWorkExcuseTimeExist = "USP_PAYROLL_CheckEmpWorkExcuseTimeExist";
        public const string USP_PAYROLL_CheckFBQuesAnsNameExist = "USP_PAYROLL_CheckFBQuesAnsNameExist";
        public const string USP_PAYROLL_CheckFeedbackCardNameExist = "USP_PAYROLL_CheckFeedbackCardNameExist";
        public const string USP_PAYROLL_CheckFeedbackPlanNameExist = "USP_PAYROLL_CheckFeedbackPlanNameExist";
        public const string USP_PAYROLL_CheckGoalCardNameExist = "USP_PAYROLL_CheckGoalCardNameExist";
        public const string USP_PAYROLL_CheckLeaveCodeExist = "USP_PAYROLL_CheckLeaveCodeExist";
        public const string USP_PAYROLL_CheckLeaveLongNameExist = "USP_PAYROLL_CheckLeaveLongNameExist";
        public const string USP_PAYROLL_CheckLeaveYearNameExist = "USP_PAYROLL_CheckLeaveYearNameExist";
        public const string USP_PAYROLL_CheckMedicalRembrsmntRenewal = "USP_PAYROLL_CheckMedicalRembrsmntRenewal";
        public const string USP_PAYROLL_CheckMedicalRembrsmntWiseRenewalExist = "USP_PAYROLL_CheckMedicalRembrsmntWiseRenewalExist";
        public const string USP_PAYROLL_CheckRPCardNameExist = "USP_PAYROLL_CheckRPCardNameExist";
        public const string USP_PAYROLL_CheckRPChildCardNameExist = "USP_PAYROLL_CheckRPChildCardNameExist";
        public const string USP_PAYROLL_CheckRPChildParentPlanNameExist = "USP_PAYROLL_CheckRPChildParentPlanNameExist";
        public const string USP_PAYROLL_CheckRPPlanNameExist = "USP_PAYROLL_CheckRPPlanNameExist";
        public const string USP_PAYROLL_CheckRecEmpExist = "USP_PAYROLL_CheckRecEmpExist";
        public const string USP_PAYROLL_CheckRedFlagLeaveExist = "USP_PAYROLL_CheckRedFlagLeaveExist";
        public const string USP_PAYROLL_CheckSalTypExist = "USP_PAYROLL_CheckSalTypExist";
        public const string USP_PAYROLL_CheckSpecialPayExist = "USP_PAYROLL_CheckSpecialPayExist";
        public const string USP_PAYROLL_CheckTrainingCourseCodeExist = "USP_PAYROLL_CheckTrainingCourseCodeExist";
        public const string USP_PAYROLL_CheckTrainingHistorySetupExist = "USP_PAYROLL_CheckTrainingHistorySetupExist";
        public const string USP_PAYROLL_CheckTrnPrgExist = "USP_PAYROLL_CheckTrnPrgExist";
        public const string USP_PAYROLL_CheckTrnVnueExist = "USP_PAYROLL_CheckTrnVnueExist";
        public const string USP_PAYROLL_CheckWorkPermitTransExist = "USP_PAYROLL_CheckWorkPermitTransExist";
        public const string USP_PAYROLL_GetAuditPay = "USP_PAYROLL_GetAuditPay";
        public const string UdDateQuarter = "UdDateQuarter";
        public const string UdDateQuarterWithUser = "UdDateQuarterWithUser";
        public const string UnionReturnStatus = "UnionReturnStatus";
        public const string UniqueId = "UniqueId";
        public const string UpdateData = "UpdateData";
        public const string UpdateReturnStatus = "UpdateReturnStatus";
        public const string Updated_Successfully = "Updated_Successfully";
        /// <summary>
        /// UserID and UserId differ only in the final letter's case. USERID and DBKEYS.User_ID are
        /// further separate keys.
        /// </summary>
        public const string UserID = "UserID";
        public const string UserId = "UserId";
        public const string UserKey = "UserKey";
        public const string UsersDuplicate = "UsersDuplicate";
        public const string UsersEdit = "UsersEdit";
        public const string UsersNew = "UsersNew";
        public const string UsersRevoke = "UsersRevoke";
        public const string UsersSave = "UsersSave";
        public const string UsersUnlock = "UsersUnlock";
        public const string VALUE = "VALUE";
        public const string ValueSeparator = "ValueSeparator";
        public const string ViewConfig_Disable = "ViewConfig_Disable";
        public const string ViewFinancialYears = "ViewFinancialYears";
        public const string ViewShortfallPdfWeb = "ViewShortfallPdfWeb";
        public const string WF_NO_WORKFLOW_CONFIG = "WF_NO_WORKFLOW_CONFIG";
        public const string WF_SUCCESS = "WF_SUCCESS";
        public const string WF_UPDATE_SUCCESS = "WF_UPDATE_SUCCESS";
        public const string WHERECAI = "WHERECAI";
        public const string WHERECAI1 = "WHERECAI1";
        public const string WSE_MASTERS = "WSE_MASTERS";
        public const string WSE_TRANSACTIONS = "WSE_TRANSACTIONS";
        public const string WebConsolidatedSummary = "WebConsolidatedSummary";
        public const string WebSummary = "WebSummary";
        public const string WildLike = "WildLike";
        public const string YES = "YES";
        public const string YES_CHAR = "YES_CHAR";
        public const string YES_WORD = "YES_WORD";
        public const string YearNo = "YearNo";
        public const string YearStart = "YearStart";
        public const string YearWise = "YearWise";
        public const string cmidcoqitool = "cmidcoqitool";
        public const string comma = "comma";
        public const string criteria = "criteria";
        public const string dtDataTable = "dtDataTable";
        public const string end = "end";
        public const string equals = "equals";
        public const string fiterSUniqueIdForLeavePolicy = "fiterSUniqueIdForLeavePolicy";
        public const string fromPayPeriod = "fromPayPeriod";
        public const string noOfPayRuns = "noOfPayRuns";
        public const string queryType = "queryType";
        public const string quote = "quote";
        public const string rblSelectedValue = "rblSelectedValue";
        public const string remark = "remark";
        public const string time = "time";
        public const string toPayPeriod = "toPayPeriod";
        /// <summary>
        /// ADD sits after the lower-case members instead of in text order. Placement inside a class
        /// has no effect on a const, which every member and caller can use wherever it is declared.
        /// </summary>
        public const string ADD = "ADD";
        /// <summary>
        /// Inside Constants, the simple name Attribute binds to this nested class rather than
        /// System.Attribute. Code placed in Constants that needs the system type must qualify it.
        /// </summary>
        public static class Attribute
        {
            public const string AccessLevel = "AccessLevel";
            public const string CompanyDocumentCategoryCount = "CompanyDocumentCategoryCount";
            public const string CompanyDocumentCategoryID = "CompanyDocumentCategoryID";
            public const string CompanyDocumentCategoryTittle = "CompanyDocumentCategoryTittle";
            public const string CustomEmailID = "CustomEmailID";
            public const string EmailAccountAddress = "EmailAccountAddress";
            public const string EmailAccountName = "EmailAccountName";
            public const string EmailAccountPwd = "EmailAccountPwd";
            public const string EmailConfigID = "EmailConfigID";
            public const string EmailLogPassword = "EmailLogPassword";
            public const string EmailServerType = "EmailServerType";
            public const string SendEmailLogName = "SendEmailLogName";
            public const string SendEmailLogPassword = "SendEmailLogPassword";
            public const string exchangeServerLocation = "exchangeServerLocation";
        }
        /// <summary>
        /// Two levels of nesting: the one key is reached as Constants.DAOProperties.METHOD.CD, and
        /// its text matches no other constant.
        /// </summary>
        public static class DAOProperties
        {
            public static class METHOD
            {
                public const string CD = "CD";
            }
        }
        /// <summary>
        /// DEPARTMENT_DIVISION_HEAD and Department_Division_Head (1964) are two nested classes
        /// whose names differ only in case, so C# treats them as distinct types. CODE here has the
        /// same text as CommonDBConst.CODE, and EMPLOYEE_NAME equals DatabaseField.EMPLOYEE_NAME.
        /// </summary>
        public static class DEPARTMENT_DIVISION_HEAD
        {
            public const string CODE = "CODE";
            public const string DELETE_INTIATE = "DELETE_INTIATE";
            public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
        }
        /// <summary>
        /// These 27 keys are reached as Constants.DataAction.Name. InsertValue, InsertBasicValue,
        /// InsertItemValue and InsertMasterValue are four separate keys.
        /// </summary>
        public static class DataAction
        {
            public const string ActiveGratuityValue = "ActiveGratuityValue";
            public const string AssignPCSetupValue = "AssignPCSetupValue";
            public const string AssignTerminalValue = "AssignTerminalValue";
            public const string BasicGratuityValue = "BasicGratuityValue";
            public const string BasicValue = "BasicValue";
            public const string ChangeModeValue = "ChangeModeValue";
            public const string DeleteBasicValue = "DeleteBasicValue";
            public const string DeleteItemValue = "DeleteItemValue";
            public const string DeleteMasterValue = "DeleteMasterValue";
            public const string DetailGratuityValue = "DetailGratuityValue";
            public const string DropdownListEntryGrade = "DropdownListEntryGrade";
            public const string DropdownListGratuitySchemeAssignIntCodeValue = "DropdownListGratuitySchemeAssignIntCodeValue";
            public const string DropdownListGratuitySchemeAssignValue = "DropdownListGratuitySchemeAssignValue";
            public const string DropdownListGratuityValue = "DropdownListGratuityValue";
            public const string DropdownListValue = "DropdownListValue";
            public const string EmployeeFPTempHistory = "EmployeeFPTempHistory";
            public const string EmployeeFPTempList = "EmployeeFPTempList";
            public const string EmployeeFPTemplate = "EmployeeFPTemplate";
            public const string EmployeeLocation = "EmployeeLocation";
            public const string InsertBasicValue = "InsertBasicValue";
            public const string InsertItemValue = "InsertItemValue";
            public const string InsertMasterValue = "InsertMasterValue";
            public const string InsertValue = "InsertValue";
            public const string UnAssignedPCSetupValue = "UnAssignedPCSetupValue";
            public const string UnAssignedTOATerminalValue = "UnAssignedTOATerminalValue";
            public const string UpdateBasicValue = "UpdateBasicValue";
            public const string UpdateMasterValue = "UpdateMasterValue";
        }
        /// <summary>
        /// Four keys, reached as Constants.DataImport.Name. They match no other constant.
        /// </summary>
        public static class DataImport
        {
            public const string GetColumnName = "GetColumnName";
            public const string GetExcelWorkSheetNames = "GetExcelWorkSheetNames";
            public const string GetExecuteDataTable = "GetExecuteDataTable";
            public const string GetExecuteSchemaTable = "GetExecuteSchemaTable";
        }
        /// <summary>
        /// Constants.DateFormat is a nested class, while Constants.Format.DateFormat (1979) is a
        /// string constant. Inside Format, the name DateFormat binds to that string.
        /// </summary>
        public static class DateFormat
        {
            public const string DisplayDateTimeSecond = "DisplayDateTimeSecond";
        }
        /// <summary>
        /// CODE, NAME and PID have the same text as CommonDBConst.CODE, NAME and PID, so
        /// Constants.Department.PID and CommonDBConst.PID name one entry.
        /// </summary>
        public static class Department
        {
            public const string CODE = "CODE";
            public const string NAME = "NAME";
            public const string PID = "PID";
        }
        /// <summary>
        /// NAME has the same text as Constants.NAME, Constants.Department.NAME and
        /// Constants.Holiday.NAME. DIVISIONHEADCODE matches only Constants.DIVISIONHEAD's first
        /// part, which doesn't count as a match.
        /// </summary>
        public static class Department_Division_Head
        {
            public const string DIVISIONHEADCODE = "DIVISIONHEADCODE";
            public const string NAME = "NAME";
        }
        /// <summary>
        /// Amount has the same text as HRDomainSchema's two ColumnNames.Amount members and
        /// Incrementview.ColumnNames.Amount. LevelIDFrom and LevelIDTo differ from
        /// Parameters.strLevelIDFrom and strLevelIDTo.
        /// </summary>
        public static class Field
        {
            public const string Amount = "Amount";
            public const string GratuityDescription = "GratuityDescription";
            public const string LevelIDFrom = "LevelIDFrom";
            public const string LevelIDTo = "LevelIDTo";
            public const string PostHeader = "PostHeader";
        }
        public static class Format
        {
            public const string DateFormat = "DateFormat";
        }
        /// <summary>
        /// PID, NAME and REMARKS share their text with CommonDBConst.PID, Constants.NAME and
        /// ConstReim.REMARKS. DATE also equals MessageTypes.DATE.
        /// </summary>
        public static class Holiday
        {
            public const string DATE = "DATE";
            public const string NAME = "NAME";
            public const string PID = "PID";
            public const string REMARKS = "REMARKS";
            public const string TYPE = "TYPE";
        }
        /// <summary>
        /// One key, V6, reached as Constants.IPModel.V6. Parameters.strIPModel is a separate key.
        /// </summary>
        public static class IPModel
        {
            public const string V6 = "V6";
        }
        /// <summary>
        /// Unlike almost every other constant in the namespace, these hold literal values rather
        /// than their own names: two characters and the text "0".
        /// </summary>
        public static class Intconstants
        {
            /// <summary>
            /// A char const, so it can be passed straight to string.Split(char). For example,
            /// "A,B".Split(STR_COMMA_SYMBOL_CHAR) yields {"A","B"}, while "A,,B" yields three
            /// parts, the middle one empty.
            /// </summary>
            public const char STR_COMMA_SYMBOL_CHAR = ',';
            /// <summary>
            /// The pipe character as a char. "1|2|3".Split(STR_PIPE_SYMBOL_CHAR) yields three
            /// parts, and a text with no pipe yields a one-element array holding the whole text.
            /// </summary>
            public const char STR_PIPE_SYMBOL_CHAR = '|';
            /// <summary>
            /// Holds the one-character text "0", the same as CoreKeys.STR_ZERO. Comparison is by
            /// text, so "00" or " 0" do not equal it, while int.Parse(STR_ZERO) gives 0.
            /// </summary>
            public const string STR_ZERO = "0";
        }
        /// <summary>
        /// KeyField, PID1 and SUPERIOR sit between the nested classes. Placement has no effect on a
        /// const, which is reached as Constants.KeyField wherever it is declared.
        /// </summary>
        public const string KeyField = "KeyField";
        /// <summary>
        /// Save, Delete and SelectAll have the same text as Actions.Save, Actions.Delete and
        /// Constants.SelectAll. The numbered members, such as SelectAll1 to SelectAll4 and
        /// UpdateSpDetails1 and 2, are separate keys, not variants derived in code.
        /// </summary>
        public static class Methods
        {
            public const string Confirm = "Confirm";
            public const string ConfirmDetail = "ConfirmDetail";
            public const string ConfirmPopUp = "ConfirmPopUp";
            public const string Delete = "Delete";
            public const string DeleteCTCVariables = "DeleteCTCVariables";
            public const string DeleteSalStructure = "DeleteSalStructure";
            public const string ImportDataExcel = "ImportDataExcel";
            public const string Reject = "Reject";
            public const string RejectPopUp = "RejectPopUp";
            public const string RejectStatus = "RejectStatus";
            public const string Save = "Save";
            public const string SaveSp = "SaveSp";
            public const string SaveSpDetails = "SaveSpDetails";
            public const string SelectAll = "SelectAll";
            public const string SelectAll1 = "SelectAll1";
            public const string SelectAll2 = "SelectAll2";
            public const string SelectAll3 = "SelectAll3";
            public const string SelectAll3AllExcel = "SelectAll3AllExcel";
            public const string SelectAll4 = "SelectAll4";
            public const string SelectAll4AllExcel = "SelectAll4AllExcel";
            public const string SelectAll5AllExcel = "SelectAll5AllExcel";
            public const string SelectAll6AllExcel = "SelectAll6AllExcel";
            public const string SelectAll7AllExcel = "SelectAll7AllExcel";
            public const string SelectAll8AllExcel = "SelectAll8AllExcel";
            public const string SelectAll9AllExcel = "SelectAll9AllExcel";
            public const string SelectAll9AllExcel1 = "SelectAll9AllExcel1";
            public const string SelectAllApplicant = "SelectAllApplicant";
            public const string SelectAllApplicantDetails = "SelectAllApplicantDetails";
            public const string SelectAllCTCOfferLetter = "SelectAllCTCOfferLetter";
            public const string SelectAllCTCVariables = "SelectAllCTCVariables";
            public const string SelectAllDataSet = "SelectAllDataSet";
            public const string SelectAllDataSet1 = "SelectAllDataSet1";
            public const string SelectAllDataSet2 = "SelectAllDataSet2";
            public const string SelectAllDataSetPSO = "SelectAllDataSetPSO";
            public const string SelectAllEmployee = "SelectAllEmployee";
            public const string SelectAllIndemnityBond = "SelectAllIndemnityBond";
            public const string SelectAllProposedAppointmentScheme = "SelectAllProposedAppointmentScheme";
            public const string SelectAllSecrecyAndNonCompeteAgreement = "SelectAllSecrecyAndNonCompeteAgreement";
            public const string SelectAllSp = "SelectAllSp";
            public const string SelectAllWithRelatedEntity = "SelectAllWithRelatedEntity";
            public const string SelectDataReport = "SelectDataReport";
            public const string SelectDataSet = "SelectDataSet";
            public const string SelectSalStructure = "SelectSalStructure";
            public const string SelectSalStructure1 = "SelectSalStructure1";
            public const string SelectSheetNames = "SelectSheetNames";
            public const string UpdateConfirmStatus = "UpdateConfirmStatus";
            public const string UpdateSalStructure = "UpdateSalStructure";
            public const string UpdateSalStructure1 = "UpdateSalStructure1";
            public const string UpdateSalStructureDetail = "UpdateSalStructureDetail";
            public const string UpdateSalStructurePayItem = "UpdateSalStructurePayItem";
            public const string UpdateSpDetails = "UpdateSpDetails";
            public const string UpdateSpDetails1 = "UpdateSpDetails1";
            public const string UpdateSpDetails2 = "UpdateSpDetails2";
            public const string UpdateStatus = "UpdateStatus";
            public const string ValidateDocument = "ValidateDocument";
        }
        /// <summary>
        /// One key, PostUploadingRoutine, reached as Constants.Model.PostUploadingRoutine.
        /// EasyPayKey.Model is a different nested class.
        /// </summary>
        public static class Model
        {
            public const string PostUploadingRoutine = "PostUploadingRoutine";
        }
        /// <summary>
        /// Inside Constants, the name Modules binds to this nested class and hides the top-level
        /// EasyPay.Modules. Its Administation has the same text as EasyPay.Modules.Administation,
        /// so both reach one entry.
        /// </summary>
        public static class Modules
        {
            public const string Administation = "Administation";
        }
        /// <summary>
        /// One key, UpdateConditon, reached as Constants.Operator.UpdateConditon and spelled
        /// exactly as declared.
        /// </summary>
        public static class Operator
        {
            public const string UpdateConditon = "UpdateConditon";
        }
        public const string PID1 = "PID1";
        /// <summary>
        /// Each key holds a lower-case prefix and a word, such as strCode or intYear. The prefix is
        /// part of the text, so strCode and a plain Code differ.
        /// </summary>
        public static class Parameters
        {
            public const string blnShowUnclassified = "blnShowUnclassified";
            public const string dblAmount = "dblAmount";
            public const string dblTotal = "dblTotal";
            public const string dblUnpaidAmount = "dblUnpaidAmount";
            public const string enumMode = "enumMode";
            public const string intEntityID = "intEntityID";
            public const string intTransId = "intTransId";
            public const string intUserID = "intUserID";
            public const string intYear = "intYear";
            public const string strAction = "strAction";
            public const string strCode = "strCode";
            public const string strDate = "strDate";
            public const string strDateFrom = "strDateFrom";
            public const string strDateTo = "strDateTo";
            public const string strDescription = "strDescription";
            public const string strDevices = "strDevices";
            public const string strEmployeeNo = "strEmployeeNo";
            public const string strIPModel = "strIPModel";
            public const string strKeys = "strKeys";
            public const string strLevelIDFrom = "strLevelIDFrom";
            public const string strLevelIDTo = "strLevelIDTo";
            public const string strPostHeader = "strPostHeader";
        }
        /// <summary>
        /// noOfPayRuns has the same text as Constants.noOfPayRuns, and empId equals
        /// FieldIndexTable.empId. runNum and runNumber are two keys, and the qp keys are declared
        /// in text order, so qp10 comes before qp2.
        /// </summary>
        public static class ProjectionConstants
        {
            public const string combResult = "combResult";
            public const string empId = "empId";
            public const string employeeIds = "employeeIds";
            public const string inProfile = "inProfile";
            public const string logFrom = "logFrom";
            public const string logRemark = "logRemark";
            public const string logTo = "logTo";
            public const string noOfPayRuns = "noOfPayRuns";
            public const string payHeadId = "payHeadId";
            public const string payPeriodId = "payPeriodId";
            public const string payRun = "payRun";
            public const string qp1 = "qp1";
            public const string qp10 = "qp10";
            public const string qp11 = "qp11";
            public const string qp12 = "qp12";
            public const string qp13 = "qp13";
            public const string qp14 = "qp14";
            public const string qp15 = "qp15";
            public const string qp2 = "qp2";
            public const string qp3 = "qp3";
            public const string qp7 = "qp7";
            public const string qp8 = "qp8";
            public const string qp9 = "qp9";
            public const string runNum = "runNum";
            public const string runNumber = "runNumber";
            public const string tdsOption = "tdsOption";
            public const string winTax = "winTax";
            public const string windDur = "windDur";
        }
        /// <summary>
        /// Delete has the same text as Actions.Delete and the other Delete constants. The Get keys
        /// are separate entries, for example GetRecordByCustomEmailID and GetRecordByEmailConfigID.
        /// </summary>
        public static class Query
        {
            public const string Delete = "Delete";
            public const string DeleteByCustomEmailID = "DeleteByCustomEmailID";
            public const string GetCategoryAllRecord = "GetCategoryAllRecord";
            public const string GetCategoryByFolderID = "GetCategoryByFolderID";
            public const string GetCategoryByTittle = "GetCategoryByTittle";
            public const string GetCategoryRecordByCategoryID = "GetCategoryRecordByCategoryID";
            public const string GetEmailConfig = "GetEmailConfig";
            public const string GetRecordByCustomEmailID = "GetRecordByCustomEmailID";
            public const string GetRecordByEmailConfigID = "GetRecordByEmailConfigID";
        }
        /// <summary>
        /// One key, QueryName, reached as Constants.Request.QueryName.
        /// </summary>
        public static class Request
        {
            public const string QueryName = "QueryName";
        }
        /// <summary>
        /// SUPERIOR is declared between nested classes. As a const, its position does not change
        /// how it is reached.
        /// </summary>
        public const string SUPERIOR = "SUPERIOR";
        /// <summary>
        /// Grade has the same text as AppSettings.PMS_ModelSettings.Grade. GratuityScheme and
        /// GratuitySchemeD also appear in WhereClause with the same text.
        /// </summary>
        public static class Table
        {
            public const string Grade = "Grade";
            public const string GratuityItem = "GratuityItem";
            public const string GratuityScheme = "GratuityScheme";
            public const string GratuitySchemeD = "GratuitySchemeD";
        }
        /// <summary>
        /// Five keys with the prefix CRUDC_, reached as Constants.UserMessages.Name. They match no
        /// constant elsewhere.
        /// </summary>
        public static class UserMessages
        {
            public const string CRUDC_Delete = "CRUDC_Delete";
            public const string CRUDC_RecordAlreadyExist = "CRUDC_RecordAlreadyExist";
            public const string CRUDC_Save = "CRUDC_Save";
            public const string CRUDC_System_Error = "CRUDC_System_Error";
            public const string CRUDC_Update = "CRUDC_Update";
        }
        /// <summary>
        /// GratuityScheme and GratuitySchemeD have the same text as Constants.Table's members. If
        /// both classes feed one store, Table.GratuityScheme and WhereClause.GratuityScheme name
        /// the same entry.
        /// </summary>
        public static class WhereClause
        {
            public const string GratuityScheme = "GratuityScheme";
            public const string GratuitySchemeD = "GratuitySchemeD";
        }
    }

    /// <summary>
    /// Three keys matching no constant elsewhere. Screen is also the name of a nested class in
    /// DaoAttribute, but a class and a string never meet.
    /// </summary>
    public class ConstantsTable
    {
        protected ConstantsTable() { }
        public const string Screen = "Screen";
        public const string clist_mgtContacts = "clist_mgtContacts";
        public const string clist_supervisorContacts = "clist_supervisorContacts";
    }

    /// <summary>
    /// Insert has the same text as DataLayerConstants.Insert and PropertyValues.Insert, and differs
    /// from the upper-case INSERT keys. modifiedBy and modifiedOn differ in case from
    /// PayConstants.ModifiedBy and ModifiedOn.
    /// </summary>
    public class Constents
    {
        protected Constents() { }
        public const string Attendance = "Attendance";
        public const string Import = "Import";
        public const string Insert = "Insert";
        public const string MigrationTools = "MigrationTools";
        public const string OptimizeTables = "OptimizeTables";
        public const string QuerytoExecute = "QuerytoExecute";
        public const string ReferenceID = "ReferenceID";
        public const string UpdateTables = "UpdateTables";
        public const string empModifiedOn = "empModifiedOn";
        public const string modifiedBy = "modifiedBy";
        public const string modifiedOn = "modifiedOn";
    }

    /// <summary>
    /// Most keys hold their own names, but STR_ZERO holds "0", while STR_ONE holds the text
    /// STR_ONE. The two therefore behave differently when compared with numeric text.
    /// </summary>
    public class CoreKeys
    {
        protected CoreKeys() { }
        public const string BANK_STATEMENT = "BANK_STATEMENT";
        public const string BANK_STATEMENT_DETAIL = "BANK_STATEMENT_DETAIL";
        public const string BANK_STATEMENT_DETAIL_DROPDOWNLIST = "BANK_STATEMENT_DETAIL_DROPDOWNLIST";
        public const string BANK_STATEMENT_DETAIL_LIST = "BANK_STATEMENT_DETAIL_LIST";
        public const string BANK_STATEMENT_FROM_REPLACE_COLUMN_LIST = "BANK_STATEMENT_FROM_REPLACE_COLUMN_LIST";
        public const string BANK_STATEMENT_LIST = "BANK_STATEMENT_LIST";
        public const string BONUS = "BONUS";
        public const string BONUS_CALCULATION = "BONUS_CALCULATION";
        public const string BONUS_DELETE = "BONUS_DELETE";
        public const string BONUS_DICTIONARY_LOAD = "BONUS_DICTIONARY_LOAD";
        public const string BONUS_DICTIONARY_LOAD_BONUSTYPE = "BONUS_DICTIONARY_LOAD_BONUSTYPE";
        public const string BONUS_DICTIONARY_LOAD_OBJECT = "BONUS_DICTIONARY_LOAD_OBJECT";
        public const string BONUS_GENERATE = "BONUS_GENERATE";
        public const string BONUS_LIST = "BONUS_LIST";
        public const string BONUS_MARK_AS_PAID = "BONUS_MARK_AS_PAID";
        public const string BONUS_POLICY = "BONUS_POLICY";
        public const string BONUS_POLICY_EE_SALARY_DROPDOWNLIST = "BONUS_POLICY_EE_SALARY_DROPDOWNLIST";
        public const string BONUS_POLICY_MAIN = "BONUS_POLICY_MAIN";
        public const string BONUS_POLICY_OPEN = "BONUS_POLICY_OPEN";
        public const string BONUS_PREVIEW = "BONUS_PREVIEW";
        public const string BONUS_ROLLBACK = "BONUS_ROLLBACK";
        public const string BONUS_RPT = "BONUS_RPT";
        public const string EMPLOYEE_SALARY = "EMPLOYEE_SALARY";
        public const string M_LOAD = "M_LOAD";
        public const string M_MODEL = "M_MODEL";
        public const string REPLACE_COLUMN_LIST = "REPLACE_COLUMN_LIST";
        public const string ATTD_REC = "ATTD_REC";
        public const string EMAIL_EXCEPTION = "EMAIL_EXCEPTION";
        public const string EMPREC = "EMPREC";
        public const string EMP_REC = "EMP_REC";
        public const string EXCEPTION = "EXCEPTION";
        public const string MSG = "MSG";
        public const string SELECTMONTH = "SELECTMONTH";
        /// <summary>
        /// STR_ONE holds its own name, not the digit 1, so it equals only the text STR_ONE and
        /// never "1".
        /// </summary>
        public const string STR_ONE = "STR_ONE";
        /// <summary>
        /// Holds "0", the same as Constants.Intconstants.STR_ZERO. A value read back as "0" equals
        /// both.
        /// </summary>
        public const string STR_ZERO = "0";
        public const string TABLE = "TABLE";
    }

    /// <summary>
    /// COMPANY_ID has the same text as ConstReim.COMPANY_ID and DBFields.HR.LoginInfo.COMPANY_ID.
    /// RIGHTS_OVERRIDE and RIGHTS_WHERE_CLAUSE are text keys, separate from the int
    /// RightsOverrideOptions.Override.
    /// </summary>
    public class DALConstants
    {
        protected DALConstants() { }
        public const string COMPANY_ID = "COMPANY_ID";
        public const string EMP_LEAVE_CODE = "EMP_LEAVE_CODE";
        public const string RIGHTS_OVERRIDE = "RIGHTS_OVERRIDE";
        public const string RIGHTS_WHERE_CLAUSE = "RIGHTS_WHERE_CLAUSE";
        public const string UID = "UID";
    }

    /// <summary>
    /// Seven keys matching no constant elsewhere. CRUDModeKey differs from every CRUDMode constant
    /// by its suffix.
    /// </summary>
    public class DAOConstants
    {
        protected DAOConstants() { }
        public const string AllLeaves = "AllLeaves";
        public const string CRUDModeKey = "CRUDModeKey";
        public const string DIRECTORATE = "DIRECTORATE";
        public const string DynamicID = "DynamicID";
        public const string FilterByUserRights = "FilterByUserRights";
        public const string STOREID = "STOREID";
        public const string TertiaryID = "TertiaryID";
    }

    /// <summary>
    /// Type has the same text as Fields.Type, Keys.Type, MessageTypes.Type and
    /// EasyPayKey.DailyOutputConfig.Type. Changed and Selected match nothing elsewhere.
    /// </summary>
    public class DAOFields
    {
        protected DAOFields() { }
        public const string Changed = "Changed";
        public const string Selected = "Selected";
        public const string Type = "Type";
        /// <summary>
        /// HeadCode has the same text as DAOFields.CalculationTable.HeadCode. DeductionFrom and
        /// DeductionTo are separate keys.
        /// </summary>
        public static class CalculationCB
        {
            public const string DeductionFrom = "DeductionFrom";
            public const string DeductionPercentage = "DeductionPercentage";
            public const string DeductionTo = "DeductionTo";
            public const string HeadCode = "HeadCode";
            public const string Ismaximum = "Ismaximum";
        }
        /// <summary>
        /// Flag1 to Flag5 are five separate keys, and MultAmounts and MultipleAmounts are two.
        /// IsActive has the same text as EasyPayKey.Employee.IsActive, UserName equals
        /// PayConstants.UserName, TransactionType equals _modelkey.TransactionType, and Sequence
        /// equals EasyPayKey.DailyOutputConfig.Sequence.
        /// </summary>
        public static class CalculationTable
        {
            public const string ARC = "ARC";
            public const string AltTax = "AltTax";
            public const string Category = "Category";
            public const string CndnHardConstant = "CndnHardConstant";
            public const string CndnHardMax = "CndnHardMax";
            public const string CndnHardMin = "CndnHardMin";
            public const string CndnNature = "CndnNature";
            public const string CndnPayScale = "CndnPayScale";
            public const string CndnTableHeadCode = "CndnTableHeadCode";
            public const string CndnTableSource = "CndnTableSource";
            public const string CndnType = "CndnType";
            public const string Description = "Description";
            public const string EmpRank = "EmpRank";
            public const string ExcessTaxNature = "ExcessTaxNature";
            public const string Executable = "Executable";
            public const string FinPeriodTo = "FinPeriodTo";
            public const string Flag1 = "Flag1";
            public const string Flag2 = "Flag2";
            public const string Flag3 = "Flag3";
            public const string Flag4 = "Flag4";
            public const string Flag5 = "Flag5";
            public const string GTS = "GTS";
            public const string HeadCode = "HeadCode";
            public const string HeadName = "HeadName";
            public const string HeadType = "HeadType";
            public const string Hold = "Hold";
            public const string InterestType = "InterestType";
            public const string IsActive = "IsActive";
            public const string IsGTSSnF = "IsGTSSnF";
            public const string IsHoldByParent = "IsHoldByParent";
            public const string IsLTA = "IsLTA";
            public const string LTA = "LTA";
            public const string LookupHead = "LookupHead";
            public const string LowerBound = "LowerBound";
            public const string Matched = "Matched";
            public const string MultAmounts = "MultAmounts";
            public const string MultipleAmounts = "MultipleAmounts";
            public const string Nature = "Nature";
            public const string ParentHead = "ParentHead";
            public const string ParentHeadCode = "ParentHeadCode";
            public const string ParentSum = "ParentSum";
            public const string Precedence = "Precedence";
            public const string Priority = "Priority";
            public const string RecordNo = "RecordNo";
            public const string RoundOff = "RoundOff";
            public const string RunWise = "RunWise";
            public const string Section = "Section";
            public const string SectionId = "SectionId";
            public const string Sequence = "Sequence";
            public const string Sid = "Sid";
            public const string Skip = "Skip";
            public const string TaxApplicable = "TaxApplicable";
            public const string TaxableIncome = "TaxableIncome";
            public const string TransactionType = "TransactionType";
            public const string UpperBound = "UpperBound";
            public const string UserName = "UserName";
        }
        /// <summary>
        /// Description has the same text as DAOFields.CalculationTable.Description,
        /// Common.Description, Fields.Description and EasyPayKey.DailyOutputConfig.Description.
        /// </summary>
        public static class Payroll
        {
            public const string Description = "Description";
        }
    }

    /// <summary>
    /// Three keys sharing the prefix RCR_. RCR_CandidateEnrollInfo and
    /// RCR_CandidateEnrollInfo_Check are distinct.
    /// </summary>
    public class DAOKeyPrefix
    {
        protected DAOKeyPrefix() { }
        public const string RCR_CandidateCommunication = "RCR_CandidateCommunication";
        public const string RCR_CandidateEnrollInfo = "RCR_CandidateEnrollInfo";
        public const string RCR_CandidateEnrollInfo_Check = "RCR_CandidateEnrollInfo_Check";
    }

    /// <summary>
    /// Only nested classes: CalculationTable, holding twenty keys, and Section, holding two.
    /// DAOUtilMethods.CalculationTable is a different type from the classes of that name in
    /// DAOFields and ApplicationMessage.
    /// </summary>
    public class DAOUtilMethods
    {
        protected DAOUtilMethods() { }
        public static class CalculationTable
        {
            public const string GetAssignedHead = "GetAssignedHead";
            public const string GetAssignedHeadWithHeadCode = "GetAssignedHeadWithHeadCode";
            public const string GetAssignedHeads = "GetAssignedHeads";
            public const string GetCalculationLogItems = "GetCalculationLogItems";
            public const string GetCalculationOrder = "GetCalculationOrder";
            public const string GetCalculationSettingsInRun = "GetCalculationSettingsInRun";
            public const string GetCalculationTableHead = "GetCalculationTableHead";
            public const string GetCalculationTableRow = "GetCalculationTableRow";
            public const string GetDeductions = "GetDeductions";
            public const string GetEarnings = "GetEarnings";
            public const string GetHeadInfo = "GetHeadInfo";
            public const string GetLevelHeadInfo = "GetLevelHeadInfo";
            public const string GetLinks = "GetLinks";
            public const string GetLookupData = "GetLookupData";
            public const string GetLookupTable = "GetLookupTable";
            public const string GetNetPayRanges = "GetNetPayRanges";
            public const string GetPayScales = "GetPayScales";
            public const string LoadLinks = "LoadLinks";
            public const string LoadOnAdd = "LoadOnAdd";
            public const string SaveNetPayRange = "SaveNetPayRange";
        }
        /// <summary>
        /// Inside DAOUtilMethods, Section is this nested class. The string
        /// DAOFields.CalculationTable.Section is unrelated to it.
        /// </summary>
        public static class Section
        {
            public const string NetPay = "NetPay";
            public const string PayCodes = "PayCodes";
        }
    }

    /// <summary>
    /// Five keys matching no constant elsewhere. DBFIELD_USERID differs from the many USERID and
    /// UserID keys.
    /// </summary>
    public class DBFieldName
    {
        protected DBFieldName() { }
        public const string DBACTION = "DBACTION";
        public const string DBFIELD_OT_DESCRIPTION = "DBFIELD_OT_DESCRIPTION";
        public const string DBFIELD_OT_PRIORITY = "DBFIELD_OT_PRIORITY";
        public const string DBFIELD_OT_RULENAME = "DBFIELD_OT_RULENAME";
        public const string DBFIELD_USERID = "DBFIELD_USERID";
    }

    /// <summary>
    /// Two levels of nesting. Keys are reached as DBFields.HR.LoginInfo.LOGINNAME and
    /// DBFields.HR.EmployeeOthers.OTHER_AMOUNT.
    /// </summary>
    public class DBFields
    {
        protected DBFields() { }
        public static class HR
        {
            public static class EmployeeOthers
            {
                public const string OTHER_AMOUNT = "OTHER_AMOUNT";
            }
            /// <summary>
            /// LOGINNAME and PASSWORD have the same text as DBParams.LOGINNAME and
            /// DBParams.PASSWORD, and COMPANY_ID equals DALConstants.COMPANY_ID.
            /// PayConstants.LoginName differs in case.
            /// </summary>
            public static class LoginInfo
            {
                public const string COMPANY_ID = "COMPANY_ID";
                public const string LOGINNAME = "LOGINNAME";
                public const string PASSWORD = "PASSWORD";
            }
        }
    }

    /// <summary>
    /// DBKEYS and DBKeys (next) differ only in case and are two types, so a reference must match
    /// the case exactly. ACTION here has the same text as Constants.ACTION, DPKeys.ACTION and
    /// M.ACTION.
    /// </summary>
    public class DBKEYS
    {
        protected DBKEYS() { }
        public const string ACTION = "ACTION";
        public const string User_Code = "User_Code";
        public const string User_ID = "User_ID";
        public const string User_Password = "User_Password";
    }

    /// <summary>
    /// Nine keys matching no constant elsewhere. Their text differs from DBKEYS's members, so the
    /// two classes never reach each other's entries.
    /// </summary>
    public class DBKeys
    {
        protected DBKeys() { }
        public const string DESCRIPTION = "DESCRIPTION";
        public const string EDUCATION = "EDUCATION";
        public const string EDUCATION_ID = "EDUCATION_ID";
        public const string EMPLOYEE_NO = "EMPLOYEE_NO";
        public const string FIELD_ID = "FIELD_ID";
        public const string INDUSTRY_ID = "INDUSTRY_ID";
        public const string INDUSTRY_NAME = "INDUSTRY_NAME";
        public const string ISACTIVE = "ISACTIVE";
        public const string TRANSACTION_TYPE = "TRANSACTION_TYPE";
    }

    /// <summary>
    /// DBParam and DBParams (below) differ only by a final s and are two types. DBParam's KEY_ keys
    /// match nothing elsewhere.
    /// </summary>
    public class DBParam
    {
        protected DBParam() { }
        public const string KEY_AFTER_DATA = "KEY_AFTER_DATA";
        public const string KEY_AMOUNT = "KEY_AMOUNT";
        public const string KEY_BEFORE_DATA = "KEY_BEFORE_DATA";
        public const string KEY_DATE = "KEY_DATE";
        public const string KEY_DISTRIBUTION_PID = "KEY_DISTRIBUTION_PID";
        public const string KEY_MODE = "KEY_MODE";
        public const string KEY_QUERY = "KEY_QUERY";
        public const string KEY_REASON = "KEY_REASON";
        public const string KEY_REMARKS = "KEY_REMARKS";
        public const string KEY_TRANSACTION_PID = "KEY_TRANSACTION_PID";
        public const string KEY_TYPE_PID = "KEY_TYPE_PID";
    }

    /// <summary>
    /// CRUDMODE has the same text as ModelConstants.CRUDMODE. LOGINNAME and PASSWORD equal
    /// DBFields.HR.LoginInfo's members.
    /// </summary>
    public class DBParams
    {
        protected DBParams() { }
        public const string CRUDMODE = "CRUDMODE";
        public const string LOGINNAME = "LOGINNAME";
        public const string PASSWORD = "PASSWORD";
    }

    /// <summary>
    /// One key, RCR_Employee, matching no other constant.
    /// </summary>
    public class DBTypes
    {
        protected DBTypes() { }
        public const string RCR_Employee = "RCR_Employee";
    }

    /// <summary>
    /// ACTION, DELETE, INSERT, SAVE, UPDATE, MODE and LOAD_DETAILS have the same text as the
    /// Constants members of those names, and LOAD equals M.LOAD. LOAD_LIST, LOAD_DS and the other
    /// LOAD_ keys are separate entries.
    /// </summary>
    public class DPKeys
    {
        protected DPKeys() { }
        public const string ACTION = "ACTION";
        public const string COURSE_PID = "COURSE_PID";
        public const string DELETE = "DELETE";
        public const string DELETEATTDREC = "DELETEATTDREC";
        public const string DELETEEMPCOURSEREC = "DELETEEMPCOURSEREC";
        public const string ENCASH = "ENCASH";
        public const string ENCASHUPDATE = "ENCASHUPDATE";
        public const string E_MONTH_PID = "E_MONTH_PID";
        public const string INSERT = "INSERT";
        public const string INSERTAPPROVALDATA = "INSERTAPPROVALDATA";
        public const string IS_MAIL = "IS_MAIL";
        public const string IS_UPDATE = "IS_UPDATE";
        public const string LEAVE_CODE = "LEAVE_CODE";
        public const string LOAD = "LOAD";
        public const string LOADCAPACITYLIST = "LOADCAPACITYLIST";
        public const string LOADDETAILSBYCODE = "LOADDETAILSBYCODE";
        public const string LOADEMPDETAILSBYCODE = "LOADEMPDETAILSBYCODE";
        public const string LOADPENDINGTRAININGDS = "LOADPENDINGTRAININGDS";
        public const string LOADTEAMLIST = "LOADTEAMLIST";
        public const string LOAD_DETAILS = "LOAD_DETAILS";
        public const string LOAD_DS = "LOAD_DS";
        public const string LOAD_EMPLISTBYPID = "LOAD_EMPLISTBYPID";
        public const string LOAD_EMPL_NAME = "LOAD_EMPL_NAME";
        public const string LOAD_EMPL_PAY_NAME = "LOAD_EMPL_PAY_NAME";
        public const string LOAD_ITEM_GRID = "LOAD_ITEM_GRID";
        public const string LOAD_LIST = "LOAD_LIST";
        public const string LOAD_MONTH_NAME = "LOAD_MONTH_NAME";
        public const string LOAD_MONTH_VALUE = "LOAD_MONTH_VALUE";
        public const string LOAD_MONTH_VALUE_LIST = "LOAD_MONTH_VALUE_LIST";
        public const string LOAD_PART_NO = "LOAD_PART_NO";
        public const string LOAD_PAY_VALUE = "LOAD_PAY_VALUE";
        public const string LOAD_RECORD = "LOAD_RECORD";
        public const string LOAD_UDF_LIST = "LOAD_UDF_LIST";
        public const string LOGIN_USER_ID = "LOGIN_USER_ID";
        public const string MODE = "MODE";
        public const string MONTHLY_VALUES_LIST_BY_YEAR_EID = "MONTHLY_VALUES_LIST_BY_YEAR_EID";
        public const string MONTH_PID = "MONTH_PID";
        public const string MONTH_YEAR = "MONTH_YEAR";
        public const string OBJMODE = "OBJMODE";
        public const string PREVIOUSMONTH = "PREVIOUSMONTH";
        public const string RETRIEVECURRENTMONTH = "RETRIEVECURRENTMONTH";
        public const string SAVE = "SAVE";
        public const string TEMPLATE_CODE = "TEMPLATE_CODE";
        public const string UPDATE = "UPDATE";
        public const string UPDATELEAVESTATUS = "UPDATELEAVESTATUS";
        public const string UPDATELEAVESTATUSREJECTED = "UPDATELEAVESTATUSREJECTED";
    }

    /// <summary>
    /// Eleven of these nested classes each declare a member Key, and every one of them holds the
    /// same text, Key. DaoAttribute.AtdStatusID.Key and DaoAttribute.PreviousPeriod.Key are
    /// therefore equal strings. Used as keys in one store, they name one entry, so the nesting does
    /// not keep them apart.
    /// </summary>
    public class DaoAttribute
    {
        protected DaoAttribute() { }
        public static class AtdStatusID
        {
            public const string Key = "Key";
        }
        public static class AtdSubTypeID
        {
            public const string Key = "Key";
        }
        public static class AtdTypeID
        {
            public const string Key = "Key";
        }
        public static class CurrentPeriod
        {
            public const string Key = "Key";
        }
        public static class Description
        {
            public const string Key = "Key";
        }
        public static class InsertUserID
        {
            public const string Key = "Key";
        }
        public static class IsMultipleRecord
        {
            public const string Key = "Key";
        }
        public static class IsPresent
        {
            public const string Key = "Key";
        }
        public static class PRPeriodID
        {
            public const string Key = "Key";
        }
        /// <summary>
        /// Besides the shared Key, PostMode holds fourteen keys such as PostInsert and
        /// PostUpdateLookup. PostDeleteRecord and DeletePostRecord are two distinct texts.
        /// </summary>
        public static class PostMode
        {
            public const string AutoNumber = "AutoNumber";
            public const string DeletePostRecord = "DeletePostRecord";
            public const string ElementGrid = "ElementGrid";
            public const string ExecuteGrid = "ExecuteGrid";
            public const string GetSingleRecord = "GetSingleRecord";
            public const string Key = "Key";
            public const string Lookup = "Lookup";
            public const string PostDeleteRecord = "PostDeleteRecord";
            public const string PostInsert = "PostInsert";
            public const string PostInsertLookup = "PostInsertLookup";
            public const string PostUpdate = "PostUpdate";
            public const string PostUpdateLookup = "PostUpdateLookup";
            public const string SelectAtdType = "SelectAtdType";
            public const string SelectAtdYear = "SelectAtdYear";
        }
        public static class PreviousPeriod
        {
            public const string Key = "Key";
        }
        /// <summary>
        /// CRUD has the same text as DataLayerConstants.CRUD and Props.CRUD. Screen here is a type,
        /// unlike ConstantsTable.Screen, which is a string.
        /// </summary>
        public static class Screen
        {
            public const string CRUD = "CRUD";
        }
    }

    /// <summary>
    /// Six keys sharing the prefix G_. They match no constant elsewhere.
    /// </summary>
    public class DaoName
    {
        protected DaoName() { }
        public const string G_MW_Profile = "G_MW_Profile";
        public const string G_MW_Values = "G_MW_Values";
        public const string G_MonthAvailability = "G_MonthAvailability";
        public const string G_MonthlyValues_Add = "G_MonthlyValues_Add";
        public const string G_MstUDFReport = "G_MstUDFReport";
        public const string G_MyTrainingPrograms = "G_MyTrainingPrograms";
    }

    /// <summary>
    /// Four keys. Increment here is a string, while Types.Increment is a nested class, so they
    /// never meet.
    /// </summary>
    public class DaoObjects
    {
        protected DaoObjects() { }
        public const string GroupLevel = "GroupLevel";
        public const string Increment = "Increment";
        public const string IncrementGroupPolicy = "IncrementGroupPolicy";
        public const string IncrementPolicy = "IncrementPolicy";
    }

    /// <summary>
    /// Three keys matching no constant elsewhere.
    /// </summary>
    public class Daos
    {
        protected Daos() { }
        public const string CalendarDAO = "CalendarDAO";
        public const string PFHeadMappingDAO = "PFHeadMappingDAO";
        public const string PayrunDAO = "PayrunDAO";
    }

    /// <summary>
    /// Delete, Insert and Select have the same text as Actions.Delete, Constants' Insert groups and
    /// _transtype.Select, and CRUD equals Props.CRUD. Fetch, FeachSingle and the other Fetch keys
    /// are separate entries spelled as declared.
    /// </summary>
    public class DataLayerConstants
    {
        protected DataLayerConstants() { }
        public const string COUNTMAXSMSID = "COUNTMAXSMSID";
        public const string CRUD = "CRUD";
        public const string CatValueArraay = "CatValueArraay";
        public const string CheckSMSID = "CheckSMSID";
        public const string ContactGroup = "ContactGroup";
        public const string ContactGroupDetails = "ContactGroupDetails";
        public const string Delete = "Delete";
        public const string DeleteCommand = "DeleteCommand";
        public const string DeleteSpecialization = "DeleteSpecialization";
        public const string DesBrandType = "DesBrandType";
        public const string DesCode = "DesCode";
        public const string EmpType = "EmpType";
        public const string FeachSingle = "FeachSingle";
        public const string Fetch = "Fetch";
        public const string FetchSEmployeeExpenseAll = "FetchSEmployeeExpenseAll";
        public const string FetchSMSConfigAll = "FetchSMSConfigAll";
        public const string FetchSMSConfigSingle = "FetchSMSConfigSingle";
        public const string GETEMAILID = "GETEMAILID";
        public const string GETMOBILENO = "GETMOBILENO";
        public const string GETSMSBALANCE = "GETSMSBALANCE";
        public const string GetAllSpecialization = "GetAllSpecialization";
        public const string GetSpecCode = "GetSpecCode";
        public const string Insert = "Insert";
        public const string InsertCommand = "InsertCommand";
        public const string InsertSpecialization = "InsertSpecialization";
        public const string PayGrade = "PayGrade";
        public const string PayHeadDes = "PayHeadDes";
        public const string PayID = "PayID";
        public const string PayType = "PayType";
        public const string Results = "Results";
        public const string SMSID = "SMSID";
        public const string SMSName = "SMSName";
        public const string Select = "Select";
        public const string SelectCommand = "SelectCommand";
        public const string SelectCommandType = "SelectCommandType";
        public const string SelectCommon = "SelectCommon";
        public const string SelectCommonGrade = "SelectCommonGrade";
        public const string SelectData = "SelectData";
        public const string SpecializationName = "SpecializationName";
        public const string UpdateCOMMAND = "UpdateCOMMAND";
        public const string UpdateSpecialization = "UpdateSpecialization";
        public const string Where = "Where";
        public const string YearPmn = "YearPmn";
    }

    /// <summary>
    /// Save, Update, Load and Create have the same text as the same-named constants in Actions,
    /// FireFunctions, ActionAlias and ModelRequest. Edit and Remove match nothing elsewhere.
    /// </summary>
    public class DataTransfer
    {
        protected DataTransfer() { }
        public const string Abolish = "Abolish";
        public const string CheckExistWithNew = "CheckExistWithNew";
        public const string Combo = "Combo";
        public const string Create = "Create";
        public const string Display = "Display";
        public const string Edit = "Edit";
        public const string LOP = "LOP";
        public const string Load = "Load";
        public const string LoadGrid = "LoadGrid";
        public const string PayrollCalculation = "PayrollCalculation";
        public const string Remove = "Remove";
        public const string Save = "Save";
        public const string Update = "Update";
    }

    /// <summary>
    /// TITLE_ENG_NAME, TTL_ENG_NAME and TTL_NAME are three separate keys. EMPLOYEE_NAME has the
    /// same text as Constants.DEPARTMENT_DIVISION_HEAD.EMPLOYEE_NAME.
    /// </summary>
    public class DatabaseField
    {
        protected DatabaseField() { }
        public const string APS_CODE = "APS_CODE";
        public const string CA_EMAIL = "CA_EMAIL";
        public const string CA_NAME = "CA_NAME";
        public const string CONTACT_TEL = "CONTACT_TEL";
        public const string EMAIL_ADDRESS = "EMAIL_ADDRESS";
        public const string EMPLOYEE_NAME = "EMPLOYEE_NAME";
        public const string EMP_AGE = "EMP_AGE";
        public const string EMP_MARRIED = "EMP_MARRIED";
        public const string EMP_NO = "EMP_NO";
        public const string EMP_NO_N_ID_NO = "EMP_NO_N_ID_NO";
        public const string EMP_SEX = "EMP_SEX";
        public const string EXTENSION = "EXTENSION";
        public const string JOB_TITLE = "JOB_TITLE";
        public const string TITLE_ENG_NAME = "TITLE_ENG_NAME";
        public const string TTL_ENG_NAME = "TTL_ENG_NAME";
        public const string TTL_NAME = "TTL_NAME";
    }

    /// <summary>
    /// Three levels of nesting. The one key is reached as
    /// DatabaseTables.ChildTables.FieldNames.PayMode.
    /// </summary>
    public class DatabaseTables
    {
        protected DatabaseTables() { }
        public static class ChildTables
        {
            public static class FieldNames
            {
                public const string PayMode = "PayMode";
            }
        }
    }

    /// <summary>
    /// Both keys have the same text as Constants.DeletedSuccessfully and
    /// Constants.SavedSuccessfully, and SavedSuccessfully also equals Messages.SavedSuccessfully.
    /// </summary>
    public class DefineModuleErroMsg
    {
        protected DefineModuleErroMsg() { }
        public const string DeletedSuccessfully = "DeletedSuccessfully";
        public const string SavedSuccessfully = "SavedSuccessfully";
    }

    /// <summary>
    /// CRUDMode has the same text as AppConstant.CRUDMode and the other CRUDMode constants. The
    /// StoreProc keys are eight separate entries.
    /// </summary>
    public class DefineModuleMethods
    {
        protected DefineModuleMethods() { }
        public const string AppModule = "AppModule";
        public const string CRUDMode = "CRUDMode";
        public const string DataFor = "DataFor";
        public const string EditView = "EditView";
        public const string Joke = "Joke";
        public const string ModelLayerData = "ModelLayerData";
        public const string ScreenData = "ScreenData";
        public const string StoreProcCreateNew = "StoreProcCreateNew";
        public const string StoreProcDelete = "StoreProcDelete";
        public const string StoreProcGetView = "StoreProcGetView";
        public const string StoreProcInsert = "StoreProcInsert";
        public const string StoreProcOther = "StoreProcOther";
        public const string StoreProcSearch = "StoreProcSearch";
        public const string StoreProcUpdate = "StoreProcUpdate";
        public const string StoreProcedureName = "StoreProcedureName";
    }

    /// <summary>
    /// Sixteen keys. QuestionPid and QuestionFidQuestionPid are two distinct texts, as are
    /// QuestiongroupPid and QuestiongroupFidQuestiongroupPid.
    /// </summary>
    public class DefineModulePropert
    {
        protected DefineModulePropert() { }
        public const string AppraisalquestionnaireFidAppraisalquestionnairePid = "AppraisalquestionnaireFidAppraisalquestionnairePid";
        public const string AppraisalquestionnairedetailsPid = "AppraisalquestionnairedetailsPid";
        public const string DesignationFidDesignationPid = "DesignationFidDesignationPid";
        public const string QuestionFidQuestionPid = "QuestionFidQuestionPid";
        public const string QuestionPid = "QuestionPid";
        public const string Questiondescription = "Questiondescription";
        public const string QuestiongroupFidQuestiongroupPid = "QuestiongroupFidQuestiongroupPid";
        public const string QuestiongroupPid = "QuestiongroupPid";
        public const string Questiongroupdescription = "Questiongroupdescription";
        public const string Questiongroupname = "Questiongroupname";
        public const string Questionname = "Questionname";
        public const string Questionweightage = "Questionweightage";
        public const string Sortorder = "Sortorder";
        public const string ThoughtDetail = "ThoughtDetail";
        public const string ThoughtHead = "ThoughtHead";
        public const string ThoughtPid = "ThoughtPid";
    }

    /// <summary>
    /// Two keys, TYPE_KEY and USER_ID, matching no other constant.
    /// </summary>
    public class DictionaryKeys
    {
        protected DictionaryKeys() { }
        public const string TYPE_KEY = "TYPE_KEY";
        public const string USER_ID = "USER_ID";
    }

    /// <summary>
    /// The four keys have the same text as EnumsPTAXRegistration.PTR.PtaxregistrationPid,
    /// Ptaxregistrationname, Ptaxregistrationno and EnumsPtaxChallan.PC.PtchallanPid, so either
    /// class reaches the same entries.
    /// </summary>
    public class Domain
    {
        protected Domain() { }
        public const string PtaxregistrationPid = "PtaxregistrationPid";
        public const string Ptaxregistrationname = "Ptaxregistrationname";
        public const string Ptaxregistrationno = "Ptaxregistrationno";
        public const string PtchallanPid = "PtchallanPid";
        /// <summary>
        /// A nested class holding one key, reached as Domain.M_RCR_Main.GetApplicableWFIDs.
        /// </summary>
        public static class M_RCR_Main
        {
            public const string GetApplicableWFIDs = "GetApplicableWFIDs";
        }
    }

    /// <summary>
    /// Twelve keys matching no constant elsewhere. P_MODE and MY_MODE are two separate keys.
    /// </summary>
    public class Driver
    {
        protected Driver() { }
        public const string ATTACHED_LINK = "ATTACHED_LINK";
        public const string IS_SAVE = "IS_SAVE";
        public const string MAIL_CONTENT = "MAIL_CONTENT";
        public const string MAIL_SUBJECT = "MAIL_SUBJECT";
        public const string MY_EMP_UPDATE_TEL_NO = "MY_EMP_UPDATE_TEL_NO";
        public const string MY_LETTER_TYPE = "MY_LETTER_TYPE";
        public const string MY_MODE = "MY_MODE";
        public const string MY_PARAMETERS = "MY_PARAMETERS";
        public const string P_EXTENSION = "P_EXTENSION";
        public const string P_MODE = "P_MODE";
        public const string P_MY_Tel_No = "P_MY_Tel_No";
        public const string P_USER_ID = "P_USER_ID";
    }

    /// <summary>
    /// DELETE, INSERT and UPDATE have the same text as Constants.DELETE, Constants.INSERT and
    /// Constants.UPDATE. The LOAD keys are separate entries spelled as declared.
    /// </summary>
    public class EActionType
    {
        protected EActionType() { }
        public const string COPYDATASTRUCTURE = "COPYDATASTRUCTURE";
        public const string DELETE = "DELETE";
        public const string INSERT = "INSERT";
        public const string LOADBLANK = "LOADBLANK";
        public const string LOADBULLATEMANAGERCONTENT = "LOADBULLATEMANAGERCONTENT";
        public const string LOADBULLATENAAMESBYKEYVALUE = "LOADBULLATENAAMESBYKEYVALUE";
        public const string LOADBYLIKE = "LOADBYLIKE";
        public const string LOADDETAILDATA = "LOADDETAILDATA";
        public const string LOADEXPORT = "LOADEXPORT";
        public const string LOADGRIDTBYQUERYANDCRITERIA = "LOADGRIDTBYQUERYANDCRITERIA";
        public const string LOADLISTFORGRID = "LOADLISTFORGRID";
        public const string LOADMAIN = "LOADMAIN";
        public const string LOADMAINGRID = "LOADMAINGRID";
        public const string UPDATE = "UPDATE";
    }

    /// <summary>
    /// Three keys matching no constant elsewhere.
    /// </summary>
    public class EBookmarkManager
    {
        protected EBookmarkManager() { }
        public const string BOOKMARKFORMNAME = "BOOKMARKFORMNAME";
        public const string BOOKMARKMANAGERID = "BOOKMARKMANAGERID";
        public const string BUSINESSTABLE = "BUSINESSTABLE";
    }

    /// <summary>
    /// Twenty-one keys. EMPLOYEE_CODE_SERIES, EMPLOYEE_CODE_SERIES_START_AT and
    /// EMPLOYEE_CODE_SERIES_END_AT are three separate entries.
    /// </summary>
    public class EBranch
    {
        protected EBranch() { }
        public const string BRANCHADDRESS1 = "BRANCHADDRESS1";
        public const string BRANCHADDRESS2 = "BRANCHADDRESS2";
        public const string BRANCHADDRESS3 = "BRANCHADDRESS3";
        public const string BRANCHADDRESS4 = "BRANCHADDRESS4";
        public const string BRANCHCITY = "BRANCHCITY";
        public const string BRANCHCODE = "BRANCHCODE";
        public const string BRANCHCOUNTRY = "BRANCHCOUNTRY";
        public const string BRANCHNAME = "BRANCHNAME";
        public const string BRANCHPINCODE = "BRANCHPINCODE";
        public const string BRANCHSTATE = "BRANCHSTATE";
        public const string BRANCH_ADMIN_EMPLOYEE_ID = "BRANCH_ADMIN_EMPLOYEE_ID";
        public const string BRANCH_PID = "BRANCH_PID";
        public const string EMPLOYEE_CODE_SERIES = "EMPLOYEE_CODE_SERIES";
        public const string EMPLOYEE_CODE_SERIES_END_AT = "EMPLOYEE_CODE_SERIES_END_AT";
        public const string EMPLOYEE_CODE_SERIES_START_AT = "EMPLOYEE_CODE_SERIES_START_AT";
        public const string ESIC_REGISTRATION_FID = "ESIC_REGISTRATION_FID";
        public const string LWF_REGISTRATION_FID = "LWF_REGISTRATION_FID";
        public const string PF_REGISTRATION_FID = "PF_REGISTRATION_FID";
        public const string PTAX_REGISTRATION_FID = "PTAX_REGISTRATION_FID";
        public const string REGION_FID = "REGION_FID";
        public const string TAN_REGISTRATION_FID = "TAN_REGISTRATION_FID";
    }

    /// <summary>
    /// Three keys. ECOKeyList and ECOValueList hold disjoint sets of text.
    /// </summary>
    public class ECOKeyList
    {
        protected ECOKeyList() { }
        public const string REQUESTEDCRUD = "REQUESTEDCRUD";
        public const string REQUESTFORCONTROLLER = "REQUESTFORCONTROLLER";
        public const string SAVEMODE = "SAVEMODE";
    }

    public class ECOValueList
    {
        protected ECOValueList() { }
        public const string BOOKMARKMANAGER = "BOOKMARKMANAGER";
        public const string BRANCH = "BRANCH";
    }

    /// <summary>
    /// Three keys. BRANCH_DAO and BRANCH_GRID_DAO are distinct.
    /// </summary>
    public class EDAOList
    {
        protected EDAOList() { }
        public const string BOOKMARKMANAGER_DAO = "BOOKMARKMANAGER_DAO";
        public const string BRANCH_DAO = "BRANCH_DAO";
        public const string BRANCH_GRID_DAO = "BRANCH_GRID_DAO";
    }

    /// <summary>
    /// Holds only nested classes. A member is reached as EasyPayKey.Inner.Name, and the class names
    /// Employee, Gender, Message and Model are distinct from constants elsewhere that hold those
    /// words.
    /// </summary>
    public class EasyPayKey
    {
        protected EasyPayKey() { }
        /// <summary>
        /// Description has the same text as DAOFields.CalculationTable.Description, and Sequence
        /// and Type equal DAOFields' members. TableConfig and TableConfigDtl are separate keys.
        /// </summary>
        public static class DailyOutputConfig
        {
            public const string DelPayroutUsr = "DelPayroutUsr";
            public const string Description = "Description";
            public const string PpdprodNo = "PpdprodNo";
            public const string PrcfgPid = "PrcfgPid";
            public const string ProdcodeNo = "ProdcodeNo";
            public const string Sequence = "Sequence";
            public const string TableConfig = "TableConfig";
            public const string TableConfigDtl = "TableConfigDtl";
            public const string Type = "Type";
            public const string TypeData = "TypeData";
            public const string User = "User";
        }
        /// <summary>
        /// IsActive has the same text as DAOFields.CalculationTable.IsActive. Pid differs in case
        /// from the many PID constants.
        /// </summary>
        public static class Employee
        {
            public const string IsActive = "IsActive";
            public const string Pid = "Pid";
        }
        /// <summary>
        /// Name has the same text as Common.Name, Fields.Name and M_TBLTANREGISTRATIONMASTER.Name.
        /// </summary>
        public static class Gender
        {
            public const string Name = "Name";
        }
        /// <summary>
        /// DeleteMessage, ErrorMessage, SaveMessage and UpdateMessage have the same text as the
        /// ModelMessage members of those names, so the two classes reach one set of entries.
        /// </summary>
        public static class Message
        {
            public const string CannotDelEmp = "CannotDelEmp";
            public const string DeleteMessage = "DeleteMessage";
            public const string ErrorMessage = "ErrorMessage";
            public const string SaveMessage = "SaveMessage";
            public const string UpdateMessage = "UpdateMessage";
        }
        /// <summary>
        /// CRUDModeDefault and CRUDModeOverWrite are two keys, and KeyCRUDMode and KeyCRUDExecMode
        /// are two more. The DS keys are separate entries spelled as declared.
        /// </summary>
        public static class Model
        {
            public const string CRUDModeDefault = "CRUDModeDefault";
            public const string CRUDModeOverWrite = "CRUDModeOverWrite";
            public const string DSDailyOutputConfig = "DSDailyOutputConfig";
            public const string DSDailyOutputConfigEmp = "DSDailyOutputConfigEmp";
            public const string DSDailyOutputConfigSelectEntities = "DSDailyOutputConfigSelectEntities";
            public const string DSDailyOutputConfigSelectEntity = "DSDailyOutputConfigSelectEntity";
            public const string DSDailyOutputConfigSelectJoinEntity = "DSDailyOutputConfigSelectJoinEntity";
            public const string DSEmployeeSelectEntities = "DSEmployeeSelectEntities";
            public const string DSMasterFile = "DSMasterFile";
            public const string DailyOutConfigEmp = "DailyOutConfigEmp";
            public const string EmpAppraisal = "EmpAppraisal";
            public const string EmployeeEntitiesTable = "EmployeeEntitiesTable";
            public const string Entity = "Entity";
            public const string IncAndDedSched = "IncAndDedSched";
            public const string KeyCRUDExecMode = "KeyCRUDExecMode";
            public const string KeyCRUDMode = "KeyCRUDMode";
            public const string KeyDBTable = "KeyDBTable";
            public const string StrUserRightsTab = "StrUserRightsTab";
        }
    }

    /// <summary>
    /// CompanyID has the same text as Common.Users.CompanyID.
    /// </summary>
    public class EasyPayUtility
    {
        protected EasyPayUtility() { }
        public static class Users
        {
            public const string CompanyID = "CompanyID";
        }
    }

    /// <summary>
    /// Three keys matching no constant elsewhere.
    /// </summary>
    public class EmailTypes
    {
        protected EmailTypes() { }
        public const string EmpConfirmationFirstApprovalAlert = "EmpConfirmationFirstApprovalAlert";
        public const string EmpConfirmationSecondApprovalLevelAlert = "EmpConfirmationSecondApprovalLevelAlert";
        public const string EmpConfirmation_DelFirstApprovalAlert = "EmpConfirmation_DelFirstApprovalAlert";
    }

    /// <summary>
    /// One key, Pending, matching no other constant.
    /// </summary>
    public class EmpLeavesStatus
    {
        protected EmpLeavesStatus() { }
        public const string Pending = "Pending";
    }

    /// <summary>
    /// Two keys, CV_ID and REF_ID.
    /// </summary>
    public class EmployeeDocTableField
    {
        protected EmployeeDocTableField() { }
        public const string CV_ID = "CV_ID";
        public const string REF_ID = "REF_ID";
    }

    public class EmployeeGroupTableField
    {
        protected EmployeeGroupTableField() { }
        public const string EMP_EMAIL = "EMP_EMAIL";
    }

    public class EmployeeTableName
    {
        protected EmployeeTableName() { }
        public const string EMP_PARTICULAR = "EMP_PARTICULAR";
    }

    public class EncodingTable
    {
        protected EncodingTable() { }
        public const string Extension = "Extension";
    }

    public class EnumBo
    {
        protected EnumBo() { }
        public static class BoAction
        {
            public const string Action = "Action";
        }
        public static class BoCriteria
        {
            public const string SearchType = "SearchType";
        }
    }

    public class EnumDesc
    {
        protected EnumDesc() { }
        public const string INSERT = "INSERT";
    }

    /// <summary>
    /// With no explicit values, the single member InsertData is 0, which is also
    /// default(EnumsAudit). InsertData.ST() returns InsertData, the same text as
    /// Constants.InsertData.
    /// </summary>
    public enum EnumsAudit
    {
        InsertData
    }

    /// <summary>
    /// Only the nested Key class, whose members are reached as EnumsKeys.Key.Name.
    /// </summary>
    public class EnumsKeys
    {
        protected EnumsKeys() { }
        /// <summary>
        /// Forty-eight keys. CRUDMode has the same text as AppConstant.CRUDMode. Assembler and
        /// Disassembler are separate keys, and the short letter keys are compared by their exact
        /// text.
        /// </summary>
        public static class Key
        {
            public const string Assembler = "Assembler";
            public const string CAPVAL = "CAPVAL";
            public const string CAPVALR = "CAPVALR";
            public const string CDTL = "CDTL";
            public const string CLEE = "CLEE";
            public const string CMDPRE = "CMDPRE";
            public const string CMDRERST = "CMDRERST";
            public const string CMDRO = "CMDRO";
            public const string CMPPRE = "CMPPRE";
            public const string CMPRERST = "CMPRERST";
            public const string CMPRO = "CMPRO";
            public const string CPPRE = "CPPRE";
            public const string CPPRER = "CPPRER";
            /// <summary>
            /// CPTAXCHALLANN and CPTAXCHALLANl end in different letters, an upper-case N and a
            /// lower-case l, so they are separate keys whether or not a store ignores case.
            /// </summary>
            public const string CPTAXCHALLANN = "CPTAXCHALLANN";
            public const string CPTAXCHALLANl = "CPTAXCHALLANl";
            public const string CRUDMode = "CRUDMode";
            public const string CTIMRCMXL = "CTIMRCMXL";
            public const string CTIMRCMXLHNF = "CTIMRCMXLHNF";
            public const string CTIMRCPXL = "CTIMRCPXL";
            public const string CTIMRCPXLHNF = "CTIMRCPXLHNF";
            public const string CXTLP = "CXTLP";
            public const string DPPRE = "DPPRE";
            public const string DPPRERO = "DPPRERO";
            public const string DPPREROST = "DPPREROST";
            public const string DPPREROSTN = "DPPREROSTN";
            public const string DPPRERST = "DPPRERST";
            public const string Disassembler = "Disassembler";
            public const string LPPREGRID = "LPPREGRID";
            public const string LPTAXCHALLAN = "LPTAXCHALLAN";
            public const string PTREGISTRATIONLIST = "PTREGISTRATIONLIST";
            public const string QueryMode = "QueryMode";
            public const string SELECTPTAXREGISTRATION = "SELECTPTAXREGISTRATION";
            public const string TBLCOMPANYCONTRIBUTION = "TBLCOMPANYCONTRIBUTION";
            public const string TBLEMPLOYEE = "TBLEMPLOYEE";
            public const string TBLEMPLOYEECONTRIBUTION = "TBLEMPLOYEECONTRIBUTION";
            public const string UMDPRE = "UMDPRE";
            public const string UMDRERST = "UMDRERST";
            public const string UMDRO = "UMDRO";
            public const string UMPPRE = "UMPPRE";
            public const string UMPRERST = "UMPRERST";
            public const string UMPRO = "UMPRO";
            public const string UTIMRCMXL = "UTIMRCMXL";
            public const string UTIMRCMXLHNF = "UTIMRCMXLHNF";
            public const string UTIMRCPXL = "UTIMRCPXL";
            public const string UTIMRCPXLHNF = "UTIMRCPXLHNF";
            public const string VPTEII = "VPTEII";
            public const string VPT_CAPVAL = "VPT_CAPVAL";
            public const string eServiceMode = "eServiceMode";
        }
    }

    /// <summary>
    /// Values run 0, 1, 2 in declaration order. EnumsMsg.DataSaved.ST() gives DataSaved and
    /// DataDeleted.ST() gives DataDeleted, the same text as Notes.DataSaved and Notes.DataDeleted
    /// and _instance's members. A number outside 0 to 2 cast to EnumsMsg gives its digits from
    /// ST(), for example (EnumsMsg)5 gives 5.
    /// </summary>
    public enum EnumsMsg
    {
        DataSaved,
        DataDeleted,
        Dependency
    }

    /// <summary>
    /// Only nested classes. PTR's PtaxregistrationPid, Ptaxregistrationname and Ptaxregistrationno
    /// have the same text as Domain's members.
    /// </summary>
    public class EnumsPTAXRegistration
    {
        protected EnumsPTAXRegistration() { }
        public static class PTR
        {
            public const string PtaxSlabFid = "PtaxSlabFid";
            public const string Ptaxform = "Ptaxform";
            public const string PtaxregistrationPid = "PtaxregistrationPid";
            public const string Ptaxregistrationaddress1 = "Ptaxregistrationaddress1";
            public const string Ptaxregistrationaddress2 = "Ptaxregistrationaddress2";
            public const string Ptaxregistrationaddress3 = "Ptaxregistrationaddress3";
            public const string Ptaxregistrationaddress4 = "Ptaxregistrationaddress4";
            public const string Ptaxregistrationcity = "Ptaxregistrationcity";
            public const string Ptaxregistrationcountry = "Ptaxregistrationcountry";
            public const string Ptaxregistrationname = "Ptaxregistrationname";
            public const string Ptaxregistrationno = "Ptaxregistrationno";
            public const string Ptaxregistrationpincode = "Ptaxregistrationpincode";
            public const string Ptaxregistrationstate = "Ptaxregistrationstate";
        }
        /// <summary>
        /// One key, CMBPTAXREGISTRATION, reached as EnumsPTAXRegistration.PTRG.CMBPTAXREGISTRATION.
        /// </summary>
        public static class PTRG
        {
            public const string CMBPTAXREGISTRATION = "CMBPTAXREGISTRATION";
        }
    }

    /// <summary>
    /// Lookup is 0 and Save is 1. Save.ST() gives Save, which equals Actions.Save, so the name of
    /// this enum value can be used as that key.
    /// </summary>
    public enum EnumsProcessNames
    {
        Lookup,
        Save
    }

    /// <summary>
    /// ProcessName is 0, ProcessType 1 and TransType 2. A member may share a name with the enum's
    /// own type words without clashing.
    /// </summary>
    public enum EnumsProcessType
    {
        ProcessName,
        ProcessType,
        TransType
    }

    /// <summary>
    /// Values run from 0 to 17 in declaration order. For example, Data_Form_19 is 12 and
    /// Action_Bulk_PFProcess is 17. Inserting a member in the middle shifts every later number,
    /// which matters wherever these numbers are stored rather than read back through ST().
    /// </summary>
    public enum EnumsProcessTypes
    {
        DataEntry_Save,
        DataEntry_Edit,
        DataEntry_Load,
        DataEntry_Delete,
        Action_Bulk_PFUpdate,
        Data_PFFormE,
        DataReader,
        Data_Form_5,
        Data_Form_5_Load,
        Data_Form_2_Part_B,
        Data_Form_2_Part_C,
        Data_Form_10_C,
        Data_Form_19,
        Bulk_PF_Report,
        Data_Form_2_PartA,
        DataReader_New,
        Data_PFFormA_New,
        Action_Bulk_PFProcess
    }

    /// <summary>
    /// Twenty-one members numbered 0 to 20. Coursepid is 0 and Pfregistrationcountry is 20.
    /// Pfregistrationpid.ST() gives Pfregistrationpid, the same text as
    /// PropertyConstants.Pfregistrationpid.
    /// </summary>
    public enum EnumsPropertyNames
    {
        Coursepid,
        Coursecode,
        Coursename,
        Coursedetails,
        Competencyno,
        Competencyname,
        Pfregistrationpid,
        Pfregistrationno,
        Pfregistrationname,
        Pfregionaloffice,
        Pfsubaccountoffice,
        PfAccountGroup,
        Pfbusinessno,
        Pfregistrationaddress1,
        Pfregistrationaddress2,
        Pfregistrationaddress3,
        Pfregistrationaddress4,
        Pfregistrationcity,
        Pfregistrationpincode,
        Pfregistrationstate,
        Pfregistrationcountry
    }

    /// <summary>
    /// The nested PC class holds seventeen keys. EmployeeName has the same text as
    /// ColumnAlias.EmployeeName, and PtchallanPid equals Domain.PtchallanPid.
    /// </summary>
    public class EnumsPtaxChallan
    {
        protected EnumsPtaxChallan() { }
        public static class PC
        {
            public const string Challanplace = "Challanplace";
            public const string Dateofptchallan = "Dateofptchallan";
            public const string Emp_CODE = "Emp_CODE";
            public const string EmployeeName = "EmployeeName";
            public const string EmployerbankinformationFid = "EmployerbankinformationFid";
            public const string Instrumentdated = "Instrumentdated";
            public const string Instrumentno = "Instrumentno";
            public const string Instrumentpayableat = "Instrumentpayableat";
            public const string InterestAmount = "InterestAmount";
            public const string LessExcess = "LessExcess";
            public const string MonthFid = "MonthFid";
            public const string Otherinstrumentinfo = "Otherinstrumentinfo";
            public const string PC_PK = "PC_PK";
            public const string PaymentmodeFid = "PaymentmodeFid";
            public const string PtchallanPid = "PtchallanPid";
            public const string PtregistrationFid = "PtregistrationFid";
            public const string Totalpt = "Totalpt";
        }
    }

    /// <summary>
    /// Four keys matching no constant elsewhere.
    /// </summary>
    public class ErrorMessages
    {
        protected ErrorMessages() { }
        public const string DelSuccessful = "DelSuccessful";
        public const string ItemInUse = "ItemInUse";
        public const string RequestError = "RequestError";
        public const string TaximationSaveSuccessful = "TaximationSaveSuccessful";
    }

    /// <summary>
    /// Four keys sharing the suffix _Categories.
    /// </summary>
    public class FieldIndexEnumerator
    {
        protected FieldIndexEnumerator() { }
        public const string Announcement_Categories = "Announcement_Categories";
        public const string Documents_Categories = "Documents_Categories";
        public const string FAQ_Categories = "FAQ_Categories";
        public const string News_Categories = "News_Categories";
    }

    /// <summary>
    /// AccountNo and BankName have the same text as Constants.AccountNo and Constants.BankName.
    /// Category equals DAOFields.CalculationTable.Category, time equals Constants.time, and empId
    /// equals Constants.ProjectionConstants.empId. IsCorrect and IsWrong are separate keys.
    /// </summary>
    public class FieldIndexTable
    {
        protected FieldIndexTable() { }
        public const string AccountId = "AccountId";
        public const string AccountNo = "AccountNo";
        public const string Assigned = "Assigned";
        public const string AssignedString = "AssignedString";
        public const string BankId = "BankId";
        public const string BankName = "BankName";
        public const string Category = "Category";
        public const string Child = "Child";
        public const string ConfigType = "ConfigType";
        public const string DocumentTitle = "DocumentTitle";
        public const string ExcMessage = "ExcMessage";
        public const string HelpDescription = "HelpDescription";
        public const string IdentificationTagId = "IdentificationTagId";
        public const string IsAlreadyAlerted = "IsAlreadyAlerted";
        public const string IsAuthor = "IsAuthor";
        public const string IsCorrect = "IsCorrect";
        public const string IsWrong = "IsWrong";
        public const string MSSDSCoordinates = "MSSDSCoordinates";
        public const string NofitiSubject = "NofitiSubject";
        public const string NotificationFlag = "NotificationFlag";
        public const string NotificationTemplate = "NotificationTemplate";
        public const string NotificationWorkflows = "NotificationWorkflows";
        public const string Parent = "Parent";
        public const string RecordExist = "RecordExist";
        public const string RecordId = "RecordId";
        public const string RespSecurityProfileId = "RespSecurityProfileId";
        public const string ResponsibilityId = "ResponsibilityId";
        public const string ScreenMode = "ScreenMode";
        public const string TransactionStatus = "TransactionStatus";
        public const string empId = "empId";
        public const string isResend = "isResend";
        public const string isemployeeadmin = "isemployeeadmin";
        public const string sourceId = "sourceId";
        public const string sourceTable = "sourceTable";
        public const string time = "time";
        public const string whatid = "whatid";
        public const string workflowflag = "workflowflag";
    }

    /// <summary>
    /// Action, CRUDMode, Description, EmployeeID, Name, PayMonth and Type have the same text as
    /// same-named constants in other classes, such as CommandString.Action and Constants.PayMonth.
    /// Day_1, Option_1, Rotation_1 and ShiftRule_1 are single keys, and no code here numbers them.
    /// </summary>
    public class Fields
    {
        protected Fields() { }
        public const string Action = "Action";
        public const string AdjustedChgOnEOM = "AdjustedChgOnEOM";
        public const string CRUDMode = "CRUDMode";
        public const string ColorCode = "ColorCode";
        public const string Day_1 = "Day_1";
        public const string Deduction80CAdjAmt = "Deduction80CAdjAmt";
        public const string Deduction80CAmt = "Deduction80CAmt";
        public const string Deduction80CRemarks = "Deduction80CRemarks";
        public const string DeductionMaxAmt = "DeductionMaxAmt";
        public const string Description = "Description";
        public const string EmployeeID = "EmployeeID";
        public const string IN = "IN";
        public const string LateAllow = "LateAllow";
        public const string Lunch_Break = "Lunch_Break";
        public const string Max_Repeat_Cycle = "Max_Repeat_Cycle";
        public const string Name = "Name";
        public const string Nextdayoff = "Nextdayoff";
        public const string No_of_Rule = "No_of_Rule";
        public const string OUT = "OUT";
        public const string Option_1 = "Option_1";
        public const string PayMonth = "PayMonth";
        public const string Rest_Day = "Rest_Day";
        public const string Rotation_1 = "Rotation_1";
        public const string Rotation_Key = "Rotation_Key";
        public const string SD = "SD";
        public const string ShiftRule_1 = "ShiftRule_1";
        public const string Short_Name = "Short_Name";
        public const string TDSRemarks = "TDSRemarks";
        public const string Total80CDed = "Total80CDed";
        public const string Type = "Type";
        public const string Updated_By = "Updated_By";
        public const string Work_Hour = "Work_Hour";
    }

    /// <summary>
    /// Save and Update have the same text as Actions.Save and DataTransfer.Update, and UpdateData
    /// equals Constants.UpdateData. DeleteAll, DeleteClear and DeleteSingle are three separate
    /// keys.
    /// </summary>
    public class FireFunctions
    {
        protected FireFunctions() { }
        public const string ApplyIncrement = "ApplyIncrement";
        public const string CheckGroup = "CheckGroup";
        public const string ClearDataStore = "ClearDataStore";
        public const string DeleteAll = "DeleteAll";
        public const string DeleteClear = "DeleteClear";
        public const string DeleteIncrement = "DeleteIncrement";
        public const string DeleteSingle = "DeleteSingle";
        public const string FillAlternate = "FillAlternate";
        public const string FillChild = "FillChild";
        public const string FillData = "FillData";
        public const string FillDataAutoIncrements = "FillDataAutoIncrements";
        public const string FillDataSet = "FillDataSet";
        public const string FillForEdit = "FillForEdit";
        public const string FillGrid = "FillGrid";
        public const string FillGridInformation = "FillGridInformation";
        public const string FillGroups = "FillGroups";
        public const string FillIncPolGrid = "FillIncPolGrid";
        public const string FillIncrementDoneGrid = "FillIncrementDoneGrid";
        public const string FillIncrementGrid = "FillIncrementGrid";
        public const string FillTable = "FillTable";
        public const string LoadingGroupLevel = "LoadingGroupLevel";
        public const string Save = "Save";
        public const string Update = "Update";
        public const string UpdateAcceptStatus = "UpdateAcceptStatus";
        public const string UpdateData = "UpdateData";
        public const string UpdateProcess = "UpdateProcess";
    }

    /// <summary>
    /// Five keys. PTaxRgtn and PTaxRgtnListSP are distinct.
    /// </summary>
    public class FullClassName
    {
        protected FullClassName() { }
        public const string PPRE = "PPRE";
        public const string PTAXCHALLAN = "PTAXCHALLAN";
        public const string PTAXEMPLOYEE = "PTAXEMPLOYEE";
        public const string PTaxRgtn = "PTaxRgtn";
        public const string PTaxRgtnListSP = "PTaxRgtnListSP";
    }

    /// <summary>
    /// YES has the same text as Constants.YES. PREVIEW, PREVIEW_ATTACH and PREVIEW_ATTACH_RESULT
    /// are three separate keys.
    /// </summary>
    public class Function_String
    {
        protected Function_String() { }
        public const string ADD_ATTACHMENT_TAG = "ADD_ATTACHMENT_TAG";
        public const string DELETE_BY_CANDIDATE_COMM_ID = "DELETE_BY_CANDIDATE_COMM_ID";
        public const string DELETE_BY_CV_ID = "DELETE_BY_CV_ID";
        public const string INSERT_FROM_RESUME = "INSERT_FROM_RESUME";
        public const string PREVIEW = "PREVIEW";
        public const string PREVIEW_ATTACH = "PREVIEW_ATTACH";
        public const string PREVIEW_ATTACH_RESULT = "PREVIEW_ATTACH_RESULT";
        public const string SELECT_BYTARGET_GROUP = "SELECT_BYTARGET_GROUP";
        public const string SELECT_BY_DATE_RANGE = "SELECT_BY_DATE_RANGE";
        public const string SELECT_CANDIDATE_PREVIEW = "SELECT_CANDIDATE_PREVIEW";
        public const string SEND_EMAIL = "SEND_EMAIL";
        public const string UPDATE_FROM_RESUME = "UPDATE_FROM_RESUME";
        public const string YES = "YES";
    }

    /// <summary>
    /// Four keys matching no constant elsewhere.
    /// </summary>
    public class GlobalMessages
    {
        protected GlobalMessages() { }
        public const string RECORD_DELETE = "RECORD_DELETE";
        public const string RECORD_SAVE = "RECORD_SAVE";
        public const string RECORD_UPDATE = "RECORD_UPDATE";
        public const string RECORD_USED = "RECORD_USED";
    }

    /// <summary>
    /// Holds only the nested Common class.
    /// </summary>
    public class Globals
    {
        protected Globals() { }
        /// <summary>
        /// Inside Globals, the simple name Common binds to this nested class and hides the
        /// top-level EasyPay.Common. Each member here has the same name and text as a member of
        /// that top-level class, so Globals.Common.JournalPid and Common.JournalPid name one entry.
        /// </summary>
        public static class Common
        {
            public const string Accountingcode = "Accountingcode";
            public const string CRUDMode = "CRUDMode";
            public const string Contra = "Contra";
            public const string CostCenter = "CostCenter";
            public const string CreditNote = "CreditNote";
            public const string Dc = "Dc";
            public const string Debitnote = "Debitnote";
            public const string DeleteMessage = "DeleteMessage";
            public const string Description = "Description";
            public const string Employeecontract = "Employeecontract";
            public const string ID = "ID";
            public const string Isbalancing = "Isbalancing";
            public const string Isemployeewise = "Isemployeewise";
            public const string Journal = "Journal";
            public const string JournalAccountsExistsMsg = "JournalAccountsExistsMsg";
            public const string JournalFid = "JournalFid";
            public const string JournalGroupingDet = "JournalGroupingDet";
            public const string JournalGroupingDet2 = "JournalGroupingDet2";
            public const string JournalGroupingDet3 = "JournalGroupingDet3";
            public const string JournalPid = "JournalPid";
            public const string Journalcode = "Journalcode";
            public const string Journalcostcenter = "Journalcostcenter";
            public const string Journalcostcenter1 = "Journalcostcenter1";
            public const string Journalcostcenter2 = "Journalcostcenter2";
            public const string JournaldetailPid = "JournaldetailPid";
            public const string Journalgrouping = "Journalgrouping";
            public const string Journalgrouping1 = "Journalgrouping1";
            public const string Journalgrouping2 = "Journalgrouping2";
            public const string Journalname = "Journalname";
            public const string Journalpassword = "Journalpassword";
            public const string JournalrightsFid = "JournalrightsFid";
            public const string Journalsalaryheads = "Journalsalaryheads";
            public const string NHType = "NHType";
            public const string Name = "Name";
            public const string Narration = "Narration";
            public const string OtherInformation1 = "OtherInformation1";
            public const string OtherInformation2 = "OtherInformation2";
            public const string OtherInformation3 = "OtherInformation3";
            public const string Payment = "Payment";
            public const string PostingCode = "PostingCode";
            public const string Purchase = "Purchase";
            public const string Receipt = "Receipt";
            public const string Rounding = "Rounding";
            public const string SQLType = "SQLType";
            public const string STType = "STType";
            public const string Salary = "Salary";
            public const string Sales = "Sales";
            public const string Sortno = "Sortno";
            public const string Vouchertype = "Vouchertype";
        }
    }

    /// <summary>
    /// Holds two nested classes, and each holds its own ColumnNames class.
    /// </summary>
    public class HRDomainSchema
    {
        protected HRDomainSchema() { }
        /// <summary>
        /// TableName has the same text as Constants.TableName. Amount and PolicyAmount equal
        /// Incrementview.ColumnNames' members, and LimitAmount is found only here.
        /// </summary>
        public static class IncrementpolicyView
        {
            public const string TableName = "TableName";
            public static class ColumnNames
            {
                public const string Amount = "Amount";
                public const string LimitAmount = "LimitAmount";
                public const string PolicyAmount = "PolicyAmount";
            }
        }
        /// <summary>
        /// HRDomainSchema.Incrementview and the top-level Incrementview are two types. Inside
        /// HRDomainSchema, the simple name Incrementview binds to this nested one.
        /// </summary>
        public static class Incrementview
        {
            public static class ColumnNames
            {
                public const string Amount = "Amount";
            }
        }
    }

    /// <summary>
    /// Four keys sharing the prefix Reimbursement.
    /// </summary>
    public class ISYSNo
    {
        protected ISYSNo() { }
        public const string Reimbursement = "Reimbursement";
        public const string Reimbursement_APP_COLUMN = "Reimbursement_APP_COLUMN";
        public const string Reimbursement_Audit = "Reimbursement_Audit";
        public const string Reimbursement_Shared = "Reimbursement_Shared";
    }

    /// <summary>
    /// ColumnNames holds twelve keys. EmployeePid has the same text as
    /// AppDataDictionaryKeys.EmployeePid and ModelKeys.EmployeePid, and Level equals
    /// AppSettings.PMS_ModelSettings.Level.
    /// </summary>
    public class Incrementview
    {
        protected Incrementview() { }
        public static class ColumnNames
        {
            public const string Amount = "Amount";
            public const string CurrentAmount = "CurrentAmount";
            public const string Deleted = "Deleted";
            public const string DesignationPid = "DesignationPid";
            public const string EmployeePid = "EmployeePid";
            public const string GroupID = "GroupID";
            public const string IncrementPolicyCode = "IncrementPolicyCode";
            public const string IncrementType = "IncrementType";
            public const string Level = "Level";
            public const string LogMode = "LogMode";
            public const string PolicyAmount = "PolicyAmount";
            public const string RowID = "RowID";
        }
    }

    /// <summary>
    /// CrudMode has the same text as Cons.CrudMode and Type equals DAOFields.Type. INCREMENT,
    /// MST_INCREMENT and MST_INCREMENT_INCREMENT are three separate keys, as are the
    /// TDSPROJECTION_TRIGGER_ group.
    /// </summary>
    public class Keys
    {
        protected Keys() { }
        public const string AUDIT = "AUDIT";
        public const string ArrsCode = "ArrsCode";
        public const string ArrsName = "ArrsName";
        public const string ArrsPID = "ArrsPID";
        public const string AssetPk = "AssetPk";
        public const string AssetVal = "AssetVal";
        public const string BATCH_INSERT = "BATCH_INSERT";
        public const string BankPID = "BankPID";
        public const string CrudMode = "CrudMode";
        public const string DATMODE = "DATMODE";
        public const string DETAIL_TABLE = "DETAIL_TABLE";
        public const string DamageCompType = "DamageCompType";
        public const string DateRange = "DateRange";
        public const string EmpCode = "EmpCode";
        public const string GrpPK = "GrpPK";
        public const string INCREMENT = "INCREMENT";
        public const string LOVTYP = "LOVTYP";
        public const string LOVVAL = "LOVVAL";
        public const string MST_INCREMENT = "MST_INCREMENT";
        public const string MST_INCREMENT_INCREMENT = "MST_INCREMENT_INCREMENT";
        public const string Module = "Module";
        public const string PRJCODE_STRING = "PRJCODE_STRING";
        public const string QUERY_TYPE = "QUERY_TYPE";
        public const string RecvCompType = "RecvCompType";
        public const string SAVE1 = "SAVE1";
        public const string SQL = "SQL";
        public const string SQL_MST_INCREMENT_COMPANY = "SQL_MST_INCREMENT_COMPANY";
        public const string SQL_MST_INCREMENT_PRJ = "SQL_MST_INCREMENT_PRJ";
        public const string SQL_MST_INCREMENT_PRJCODE_THE_PROJECTION = "SQL_MST_INCREMENT_PRJCODE_THE_PROJECTION";
        public const string STATEMENT_TYPE = "STATEMENT_TYPE";
        public const string SchArrsPID = "SchArrsPID";
        public const string TABLE_TDS_PROJECTION = "TABLE_TDS_PROJECTION";
        public const string TAX = "TAX";
        public const string TAX_FOR_THE_MONTH_TDSPROJECTION_TRIGGER = "TAX_FOR_THE_MONTH_TDSPROJECTION_TRIGGER";
        public const string TDSPROJECTION_TRIGGER_AND = "TDSPROJECTION_TRIGGER_AND";
        public const string TDSPROJECTION_TRIGGER_COMPANY = "TDSPROJECTION_TRIGGER_COMPANY";
        public const string TDSPROJECTION_TRIGGER_NET = "TDSPROJECTION_TRIGGER_NET";
        public const string TDSPROJECTION_TRIGGER_NETTAXABLE = "TDSPROJECTION_TRIGGER_NETTAXABLE";
        public const string TDSPROJECTION_TRIGGER_SET = "TDSPROJECTION_TRIGGER_SET";
        public const string TDSPROJECTION_TRIGGER_TAXSAC = "TDSPROJECTION_TRIGGER_TAXSAC";
        public const string TDSPROJECTION_TRIGGER_WHERE = "TDSPROJECTION_TRIGGER_WHERE";
        public const string TDS_INCREMENT_SESSION = "TDS_INCREMENT_SESSION";
        public const string TDS_INCREMENT_TABLE = "TDS_INCREMENT_TABLE";
        public const string TDS_NO_CHANGES_MADE = "TDS_NO_CHANGES_MADE";
        public const string TDS_PAYROLL_EMPCODE = "TDS_PAYROLL_EMPCODE";
        public const string TDS_PAYROLL_NET = "TDS_PAYROLL_NET";
        public const string TDS_PAYROLL_SERIALNO = "TDS_PAYROLL_SERIALNO";
        public const string TDS_PAYROLL_TAX = "TDS_PAYROLL_TAX";
        public const string TDS_PAYROLL_TAX_SACRIFICE = "TDS_PAYROLL_TAX_SACRIFICE";
        public const string Type = "Type";
        public const string UPDATE_INCOME_TAX_REPORT = "UPDATE_INCOME_TAX_REPORT";
        public const string VIEW_NAME = "VIEW_NAME";
        /// <summary>
        /// Seven keys reached as Keys.TDS_PROJECTION.Name. PRJCODE here differs from
        /// Keys.PRJCODE_STRING.
        /// </summary>
        public static class TDS_PROJECTION
        {
            public const string EMPCODE = "EMPCODE";
            public const string INCOMEENDDATE = "INCOMEENDDATE";
            public const string INCOMESTARTDATE = "INCOMESTARTDATE";
            public const string PRJCODE = "PRJCODE";
            public const string PRJDATE = "PRJDATE";
            public const string TAX_TYPE = "TAX_TYPE";
            public const string TPCODE = "TPCODE";
        }
    }

    /// <summary>
    /// M_Discipline has the same text as ActionAlias, TableAlias and TransactionAlias's members,
    /// and M_OtherEmployee_HR_Achievement equals TransactionAlias's member. List and List2 are two
    /// keys.
    /// </summary>
    public class ListAlias
    {
        protected ListAlias() { }
        public const string A_Search = "A_Search";
        public const string AddWarningGiven_appeal = "AddWarningGiven_appeal";
        public const string B_Search = "B_Search";
        public const string Delete = "Delete";
        public const string DiscAssignLoad = "DiscAssignLoad";
        public const string GetWorkFlowRecordsforWorkFlow = "GetWorkFlowRecordsforWorkFlow";
        public const string GridList = "GridList";
        public const string List = "List";
        public const string List2 = "List2";
        public const string M_Discipline = "M_Discipline";
        public const string M_EmployeeResignation_career_dev = "M_EmployeeResignation_career_dev";
        public const string M_OtherEmployee_HR_Achievement = "M_OtherEmployee_HR_Achievement";
        public const string Split = "Split";
        public const string UpdateOtherEmp_Grid_achievemnt = "UpdateOtherEmp_Grid_achievemnt";
        public const string UpdateOtherEmp_achievemnt = "UpdateOtherEmp_achievemnt";
        public const string UpdateUserWorkFlow = "UpdateUserWorkFlow";
        public const string voteDetails = "voteDetails";
    }

    /// <summary>
    /// employeecode has the same text as ReimbursementBill.employeecode, so both reach one entry.
    /// </summary>
    public class LoanTransaction
    {
        protected LoanTransaction() { }
        public const string employeecode = "employeecode";
    }

    /// <summary>
    /// Only the nested Lang class, whose four keys start with LAN_.
    /// </summary>
    public class LocalDB
    {
        protected LocalDB() { }
        public static class Lang
        {
            public const string LAN_AUDIT_LOG_FILLER_DETAILS = "LAN_AUDIT_LOG_FILLER_DETAILS";
            public const string LAN_AUDIT_TS_FILLER_NEW_LOG = "LAN_AUDIT_TS_FILLER_NEW_LOG";
            public const string LAN_CARBON_TIMESHEET_REJECTMAIL_SUCCESS = "LAN_CARBON_TIMESHEET_REJECTMAIL_SUCCESS";
            public const string LAN_CARBON_TIMESHEET_REJECT_MAIL = "LAN_CARBON_TIMESHEET_REJECT_MAIL";
        }
    }

    /// <summary>
    /// ACTION, LOAD and QUERY have the same text as Constants.ACTION, DPKeys.LOAD and
    /// Constants.QUERY. R75, R76, T05 and T14 are short keys compared by their exact text.
    /// </summary>
    public class M
    {
        protected M() { }
        public const string ACTION = "ACTION";
        public const string LOAD = "LOAD";
        public const string QUERY = "QUERY";
        public const string R75 = "R75";
        public const string R76 = "R76";
        public const string T05 = "T05";
        public const string T14 = "T14";
        public const string msg_DeleteSuccess = "msg_DeleteSuccess";
        public const string msg_SaveFailure = "msg_SaveFailure";
        public const string msg_SaveSuccess = "msg_SaveSuccess";
    }

    /// <summary>
    /// Forty-two keys. Branch has the same text as Cons.Branch, CommandType equals
    /// ModelKeys.CommandType, and Name equals Common.Name. The Tanregistrationaddress1 to 4 keys
    /// are four separate entries.
    /// </summary>
    public class M_TBLTANREGISTRATIONMASTER
    {
        protected M_TBLTANREGISTRATIONMASTER() { }
        public const string AltTanRegistrationno = "AltTanRegistrationno";
        public const string Branch = "Branch";
        public const string CommandType = "CommandType";
        public const string EmpEmailID = "EmpEmailID";
        public const string EmpStdCode = "EmpStdCode";
        public const string EmpTelNo = "EmpTelNo";
        public const string GSTNo = "GSTNo";
        public const string Name = "Name";
        public const string PanRegistrationFid = "PanRegistrationFid";
        public const string RespEmailID = "RespEmailID";
        public const string RespStdCode = "RespStdCode";
        public const string RespTelNo = "RespTelNo";
        public const string ResponsiblePAN = "ResponsiblePAN";
        public const string TanregistrationDDOCode = "TanregistrationDDOCode";
        public const string TanregistrationDDORegistration = "TanregistrationDDORegistration";
        public const string TanregistrationLeaveEncashExemption = "TanregistrationLeaveEncashExemption";
        public const string TanregistrationMarchToFeb = "TanregistrationMarchToFeb";
        public const string TanregistrationMinistryName = "TanregistrationMinistryName";
        public const string TanregistrationMinistryNameOther = "TanregistrationMinistryNameOther";
        public const string TanregistrationPAOCode = "TanregistrationPAOCode";
        public const string TanregistrationPAORegistration = "TanregistrationPAORegistration";
        public const string TanregistrationPid = "TanregistrationPid";
        public const string Tanregistrationaddress1 = "Tanregistrationaddress1";
        public const string Tanregistrationaddress2 = "Tanregistrationaddress2";
        public const string Tanregistrationaddress3 = "Tanregistrationaddress3";
        public const string Tanregistrationaddress4 = "Tanregistrationaddress4";
        public const string Tanregistrationchangeofaddress = "Tanregistrationchangeofaddress";
        public const string Tanregistrationcity = "Tanregistrationcity";
        public const string Tanregistrationcountry = "Tanregistrationcountry";
        public const string Tanregistrationemail = "Tanregistrationemail";
        public const string Tanregistrationmobileno = "Tanregistrationmobileno";
        public const string Tanregistrationname = "Tanregistrationname";
        public const string Tanregistrationno = "Tanregistrationno";
        public const string Tanregistrationpincode = "Tanregistrationpincode";
        public const string Tanregistrationplace = "Tanregistrationplace";
        public const string Tanregistrationstate = "Tanregistrationstate";
        public const string Tanregistrationstdcode = "Tanregistrationstdcode";
        public const string Tanregistrationtelephoneno = "Tanregistrationtelephoneno";
        public const string Tansigningauthority = "Tansigningauthority";
        public const string Tansigningauthoritydesignation = "Tansigningauthoritydesignation";
        public const string Tantype = "Tantype";
        public const string Tdscircle = "Tdscircle";
    }

    /// <summary>
    /// Nine keys. Tdsdeclarationpid and TDSDeclarationListPid differ in both case and text.
    /// </summary>
    public class M_TblTDSinVESTMASTER
    {
        protected M_TblTDSinVESTMASTER() { }
        public const string Dateofmade = "Dateofmade";
        public const string Madevalue = "Madevalue";
        public const string TDSDateofdeclared = "TDSDateofdeclared";
        public const string TDSDeclarationListPid = "TDSDeclarationListPid";
        public const string TDSdeclaredvalue = "TDSdeclaredvalue";
        public const string TDSemployeefid = "TDSemployeefid";
        public const string Tdsdeclarationpid = "Tdsdeclarationpid";
        public const string Tdsdeclarationremarks = "Tdsdeclarationremarks";
        public const string yearfid = "yearfid";
    }

    /// <summary>
    /// Only nested classes. Appraisal's three keys match nothing else, while Common's four repeat
    /// Common's top-level text.
    /// </summary>
    public class MessageCatalog
    {
        protected MessageCatalog() { }
        public static class Appraisal
        {
            public const string ALERT_FOR_DELETING_RECORD_WHERE_EMPLOYEEEXIST = "ALERT_FOR_DELETING_RECORD_WHERE_EMPLOYEEEXIST";
            public const string ALERT_FOR_DUPLICATE_APPRAISAL_PERIOD = "ALERT_FOR_DUPLICATE_APPRAISAL_PERIOD";
            public const string CANNOT_DELETE_SCORECARD = "CANNOT_DELETE_SCORECARD";
        }
        /// <summary>
        /// Inside MessageCatalog, Common binds to this nested class. Each of its four members has
        /// the same text as the same-named member of the top-level Common class.
        /// </summary>
        public static class Common
        {
            public const string DATETIME_PARAMETER_MUST_EQUAL_OR_LESSER_THAN_TODAY_DATE = "DATETIME_PARAMETER_MUST_EQUAL_OR_LESSER_THAN_TODAY_DATE";
            public const string GENERIC_DATABASE_ERROR = "GENERIC_DATABASE_ERROR";
            public const string RECORD_DELETE_SUCCESSFUL = "RECORD_DELETE_SUCCESSFUL";
            public const string RECORD_SAVE_OR_UPDATE_SUCCESSFUL = "RECORD_SAVE_OR_UPDATE_SUCCESSFUL";
        }
    }

    /// <summary>
    /// DeleteSuccess has the same text as MessagesEnumerator.MyMessages.DeleteSuccess. SaveSuccess
    /// and UpdateSuccess match nothing else.
    /// </summary>
    public class MessageFile
    {
        protected MessageFile() { }
        public const string DeleteSuccess = "DeleteSuccess";
        public const string ErrorInSaving = "ErrorInSaving";
        public const string InsertUserAccountSucess = "InsertUserAccountSucess";
        public const string SaveSuccess = "SaveSuccess";
        public const string UpdateSuccess = "UpdateSuccess";
    }

    /// <summary>
    /// Six keys. RECORD_EXIST and RECORD_EXIST_GRP are separate, and neither equals
    /// AppConstant.RECORD_IS_EXIST.
    /// </summary>
    public class MessageManager
    {
        protected MessageManager() { }
        public const string DELETE_SUCCUSS = "DELETE_SUCCUSS";
        public const string FAILURE_MSG = "FAILURE_MSG";
        public const string NEW_SAVE_SUCCUSS = "NEW_SAVE_SUCCUSS";
        public const string RECORD_EXIST = "RECORD_EXIST";
        public const string RECORD_EXIST_GRP = "RECORD_EXIST_GRP";
        public const string UPDATE_SUCCUSS = "UPDATE_SUCCUSS";
    }

    /// <summary>
    /// Updated_Successfully has the same text as Constants.Updated_Successfully. Saved_Successfully
    /// and Deleted_Successfully match nothing else.
    /// </summary>
    public class MessageResource
    {
        protected MessageResource() { }
        public const string Achievement_Marked_as_Exit = "Achievement_Marked_as_Exit";
        public const string Deleted_Successfully = "Deleted_Successfully";
        public const string Error_Raised = "Error_Raised";
        public const string MailIDNotAvaliable = "MailIDNotAvaliable";
        public const string Operation_Failure = "Operation_Failure";
        public const string Saved_Successfully = "Saved_Successfully";
        public const string Updated_Successfully = "Updated_Successfully";
    }

    /// <summary>
    /// Six keys matching no constant elsewhere.
    /// </summary>
    public class MessageState
    {
        protected MessageState() { }
        public const string DeletedOk = "DeletedOk";
        public const string ErrorDelete = "ErrorDelete";
        public const string ErrorFetch = "ErrorFetch";
        public const string RecChildReferenced = "RecChildReferenced";
        public const string SavedOk = "SavedOk";
        public const string UpdatedOk = "UpdatedOk";
    }

    /// <summary>
    /// DATE, DELETE, SAVE, UPDATE and Type have the same text as Constants.Holiday.DATE,
    /// Constants.DELETE, ACT.SAVE, ACT.UPDATE and DAOFields.Type.
    /// </summary>
    public class MessageTypes
    {
        protected MessageTypes() { }
        public const string BIND_GRID = "BIND_GRID";
        public const string DATE = "DATE";
        public const string DELETE = "DELETE";
        public const string DELETE_CHILD_GRID = "DELETE_CHILD_GRID";
        public const string DEPARTMENTCODE = "DEPARTMENTCODE";
        public const string DEPARTMENT_ID = "DEPARTMENT_ID";
        public const string FILL_COMBO = "FILL_COMBO";
        public const string GET_COMBO_VALUE = "GET_COMBO_VALUE";
        public const string INTERNALUNIT_ID = "INTERNALUNIT_ID";
        public const string KEY_ID = "KEY_ID";
        public const string SAVE = "SAVE";
        public const string Type = "Type";
        public const string UPDATE = "UPDATE";
    }

    /// <summary>
    /// Six keys matching no constant elsewhere. Deleted here equals _instance.Deleted and
    /// Incrementview.ColumnNames.Deleted.
    /// </summary>
    public class Message_Constants
    {
        protected Message_Constants() { }
        public const string AuditForm = "AuditForm";
        public const string AuditInsertSuccessful = "AuditInsertSuccessful";
        public const string AuditKey = "AuditKey";
        public const string Constraint = "Constraint";
        public const string Deleted = "Deleted";
        public const string ReasonForUpdate = "ReasonForUpdate";
    }

    /// <summary>
    /// Every member of Resources.Messages also appears here with the same text, so the two classes
    /// reach one set of entries. SAVE_SUCCESS equals Constants.SAVE_SUCCESS, and TransactionFailed
    /// equals _promptmsg.TransactionFailed. DeleteSuccessful, DeleteSuccessfull and
    /// DeleteSuccessfully are three separate keys.
    /// </summary>
    public class Messages
    {
        protected Messages() { }
        public const string AlreadyApplied = "AlreadyApplied";
        public const string AuditDeptHead = "AuditDeptHead";
        public const string AuditDivHead = "AuditDivHead";
        public const string DATABASE_ERR = "DATABASE_ERR";
        public const string DeleteError = "DeleteError";
        public const string DeleteStopForProject = "DeleteStopForProject";
        public const string DeleteStopForTeam = "DeleteStopForTeam";
        public const string DeleteSuccessful = "DeleteSuccessful";
        public const string DeleteSuccessfull = "DeleteSuccessfull";
        public const string DeleteSuccessfully = "DeleteSuccessfully";
        public const string DeletedSuceessfully = "DeletedSuceessfully";
        public const string Duplicate = "Duplicate";
        public const string ESICRegistrationNumberAlreadyExists = "ESICRegistrationNumberAlreadyExists";
        public const string ErrorInAdd = "ErrorInAdd";
        public const string ErrorProcessingRequest = "ErrorProcessingRequest";
        public const string INTEREST_RATE_SAVE = "INTEREST_RATE_SAVE";
        public const string IncrementAppliedSuccessfully = "IncrementAppliedSuccessfully";
        public const string ListNotFound = "ListNotFound";
        public const string LoadDataError = "LoadDataError";
        public const string LoadError = "LoadError";
        public const string MSG_BIRTHDAYEXIST = "MSG_BIRTHDAYEXIST";
        public const string MSG_COMMONERROR = "MSG_COMMONERROR";
        public const string MSG_DEPTDELETE = "MSG_DEPTDELETE";
        public const string MSG_DEPTEXIST = "MSG_DEPTEXIST";
        public const string MSG_PAYENCRMODIFY = "MSG_PAYENCRMODIFY";
        public const string MSG_PAYENCRNEW = "MSG_PAYENCRNEW";
        public const string MSG_PAYENCRTRNERR = "MSG_PAYENCRTRNERR";
        public const string MSG_RECORDEXIST = "MSG_RECORDEXIST";
        public const string NoRecordsToUpadate = "NoRecordsToUpadate";
        public const string OperationFailed = "OperationFailed";
        public const string RecordExisted = "RecordExisted";
        public const string RecordInUse = "RecordInUse";
        public const string SAVE_SUCCESS = "SAVE_SUCCESS";
        public const string SaveError = "SaveError";
        public const string SaveSuccessful = "SaveSuccessful";
        public const string SaveSuccessfull = "SaveSuccessfull";
        public const string SavedSuccessfully = "SavedSuccessfully";
        public const string SavedSuceessfully = "SavedSuceessfully";
        public const string ThisIncrementPolicyInAction = "ThisIncrementPolicyInAction";
        public const string TransactionFailed = "TransactionFailed";
        public const string UpdateSuccessful = "UpdateSuccessful";
        public const string UpdateSuccessfull = "UpdateSuccessfull";
        public const string UpdatedSuccessfully = "UpdatedSuccessfully";
        public const string UpdatedSuceessfully = "UpdatedSuceessfully";
        public const string m_stringCreateCompletedSuccessfully = "m_stringCreateCompletedSuccessfully";
        public const string m_stringDeleteCompletedSuccessfully = "m_stringDeleteCompletedSuccessfully";
        public const string m_stringMenuTDSdeclaration = "m_stringMenuTDSdeclaration";
        public const string m_stringModule = "m_stringModule";
        public const string m_stringOperationFailed = "m_stringOperationFailed";
        public const string m_stringUpdateCompletedSuccessfully = "m_stringUpdateCompletedSuccessfully";
        public const string msg_Can_Not_Delede_Irf_Parent_found = "msg_Can_Not_Delede_Irf_Parent_found";
        public const string msg_Delete_can_not_perform_Child_found = "msg_Delete_can_not_perform_Child_found";
        public const string msg_EmployeeConfig_proxy_exixt_before_for_this_Employee = "msg_EmployeeConfig_proxy_exixt_before_for_this_Employee";
        public const string msg_Error_Occurred = "msg_Error_Occurred";
        public const string msg_add_operation_fail = "msg_add_operation_fail";
        public const string msg_delete_success = "msg_delete_success";
        public const string msg_ptax_data_exist = "msg_ptax_data_exist";
        public const string msg_save_success = "msg_save_success";
        public const string msg_update_success = "msg_update_success";
        public const string str76 = "str76";
    }

    /// <summary>
    /// One plain key and four nested classes. MyMessages.DeleteSuccess has the same text as
    /// MessageFile.DeleteSuccess.
    /// </summary>
    public class MessagesEnumerator
    {
        protected MessagesEnumerator() { }
        public const string FAQ_AD_IsFixed = "FAQ_AD_IsFixed";
        public static class CRUDOperation
        {
            public const string DeleteCat_Assoc = "DeleteCat_Assoc";
            public const string DeleteFAQ_Retail = "DeleteFAQ_Retail";
            public const string FAQ_Query_Delete = "FAQ_Query_Delete";
            public const string Retrive = "Retrive";
        }
        public static class MyMessages
        {
            public const string AlertConfigurationFail = "AlertConfigurationFail";
            public const string DeleteSuccess = "DeleteSuccess";
            public const string EmployeEligibity_InductedFail = "EmployeEligibity_InductedFail";
            public const string Err_DBFatalError = "Err_DBFatalError";
            public const string FAQ_Temp_Entry_InUse = "FAQ_Temp_Entry_InUse";
            public const string Inducted_Employee_Successfully = "Inducted_Employee_Successfully";
            public const string Success_Send_Email = "Success_Send_Email";
        }
        public static class Status
        {
            public const string Draft = "Draft";
            public const string Induction_Rejected = "Induction_Rejected";
            public const string Screen_Rejected = "Screen_Rejected";
        }
        public static class WorkflowAlerts
        {
            public const string NoPermission_MangerDetailsStore = "NoPermission_MangerDetailsStore";
        }
    }

    /// <summary>
    /// CRUDMODE and CRUD_MODE are two keys here. CRUDMODE equals DBParams.CRUDMODE, and CRUD_MODE
    /// equals Constants.CRUD_MODE. The short S_ keys are compared by their exact text.
    /// </summary>
    public class ModelConstants
    {
        protected ModelConstants() { }
        public const string ACCTTYPEREF = "ACCTTYPEREF";
        public const string ACCT_TYPE_DESC = "ACCT_TYPE_DESC";
        public const string ACCT_TYPE_TABLENAME = "ACCT_TYPE_TABLENAME";
        public const string ALLACCTTYPESTABLENAME = "ALLACCTTYPESTABLENAME";
        public const string AMOUNT = "AMOUNT";
        public const string AUDITFIELDNAME = "AUDITFIELDNAME";
        public const string BIND_TABLE = "BIND_TABLE";
        public const string BIND_TYPE = "BIND_TYPE";
        public const string BTN_MODE = "BTN_MODE";
        public const string CANDIDATE_MAPPED = "CANDIDATE_MAPPED";
        public const string CONFIGTABLE = "CONFIGTABLE";
        public const string CONFIG_REPORT_S = "CONFIG_REPORT_S";
        public const string COURSE_CONFIG_I = "COURSE_CONFIG_I";
        public const string CRUDMODE = "CRUDMODE";
        public const string CRUD_MODE = "CRUD_MODE";
        public const string DATABASE_MODE = "DATABASE_MODE";
        public const string DEPT_NAME = "DEPT_NAME";
        public const string DESCN = "DESCN";
        public const string DESIG_NAME = "DESIG_NAME";
        public const string DesignationId = "DesignationId";
        public const string EDIT_ORIGVAL_SUFFIX = "EDIT_ORIGVAL_SUFFIX";
        public const string EMPLOYEEPFNO = "EMPLOYEEPFNO";
        public const string EMPLOYEETABLE = "EMPLOYEETABLE";
        public const string EMP_NAME = "EMP_NAME";
        public const string ERRORMSG_COLUMNNAME = "ERRORMSG_COLUMNNAME";
        public const string EXCEPTION_IN_DAO = "EXCEPTION_IN_DAO";
        public const string F_COURSE_BENEFITS_S = "F_COURSE_BENEFITS_S";
        public const string F_COURSE_FOLLOWUP_S = "F_COURSE_FOLLOWUP_S";
        public const string F_COURSE_INJURY_S = "F_COURSE_INJURY_S";
        public const string F_COURSE_INSTRUCT_S = "F_COURSE_INSTRUCT_S";
        public const string F_COURSE_PHYS_S = "F_COURSE_PHYS_S";
        public const string F_COURSE_POLICY_S = "F_COURSE_POLICY_S";
        public const string F_CUST_CUST_S = "F_CUST_CUST_S";
        public const string F_CUST_DOSAGE_S = "F_CUST_DOSAGE_S";
        public const string F_CUST_GROUP_S = "F_CUST_GROUP_S";
        public const string F_CUST_INC_S = "F_CUST_INC_S";
        public const string F_CUST_INV_S = "F_CUST_INV_S";
        public const string F_CUST_REMARKS_S = "F_CUST_REMARKS_S";
        public const string F_CUST_RMDIRECTCASHLESSO_S = "F_CUST_RMDIRECTCASHLESSO_S";
        public const string F_CUST_SECT_S = "F_CUST_SECT_S";
        public const string F_CUST_STATUS_S = "F_CUST_STATUS_S";
        public const string F_CUST_TYPE_S = "F_CUST_TYPE_S";
        public const string F_GROUP_ATTACH_S = "F_GROUP_ATTACH_S";
        public const string F_GROUP_CUSTOM_S = "F_GROUP_CUSTOM_S";
        public const string F_GROUP_EMPLOYEES_S = "F_GROUP_EMPLOYEES_S";
        public const string F_GROUP_EMPPOOL_S = "F_GROUP_EMPPOOL_S";
        public const string F_GROUP_INVTYPE_S = "F_GROUP_INVTYPE_S";
        public const string F_GROUP_PARTICIPANTS_S = "F_GROUP_PARTICIPANTS_S";
        public const string F_GROUP_PARTIC_S = "F_GROUP_PARTIC_S";
        public const string F_GROUP_RMDIRECTCASHLESSOP_S = "F_GROUP_RMDIRECTCASHLESSOP_S";
        public const string GET_CURRENTPROCESS_DATE = "GET_CURRENTPROCESS_DATE";
        public const string ISFIXEDAMOUNTSTR = "ISFIXEDAMOUNTSTR";
        public const string IS_DELETE = "IS_DELETE";
        public const string IsEditableInMonthArrears = "IsEditableInMonthArrears";
        public const string LOAD_REIMBURSEMENT = "LOAD_REIMBURSEMENT";
        public const string LOAD_REINBURSEMENT_TAKE_SESSION = "LOAD_REINBURSEMENT_TAKE_SESSION";
        public const string LocationId = "LocationId";
        public const string MODELMODE = "MODELMODE";
        public const string MODELNAME = "MODELNAME";
        public const string MODELREQUEST = "MODELREQUEST";
        public const string MODE_CALL_DIRECT_SP = "MODE_CALL_DIRECT_SP";
        public const string MODE_CALL_NHIBERNATE = "MODE_CALL_NHIBERNATE";
        public const string MODE_COURSE = "MODE_COURSE";
        public const string MODE_EMPLOYEE = "MODE_EMPLOYEE";
        public const string MODULETYPE = "MODULETYPE";
        public const string MONTHREF = "MONTHREF";
        public const string MONTH_YEAR_VALUE = "MONTH_YEAR_VALUE";
        public const string ORGSETTINGSTABLE = "ORGSETTINGSTABLE";
        public const string OrganizationId = "OrganizationId";
        public const string OverRideSalaryStructure = "OverRideSalaryStructure";
        public const string PAYROLL_CLEAR_SALARY_DETAILS = "PAYROLL_CLEAR_SALARY_DETAILS";
        public const string PAYROLL_REIMBURSEMENT_DAO = "PAYROLL_REIMBURSEMENT_DAO";
        public const string PAYROLL_RESET_SALARY_COMPONENTS = "PAYROLL_RESET_SALARY_COMPONENTS";
        public const string PAYROLL_RESET_SALARY_SETTINGS = "PAYROLL_RESET_SALARY_SETTINGS";
        public const string PAYROLL_SALARYPROCESS_SETTINGS_DAO = "PAYROLL_SALARYPROCESS_SETTINGS_DAO";
        public const string PDF_EXT = "PDF_EXT";
        public const string PDF_PAGE_BREAK = "PDF_PAGE_BREAK";
        public const string PDF_PATH = "PDF_PATH";
        public const string PERSONALINFOREF = "PERSONALINFOREF";
        public const string PRINT_LETTER = "PRINT_LETTER";
        public const string PROCESS_SALARY = "PROCESS_SALARY";
        public const string PROC_MODE = "PROC_MODE";
        public const string REIMBURSEMENTTABLE = "REIMBURSEMENTTABLE";
        public const string RESULT_COLUMNNAME = "RESULT_COLUMNNAME";
        public const string SALARYDETAILSTABLE = "SALARYDETAILSTABLE";
        public const string SALARYMONTHCOL = "SALARYMONTHCOL";
        public const string SALARYPROCESS = "SALARYPROCESS";
        public const string SELECTED_PID = "SELECTED_PID";
        public const string SELECT_REIMBURSEMENT_CONFIG_FOR_DISPLAY = "SELECT_REIMBURSEMENT_CONFIG_FOR_DISPLAY";
        public const string SELECT_REIMBURSEMENT_SETTINGS = "SELECT_REIMBURSEMENT_SETTINGS";
        public const string SELECT_SALARY_PROCESS_FORYEARMONTH = "SELECT_SALARY_PROCESS_FORYEARMONTH";
        public const string SELECT_SALARY_SETTINGS = "SELECT_SALARY_SETTINGS";
        public const string SETTLED_COLUMNNAME = "SETTLED_COLUMNNAME";
        public const string SIMULATION_CALCULATION = "SIMULATION_CALCULATION";
        public const string S_CH_I = "S_CH_I";
        public const string S_CH_U = "S_CH_U";
        public const string S_CO_S = "S_CO_S";
        public const string S_CR_S = "S_CR_S";
        public const string S_CR_S_F = "S_CR_S_F";
        public const string S_C_S = "S_C_S";
        public const string S_DR_S = "S_DR_S";
        public const string S_FB_S = "S_FB_S";
        public const string S_F_I = "S_F_I";
        public const string S_F_U = "S_F_U";
        public const string S_MCO_D = "S_MCO_D";
        public const string S_MCO_I = "S_MCO_I";
        public const string S_MCO_U = "S_MCO_U";
        public const string S_MQC_D = "S_MQC_D";
        public const string S_MQC_I = "S_MQC_I";
        public const string S_MQC_U = "S_MQC_U";
        public const string S_MRL_D = "S_MRL_D";
        public const string S_MRL_I = "S_MRL_I";
        public const string S_MRL_U = "S_MRL_U";
        public const string S_M_D = "S_M_D";
        public const string S_M_I = "S_M_I";
        public const string S_M_U = "S_M_U";
        public const string S_NR1_S = "S_NR1_S";
        public const string S_NR2_S = "S_NR2_S";
        public const string S_NR3_S = "S_NR3_S";
        public const string S_QS_D = "S_QS_D";
        public const string S_QS_I = "S_QS_I";
        public const string S_QS_S = "S_QS_S";
        public const string S_QS_U = "S_QS_U";
        public const string S_RR_S = "S_RR_S";
        public const string S_TR_S = "S_TR_S";
        public const string S_T_D = "S_T_D";
        public const string S_T_I = "S_T_I";
        public const string S_T_U = "S_T_U";
        public const string SalaryTypeId = "SalaryTypeId";
        public const string WF_NOM_LIST_I = "WF_NOM_LIST_I";
        public const string WF_NOM_LIST_I_EMP = "WF_NOM_LIST_I_EMP";
        public const string WF_OPTION_SELECT = "WF_OPTION_SELECT";
        public const string WF_PART_LIST_I = "WF_PART_LIST_I";
        public const string WF_TR_LIST_I = "WF_TR_LIST_I";
        /// <summary>
        /// Three long keys that differ only in their endings, so a lookup must match the full text.
        /// </summary>
        public static class ReimbursementAmountBaseTypeVal
        {
            public const string REIMBURSEMENTAMOUNTBASEDONPROPORTIONALWAGESMONTHTOMONTH = "REIMBURSEMENTAMOUNTBASEDONPROPORTIONALWAGESMONTHTOMONTH";
            public const string REIMBURSEMENTAMOUNTBASEDONWAGESMONTHTOMONTH = "REIMBURSEMENTAMOUNTBASEDONWAGESMONTHTOMONTH";
            public const string REIMBURSEMENTAMOUNTBASEDONWAGESMONTHTOMONTHRESOLTHM = "REIMBURSEMENTAMOUNTBASEDONWAGESMONTHTOMONTHRESOLTHM";
        }
        public static class ReimbursementBindTypeVal
        {
            public const string MONTHYEAR = "MONTHYEAR";
        }
    }

    /// <summary>
    /// Only nested classes. AdminModelXML.Applicant and ApplicantModelXML.Applicant hold the same
    /// text, Applicant, and name one entry in a shared store.
    /// </summary>
    public class ModelFactory
    {
        protected ModelFactory() { }
        public static class AdminModelXML
        {
            public const string Applicant = "Applicant";
        }
        public static class ApplicantModelXML
        {
            public const string Applicant = "Applicant";
            public const string VariablestructureCTCHeader = "VariablestructureCTCHeader";
        }
        public static class OrganizationModelXML
        {
            public const string OrgMapping = "OrgMapping";
        }
    }

    /// <summary>
    /// EmployeePid has the same text as AppDataDictionaryKeys.EmployeePid, and CommandType equals
    /// M_TBLTANREGISTRATIONMASTER.CommandType.
    /// </summary>
    public class ModelKeys
    {
        protected ModelKeys() { }
        public const string Command = "Command";
        public const string CommandType = "CommandType";
        public const string EmployeePid = "EmployeePid";
        public const string EmployeeSalaryPid = "EmployeeSalaryPid";
    }

    /// <summary>
    /// CalculationTable has the same text as TableNames.CalculationTable. The classes of that name
    /// in DAOFields and elsewhere are types, not this string.
    /// </summary>
    public class ModelMapConstants
    {
        protected ModelMapConstants() { }
        public const string CalculationTable = "CalculationTable";
        public const string Payrolls = "Payrolls";
    }

    /// <summary>
    /// Its four keys have the same text as the EasyPayKey.Message members of the same names.
    /// </summary>
    public class ModelMessage
    {
        protected ModelMessage() { }
        public const string DeleteMessage = "DeleteMessage";
        public const string ErrorMessage = "ErrorMessage";
        public const string SaveMessage = "SaveMessage";
        public const string UpdateMessage = "UpdateMessage";
    }

    /// <summary>
    /// Two keys. List has the same text as ListAlias.List.
    /// </summary>
    public class ModelMode
    {
        protected ModelMode() { }
        public const string List = "List";
        public const string UploadDelete = "UploadDelete";
    }

    /// <summary>
    /// Create and Save have the same text as ActionAlias.Create and Actions.Save.
    /// </summary>
    public class ModelRequest
    {
        protected ModelRequest() { }
        public const string Create = "Create";
        public const string Save = "Save";
    }

    /// <summary>
    /// CRUDMode has the same text as AppConstant.CRUDMode. MODEL_SERVICE and OPERATION_TYPE match
    /// nothing else.
    /// </summary>
    public class ModelService
    {
        protected ModelService() { }
        public const string CRUDMode = "CRUDMode";
        public const string GeneralService = "GeneralService";
        public const string MODEL_SERVICE = "MODEL_SERVICE";
        public const string OPERATION_TYPE = "OPERATION_TYPE";
        public const string TablesMaintenanceService = "TablesMaintenanceService";
    }

    public class Modes
    {
        protected Modes() { }
        public const string Views = "Views";
    }

    /// <summary>
    /// MODULE_ESS and MODULE_MSS are distinct from Constants.ESS and Constants.MSS, which hold only
    /// the short words.
    /// </summary>
    public class ModuleConsts
    {
        protected ModuleConsts() { }
        public const string MODULE_ESS = "MODULE_ESS";
        public const string MODULE_MSS = "MODULE_MSS";
    }

    /// <summary>
    /// YearlyAttendance has the same text as PayConstants.YearlyAttendance.
    /// </summary>
    public class ModuleTypes
    {
        protected ModuleTypes() { }
        public const string YearlyAttendance = "YearlyAttendance";
    }

    /// <summary>
    /// Administation has the same text as Constants.Modules.Administation, and ESS equals
    /// Constants.ESS.
    /// </summary>
    public class Modules
    {
        protected Modules() { }
        public const string Accounts_Expense_Ledge = "Accounts_Expense_Ledge";
        public const string Administation = "Administation";
        public const string ESS = "ESS";
        public const string Employee_Increment_Promotion = "Employee_Increment_Promotion";
    }

    public class MyConstants
    {
        protected MyConstants() { }
        public const string TREESPLIT = "TREESPLIT";
    }

    /// <summary>
    /// One key, KEY_CRUD_MODE, distinct from every CRUDMode spelling elsewhere.
    /// </summary>
    public class Mykey
    {
        protected Mykey() { }
        public const string KEY_CRUD_MODE = "KEY_CRUD_MODE";
    }

    public class NameStore
    {
        protected NameStore() { }
        public const string Component = "Component";
        public const string ComponentMode = "ComponentMode";
        public const string cnstOperationMode = "cnstOperationMode";
    }

    /// <summary>
    /// DataDeleted and DataSaved have the same text as _instance's members and as
    /// EnumsMsg.DataDeleted.ST() and EnumsMsg.DataSaved.ST().
    /// </summary>
    public class Notes
    {
        protected Notes() { }
        public const string DataDeleted = "DataDeleted";
        public const string DataSaved = "DataSaved";
        public const string DataUpdated = "DataUpdated";
        public const string DatabaseGenericErrorMsg = "DatabaseGenericErrorMsg";
        public const string RecordExists = "RecordExists";
    }

    public class OBJ_EmpPayConfigConstants
    {
        protected OBJ_EmpPayConfigConstants() { }
        public const string OBJ_EMPLOYEEPAYCONFIG_EMPLOYEEPAYCONFIG_PID = "OBJ_EMPLOYEEPAYCONFIG_EMPLOYEEPAYCONFIG_PID";
    }

    /// <summary>
    /// Only nested classes. OBJ_EMP_DataConstants.CRUD_MODE has the same text as
    /// Constants.CRUD_MODE.
    /// </summary>
    public class OBJ_EmployeeDataConstants
    {
        protected OBJ_EmployeeDataConstants() { }
        public static class OBJ_EMP_DataConstants
        {
            public const string CRUD_MODE = "CRUD_MODE";
            public const string MODULE_NAME = "MODULE_NAME";
            public const string OBJ_EMPLOYEE = "OBJ_EMPLOYEE";
            public const string OBJ_EMPLOYEEPAYMENTINFORMATION_REMARKS = "OBJ_EMPLOYEEPAYMENTINFORMATION_REMARKS";
            public const string OBJ_EMPLOYEE_DRIVINGLICENCEEXPIRYDATE = "OBJ_EMPLOYEE_DRIVINGLICENCEEXPIRYDATE";
            public const string OBJ_EMPLOYEE_DRIVINGLICENCEFOURWHEELER = "OBJ_EMPLOYEE_DRIVINGLICENCEFOURWHEELER";
            public const string OBJ_EMPLOYEE_DRIVINGLICENCEISSUEDATE = "OBJ_EMPLOYEE_DRIVINGLICENCEISSUEDATE";
            public const string OBJ_EMPLOYEE_DRIVINGLICENCENO = "OBJ_EMPLOYEE_DRIVINGLICENCENO";
            public const string OBJ_EMPLOYEE_DRIVINGLICENCETHREEWHEELER = "OBJ_EMPLOYEE_DRIVINGLICENCETHREEWHEELER";
            public const string OBJ_EMPLOYEE_DRIVINGLICENCETWOWHEELER = "OBJ_EMPLOYEE_DRIVINGLICENCETWOWHEELER";
            public const string OBJ_EMPLOYEE_EMPLOYEE_PID = "OBJ_EMPLOYEE_EMPLOYEE_PID";
            public const string OBJ_EMPLOYEE_EMTREGISTRATIONDATE = "OBJ_EMPLOYEE_EMTREGISTRATIONDATE";
            public const string OBJ_EMPLOYEE_INTERNATIONALWORKER = "OBJ_EMPLOYEE_INTERNATIONALWORKER";
            public const string OBJ_EMPLOYEE_PASSPORTEXPIRYDATE = "OBJ_EMPLOYEE_PASSPORTEXPIRYDATE";
            public const string OBJ_EMPLOYEE_PASSPORTISSUEDATE = "OBJ_EMPLOYEE_PASSPORTISSUEDATE";
            public const string OBJ_EMPLOYEE_PASSPORTNUMBER = "OBJ_EMPLOYEE_PASSPORTNUMBER";
            public const string OBJ_EMPLOYEE_PASSPORTPLACEOFISSUE = "OBJ_EMPLOYEE_PASSPORTPLACEOFISSUE";
            public const string OBJ_EMPLOYEE_PROFESSIONALMEMBERSHIPDETAILS = "OBJ_EMPLOYEE_PROFESSIONALMEMBERSHIPDETAILS";
            public const string OBJ_EMPLOYEE_VEHICLEDETAILS = "OBJ_EMPLOYEE_VEHICLEDETAILS";
        }
        public static class OBJ_EMP_IMG_DataConstants
        {
            public const string OBJ_EMPLOYEEIMAGE_EMPLOYEEIMAGE_PID = "OBJ_EMPLOYEEIMAGE_EMPLOYEEIMAGE_PID";
        }
    }

    /// <summary>
    /// OPERATION and Operation (4140) differ only in case, and C# treats them as two types.
    /// Constants.OPERATION is also a string holding that upper-case word.
    /// </summary>
    public class OPERATION
    {
        protected OPERATION() { }
        public const string OPNAME = "OPNAME";
    }

    public class ObjKeys
    {
        protected ObjKeys() { }
        public const string CLASS_COMMON_DAO = "CLASS_COMMON_DAO";
        public const string CLASS_LOAN_TRANSACTIONS_DAO = "CLASS_LOAN_TRANSACTIONS_DAO";
    }

    public class ObjNames
    {
        protected ObjNames() { }
        public const string EmployeeModificationDao = "EmployeeModificationDao";
        public const string ExitDAO = "ExitDAO";
        public const string ExitSubsidiaryPartyDAO = "ExitSubsidiaryPartyDAO";
        public const string UsersDao = "UsersDao";
        public const string YearlyDataDao = "YearlyDataDao";
    }

    /// <summary>
    /// NHibernate and SELECT have the same text as AppSettings.Operation's two members. Inside
    /// AppSettings, that nested class hides this one.
    /// </summary>
    public class Operation
    {
        protected Operation() { }
        public const string NHibernate = "NHibernate";
        public const string OperationAdd = "OperationAdd";
        public const string OperationAmend = "OperationAmend";
        public const string OperationBuild = "OperationBuild";
        public const string OperationConfig = "OperationConfig";
        public const string OperationDelete = "OperationDelete";
        public const string OperationDownload = "OperationDownload";
        public const string OperationGenCTCFile = "OperationGenCTCFile";
        public const string OperationLoad = "OperationLoad";
        public const string OperationLoadForUpdateData = "OperationLoadForUpdateData";
        public const string OperationNew = "OperationNew";
        public const string OperationSelectAllRecord = "OperationSelectAllRecord";
        public const string OperationSelectedRecord = "OperationSelectedRecord";
        public const string SELECT = "SELECT";
    }

    /// <summary>
    /// Operation has the same text as AppSettings.ModelSettings.Operation. The Select keys are
    /// separate entries spelled as declared.
    /// </summary>
    public class OperationTypes
    {
        protected OperationTypes() { }
        public const string Operation = "Operation";
        public const string SelectAllCompanies = "SelectAllCompanies";
        public const string SelectAllCostCenters = "SelectAllCostCenters";
        public const string SelectAllEmployees = "SelectAllEmployees";
        public const string SelectAllEmployeesForReports = "SelectAllEmployeesForReports";
        public const string SelectEmployeeLeaves = "SelectEmployeeLeaves";
        public const string SelectEmployeeLoanCardData = "SelectEmployeeLoanCardData";
        public const string SelectEmployeeOTData = "SelectEmployeeOTData";
        public const string SelectEmployeeWorkingHoursData = "SelectEmployeeWorkingHoursData";
        public const string SelectEmployeesLeaveCardData = "SelectEmployeesLeaveCardData";
        public const string SelectEmployeesPayInfo = "SelectEmployeesPayInfo";
        public const string SelectHolidaysForYear = "SelectHolidaysForYear";
        public const string SelectPayrollCalendarByCalendar = "SelectPayrollCalendarByCalendar";
        public const string SelectPayrollCalendarByCompany = "SelectPayrollCalendarByCompany";
        public const string SelectPendingLeaves = "SelectPendingLeaves";
        public const string deleteMachine = "deleteMachine";
        public const string deleteMachineForUploadDownload = "deleteMachineForUploadDownload";
        public const string insertMachines = "insertMachines";
        public const string updateMachine = "updateMachine";
    }

    /// <summary>
    /// Remarks has the same text as Constants.Remarks. The SC_ keys are four separate entries.
    /// </summary>
    public class OtherCommon
    {
        protected OtherCommon() { }
        public const string AbsentPenalty = "AbsentPenalty";
        public const string DDMM = "DDMM";
        public const string DRAROVIO_Refnumber = "DRAROVIO_Refnumber";
        public const string EmpNo = "EmpNo";
        public const string Increase = "Increase";
        public const string OTP = "OTP";
        public const string OT_Unit_Value = "OT_Unit_Value";
        public const string PA = "PA";
        public const string PayPeriod = "PayPeriod";
        public const string PayPeriodFixAmt = "PayPeriodFixAmt";
        public const string RelationshipID = "RelationshipID";
        public const string Remarks = "Remarks";
        public const string SA = "SA";
        public const string SC_MaxValue = "SC_MaxValue";
        public const string SC_MinValue = "SC_MinValue";
        public const string SC_RoundIncrement = "SC_RoundIncrement";
        public const string SC_Unit = "SC_Unit";
    }

    public class Page_Mode
    {
        protected Page_Mode() { }
        public const string NEW_MODE = "NEW_MODE";
    }

    /// <summary>
    /// Thirteen keys. iReimbursementNo and intReimbursementNo are two distinct texts.
    /// </summary>
    public class ParameterKeyNames
    {
        protected ParameterKeyNames() { }
        public const string AttachmentData = "AttachmentData";
        public const string AttachmentExtension = "AttachmentExtension";
        public const string AttachmentFile = "AttachmentFile";
        public const string arrString = "arrString";
        public const string iPastReimbMainNo = "iPastReimbMainNo";
        public const string iReimbursementNo = "iReimbursementNo";
        public const string intEmpNo = "intEmpNo";
        public const string intReimbursementNo = "intReimbursementNo";
        public const string strAccrualCode = "strAccrualCode";
        public const string strAttachmentFile = "strAttachmentFile";
        public const string strLastUpdateDate = "strLastUpdateDate";
        public const string strQuery = "strQuery";
        public const string strViewData = "strViewData";
    }

    /// <summary>
    /// Twenty-two keys. SQSaveAttachment and SQSaveAttachmentAuto are separate.
    /// </summary>
    public class ParameterKeyValues
    {
        protected ParameterKeyValues() { }
        public const string SQGetInsertAccrualCode = "SQGetInsertAccrualCode";
        public const string SQGetMainReimbursement = "SQGetMainReimbursement";
        public const string SQGetMedicalExpenses = "SQGetMedicalExpenses";
        public const string SQGetMonthlyClaimCheckPopup = "SQGetMonthlyClaimCheckPopup";
        public const string SQGetNumberOfPayrollDays = "SQGetNumberOfPayrollDays";
        public const string SQGetPastReimbursement = "SQGetPastReimbursement";
        public const string SQGetPastReimbursementMainPopUp = "SQGetPastReimbursementMainPopUp";
        public const string SQGetReimbursementDetails = "SQGetReimbursementDetails";
        public const string SQInsertAccrualCode = "SQInsertAccrualCode";
        public const string SQPreApprovalDataSet = "SQPreApprovalDataSet";
        public const string SQSaveAttachment = "SQSaveAttachment";
        public const string SQSaveAttachmentAuto = "SQSaveAttachmentAuto";
        public const string SQSelectMedicalExpenses = "SQSelectMedicalExpenses";
        public const string SQUpdateReimbursement = "SQUpdateReimbursement";
        public const string SQUpdateStatus = "SQUpdateStatus";
        public const string SQsaveReimbursement = "SQsaveReimbursement";
        public const string SqlInsertReimbursementDetails = "SqlInsertReimbursementDetails";
        public const string SqlUpdateReimbursementDetails = "SqlUpdateReimbursementDetails";
        public const string getMyReq = "getMyReq";
        public const string getMyTeamReq = "getMyTeamReq";
        public const string getOtherEmp = "getOtherEmp";
        public const string getReimbursement = "getReimbursement";
    }

    /// <summary>
    /// Several pairs differ only in case: MasterID and MasterId, and ModuleID and ModuleId. Admin,
    /// AdminCaps and Adminsmall are three keys. All has the same text as CommonConstants.All, and
    /// Message equals Constants.Message.
    /// </summary>
    public class PayConstants
    {
        protected PayConstants() { }
        public const string Admin = "Admin";
        public const string AdminCaps = "AdminCaps";
        public const string Adminsmall = "Adminsmall";
        public const string Alert = "Alert";
        public const string All = "All";
        public const string AmountToBeEarned = "AmountToBeEarned";
        public const string ApprovalLevel = "ApprovalLevel";
        public const string ApprovalModifiedMsg = "ApprovalModifiedMsg";
        public const string AttendanceDetails = "AttendanceDetails";
        public const string AuditExitParamsList = "AuditExitParamsList";
        public const string AuditordValue = "AuditordValue";
        public const string Automation = "Automation";
        public const string CURRENTFINYEAR = "CURRENTFINYEAR";
        public const string CheckPayment = "CheckPayment";
        public const string ConfAudit = "ConfAudit";
        public const string ConfigKey = "ConfigKey";
        public const string ConfigurationMsg = "ConfigurationMsg";
        public const string Confirmation = "Confirmation";
        public const string ConfirmationMode = "ConfirmationMode";
        public const string ConfirmationModifyMode = "ConfirmationModifyMode";
        public const string DelConfirmation = "DelConfirmation";
        public const string DelMsg = "DelMsg";
        public const string Email = "Email";
        public const string EmailFormat = "EmailFormat";
        public const string EmailNotSentAlert = "EmailNotSentAlert";
        public const string EmpDelConfirmation = "EmpDelConfirmation";
        public const string EmpListSaved = "EmpListSaved";
        public const string EmpNOConfCount = "EmpNOConfCount";
        public const string EmployeeId = "EmployeeId";
        public const string EmployeeNumbers = "EmployeeNumbers";
        public const string ExMessage = "ExMessage";
        public const string ExMessageName = "ExMessageName";
        public const string ExitDate = "ExitDate";
        public const string ExitDateCondition = "ExitDateCondition";
        public const string ExitOldDate = "ExitOldDate";
        public const string FillExitSubsidiaryParty = "FillExitSubsidiaryParty";
        public const string FromExitDate = "FromExitDate";
        public const string GenereralConfigurationMsg = "GenereralConfigurationMsg";
        public const string HolWeekExclAbsenPermi = "HolWeekExclAbsenPermi";
        public const string HolWeekExclPermiAbsen = "HolWeekExclPermiAbsen";
        public const string HolidayWeekExclPermi = "HolidayWeekExclPermi";
        public const string LoadEmpNativePlace = "LoadEmpNativePlace";
        public const string LoadExitDetails = "LoadExitDetails";
        public const string LoadVisitedPlace = "LoadVisitedPlace";
        public const string LoginName = "LoginName";
        public const string MasterID = "MasterID";
        public const string MasterId = "MasterId";
        public const string Message = "Message";
        public const string ModifiedBy = "ModifiedBy";
        public const string ModifiedOn = "ModifiedOn";
        public const string ModuleID = "ModuleID";
        public const string ModuleId = "ModuleId";
        public const string Modulenames = "Modulenames";
        public const string MonthYear = "MonthYear";
        public const string MonthlyDataOnly = "MonthlyDataOnly";
        public const string New = "New";
        public const string NewOrEdit = "NewOrEdit";
        public const string NoOfDaysPresent = "NoOfDaysPresent";
        public const string NoOfHolidays = "NoOfHolidays";
        public const string NoOfLeaves = "NoOfLeaves";
        public const string NoOfabsent = "NoOfabsent";
        public const string NullDate = "NullDate";
        public const string OldAttendanceDetails = "OldAttendanceDetails";
        public const string PAYSESSIONCOMPCODE = "PAYSESSIONCOMPCODE";
        public const string PAYSESSIONFINYEAR = "PAYSESSIONFINYEAR";
        public const string PageName = "PageName";
        public const string PayCond = "PayCond";
        public const string PayrollFailureMessage = "PayrollFailureMessage";
        public const string Permissions = "Permissions";
        public const string PlaceToBeVisited = "PlaceToBeVisited";
        public const string Quote = "Quote";
        public const string ResultType = "ResultType";
        public const string Save = "Save";
        public const string SaveMode = "SaveMode";
        public const string SavedMsg = "SavedMsg";
        public const string ShowInDelete = "ShowInDelete";
        public const string ShowInEntry = "ShowInEntry";
        public const string ShowInModifed = "ShowInModifed";
        public const string ShowInModify = "ShowInModify";
        public const string ShowInView = "ShowInView";
        public const string TblDtOfJoin = "TblDtOfJoin";
        public const string TblEmployee = "TblEmployee";
        public const string UpdateConfirmation = "UpdateConfirmation";
        public const string UpdatedMsg = "UpdatedMsg";
        public const string UpdationConfirmation = "UpdationConfirmation";
        public const string UserName = "UserName";
        public const string VisibleMastersId = "VisibleMastersId";
        public const string WeekOffDaysExcl = "WeekOffDaysExcl";
        public const string WorkFlow = "WorkFlow";
        public const string YNDefaultColumn = "YNDefaultColumn";
        public const string YearlyAttendance = "YearlyAttendance";
    }

    /// <summary>
    /// Sixteen keys matching no constant elsewhere.
    /// </summary>
    public class PayDataConsts
    {
        protected PayDataConsts() { }
        public const string CALENDAR_ID = "CALENDAR_ID";
        public const string DEVICE_ID = "DEVICE_ID";
        public const string DEVICE_SR_NO = "DEVICE_SR_NO";
        public const string DEVICE_VENDOR_ID = "DEVICE_VENDOR_ID";
        public const string DEV_HEADS = "DEV_HEADS";
        public const string EMP_CARD_ID = "EMP_CARD_ID";
        public const string EMP_LVES_STATUS = "EMP_LVES_STATUS";
        public const string ID_FIELD = "ID_FIELD";
        public const string MODEL_NO = "MODEL_NO";
        public const string PROTOCOL_TYPE = "PROTOCOL_TYPE";
        public const string TEXT_FIELD = "TEXT_FIELD";
        public const string TIME_OUT = "TIME_OUT";
        public const string TIME_ZONE = "TIME_ZONE";
        public const string TRANSACTION_SIZE = "TRANSACTION_SIZE";
        public const string VALUE_FIELD = "VALUE_FIELD";
        public const string YEAR = "YEAR";
    }

    /// <summary>
    /// Twenty-nine keys. REPORT_DAILY_STATUS and SP_SHOW_DAILY_STATUS are separate entries.
    /// </summary>
    public class PayEnum
    {
        protected PayEnum() { }
        public const string ATTENDANCE_GRP = "ATTENDANCE_GRP";
        public const string ATTENDANCE_SOURCE_TYPE = "ATTENDANCE_SOURCE_TYPE";
        public const string COL_DUTY_TYPE = "COL_DUTY_TYPE";
        public const string COL_EMP_ID = "COL_EMP_ID";
        public const string COL_GROUP_BY = "COL_GROUP_BY";
        public const string COL_HOUR_OT = "COL_HOUR_OT";
        public const string COL_HOUR_WORK = "COL_HOUR_WORK";
        public const string COL_PROCESS_CODE = "COL_PROCESS_CODE";
        public const string COL_PROCESS_TEXT = "COL_PROCESS_TEXT";
        public const string COL_RANDOM_NO = "COL_RANDOM_NO";
        public const string DAILY = "DAILY";
        public const string EMP_DEPT_DROPDOWN = "EMP_DEPT_DROPDOWN";
        public const string INCLUDE_APPLIED_PER_DAY = "INCLUDE_APPLIED_PER_DAY";
        public const string LOEDING_DRAW_ATTENDANCE_LOG = "LOEDING_DRAW_ATTENDANCE_LOG";
        public const string REPORT_ARR_TO_UPDATE = "REPORT_ARR_TO_UPDATE";
        public const string REPORT_DAILY_ATTENDANCE_LOG = "REPORT_DAILY_ATTENDANCE_LOG";
        public const string REPORT_DAILY_STATUS = "REPORT_DAILY_STATUS";
        public const string REPORT_DATA_ATTENDANCE_HEADER = "REPORT_DATA_ATTENDANCE_HEADER";
        public const string REPORT_DATA_EXECUTE_PROCESS = "REPORT_DATA_EXECUTE_PROCESS";
        public const string REPORT_EMPLOYEE = "REPORT_EMPLOYEE";
        public const string REPORT_EMP_DEPT_DROP_DOWN = "REPORT_EMP_DEPT_DROP_DOWN";
        public const string REPORT_FROMDATE = "REPORT_FROMDATE";
        public const string REPORT_LEAVE_CODE_DROP_DOWN = "REPORT_LEAVE_CODE_DROP_DOWN";
        public const string REPORT_SEARCH_CHECKER = "REPORT_SEARCH_CHECKER";
        public const string REPORT_TAG_SHIFT_DROP_DOWN = "REPORT_TAG_SHIFT_DROP_DOWN";
        public const string REPORT_TODATE = "REPORT_TODATE";
        public const string REPORT_TYPE = "REPORT_TYPE";
        public const string SP_SHOW_DAILY_ATTENDANCE_LOG = "SP_SHOW_DAILY_ATTENDANCE_LOG";
        public const string SP_SHOW_DAILY_STATUS = "SP_SHOW_DAILY_STATUS";
        public const string TEMP_TABLE_LEAVE_CODE_INITIAL = "TEMP_TABLE_LEAVE_CODE_INITIAL";
    }

    /// <summary>
    /// The Nodes class holds three keys. Pre_Deployment_Setup_Flat_File_Designer and its _Details
    /// form are distinct.
    /// </summary>
    public class ProgramTree
    {
        protected ProgramTree() { }
        public static class Nodes
        {
            public const string Grade_List = "Grade_List";
            public const string Pre_Deployment_Setup_Flat_File_Designer = "Pre_Deployment_Setup_Flat_File_Designer";
            public const string Pre_Deployment_Setup_Flat_File_Designer_Details = "Pre_Deployment_Setup_Flat_File_Designer_Details";
        }
    }

    /// <summary>
    /// Pfregistrationpid has the same text as EnumsPropertyNames.Pfregistrationpid.ST(). PFPid is a
    /// separate key.
    /// </summary>
    public class PropertyConstants
    {
        protected PropertyConstants() { }
        public const string ActionPid = "ActionPid";
        public const string Competencypid = "Competencypid";
        public const string ConsAscending = "ConsAscending";
        public const string ConsBluePrintNo = "ConsBluePrintNo";
        public const string ConsCompanyFid = "ConsCompanyFid";
        public const string ConsComponentType = "ConsComponentType";
        public const string ConsConsPFColumnIndex = "ConsConsPFColumnIndex";
        public const string ConsDataTablePFForm2 = "ConsDataTablePFForm2";
        public const string ConsEarn = "ConsEarn";
        public const string ConsEmployeeId = "ConsEmployeeId";
        public const string ConsEmployeeNumber = "ConsEmployeeNumber";
        public const string ConsEmployeeOrder = "ConsEmployeeOrder";
        public const string ConsFinalGross = "ConsFinalGross";
        public const string ConsFinalValue = "ConsFinalValue";
        public const string ConsIsExempted = "ConsIsExempted";
        public const string ConsPFColumnHeaderSName = "ConsPFColumnHeaderSName";
        public const string ConsPFGroupRule = "ConsPFGroupRule";
        public const string ConsPFHEADER_SUFFIX = "ConsPFHEADER_SUFFIX";
        public const string ConsPayDate = "ConsPayDate";
        public const string ConsPfHeaderSName = "ConsPfHeaderSName";
        public const string ConsSP_Get_PFComponentIndex = "ConsSP_Get_PFComponentIndex";
        public const string ConsSP_Get_PFHeaderIndex = "ConsSP_Get_PFHeaderIndex";
        public const string ConsSP_Get_PFRules = "ConsSP_Get_PFRules";
        public const string ConsSP_Get_PFStructure = "ConsSP_Get_PFStructure";
        public const string ConsSP_Get_ProcessPFMember = "ConsSP_Get_ProcessPFMember";
        public const string ConsStopProcess = "ConsStopProcess";
        public const string PFPid = "PFPid";
        public const string Pfregistrationpid = "Pfregistrationpid";
    }

    /// <summary>
    /// CompanyID has the same text as Cons.CompanyID, and QueryString equals Constants.QueryString.
    /// </summary>
    public class PropertyNames
    {
        protected PropertyNames() { }
        public const string AppId = "AppId";
        public const string Code = "Code";
        public const string CompanyID = "CompanyID";
        public const string CompanyName = "CompanyName";
        public const string Conditions = "Conditions";
        public const string Deleteaction = "Deleteaction";
        public const string DisplayOrder = "DisplayOrder";
        public const string Insertqry = "Insertqry";
        public const string MachineType = "MachineType";
        public const string PasswordSeperator = "PasswordSeperator";
        public const string Passwordformat = "Passwordformat";
        public const string QueryString = "QueryString";
        public const string Recordexistsflag = "Recordexistsflag";
        public const string ReportValue = "ReportValue";
        public const string SortIndex = "SortIndex";
        public const string StoreAsBlob = "StoreAsBlob";
        public const string Userformat = "Userformat";
        public const string Userpositions = "Userpositions";
        public const string Userseperator = "Userseperator";
        public const string WorkFlowStorageImage = "WorkFlowStorageImage";
    }

    /// <summary>
    /// Delete, Insert, Save, Search and Update have the same text as the same-named constants in
    /// Actions, DataLayerConstants and DataTransfer.
    /// </summary>
    public class PropertyValues
    {
        protected PropertyValues() { }
        public const string AutoComplete = "AutoComplete";
        public const string BOFormula = "BOFormula";
        public const string CompanyGroup = "CompanyGroup";
        public const string Dateofleaving = "Dateofleaving";
        public const string Delete = "Delete";
        public const string DeleteOne = "DeleteOne";
        public const string Format = "Format";
        public const string Insert = "Insert";
        public const string Macconfig = "Macconfig";
        public const string ObtAll = "ObtAll";
        public const string Recordsexist = "Recordsexist";
        public const string Save = "Save";
        public const string Search = "Search";
        public const string Update = "Update";
        public const string Yes = "Yes";
        public const string empdir = "empdir";
    }

    /// <summary>
    /// The names with double underscores are legal identifiers, and each holds its own name
    /// including the underscores. CRUD equals DataLayerConstants.CRUD.
    /// </summary>
    public class Props
    {
        protected Props() { }
        public const string APPPAYTIMING = "APPPAYTIMING";
        public const string AUDIT_REF_NO = "AUDIT_REF_NO";
        public const string CRUD = "CRUD";
        public const string DSWITHSELECT = "DSWITHSELECT";
        public const string INTEREST_PERCENT = "INTEREST_PERCENT";
        public const string SOURCE_CLASS = "SOURCE_CLASS";
        public const string __COMMAND_NAME__ = "__COMMAND_NAME__";
        public const string __COMMAND__ = "__COMMAND__";
        public const string __DAO__ = "__DAO__";
    }

    /// <summary>
    /// Holds only the nested class C, whose members are reached as Quanolin.C.Name.
    /// </summary>
    public class Quanolin
    {
        protected Quanolin() { }
        /// <summary>
        /// INSERT and UPDATE have the same text as Constants.INSERT and Constants.UPDATE. The
        /// XLDATA keys are seven separate entries, and the c_ keys keep their lower-case prefix.
        /// </summary>
        public static class C
        {
            public const string ALREADY_EXISTS = "ALREADY_EXISTS";
            public const string CLIENT = "CLIENT";
            public const string CLMCOOSTTHRESHOLD = "CLMCOOSTTHRESHOLD";
            public const string CLMCOSTSUMMARY = "CLMCOSTSUMMARY";
            public const string CONFIGHINTGRID = "CONFIGHINTGRID";
            public const string CONFIGMAPPINGLIST = "CONFIGMAPPINGLIST";
            public const string COURSE = "COURSE";
            public const string CREATETABLE = "CREATETABLE";
            public const string CREATETABLELOAD = "CREATETABLELOAD";
            public const string DDL = "DDL";
            public const string DELETE_CONF = "DELETE_CONF";
            public const string DESTCOLUMNSDDL = "DESTCOLUMNSDDL";
            public const string DESTDROPFIELDSDDL = "DESTDROPFIELDSDDL";
            public const string DESTTBLCOMBOBOX = "DESTTBLCOMBOBOX";
            public const string DESTTBLINIALOPERATION = "DESTTBLINIALOPERATION";
            public const string DESTTBLLIST = "DESTTBLLIST";
            public const string EDUCATION_MSG = "EDUCATION_MSG";
            public const string ERROR = "ERROR";
            public const string EXPORT = "EXPORT";
            public const string GDIMD = "GDIMD";
            public const string GDIMDTL = "GDIMDTL";
            public const string GDIMDTLD = "GDIMDTLD";
            public const string GETMANY = "GETMANY";
            public const string GETONE = "GETONE";
            public const string HINTBINDFILE = "HINTBINDFILE";
            public const string HINTDESTCOLLIST = "HINTDESTCOLLIST";
            public const string INSERT = "INSERT";
            public const string MAPPINGLISTDDL = "MAPPINGLISTDDL";
            public const string NEWEMERGING = "NEWEMERGING";
            public const string PAACMASTER = "PAACMASTER";
            public const string PRINT = "PRINT";
            public const string RISKANALYSIS = "RISKANALYSIS";
            public const string RISKBANKMASTER = "RISKBANKMASTER";
            public const string RISKMASTERDDL = "RISKMASTERDDL";
            public const string RISKREGDETAILS = "RISKREGDETAILS";
            public const string RISKSUMMARY = "RISKSUMMARY";
            public const string RISKSYNTHESIS = "RISKSYNTHESIS";
            public const string RISKTREATMENT = "RISKTREATMENT";
            public const string SAVE_CONF = "SAVE_CONF";
            public const string SEARCH = "SEARCH";
            public const string SOURCECOLUMNSDDL = "SOURCECOLUMNSDDL";
            public const string SQLMAPPINGDDL = "SQLMAPPINGDDL";
            public const string TABLEDROPDOWN = "TABLEDROPDOWN";
            public const string TABLEDROPDOWNHEADS = "TABLEDROPDOWNHEADS";
            public const string TRAININGPROGRAMCOURSECAPTION = "TRAININGPROGRAMCOURSECAPTION";
            public const string TRAININGPROGRAMDDL = "TRAININGPROGRAMDDL";
            public const string TRAININGPROGRAMPLANHEADER = "TRAININGPROGRAMPLANHEADER";
            public const string UPDATE = "UPDATE";
            public const string UPDATE_CONF = "UPDATE_CONF";
            public const string XLDATAGETCOLNAMES = "XLDATAGETCOLNAMES";
            public const string XLDATAGETDATAABLE = "XLDATAGETDATAABLE";
            public const string XLDATAGETSCHEMADATAABLE = "XLDATAGETSCHEMADATAABLE";
            public const string XLDATAGETSHEETNAMES = "XLDATAGETSHEETNAMES";
            public const string XLDATAUPLOAD = "XLDATAUPLOAD";
            public const string XLDATAUPLOADAPPEND = "XLDATAUPLOADAPPEND";
            public const string XLDATAUPLOADONLYNEW = "XLDATAUPLOADONLYNEW";
            public const string c_CrseName = "c_CrseName";
            public const string c_CrudMode = "c_CrudMode";
            public const string c_CurrentApplication = "c_CurrentApplication";
            public const string c_DIRSOURCE = "c_DIRSOURCE";
            public const string c_DestColList = "c_DestColList";
            public const string c_DestTableName = "c_DestTableName";
            public const string c_EncId = "c_EncId";
            public const string c_Id = "c_Id";
            public const string c_Name = "c_Name";
            public const string c_Operation = "c_Operation";
            public const string c_SQLTabColumnName = "c_SQLTabColumnName";
            public const string c_SubOperation = "c_SubOperation";
            public const string c_TableName = "c_TableName";
        }
    }

    /// <summary>
    /// Two keys. K_DELETE_INCREMENT and K_DELETE_INCREMENT_POLICY are distinct.
    /// </summary>
    public class QueryCollection
    {
        protected QueryCollection() { }
        public const string K_DELETE_INCREMENT = "K_DELETE_INCREMENT";
        public const string K_DELETE_INCREMENT_POLICY = "K_DELETE_INCREMENT_POLICY";
    }

    /// <summary>
    /// employeecode has the same text as LoanTransaction.employeecode.
    /// </summary>
    public class ReimbursementBill
    {
        protected ReimbursementBill() { }
        public const string employeecode = "employeecode";
    }

    /// <summary>
    /// Only nested classes. Messages here shares all its text with the top-level Messages class.
    /// Inside Resources, the name Messages binds to this nested one.
    /// </summary>
    public class Resources
    {
        protected Resources() { }
        public static class HtmlResources
        {
            public const string Message_Error_RecordUnsuccessful = "Message_Error_RecordUnsuccessful";
            public const string Message_Success_DocumentSavedSuccessfully = "Message_Success_DocumentSavedSuccessfully";
            public const string Message_Success_DocumentUpdatedSuccessfully = "Message_Success_DocumentUpdatedSuccessfully";
        }
        public static class Messages
        {
            public const string DeleteError = "DeleteError";
            public const string DeleteStopForProject = "DeleteStopForProject";
            public const string DeleteStopForTeam = "DeleteStopForTeam";
            public const string DeleteSuccessful = "DeleteSuccessful";
            public const string DeleteSuccessfully = "DeleteSuccessfully";
            public const string Duplicate = "Duplicate";
            public const string LoadDataError = "LoadDataError";
            public const string LoadError = "LoadError";
            public const string RecordExisted = "RecordExisted";
            public const string RecordInUse = "RecordInUse";
            public const string SaveError = "SaveError";
            public const string SaveSuccessful = "SaveSuccessful";
            public const string SavedSuccessfully = "SavedSuccessfully";
            public const string TransactionFailed = "TransactionFailed";
            public const string UpdateSuccessful = "UpdateSuccessful";
            public const string UpdatedSuccessfully = "UpdatedSuccessfully";
        }
        public static class ModelResources
        {
            public const string Message_Error_EmployeeCompleteInAccount = "Message_Error_EmployeeCompleteInAccount";
            public const string Message_Error_RecordStillLinkedWithOtherDocument = "Message_Error_RecordStillLinkedWithOtherDocument";
            public const string Message_ModelWarning_DocumentAlreadyExists = "Message_ModelWarning_DocumentAlreadyExists";
            public const string Message_ModelWarning_ThreadInProcess = "Message_ModelWarning_ThreadInProcess";
        }
        public static class Paths
        {
            public const string pdfDocPath = "pdfDocPath";
        }
        public static class Resource
        {
            public const string ReimbursementValidationMessage = "ReimbursementValidationMessage";
            public const string ReimbursementValidationMessageAfter = "ReimbursementValidationMessageAfter";
            public const string SystemError = "SystemError";
            public const string V_MSG_DELETE_SUCCESS = "V_MSG_DELETE_SUCCESS";
            public const string V_MSG_ERROR = "V_MSG_ERROR";
            public const string V_MSG_REC_APPROVED = "V_MSG_REC_APPROVED";
            public const string V_MSG_REC_REJECTED = "V_MSG_REC_REJECTED";
            public const string V_MSG_SAVE_SUCCESS = "V_MSG_SAVE_SUCCESS";
            public const string V_MSG_UPDATE_ERROR = "V_MSG_UPDATE_ERROR";
            public const string V_MSG_UPDATE_SUCCESS = "V_MSG_UPDATE_SUCCESS";
            public const string V_USR_NT_ALW_TO_UPDATE = "V_USR_NT_ALW_TO_UPDATE";
            public const string saveSuccess = "saveSuccess";
            public const string updateSuccess = "updateSuccess";
        }
    }

    /// <summary>
    /// One key, EMPLOYEE_SUMMARY_SELECTION.
    /// </summary>
    public class RightsConstants
    {
        protected RightsConstants() { }
        public const string EMPLOYEE_SUMMARY_SELECTION = "EMPLOYEE_SUMMARY_SELECTION";
    }

    /// <summary>The rights-override flag of a request: 1 lets the request see past the user's rights.</summary>
    public class RightsOverrideOptions
    {
        protected RightsOverrideOptions() { }
        /// <summary>
        /// An int, not a text key, so it is compared as a number. A request carrying 1 matches
        /// Override, and any other number does not.
        /// </summary>
        public const int Override = 1;
    }

    /// <summary>The role ids the code names (the administrator's role is the first role).</summary>
    public enum RoleTypes
    {
        /// <summary>
        /// Administrator is set to 1. default(RoleTypes), which is 0, is therefore no named member,
        /// and ST() on it returns "0".
        /// </summary>
        Administrator = 1
    }

    /// <summary>
    /// Twenty-two keys. INS_MODE, UPD_MODE, DEL_MODE and SEL_MODE are four separate entries.
    /// </summary>
    public class SQLGenValue
    {
        protected SQLGenValue() { }
        public const string ALL_COMPANY = "ALL_COMPANY";
        public const string APPROVEDLIST = "APPROVEDLIST";
        public const string CONSTANT_LIST_INSSP_DETAIL = "CONSTANT_LIST_INSSP_DETAIL";
        public const string CONSTANT_LIST_INS_DETAIL = "CONSTANT_LIST_INS_DETAIL";
        public const string CONSTANT_LIST_SEL_BY_CD = "CONSTANT_LIST_SEL_BY_CD";
        public const string CONSTANT_LIST_SEL_BY_KEY = "CONSTANT_LIST_SEL_BY_KEY";
        public const string CONSTANT_LIST_SEL_FOR_TABLE = "CONSTANT_LIST_SEL_FOR_TABLE";
        public const string CONSTANT_LIST_SEL_UNDER_BRANCH = "CONSTANT_LIST_SEL_UNDER_BRANCH";
        public const string CONSTANT_LIST_SEL_UNDER_SGROUP = "CONSTANT_LIST_SEL_UNDER_SGROUP";
        public const string CONSTANT_LIST_UPD_INACTIVE = "CONSTANT_LIST_UPD_INACTIVE";
        public const string CONSTANT_LIST_UPD_PERMIT = "CONSTANT_LIST_UPD_PERMIT";
        public const string CONSTANT_PRI_SETUP = "CONSTANT_PRI_SETUP";
        public const string DEL_MODE = "DEL_MODE";
        public const string EMPSALID = "EMPSALID";
        public const string INS_MODE = "INS_MODE";
        public const string INS_NEWRECSET = "INS_NEWRECSET";
        public const string SEL_BY_TITLEANDLEVEL = "SEL_BY_TITLEANDLEVEL";
        public const string SEL_INDETAIL = "SEL_INDETAIL";
        public const string SEL_MODE = "SEL_MODE";
        public const string TABLE_KEY1 = "TABLE_KEY1";
        public const string UPD_MODE = "UPD_MODE";
        public const string UPD_RECBYKEY = "UPD_RECBYKEY";
    }

    /// <summary>
    /// Three keys, each with the prefix Sql_Data_.
    /// </summary>
    public class SQLStatement
    {
        protected SQLStatement() { }
        public const string Sql_Data_ESIC_Device = "Sql_Data_ESIC_Device";
        public const string Sql_Data_ESIC_Device_Status = "Sql_Data_ESIC_Device_Status";
        public const string Sql_Data_EntityMaster = "Sql_Data_EntityMaster";
    }

    public class ScreenAlias
    {
        protected ScreenAlias() { }
        public const string EmpAchievementFormID = "EmpAchievementFormID";
    }

    /// <summary>
    /// ESIC_Device and ESIC_Device_Status are distinct keys.
    /// </summary>
    public class SearchCondition
    {
        protected SearchCondition() { }
        public const string Common_CompanyBuilding_Code = "Common_CompanyBuilding_Code";
        public const string Common_Company_Id = "Common_Company_Id";
        public const string ESIC_Device = "ESIC_Device";
        public const string ESIC_Device_Status = "ESIC_Device_Status";
        public const string IsActive_Yes = "IsActive_Yes";
        public const string Keyword_Code_EntityMaster = "Keyword_Code_EntityMaster";
        public const string Keyword_Reference_EntityMaster = "Keyword_Reference_EntityMaster";
    }

    public class SessionAlias
    {
        protected SessionAlias() { }
        public const string FinalEmployees = "FinalEmployees";
    }

    /// <summary>
    /// DATATABLE differs from CommandResultType.DataTable in case.
    /// </summary>
    public class SessionConstants
    {
        protected SessionConstants() { }
        public const string DATATABLE = "DATATABLE";
        public const string INSERT_VALUE = "INSERT_VALUE";
    }

    public class SessionKeys
    {
        protected SessionKeys() { }
        public const string AutoIncrements = "AutoIncrements";
    }

    /// <summary>
    /// Action has the same text as Constants.Action and CommandString.Action.
    /// </summary>
    public class SystemVariables
    {
        protected SystemVariables() { }
        public const string Action = "Action";
        public const string LoginID = "LoginID";
        public const string Src = "Src";
    }

    /// <summary>
    /// Inside code that refers to TYPE, the class name is upper case. It differs from the many Type
    /// and type members.
    /// </summary>
    public class TYPE
    {
        protected TYPE() { }
        public const string DATA = "DATA";
        public const string TYPE_NAME = "TYPE_NAME";
    }

    /// <summary>
    /// M_Discipline has the same text as ActionAlias.M_Discipline, and EmpAchievement equals
    /// TransactionAlias.EmpAchievement.
    /// </summary>
    public class TableAlias
    {
        protected TableAlias() { }
        public const string EmpAchievement = "EmpAchievement";
        public const string M_Discipline = "M_Discipline";
    }

    /// <summary>
    /// ABID has the same text as Constants.ABID. AB_ID is a separate key.
    /// </summary>
    public class TableConstants
    {
        protected TableConstants() { }
        public const string ABID = "ABID";
        public const string AB_ID = "AB_ID";
        public const string Company = "Company";
        public const string Emp_Exit_FNF = "Emp_Exit_FNF";
        public const string Emp_FNFDeclaration = "Emp_FNFDeclaration";
    }

    /// <summary>
    /// Inside Constants, the string TableName hides this class. EMPLOYEE has the same text as
    /// VariableConstants.EMPLOYEE.
    /// </summary>
    public class TableName
    {
        protected TableName() { }
        public const string AADHAR_NUMBER_DEFINITION = "AADHAR_NUMBER_DEFINITION";
        public const string ASSETISSUE = "ASSETISSUE";
        public const string ASSETITEM = "ASSETITEM";
        public const string ASSETRETURNED = "ASSETRETURNED";
        public const string COMPANYIFSCMASTER = "COMPANYIFSCMASTER";
        public const string COSTCENTER = "COSTCENTER";
        public const string COSTCENTERMAPPING = "COSTCENTERMAPPING";
        public const string EMPLOYEE = "EMPLOYEE";
        public const string EMPLOYEEACHIEVEMENT = "EMPLOYEEACHIEVEMENT";
        public const string EMPLOYEEFAMILYMEMBERS = "EMPLOYEEFAMILYMEMBERS";
        public const string EMPLOYEEHOBBIES = "EMPLOYEEHOBBIES";
        public const string EMPLOYEEKYC = "EMPLOYEEKYC";
        public const string EMPLOYEEKYCHORIZONTAL = "EMPLOYEEKYCHORIZONTAL";
        public const string EMPLOYEEPAYMENTINFORMATION = "EMPLOYEEPAYMENTINFORMATION";
        public const string EMPLOYEEQUALIFICATION = "EMPLOYEEQUALIFICATION";
        public const string EMPLOYEEREPORTING = "EMPLOYEEREPORTING";
        public const string EMPLOYEEWORKEXPERIENCE = "EMPLOYEEWORKEXPERIENCE";
        public const string EmailID_DEFINITION = "EmailID_DEFINITION";
        public const string FNFMONTHLYVALUES = "FNFMONTHLYVALUES";
        public const string GRADE = "GRADE";
        public const string LOANTRANSACTION = "LOANTRANSACTION";
        public const string LOANTYPE = "LOANTYPE";
        public const string OTHERENTITYMASTERS = "OTHERENTITYMASTERS";
        public const string PAN_NUMBER_DEFINITION = "PAN_NUMBER_DEFINITION";
        public const string PAYDETAILS = "PAYDETAILS";
        public const string PMS = "PMS";
        public const string PMS_Manager_Rating = "PMS_Manager_Rating";
        public const string ReimbursementBill = "ReimbursementBill";
        public const string ReimbursementBillHeader = "ReimbursementBillHeader";
        public const string ReimbursementOpeningBalance = "ReimbursementOpeningBalance";
        public const string SALARYSTRUCTURE = "SALARYSTRUCTURE";
        public const string TDSBASICSALARYDETAILS = "TDSBASICSALARYDETAILS";
        public const string TDSDECLARATION = "TDSDECLARATION";
        public const string TDSPROJECTIONSETTING = "TDSPROJECTIONSETTING";
        public const string TDSRENTINFORMATION = "TDSRENTINFORMATION";
        public const string TRAININGPROGRAM = "TRAININGPROGRAM";
        public const string TRAININGPROGRAMCALENDER = "TRAININGPROGRAMCALENDER";
        public const string UDF_BRANCH = "UDF_BRANCH";
        public const string UDF_DEPARTMENT = "UDF_DEPARTMENT";
        public const string UDF_DESIGNATION = "UDF_DESIGNATION";
        public const string UDF_DIVISION = "UDF_DIVISION";
        public const string UDF_EMPLOYEE = "UDF_EMPLOYEE";
        public const string UDF_EMPLOYEECATEGORY = "UDF_EMPLOYEECATEGORY";
        public const string UDF_GRADE = "UDF_GRADE";
        public const string UDF_MONTH = "UDF_MONTH";
        public const string UDF_PROJECT = "UDF_PROJECT";
        public const string UDF_REGION = "UDF_REGION";
        public const string UDF_STATE = "UDF_STATE";
        public const string UDF_UNIT = "UDF_UNIT";
    }

    /// <summary>
    /// CalculationTable has the same text as ModelMapConstants.CalculationTable.
    /// </summary>
    public class TableNames
    {
        protected TableNames() { }
        public const string CalculationCB = "CalculationCB";
        public const string CalculationLookup = "CalculationLookup";
        public const string CalculationOrder = "CalculationOrder";
        public const string CalculationSettings = "CalculationSettings";
        public const string CalculationTable = "CalculationTable";
        public const string CalculationTableEarnings = "CalculationTableEarnings";
        public const string CalculationTableHeads = "CalculationTableHeads";
        public const string CalculationTableLinks = "CalculationTableLinks";
        public const string HeadInfo = "HeadInfo";
        public const string LevelHead = "LevelHead";
        public const string PayScale = "PayScale";
        public const string SessionLogDetails = "SessionLogDetails";
    }

    /// <summary>
    /// M_Discipline and M_OtherEmployee_HR_Achievement have the same text as ListAlias's members.
    /// </summary>
    public class TransactionAlias
    {
        protected TransactionAlias() { }
        public const string EmpAchievement = "EmpAchievement";
        public const string EmployeeFNF = "EmployeeFNF";
        public const string M_Discipline = "M_Discipline";
        public const string M_Employee_HR_Contract = "M_Employee_HR_Contract";
        public const string M_OtherEmployee_HR_Achievement = "M_OtherEmployee_HR_Achievement";
        public const string M_OtherEmployee_HR_WarningGiven = "M_OtherEmployee_HR_WarningGiven";
    }

    /// <summary>
    /// DELETE and UPDATE have the same text as Constants.DELETE and Constants.UPDATE. ALL differs
    /// in case from CommonConstants.All.
    /// </summary>
    public class TransactionTypes
    {
        protected TransactionTypes() { }
        public const string ALL = "ALL";
        public const string DEFAULT = "DEFAULT";
        public const string DELETE = "DELETE";
        public const string ONE = "ONE";
        public const string OTHERINFO = "OTHERINFO";
        public const string UPDATE = "UPDATE";
    }

    /// <summary>
    /// The nested Increment class is a type, distinct from the string DaoObjects.Increment.
    /// </summary>
    public class Types
    {
        protected Types() { }
        public const string AppraisalForm = "AppraisalForm";
        public const string AppraisalFormHeader = "AppraisalFormHeader";
        public const string AppraisalFormParameters = "AppraisalFormParameters";
        public const string EmpAppraisalForm = "EmpAppraisalForm";
        public static class Increment
        {
            public const string Absolute = "Absolute";
            public const string Designation_Grade = "Designation_Grade";
            public const string Fixed = "Fixed";
            public const string Floating = "Floating";
            public const string Yearly = "Yearly";
        }
    }

    /// <summary>
    /// One key, USER_ROLE_ADMIN, separate from the enum value RoleTypes.Administrator.
    /// </summary>
    public class UserRolesConst
    {
        protected UserRolesConst() { }
        public const string USER_ROLE_ADMIN = "USER_ROLE_ADMIN";
    }

    /// <summary>
    /// vKSkillPid and vkSkillPid differ only in the case of the k. C# keeps both as separate
    /// members, and they name separate entries under case-sensitive comparison.
    /// </summary>
    public class VKey
    {
        protected VKey() { }
        public const string vKCRUDMode = "vKCRUDMode";
        public const string vKConfirmPassword = "vKConfirmPassword";
        public const string vKEmployePid = "vKEmployePid";
        public const string vKFunctionCompanyRights = "vKFunctionCompanyRights";
        public const string vKFunctionDeleteGridEmployeeSkill = "vKFunctionDeleteGridEmployeeSkill";
        public const string vKFunctionDeleteGridReportEmployee = "vKFunctionDeleteGridReportEmployee";
        public const string vKFunctionEmployeeMaster = "vKFunctionEmployeeMaster";
        public const string vKFunctionGetAddForm = "vKFunctionGetAddForm";
        public const string vKFunctionGetCourseDetails = "vKFunctionGetCourseDetails";
        public const string vKFunctionGridDelete = "vKFunctionGridDelete";
        public const string vKFunctionGridEmployeeSearch = "vKFunctionGridEmployeeSearch";
        public const string vKFunctionGridInsert = "vKFunctionGridInsert";
        public const string vKFunctionGridReportEmployee = "vKFunctionGridReportEmployee";
        public const string vKFunctionGridUpdate = "vKFunctionGridUpdate";
        public const string vKFunctionInsertEmployeeReporting = "vKFunctionInsertEmployeeReporting";
        public const string vKFunctionReportType = "vKFunctionReportType";
        public const string vKNHibernate = "vKNHibernate";
        public const string vKRecordExist = "vKRecordExist";
        public const string vKSkillPid = "vKSkillPid";
        public const string vKUserPassword = "vKUserPassword";
        public const string vKViewModel = "vKViewModel";
        public const string vKcommonCode = "vKcommonCode";
        public const string vkAppraisaleventPid = "vkAppraisaleventPid";
        public const string vkAppraisaleventremarks = "vkAppraisaleventremarks";
        public const string vkAppraisalperiodfrom = "vkAppraisalperiodfrom";
        public const string vkAppraisalperiodto = "vkAppraisalperiodto";
        public const string vkDateofappraisalevent = "vkDateofappraisalevent";
        public const string vkEmpEmployeePid = "vkEmpEmployeePid";
        public const string vkEmployeePID = "vkEmployeePID";
        public const string vkFunction = "vkFunction";
        public const string vkFunctionDelete = "vkFunctionDelete";
        public const string vkFunctionFind = "vkFunctionFind";
        public const string vkFunctionGetCompanyWiseEmployeeRights = "vkFunctionGetCompanyWiseEmployeeRights";
        public const string vkFunctionGetEmployeeAppraisalRptView = "vkFunctionGetEmployeeAppraisalRptView";
        public const string vkFunctionGetEmployeeReport = "vkFunctionGetEmployeeReport";
        public const string vkFunctionGetEmployeeReportView = "vkFunctionGetEmployeeReportView";
        public const string vkFunctionGetEmployeeReportingView = "vkFunctionGetEmployeeReportingView";
        public const string vkFunctionGetGridEmployeeSkill = "vkFunctionGetGridEmployeeSkill";
        public const string vkFunctionGetRecord = "vkFunctionGetRecord";
        public const string vkFunctionGetgrid = "vkFunctionGetgrid";
        public const string vkFunctionGridEmployeeSearchWithGroup = "vkFunctionGridEmployeeSearchWithGroup";
        public const string vkFunctionGridFind = "vkFunctionGridFind";
        public const string vkFunctionSave = "vkFunctionSave";
        public const string vkFunctionSaveCompanyRights = "vkFunctionSaveCompanyRights";
        public const string vkFunctionSaveEmployeeGridRights = "vkFunctionSaveEmployeeGridRights";
        public const string vkFunctionSaveEmployeeRights = "vkFunctionSaveEmployeeRights";
        public const string vkFunctionSearchByCode = "vkFunctionSearchByCode";
        public const string vkFunctionUpdate = "vkFunctionUpdate";
        public const string vkFunctionget = "vkFunctionget";
        public const string vkModule = "vkModule";
        public const string vkSkillCode = "vkSkillCode";
        public const string vkSkillName = "vkSkillName";
        public const string vkSkillPid = "vkSkillPid";
        public const string vkSkillgroupPid = "vkSkillgroupPid";
    }

    /// <summary>
    /// Seven keys matching no constant elsewhere.
    /// </summary>
    public class VMessage
    {
        protected VMessage() { }
        public const string VMActiveRecord = "VMActiveRecord";
        public const string VMDelete = "VMDelete";
        public const string VMExcep = "VMExcep";
        public const string VMRecordExist = "VMRecordExist";
        public const string VMSameCodeAssigned = "VMSameCodeAssigned";
        public const string VMSave = "VMSave";
        public const string VMUpdate = "VMUpdate";
    }

    /// <summary>
    /// EMPLOYEE has the same text as TableName.EMPLOYEE. TRUESTR differs from Constants.TRUE.
    /// </summary>
    public class VariableConstants
    {
        protected VariableConstants() { }
        public const string AUDIT_ENTITY = "AUDIT_ENTITY";
        public const string EMPLOYEE = "EMPLOYEE";
        public const string EMP_MENU_ID = "EMP_MENU_ID";
        public const string REQUESTMESSAGEFORBIDDEN = "REQUESTMESSAGEFORBIDDEN";
        public const string REQUESTMODE = "REQUESTMODE";
        public const string TRUESTR = "TRUESTR";
    }

    /// <summary>
    /// Four keys matching no constant elsewhere.
    /// </summary>
    public class WorkflowActionAlias
    {
        protected WorkflowActionAlias() { }
        public const string MarkAsExit = "MarkAsExit";
        public const string Recommended = "Recommended";
        public const string Rejected = "Rejected";
        public const string Reviewed = "Reviewed";
    }

    public class WorkflowConstants
    {
        protected WorkflowConstants() { }
        public const string ModifyWorkflowStatus = "ModifyWorkflowStatus";
    }

    /// <summary>
    /// TRIGGEREVENT_TERM and TRIGGEREVENT_TERM_ONSAVE are two keys.
    /// </summary>
    public class WorkflowDataConstants
    {
        protected WorkflowDataConstants() { }
        public const string CALL_WORKFLOW = "CALL_WORKFLOW";
        public const string CONFIG_CONFIG_PID = "CONFIG_CONFIG_PID";
        public const string IS_WORKFLOW = "IS_WORKFLOW";
        public const string TRIGGEREVENT_TERM = "TRIGGEREVENT_TERM";
        public const string TRIGGEREVENT_TERM_ONSAVE = "TRIGGEREVENT_TERM_ONSAVE";
    }

    /// <summary>
    /// Seven keys. ManPower and ManPowerConfig are distinct.
    /// </summary>
    public class _assemblypath
    {
        protected _assemblypath() { }
        public const string ManPower = "ManPower";
        public const string ManPowerConfig = "ManPowerConfig";
        public const string Management = "Management";
        public const string MasterChart = "MasterChart";
        public const string MasterReport = "MasterReport";
        public const string SystemAmin = "SystemAmin";
        public const string Mailscheduler = "Mailscheduler";
    }

    /// <summary>
    /// DataDeleted and DataSaved have the same text as Notes's members, and Deleted equals
    /// Message_Constants.Deleted.
    /// </summary>
    public class _instance
    {
        protected _instance() { }
        public const string DataDeleted = "DataDeleted";
        public const string DataModified = "DataModified";
        public const string DataSaved = "DataSaved";
        public const string DataSavedWithReasons = "DataSavedWithReasons";
        public const string Deleted = "Deleted";
        public const string Get_Employee_COC_details = "Get_Employee_COC_details";
        public const string Get_Employee_HR_Visa = "Get_Employee_HR_Visa";
        public const string Get_Employee_HR_visa_dtls = "Get_Employee_HR_visa_dtls";
        public const string Get_Employee_gratuity = "Get_Employee_gratuity";
        public const string Get_Employee_gratuityProcessing = "Get_Employee_gratuityProcessing";
        public const string Get_dbuserconfiguration = "Get_dbuserconfiguration";
        public const string Get_view_Employee_disciplanary1 = "Get_view_Employee_disciplanary1";
        public const string TransactionFail = "TransactionFail";
    }

    /// <summary>
    /// PID has the same text as Constants.PID, and TransactionType equals
    /// DAOFields.CalculationTable.TransactionType.
    /// </summary>
    public class _modelkey
    {
        protected _modelkey() { }
        public const string PID = "PID";
        public const string Source = "Source";
        public const string TransactionType = "TransactionType";
    }

    /// <summary>
    /// Two keys, Hibernate and Tabular.
    /// </summary>
    public class _modelsource
    {
        protected _modelsource() { }
        public const string Hibernate = "Hibernate";
        public const string Tabular = "Tabular";
    }

    /// <summary>
    /// Save, Delete and Update have the same text as the Actions and DataTransfer members.
    /// TransactionFailed equals Messages.TransactionFailed.
    /// </summary>
    public class _promptmsg
    {
        protected _promptmsg() { }
        public const string AlrdyExist = "AlrdyExist";
        public const string Delete = "Delete";
        public const string NoRecordFound = "NoRecordFound";
        public const string RecordAlrdyExist = "RecordAlrdyExist";
        public const string Save = "Save";
        public const string TransactionFailed = "TransactionFailed";
        public const string TransactionSuccess = "TransactionSuccess";
        public const string Update = "Update";
    }

    /// <summary>
    /// GetBankInfo and GetBankinfo differ only in the case of one letter and are two keys under
    /// case-sensitive comparison. Save, Update, Delete and Select have the same text as the
    /// same-named constants elsewhere.
    /// </summary>
    public class _transtype
    {
        protected _transtype() { }
        public const string AutoDelete = "AutoDelete";
        public const string AutoSave = "AutoSave";
        public const string AutoUpdate = "AutoUpdate";
        public const string CDelete = "CDelete";
        public const string DelRejBnkFile = "DelRejBnkFile";
        public const string Delete = "Delete";
        public const string DropDown = "DropDown";
        public const string DynamicDropDown = "DynamicDropDown";
        public const string FetchExist = "FetchExist";
        public const string FrontEndDelete = "FrontEndDelete";
        public const string FrontEndEdit = "FrontEndEdit";
        public const string FrontEndQry = "FrontEndQry";
        public const string FrontEndSave = "FrontEndSave";
        public const string GetAccTypeInfo = "GetAccTypeInfo";
        public const string GetAccountInfo = "GetAccountInfo";
        public const string GetBankInfo = "GetBankInfo";
        public const string GetBankinfo = "GetBankinfo";
        public const string GetMappingField = "GetMappingField";
        public const string GetUnVisibleFields = "GetUnVisibleFields";
        public const string Grid = "Grid";
        public const string GridAllBudget = "GridAllBudget";
        public const string GridByCC = "GridByCC";
        public const string GridByCompany = "GridByCompany";
        public const string GridByDPT = "GridByDPT";
        public const string GridByEmp = "GridByEmp";
        public const string GridByEmpBand = "GridByEmpBand";
        public const string GridByEmpBandNCompany = "GridByEmpBandNCompany";
        public const string GridByEmpBandNDPT = "GridByEmpBandNDPT";
        public const string GridByEmpNPID = "GridByEmpNPID";
        public const string GridByEmpNProg = "GridByEmpNProg";
        public const string GridByEmployee = "GridByEmployee";
        public const string GridByPID = "GridByPID";
        public const string GridByPIDnType = "GridByPIDnType";
        public const string GridByStaffNo = "GridByStaffNo";
        public const string GridByType = "GridByType";
        public const string GridEmptyEmpBank = "GridEmptyEmpBank";
        public const string GridExport = "GridExport";
        public const string ReportDataStore = "ReportDataStore";
        public const string Save = "Save";
        public const string Select = "Select";
        public const string TreeView = "TreeView";
        public const string Update = "Update";
        public const string WFGrid = "WFGrid";
    }

    /// <summary>
    /// classNames and ClassNames differ only in case and are two types. Their members don't
    /// overlap.
    /// </summary>
    public class classNames
    {
        protected classNames() { }
        public const string DAO_CTC = "DAO_CTC";
        public const string DAO_CTC2 = "DAO_CTC2";
        public const string DAO_CourseCategory = "DAO_CourseCategory";
        public const string DAO_Currency = "DAO_Currency";
    }

    /// <summary>
    /// Four keys, each starting with an underscore that is part of the text.
    /// </summary>
    public class clnRating
    {
        protected clnRating() { }
        public const string _RatingPid = "_RatingPid";
        public const string _Ratingcode = "_Ratingcode";
        public const string _Ratingdetails = "_Ratingdetails";
        public const string _Ratingname = "_Ratingname";
    }

    /// <summary>
    /// Two keys, each with a leading underscore.
    /// </summary>
    public class clnRcrMasterSpecialisation
    {
        protected clnRcrMasterSpecialisation() { }
        public const string _SpecialisationPid = "_SpecialisationPid";
        public const string _SpldisplayName = "_SpldisplayName";
    }

    /// <summary>
    /// One key, htCommand.
    /// </summary>
    public class clsConstants
    {
        protected clsConstants() { }
        public const string htCommand = "htCommand";
    }

    /// <summary>
    /// The QUERY_MODE_ keys are separate entries. The nested INSERT_INDEX, NAME_INDEX and
    /// UPDATE_INDEX classes each declare ID and CONTENT with the same texts, so
    /// clsKey.INSERT_INDEX.ID and clsKey.UPDATE_INDEX.ID name one entry in a shared store.
    /// </summary>
    public class clsKey
    {
        protected clsKey() { }
        public const string DATABASE_BACKUP = "DATABASE_BACKUP";
        public const string DATABASE_DATE_FORMAT = "DATABASE_DATE_FORMAT";
        public const string QUERY_MODE_CHECK_EXIST = "QUERY_MODE_CHECK_EXIST";
        public const string QUERY_MODE_DELETE_SINGLE = "QUERY_MODE_DELETE_SINGLE";
        public const string QUERY_MODE_KEY = "QUERY_MODE_KEY";
        public const string QUERY_MODE_SEARCH_NAME = "QUERY_MODE_SEARCH_NAME";
        public const string QUERY_MODE_SELECT_ALL = "QUERY_MODE_SELECT_ALL";
        public const string QUERY_MODE_SELECT_COMPANY_DICTIONARYLIST = "QUERY_MODE_SELECT_COMPANY_DICTIONARYLIST";
        public const string QUERY_MODE_SELECT_DATABASE_BACKUP = "QUERY_MODE_SELECT_DATABASE_BACKUP";
        public const string QUERY_MODE_SELECT_LEVEL_INFO = "QUERY_MODE_SELECT_LEVEL_INFO";
        public const string QUERY_MODE_SELECT_NEWS_UPDATE = "QUERY_MODE_SELECT_NEWS_UPDATE";
        public const string QUERY_MODE_SELECT_QUICKMENU = "QUERY_MODE_SELECT_QUICKMENU";
        public const string QUERY_MODE_SELECT_RECORD = "QUERY_MODE_SELECT_RECORD";
        public const string RECORD_CALCULATE = "RECORD_CALCULATE";
        public const string RECORD_ONDUTY = "RECORD_ONDUTY";
        public const string SEARCH_TYPE_KEY = "SEARCH_TYPE_KEY";
        /// <summary>
        /// COMPANYID has the same text as ConstReim.COMPANYID. ORGANIZATIONID here and
        /// NAME_INDEX.ORG_ID are two different keys.
        /// </summary>
        public static class INSERT_INDEX
        {
            public const string ATT = "ATT";
            public const string COMPANYID = "COMPANYID";
            public const string CONTENT = "CONTENT";
            public const string CREATETIME = "CREATETIME";
            public const string CREATORNAME = "CREATORNAME";
            public const string ENDTIME = "ENDTIME";
            public const string FUNCID = "FUNCID";
            public const string ID = "ID";
            public const string LASTMODIFYNAME = "LASTMODIFYNAME";
            public const string LASTMODIFYTIME = "LASTMODIFYTIME";
            public const string OFFLINETIME = "OFFLINETIME";
            public const string ONBOARDINGRATEID = "ONBOARDINGRATEID";
            public const string ONLINETIME = "ONLINETIME";
            public const string ORGANIZATIONID = "ORGANIZATIONID";
            public const string TITLE = "TITLE";
            public const string YEARID = "YEARID";
        }
        /// <summary>
        /// COMPANY, CONTENT, ID and ORG_ID. CONTENT and ID equal the same-named members of
        /// INSERT_INDEX and UPDATE_INDEX.
        /// </summary>
        public static class NAME_INDEX
        {
            public const string COMPANY = "COMPANY";
            public const string CONTENT = "CONTENT";
            public const string ID = "ID";
            public const string ORG_ID = "ORG_ID";
        }
        /// <summary>
        /// Every member here has the same name and text as a member of INSERT_INDEX, so the two
        /// classes reach the same entries.
        /// </summary>
        public static class UPDATE_INDEX
        {
            public const string ATT = "ATT";
            public const string CONTENT = "CONTENT";
            public const string ENDTIME = "ENDTIME";
            public const string FUNCID = "FUNCID";
            public const string ID = "ID";
            public const string LASTMODIFYNAME = "LASTMODIFYNAME";
            public const string LASTMODIFYTIME = "LASTMODIFYTIME";
            public const string TITLE = "TITLE";
        }
    }

    /// <summary>The name of a value of the Enums* enumerations, as the code reads it: X.Y.ST().</summary>
    public static class EnumStrings
    {
        /// <summary>
        /// An extension method on System.Enum, so any enum value can call it, for example
        /// EnumsMsg.Dependency.ST(). The value is boxed to System.Enum for the call. Calling it
        /// through a null System.Enum reference runs the body with null, and value.ToString() then
        /// throws NullReferenceException.
        /// </summary>
        public static string ST(this System.Enum value)
        {
            // Enum.ToString returns the member's name for a defined value. For example,
            // EnumsProcessTypes.Data_Form_19.ST() gives Data_Form_19, while a number with no
            // member, such as (EnumsMsg)7, gives 7.
            return value.ToString();
        }
    }
}
