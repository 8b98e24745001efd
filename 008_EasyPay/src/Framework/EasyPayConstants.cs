/// <summary>
/// Constants of the employee record models (m_Employee*). Each key holds its own name, so a value
/// written and read under one constant meets; the original texts are not part of this source.
/// </summary>
public static class EasyPayConstants
{
    /// <summary>Appended to the in-charge filter of the shift pattern query: no further condition.</summary>
    public const string EMP_INCHARGE = "";

    /// <summary>
    /// Nested in EasyPayConstants, so callers write EasyPayConstants.DataConstants.X. The class
    /// holds only const strings and has no state to set up. Because each value is spelled exactly
    /// as its identifier, no two constants here share a value, so any mix of them can be used as
    /// keys of one collection without one entry overwriting another.
    /// </summary>
    public static class DataConstants
    {
        public const string DAO_ACTION = "DAO_ACTION";
        public const string DAO_GETRECORDDETAILS = "DAO_GETRECORDDETAILS";
        public const string DAO_LIST_EMPLOYEE_PAYMENT_INFO = "DAO_LIST_EMPLOYEE_PAYMENT_INFO";
        public const string DAO_LOAD_EMPLOYEE_ACCNUM = "DAO_LOAD_EMPLOYEE_ACCNUM";
        public const string DAO_LOAD_EMPLOYEE_BANKNAME = "DAO_LOAD_EMPLOYEE_BANKNAME";
        public const string DAO_LOAD_EMPLOYEE_ECSCODE = "DAO_LOAD_EMPLOYEE_ECSCODE";
        public const string DAO_LOAD_EMPLOYEE_IMAGE = "DAO_LOAD_EMPLOYEE_IMAGE";
        public const string DAO_LOAD_EMPLOYEE_PAYMENT_INFO = "DAO_LOAD_EMPLOYEE_PAYMENT_INFO";
        public const string DAO_LOAD_EMPLOYEE_USRNO = "DAO_LOAD_EMPLOYEE_USRNO";
        public const string DAO_LOAD_EMPLOYEE_WORKFLOW_RECORDS = "DAO_LOAD_EMPLOYEE_WORKFLOW_RECORDS";
        public const string DAO_LOAD_EMPLOYEE_WORKFLOW_RECORDS_BY_EMPID = "DAO_LOAD_EMPLOYEE_WORKFLOW_RECORDS_BY_EMPID";
        /// <summary>
        /// These two identifiers are spelled EMOLOYEE, and so are their values, so a key typed by
        /// hand as EMPLOYEE would not find an entry stored through these constants.
        /// </summary>
        public const string DAO_LOAD_GETEMOLOYEEMONTHTRENDS = "DAO_LOAD_GETEMOLOYEEMONTHTRENDS";
        public const string DAO_LOAD_GETEMOLOYEETARGETMONTH = "DAO_LOAD_GETEMOLOYEETARGETMONTH";
        public const string DAO_METHOD = "DAO_METHOD";
        public const string DAO_OBJECT = "DAO_OBJECT";
        public const string DAO_REQUESTDELETE = "DAO_REQUESTDELETE";
        public const string DAO_SELECTWORKFLOWUNAPPROVEDRECORD = "DAO_SELECTWORKFLOWUNAPPROVEDRECORD";
        /// <summary>
        /// The case is mixed here, and the value is exactly "DAO_UpdateWorkflowConfigRecords". A
        /// default (ordinal, case-sensitive) string comparison does not match it against an
        /// all-upper-case spelling, so both the writer and the reader have to go through this
        /// constant.
        /// </summary>
        public const string DAO_UpdateWorkflowConfigRecords = "DAO_UpdateWorkflowConfigRecords";
        public const string DATA_ACTION_LOAD = "DATA_ACTION_LOAD";
        public const string DATA_ISPAGING = "DATA_ISPAGING";
        public const string DATA_METHOD_DELETE = "DATA_METHOD_DELETE";
        public const string DATA_METHOD_LOAD = "DATA_METHOD_LOAD";
        public const string DATA_METHOD_SAVE = "DATA_METHOD_SAVE";
        public const string DATA_MSG_DELETE_SUCCESS = "DATA_MSG_DELETE_SUCCESS";
        public const string DATA_MSG_ERROR_OCCURRED = "DATA_MSG_ERROR_OCCURRED";
        public const string DATA_MSG_LOAD_ERROR = "DATA_MSG_LOAD_ERROR";
        public const string DATA_MSG_REQUEST_NOT_SENT = "DATA_MSG_REQUEST_NOT_SENT";
        public const string DATA_MSG_SAVE_SUCCESS = "DATA_MSG_SAVE_SUCCESS";
        public const string DATA_MSG_SENDING_REQUEST = "DATA_MSG_SENDING_REQUEST";
        public const string DATA_MSG_UPDATE_SUCCESS = "DATA_MSG_UPDATE_SUCCESS";
        public const string OBJ_DAO_EMPLOYEEIMAGE = "OBJ_DAO_EMPLOYEEIMAGE";
        public const string OBJ_DAO_EMPLOYEE_VEHICLE_PASSPORT = "OBJ_DAO_EMPLOYEE_VEHICLE_PASSPORT";
        public const string OBJ_DAO_EMP_GET_EMPLOYEE_MONTH_TRENDS = "OBJ_DAO_EMP_GET_EMPLOYEE_MONTH_TRENDS";
        /// <summary>
        /// OBJ_DAO_SELECT_EMPPAYCONFIG and OBJ_DAO_SELECT_EMP_PAYCONFIG differ only by one
        /// underscore, so their values differ too and they name two separate keys: a value stored
        /// under one is not found under the other.
        /// </summary>
        public const string OBJ_DAO_SELECT_EMPPAYCONFIG = "OBJ_DAO_SELECT_EMPPAYCONFIG";
        public const string OBJ_DAO_SELECT_EMP_PAYCONFIG = "OBJ_DAO_SELECT_EMP_PAYCONFIG";
        public const string OBJ_EMPLOYEEIMAGE_CLASS = "OBJ_EMPLOYEEIMAGE_CLASS";
        public const string OBJ_EMPLOYEEPAYMENTINFORMATION_CLASS = "OBJ_EMPLOYEEPAYMENTINFORMATION_CLASS";
    }
}
