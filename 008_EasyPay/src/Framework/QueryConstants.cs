/*
 * Holds the query and report texts that the DAOs use. Most methods are static builders that accept
 * any arguments and return a fixed string. Public constants are read by name from other code.
 * SQLFetchRightsQuery is the one member that builds text: it turns a user's rights row into a
 * WHERE-style condition from that row's values. Nothing keeps state or touches a database, so
 * callers use only the static members and need no particular call order.
 */
namespace EasyPay.Model.DAO.MsSql
{
    // The SQL texts of the DAOs: their text is not part of this source. As with the hidden
    // strings (StringTable), each constant holds its own name and each statement builder returns
    // its own name, so the queries built from them run no real statement here; the keys written
    // and read under one constant still meet.
    public class QueryConstants
    {
        /// <summary>
        /// The constructor is protected, so outside code cannot create an instance, though a
        /// derived class still can. Callers go through the static members, and an instance would
        /// add nothing because the class has no instance state.
        /// </summary>
        protected QueryConstants() { }
        /// <summary>
        /// The builder pattern repeats below: params lets a caller pass any number of arguments of
        /// any type, or none. The arguments are never read, so the returned string is the same
        /// whatever is passed, and adding or removing an argument at a call site changes nothing.
        /// </summary>
        public static string SQLCheckMasterDelete(params object[] values) { return "SQLCheckMasterDelete"; }
        public static string SQLDeleteMaster(params object[] values) { return "SQLDeleteMaster"; }
        /// <summary>
        /// The condition that limits a query to the rights of the user's rights row: "column IN (ids)"
        /// for each column of the row that lists ids, joined with AND; extra is left empty.
        /// </summary>
        public static string SQLFetchRightsQuery(System.Data.DataRow rights, out string extra)
        {
            // An out parameter must be assigned before the method returns, so extra is set first.
            // Every path then leaves it empty, and callers appending it add no text.
            extra = string.Empty;
            // Collects one "column IN (ids)" fragment per qualifying column. The fragments are
            // joined only at the end, so AND appears between fragments and never before the first
            // or after the last.
            System.Collections.Generic.List<string> parts = new System.Collections.Generic.List<string>();
            // Walks every column of the table the row belongs to, not a fixed list. Adding a
            // column that holds an id list to the rights table adds it to the condition with no
            // change here.
            foreach (System.Data.DataColumn column in rights.Table.Columns)
            {
                // Strips commas and spaces from both ends only, so a value like ",3, 7," becomes
                // "3, 7". Separators inside the list stay as they are and are judged by the
                // pattern on the next line.
                string ids = ValueConverter.Str(rights[column]).Trim(',', ' ');
                // Only an unsigned digit list with commas between numbers, with optional
                // whitespace around each comma, is taken. "3, 7" and "12,40" pass; an empty value,
                // "3,,7", "-1", "3.5" or any letters do not. A column that fails is skipped
                // silently rather than failing the whole condition, so its text never reaches the
                // SQL.
                if (ids.Length > 0 && System.Text.RegularExpressions.Regex.IsMatch(ids, @"^\d+(\s*,\s*\d+)*$"))
                    parts.Add(column.ColumnName + " IN (" + ids + ")");
            }
            // Example: a rights row with DeptID "3, 7", GradeID "2" and Note "all" yields "DeptID
            // IN (3, 7) AND GradeID IN (2)", with Note dropped. When no column qualifies the
            // result is an empty string. With one qualifying column there is no AND.
            return string.Join(" AND ", parts.ToArray());
        }
        /// <summary>
        /// Like the builders above, these return a fixed string whatever arguments are passed.
        /// Swapping one builder for another at a call site changes only which fixed string the
        /// caller gets.
        /// </summary>
        public static string SQLIndividualEmployeeFetchYRCR(params object[] values) { return "SQLIndividualEmployeeFetchYRCR"; }
        public static string SQLIndividualEmployeeFetchYRCRDeclaration(params object[] values) { return "SQLIndividualEmployeeFetchYRCRDeclaration"; }
        public static string SQL_ClauseStatement(params object[] values) { return "SQL_ClauseStatement"; }
        public static string SQL_DeclareVariables(params object[] values) { return "SQL_DeclareVariables"; }
        public static string SQL_Inbox_InformationReceived(params object[] values) { return "SQL_Inbox_InformationReceived"; }
        public static string SQL_Inbox_ReplyPending(params object[] values) { return "SQL_Inbox_ReplyPending"; }
        public static string SQL_Inbox_ReplyReceived(params object[] values) { return "SQL_Inbox_ReplyReceived"; }
        public static string SQL_JoinStatement(params object[] values) { return "SQL_JoinStatement"; }
        public static string SQL_OutBox_InformationSent(params object[] values) { return "SQL_OutBox_InformationSent"; }
        public static string SQL_OutBox_ReplyAwaited(params object[] values) { return "SQL_OutBox_ReplyAwaited"; }
        public static string SQL_OutBox_ReplyGiven(params object[] values) { return "SQL_OutBox_ReplyGiven"; }
        public static string SQL_QueryLedger(params object[] values) { return "SQL_QueryLedger"; }
        public static string SQL_SelectStatement(params object[] values) { return "SQL_SelectStatement"; }
        /// <summary>
        /// These are const, so their values are compiled into each call site. Code in another
        /// assembly keeps the old value until it is rebuilt, which matters when any value here is
        /// changed.
        /// </summary>
        public const string ALID = "ALID";
        public const string AND = "AND";
        public const string AnnualLeaveID = "AnnualLeaveID";
        public const string COMPANYIDEQUALS = "COMPANYIDEQUALS";
        public const string ChkFalse = "ChkFalse";
        public const string ChkTrue = "ChkTrue";
        public const string CloseParenthesisString = "CloseParenthesisString";
        public const string CommaSpaceQuotesConst = "CommaSpaceQuotesConst";
        public const string CommaStringConst = "CommaStringConst";
        public const string CompanyID = "CompanyID";
        public const string DBDateFormat = "DBDateFormat";
        public const string IMAGE = "IMAGE";
        public const string InsertFieldsNo = "InsertFieldsNo";
        public const string ManipulationType = "ManipulationType";
        public const string ModuleCondition = "ModuleCondition";
        public const string ModuleCondition_NoMSS = "ModuleCondition_NoMSS";
        public const string PrimaryKey = "PrimaryKey";
        public const string QueryDetailsDetail = "QueryDetailsDetail";
        public const string QuerySwitch = "QuerySwitch";
        public const string RETURN_FLAG = "RETURN_FLAG";
        public const string RecordNumber = "RecordNumber";
        public const string SQLCheckMasterInsert = "SQLCheckMasterInsert";
        public const string SQLCurMasterID = "SQLCurMasterID";
        public const string SQLCurOpenDate = "SQLCurOpenDate";
        public const string SQLCurRefAID = "SQLCurRefAID";
        public const string SQLCurRefName = "SQLCurRefName";
        public const string SQLDdlEntryGrade = "SQLDdlEntryGrade";
        public const string SQLDdlGrade = "SQLDdlGrade";
        public const string SQLDdlGratuity = "SQLDdlGratuity";
        public const string SQLDdlGratuityScheme = "SQLDdlGratuityScheme";
        public const string SQLDdlGratuitySchemeAssign = "SQLDdlGratuitySchemeAssign";
        public const string SQLDdlGratuitySchemeAssignIntCode = "SQLDdlGratuitySchemeAssignIntCode";
        public const string SQLDdlUnclassifiedGrade = "SQLDdlUnclassifiedGrade";
        public const string SQLFunCRUDMode = "SQLFunCRUDMode";
        public const string SQLFunType = "SQLFunType";
        public const string SQLInsGratuityCommon = "SQLInsGratuityCommon";
        public const string SQLInsGratuityItems = "SQLInsGratuityItems";
        public const string SQLInsGratuityScheme = "SQLInsGratuityScheme";
        public const string SQLKey1 = "SQLKey1";
        public const string SQLKey2 = "SQLKey2";
        public const string SQLMonth = "SQLMonth";
        public const string SQLOrdGratuity = "SQLOrdGratuity";
        public const string SQLQuery = "SQLQuery";
        public const string SQLQueryClassifier = "SQLQueryClassifier";
        public const string SQLSelActiveGratuity = "SQLSelActiveGratuity";
        public const string SQLSelGratuityBasic = "SQLSelGratuityBasic";
        public const string SQLSelGratuityCommon = "SQLSelGratuityCommon";
        public const string SQLSelGratuityItem = "SQLSelGratuityItem";
        public const string SQLSelGratuityItems = "SQLSelGratuityItems";
        public const string SQLSelGratuitySchemeBasic = "SQLSelGratuitySchemeBasic";
        public const string SQLSelGratuitySchemeDetail = "SQLSelGratuitySchemeDetail";
        public const string SQLSelGratuitySub = "SQLSelGratuitySub";
        public const string SQLStudentID = "SQLStudentID";
        public const string SQLUpdGratuitySchemeDetail = "SQLUpdGratuitySchemeDetail";
        public const string SQLUpdGratuitySchemeFull = "SQLUpdGratuitySchemeFull";
        public const string SQLViewByYear = "SQLViewByYear";
        public const string SQLViewSpType = "SQLViewSpType";
        public const string SQLYear = "SQLYear";
        public const string SQL_GetAnnualLeaveLookup = "SQL_GetAnnualLeaveLookup";
        public const string SQL_GetCompCodeInfo = "SQL_GetCompCodeInfo";
        public const string SQL_GetEmpListForTimeSheet = "SQL_GetEmpListForTimeSheet";
        public const string SQL_GetLedgerAccountType = "SQL_GetLedgerAccountType";
        public const string SQL_Get_ALAccrualpropList = "SQL_Get_ALAccrualpropList";
        public const string SQL_LedgerGetLeaveAccount = "SQL_LedgerGetLeaveAccount";
        public const string SQL_LedgerGetLeaveAccountNegative = "SQL_LedgerGetLeaveAccountNegative";
        public const string SQL_LedgerGetLeaveGroupID = "SQL_LedgerGetLeaveGroupID";
        public const string SelectLastInsertID = "SelectLastInsertID";
        public const string ServiceType = "ServiceType";
        public const string TRUE = "TRUE";
        public const string WhiteSpaceComma = "WhiteSpaceComma";
        public const string accrualMode = "accrualMode";
        /// <summary>
        /// This constant is separate from AND above even though the names differ only in case. C#
        /// is case sensitive, so the two are distinct members, and renaming either breaks only its
        /// own callers.
        /// </summary>
        public const string and = "and";
        public const string andAlso = "andAlso";
        public const string att_fileType = "att_fileType";
        public const string att_modifiedBy = "att_modifiedBy";
        public const string attachmentTable = "attachmentTable";
        public const string compCode = "compCode";
        public const string condAndRecordNumber = "condAndRecordNumber";
        public const string condLeaveTypeId = "condLeaveTypeId";
        public const string condNull = "condNull";
        public const string condPeriod = "condPeriod";
        /// <summary>The extra condition of the signed-in user's query rights: blank for a user without SQL query rights, as every user here is (callers test it for blank).</summary>
        public const string condPlus = "";
        public const string condQuotePlus = "condQuotePlus";
        public const string condRecordNo = "condRecordNo";
        public const string condStrAnnualLeaveId = "condStrAnnualLeaveId";
        public const string deleteCommon = "deleteCommon";
        public const string dtModified = "dtModified";
        /// <summary>
        /// Likewise, empNo and empno are two separate members whose names differ only in case. A
        /// caller gets the one it names, so they cannot be merged without checking every use.
        /// </summary>
        public const string empNo = "empNo";
        public const string empno = "empno";
        public const string fileName = "fileName";
        public const string flagyes = "flagyes";
        public const string getEditInfoPerquisite = "getEditInfoPerquisite";
        public const string getHoustingLoanDetails = "getHoustingLoanDetails";
        public const string getMonthParameters = "getMonthParameters";
        public const string getNotification = "getNotification";
        public const string getPreviousSalaryExempt = "getPreviousSalaryExempt";
        public const string getRetrieveFilledData = "getRetrieveFilledData";
        public const string getSalaryExempt = "getSalaryExempt";
        public const string groupID = "groupID";
        public const string insertMonthParameters = "insertMonthParameters";
        public const string insertMonthwiseInformation = "insertMonthwiseInformation";
        public const string insertmonthDDOInformation = "insertmonthDDOInformation";
        public const string leaveName = "leaveName";
        public const string mySqlInsert = "mySqlInsert";
        public const string mySqlSelect = "mySqlSelect";
        public const string mySqlWhere = "mySqlWhere";
        public const string orderPlus = "orderPlus";
        public const string period = "period";
        public const string primaryKey = "primaryKey";
        public const string qtypeAttByRefNo = "qtypeAttByRefNo";
        public const string qtypeAttDelete = "qtypeAttDelete";
        public const string qtypeAttInsert = "qtypeAttInsert";
        public const string qtypeAttUpdate = "qtypeAttUpdate";
        public const string qtypeAttachmnets = "qtypeAttachmnets";
        public const string qtypeChkAttRec = "qtypeChkAttRec";
        public const string qtypeChkAttStat = "qtypeChkAttStat";
        public const string qtypeGetCompInfo = "qtypeGetCompInfo";
        public const string qtypeGetLedgerAccountType = "qtypeGetLedgerAccountType";
        public const string qtypeGetLedgerDetails = "qtypeGetLedgerDetails";
        public const string qtypeLedgerGr = "qtypeLedgerGr";
        public const string qtypeLedgerformated = "qtypeLedgerformated";
        public const string queryType = "queryType";
        public const string referenceNo = "referenceNo";
        public const string selectFalse = "selectFalse";
        public const string setEquals = "setEquals";
        public const string setPlus = "setPlus";
        public const string sqlConditions = "sqlConditions";
        public const string sqlOrderBy = "sqlOrderBy";
        public const string sqlPlus = "sqlPlus";
        public const string strAddOperator = "strAddOperator";
        public const string updateCommon = "updateCommon";
        public const string updateGratuity = "updateGratuity";
        public const string valBasic = "valBasic";
        public const string valCompanySNo = "valCompanySNo";
        public const string valDescription = "valDescription";
        public const string valEmployeeSNo = "valEmployeeSNo";
        public const string valExpences = "valExpences";
        public const string valFieldList = "valFieldList";
        public const string valFieldSNo = "valFieldSNo";
        public const string valFields = "valFields";
        public const string valFinancialYear = "valFinancialYear";
        public const string valLoanNo = "valLoanNo";
        public const string valMonth = "valMonth";
        public const string valNumeric = "valNumeric";
        public const string valNumeric1 = "valNumeric1";
        public const string valOperation = "valOperation";
        public const string valSelectedEmployeeSNo = "valSelectedEmployeeSNo";
        public const string valSymbol = "valSymbol";
        public const string valTable = "valTable";
        public const string valTotalSalary = "valTotalSalary";
        public const string valuesExp = "valuesExp";
        public const string whereCompanyCode = "whereCompanyCode";
        public const string whereLike = "whereLike";
        public const string whereRecordNo = "whereRecordNo";
        public const string year = "year";
        /// <summary>
        /// The nested static class is reached as QueryConstants.SQLAllTableMap.OpRuleID. It cannot
        /// be instantiated, and its members are still const, inlined into callers in the same way.
        /// </summary>
        public static class SQLAllTableMap
        {
            public const string OpRuleID = "OpRuleID";
        }
    }

    /// <summary>
    /// Follows the shape of QueryConstants for report work: a protected constructor,
    /// argument-ignoring builders that return a fixed string, and a constant.
    /// </summary>
    public class ReportConstants
    {
        /// <summary>
        /// Protected for the same reason as in QueryConstants: outside code cannot create an
        /// instance, and callers use only the static members.
        /// </summary>
        protected ReportConstants() { }
        /// <summary>
        /// As with the builders above, the params arguments are never read. Each of these report
        /// builders returns the same text however it is called.
        /// </summary>
        public static string CREATE_tbl_CTDetailsWithoutNetpay_temp(params object[] values) { return "CREATE_tbl_CTDetailsWithoutNetpay_temp"; }
        public static string CREATE_tbl_salaryheadsWithoutNetpay_temp(params object[] values) { return "CREATE_tbl_salaryheadsWithoutNetpay_temp"; }
        public static string GetCompanyIDSql(params object[] values) { return "GetCompanyIDSql"; }
        public static string GetCompanyList_MSS(params object[] values) { return "GetCompanyList_MSS"; }
        public static string QueryForSalaryHeadsEDV(params object[] values) { return "QueryForSalaryHeadsEDV"; }
        /// <summary>
        /// A const like those in QueryConstants, so its value is copied into each caller at compile
        /// time.
        /// </summary>
        public const string MONTHLY_CLOSING = "MONTHLY_CLOSING";
    }
}
