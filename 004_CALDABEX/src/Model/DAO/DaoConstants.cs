// Names the module's code reads from classes that the first commit does not hold. Each constant
// holds its own name, so a key written and read under one name still meets; the SQL text, column
// names and messages that such names stood for are not in the source and are not rebuilt. Where a
// name stands for a data-access class that ObjectFactory creates, it holds that class's name
// (CALDABEX.Model.DAO.<DBType>.<name>, DBType "MsSql").
namespace CALDABEX.Model.DAO
{
    /// <summary>Hash keys read by the declaration data-access classes.</summary>
    public static class DictKey
    {
        /// <summary>
        /// Entries stand in ordinal string order: digits come before upper case letters, '_' comes
        /// after upper case and before lower case, and lower case comes last. That is why Cust_Head
        /// precedes Cust_Head_Id and GuidCode precedes Guid_GuidCode. Keeping that order when
        /// adding a key puts a near-twin name next to its neighbour, where it is easy to spot. A
        /// repeated identifier in one class does not compile anyway.
        /// </summary>
        public const string Actual_Value = "Actual_Value";
        public const string Assy_Year = "Assy_Year";
        public const string AttList_Data = "AttList_Data";
        /// <summary>
        /// CalMonth and CalYear are separate keys. A value stored under one is never returned for
        /// the other, so the code that writes a month and the code that reads it must both name
        /// CalMonth.
        /// </summary>
        public const string CalMonth = "CalMonth";
        public const string CalYear = "CalYear";
        /// <summary>
        /// Cust_Head is a prefix of Cust_Head_Id. A plain key lookup keeps them apart, but any
        /// match done with StartsWith("Cust_Head") would hit both keys.
        /// </summary>
        public const string Cust_Head = "Cust_Head";
        public const string Cust_Head_Id = "Cust_Head_Id";
        /// <summary>
        /// GuidCode, GuidCode_CSOCode and Guid_GuidCode are three distinct keys. GuidCode is a
        /// prefix of GuidCode_CSOCode, so only a whole-key comparison tells those two apart.
        /// </summary>
        public const string GuidCode = "GuidCode";
        public const string GuidCode_CSOCode = "GuidCode_CSOCode";
        public const string Guid_GuidCode = "Guid_GuidCode";
        public const string IncomeList_Data = "IncomeList_Data";
        public const string Local_Employer = "Local_Employer";
        public const string Local_type_value = "Local_type_value";
        /// <summary>
        /// The text is the bare word Task, with no Tds_ or other prefix. Written as DictKey.Task,
        /// it is member access on this class and does not clash with System.Threading.Tasks.Task.
        /// </summary>
        public const string Task = "Task";
        public const string Tbl_Field_name = "Tbl_Field_name";
        public const string Tbl_Index = "Tbl_Index";
        public const string Tds_AmtRoundOff = "Tds_AmtRoundOff";
        public const string Tds_AssesApptToFinc = "Tds_AssesApptToFinc";
        /// <summary>
        /// Tds_DecInf and Tds_DecInfo differ only by the trailing o. Under the ordinal comparison
        /// used by Hashtable and Dictionary&lt;string, T&gt; by default, they are separate keys. A
        /// value put under Tds_DecInf is not found through Tds_DecInfo, so writer and reader must
        /// use the same constant.
        /// </summary>
        public const string Tds_DecInf = "Tds_DecInf";
        public const string Tds_DecInfo = "Tds_DecInfo";
        public const string Tds_DecLetterNo = "Tds_DecLetterNo";
        public const string Tds_FromMonth = "Tds_FromMonth";
        public const string Tds_IncomeTaxInfo = "Tds_IncomeTaxInfo";
        public const string Tds_LetterFormat = "Tds_LetterFormat";
        /// <summary>
        /// Tds_Line1 through Tds_Line14 are fourteen keys. Building "Tds_Line" + n for n from 1 to
        /// 14 gives exactly these texts; for example, n = 12 gives "Tds_Line12", equal to
        /// DictKey.Tds_Line12. Sorted as strings, they run 1, 10, 11, 12, 13, 14, 2, 3 and so on to
        /// 9. That is the order they take here, not numeric order.
        /// </summary>
        public const string Tds_Line1 = "Tds_Line1";
        public const string Tds_Line10 = "Tds_Line10";
        public const string Tds_Line11 = "Tds_Line11";
        public const string Tds_Line12 = "Tds_Line12";
        public const string Tds_Line13 = "Tds_Line13";
        public const string Tds_Line14 = "Tds_Line14";
        public const string Tds_Line2 = "Tds_Line2";
        public const string Tds_Line3 = "Tds_Line3";
        public const string Tds_Line4 = "Tds_Line4";
        public const string Tds_Line5 = "Tds_Line5";
        public const string Tds_Line6 = "Tds_Line6";
        public const string Tds_Line7 = "Tds_Line7";
        public const string Tds_Line8 = "Tds_Line8";
        public const string Tds_Line9 = "Tds_Line9";
        /// <summary>
        /// Tds_MonthList, Tds_FromMonth and Tds_ToMonth are three independent keys. Nothing in this
        /// class ties their values together, so any rule linking a month range to a month list
        /// lives with the code that reads them.
        /// </summary>
        public const string Tds_MonthList = "Tds_MonthList";
        public const string Tds_NotifyDate = "Tds_NotifyDate";
        public const string Tds_PrintFormat = "Tds_PrintFormat";
        public const string Tds_PrintOption = "Tds_PrintOption";
        /// <summary>
        /// Tds_ProjectionExcess and Tds_ProjectionMon share the prefix Tds_Projection but are
        /// separate entries. Each must be written and read under its own constant.
        /// </summary>
        public const string Tds_ProjectionExcess = "Tds_ProjectionExcess";
        public const string Tds_ProjectionMon = "Tds_ProjectionMon";
        public const string Tds_SignDesig = "Tds_SignDesig";
        public const string Tds_SignName = "Tds_SignName";
        public const string Tds_ToMonth = "Tds_ToMonth";
        public const string Update_Inputs = "Update_Inputs";
        /// <summary>
        /// YearCode is the last DictKey entry in ordinal order, because 'Y' is the highest first
        /// letter in the class.
        /// </summary>
        public const string YearCode = "YearCode";
    }

    /// <summary>Task codes read by the declaration data-access classes.</summary>
    public static class DictValue
    {
        /// <summary>
        /// Each task code is the text TDSDeclaration, a group word, an underscore, then an action;
        /// for example, TDSDeclarationMotorCar_GetValue. Split('_') on that value yields two parts,
        /// "TDSDeclarationMotorCar" and "GetValue".
        /// </summary>
        public const string TDSDeclarationList_DistinctAnnAllow = "TDSDeclarationList_DistinctAnnAllow";
        public const string TDSDeclarationList_GetFYAttr = "TDSDeclarationList_GetFYAttr";
        public const string TDSDeclarationList_GetFYFromSetting = "TDSDeclarationList_GetFYFromSetting";
        /// <summary>
        /// This code holds three underscores, so Split('_') on it gives four parts:
        /// "TDSDeclarationList", "GetFyODate", "FROM" and "TDSASS". Code that expects exactly a
        /// group and an action after splitting must split only at the first underscore.
        /// </summary>
        public const string TDSDeclarationList_GetFyODate_FROM_TDSASS = "TDSDeclarationList_GetFyODate_FROM_TDSASS";
        /// <summary>
        /// SaveFYFromSetting and GetFYFromSetting differ only in their verb. As codes they are
        /// unrelated strings, so a switch on the task code needs a separate case for each.
        /// </summary>
        public const string TDSDeclarationList_SaveFYFromSetting = "TDSDeclarationList_SaveFYFromSetting";
        public const string TDSDeclarationMotorCar_GetController = "TDSDeclarationMotorCar_GetController";
        public const string TDSDeclarationMotorCar_GetValue = "TDSDeclarationMotorCar_GetValue";
        /// <summary>
        /// All three MotorCar codes share the prefix TDSDeclarationMotorCar_. A switch on the code
        /// compares whole strings, so each needs its own case label.
        /// </summary>
        public const string TDSDeclarationMotorCar_UpdateDeclarationList = "TDSDeclarationMotorCar_UpdateDeclarationList";
        public const string TDSDeclarationPrintHorizontal_GetCustomer = "TDSDeclarationPrintHorizontal_GetCustomer";
        public const string TDSDeclarationPrintHorizontal_GetEmpData = "TDSDeclarationPrintHorizontal_GetEmpData";
        public const string TDSDeclarationProjectionSetting_GetProjectDetails = "TDSDeclarationProjectionSetting_GetProjectDetails";
        public const string TDSDeclarationProjectionSetting_SaveTDSProjection = "TDSDeclarationProjectionSetting_SaveTDSProjection";
        public const string TDSDeclarationRentFreeAcc_GetFilingChoice = "TDSDeclarationRentFreeAcc_GetFilingChoice";
        /// <summary>
        /// The RentFreeAcc pair, GetFilingChoice and UpdateFiling, ends the class. A task code
        /// added later must be added both here and in every switch or comparison that selects on
        /// it; no table in this class maps codes to actions.
        /// </summary>
        public const string TDSDeclarationRentFreeAcc_UpdateFiling = "TDSDeclarationRentFreeAcc_UpdateFiling";
    }

    /// <summary>Keys and query parts of the challan, bank, computation and employee data-access classes.</summary>
    public static class Literals
    {
        /// <summary>
        /// These are const fields, so the C# compiler copies each value into every assembly that
        /// uses it. A changed value reaches another assembly only after that assembly is rebuilt.
        /// Renaming an identifier with a refactoring tool changes the name but not the quoted text,
        /// so stored keys keep the old text.
        /// </summary>
        public const string AND_CHALLAN_COMPANY_ID = "AND_CHALLAN_COMPANY_ID";
        public const string AND_CHALLAN_NO_1 = "AND_CHALLAN_NO_1";
        public const string AND_CHALLAN_NO_2 = "AND_CHALLAN_NO_2";
        public const string AND_CHALLAN_NO_3 = "AND_CHALLAN_NO_3";
        public const string AND_CHALLAN_NO_4 = "AND_CHALLAN_NO_4";
        public const string AND_CHALLAN_TAN_REG_PID = "AND_CHALLAN_TAN_REG_PID";
        public const string AND_CHALLAN_YEAR = "AND_CHALLAN_YEAR";
        public const string AND_CIN_DATE = "AND_CIN_DATE";
        public const string AND_COMPANY_ID = "AND_COMPANY_ID";
        public const string AND_C_COMPANY_ID = "AND_C_COMPANY_ID";
        public const string AND_DEFAULT_CTC = "AND_DEFAULT_CTC";
        public const string AND_DEPT_COMP_UNIT_PID = "AND_DEPT_COMP_UNIT_PID";
        /// <summary>
        /// AND_EMPLOYEE_ID, AND_TDS_EMPLOYEE_ID and TDS_EMPLOYEE_EMP_PID are three different texts.
        /// Each value matches only the constant that holds it.
        /// </summary>
        public const string AND_EMPLOYEE_ID = "AND_EMPLOYEE_ID";
        public const string AND_ID = "AND_ID";
        public const string AND_TAN_COMPANY_ID = "AND_TAN_COMPANY_ID";
        public const string AND_TAN_REG_PID = "AND_TAN_REG_PID";
        public const string AND_TDS_CHALLAN_COMPANY_ID = "AND_TDS_CHALLAN_COMPANY_ID";
        public const string AND_TDS_COMPANY_ID = "AND_TDS_COMPANY_ID";
        public const string AND_TDS_EMPLOYEE_ID = "AND_TDS_EMPLOYEE_ID";
        public const string AND_TDS_TAN_REG_PID = "AND_TDS_TAN_REG_PID";
        public const string AND_TDS_YEAR = "AND_TDS_YEAR";
        public const string AND_T_COMPANY_ID = "AND_T_COMPANY_ID";
        public const string AND_T_YEAR = "AND_T_YEAR";
        public const string AND_UPPER_COMP_CURRENT_CTC = "AND_UPPER_COMP_CURRENT_CTC";
        public const string AND_UPPER_CURRENT_CTC = "AND_UPPER_CURRENT_CTC";
        /// <summary>
        /// AND_YEAR sorts after AND_UPPER_CURRENT_CTC, because 'Y' follows 'U'. The AND_ group ends
        /// here, and the BANK_ group begins on the next line.
        /// </summary>
        public const string AND_YEAR = "AND_YEAR";
        public const string BANK_BSR_CODE = "BANK_BSR_CODE";
        public const string BANK_ID = "BANK_ID";
        public const string BANK_IFSC_CODE = "BANK_IFSC_CODE";
        public const string BANK_IFSC_VERIFIED = "BANK_IFSC_VERIFIED";
        public const string BANK_LOCATION = "BANK_LOCATION";
        public const string BANK_MICR_CODE = "BANK_MICR_CODE";
        public const string BANK_NAME = "BANK_NAME";
        public const string BANK_NAME_ID = "BANK_NAME_ID";
        public const string BANK_NAME_INSERT = "BANK_NAME_INSERT";
        public const string BANK_QUERY_TYPE_ADD = "BANK_QUERY_TYPE_ADD";
        public const string BANK_QUERY_TYPE_ADD_ON = "BANK_QUERY_TYPE_ADD_ON";
        /// <summary>
        /// The BANK_QUERY_TYPE_ group holds six modes: ADD, ADD_ON, ALL, SELECT, SELECt and UPDATE.
        /// ADD is a prefix of ADD_ON, so only a whole-string comparison separates them.
        /// </summary>
        public const string BANK_QUERY_TYPE_ALL = "BANK_QUERY_TYPE_ALL";
        public const string BANK_QUERY_TYPE_SELECT = "BANK_QUERY_TYPE_SELECT";
        /// <summary>
        /// This value differs from BANK_QUERY_TYPE_SELECT only by a lower case t at the end. Under
        /// ordinal comparison, which C# switch statements and default string keys use, the two are
        /// distinct. Under StringComparer.OrdinalIgnoreCase they are equal and would collide as
        /// keys. Ordinal order puts upper case 'T' (84) before 't' (116), which is why SELECT
        /// precedes SELECt.
        /// </summary>
        public const string BANK_QUERY_TYPE_SELECt = "BANK_QUERY_TYPE_SELECt";
        public const string BANK_QUERY_TYPE_UPDATE = "BANK_QUERY_TYPE_UPDATE";
        public const string BANK_SENT_IFSC_CODE = "BANK_SENT_IFSC_CODE";
        public const string BANK_UPDATION_TYPE = "BANK_UPDATION_TYPE";
        /// <summary>
        /// BETWEEN_EMPLOYEE and BRANCH follow the BANK_ group because 'E' and 'R' come after 'A'.
        /// </summary>
        public const string BETWEEN_EMPLOYEE = "BETWEEN_EMPLOYEE";
        public const string BRANCH = "BRANCH";
        public const string CHALLAN_BANK_CODE = "CHALLAN_BANK_CODE";
        public const string CHALLAN_BSR_CODE = "CHALLAN_BSR_CODE";
        public const string CHALLAN_CIN = "CHALLAN_CIN";
        /// <summary>
        /// CHALLAN_CIN is a prefix of CHALLAN_CIN_DATE and CHALLAN_CIN_NO. The three are distinct
        /// keys, and only whole-key lookup keeps them apart.
        /// </summary>
        public const string CHALLAN_CIN_DATE = "CHALLAN_CIN_DATE";
        public const string CHALLAN_CIN_NO = "CHALLAN_CIN_NO";
        public const string CHALLAN_COMPANY_ID_FILTER = "CHALLAN_COMPANY_ID_FILTER";
        public const string CHALLAN_DELETE = "CHALLAN_DELETE";
        /// <summary>
        /// CHALLAN_DELETE sorts before CHALLAN_DEL_MONTH because 'E' (69) comes before '_' (95).
        /// Nearby names can therefore sit apart when one continues with a letter and the other with
        /// an underscore.
        /// </summary>
        public const string CHALLAN_DEL_MONTH = "CHALLAN_DEL_MONTH";
        public const string CHALLAN_EDIT = "CHALLAN_EDIT";
        public const string CHALLAN_EXIST_CLOSE = "CHALLAN_EXIST_CLOSE";
        public const string CHALLAN_INSERT = "CHALLAN_INSERT";
        public const string CHALLAN_NO = "CHALLAN_NO";
        public const string CHALLAN_NO_SELECT_PREFIX = "CHALLAN_NO_SELECT_PREFIX";
        public const string CHALLAN_SCALAR = "CHALLAN_SCALAR";
        public const string CHALLAN_SELECT_PREFIX = "CHALLAN_SELECT_PREFIX";
        public const string CHALLAN_TAN_REG_PID = "CHALLAN_TAN_REG_PID";
        public const string CHALLAN_YEAR = "CHALLAN_YEAR";
        public const string CHECK = "CHECK";
        public const string CHECK_CHALLAN_MONTH_FROM_ATTENDANCE_FINALIZE = "CHECK_CHALLAN_MONTH_FROM_ATTENDANCE_FINALIZE";
        /// <summary>
        /// This entry adds _ForYear to the previous one and mixes cases in its suffix. The two are
        /// separate texts, and the exact spelling, including case, must match wherever it is
        /// compared.
        /// </summary>
        public const string CHECK_CHALLAN_MONTH_FROM_ATTENDANCE_FINALIZE_ForYear = "CHECK_CHALLAN_MONTH_FROM_ATTENDANCE_FINALIZE_ForYear";
        /// <summary>
        /// CHECK_DUPLICATE heads five entries that share its prefix: BSR_CODE, END, ND and
        /// SEPARATOR. CHECK_DUPLICATE_ND and CHECK_DUPLICATE_END differ by one letter and are
        /// separate texts.
        /// </summary>
        public const string CHECK_DUPLICATE = "CHECK_DUPLICATE";
        public const string CHECK_DUPLICATE_BSR_CODE = "CHECK_DUPLICATE_BSR_CODE";
        public const string CHECK_DUPLICATE_END = "CHECK_DUPLICATE_END";
        public const string CHECK_DUPLICATE_ND = "CHECK_DUPLICATE_ND";
        public const string CHECK_DUPLICATE_SEPARATOR = "CHECK_DUPLICATE_SEPARATOR";
        public const string CHECK_TDS_COMPANY_ID = "CHECK_TDS_COMPANY_ID";
        public const string CHECK_YEAR = "CHECK_YEAR";
        public const string CLOSE_BRACKET = "CLOSE_BRACKET";
        public const string CLOSE_TDS_FILTER = "CLOSE_TDS_FILTER";
        public const string COMP_EMPLOYEE_EMPLOYEE_SELECT_ID = "COMP_EMPLOYEE_EMPLOYEE_SELECT_ID";
        public const string CTC_VALUES = "CTC_VALUES";
        public const string CURRENT_CTC_COMP_SELECT_ID = "CURRENT_CTC_COMP_SELECT_ID";
        public const string CURRENT_CTC_SELECT_ID = "CURRENT_CTC_SELECT_ID";
        public const string EMPLOYEE_EMPLOYEE_SELECT_ID = "EMPLOYEE_EMPLOYEE_SELECT_ID";
        public const string EMPLOYEE_LEVEL = "EMPLOYEE_LEVEL";
        public const string END_QUOTE = "END_QUOTE";
        public const string EXECUTION_TYPE = "EXECUTION_TYPE";
        public const string IFSC_CODE = "IFSC_CODE";
        public const string INEXISTED_ID = "INEXISTED_ID";
        /// <summary>
        /// INNER_JOIN is the prefix of the eleven INNER_JOIN_ entries that follow, from CTC to PW.
        /// Each INNER_JOIN_x also ends with the text of the matching JOIN_x entry where one exists;
        /// for example, "INNER_JOIN_CTC".EndsWith(JOIN_CTC) is true.
        /// </summary>
        public const string INNER_JOIN = "INNER_JOIN";
        public const string INNER_JOIN_CTC = "INNER_JOIN_CTC";
        public const string INNER_JOIN_DDO = "INNER_JOIN_DDO";
        public const string INNER_JOIN_DEPT = "INNER_JOIN_DEPT";
        public const string INNER_JOIN_ID = "INNER_JOIN_ID";
        public const string INNER_JOIN_INCOME = "INNER_JOIN_INCOME";
        public const string INNER_JOIN_JIF = "INNER_JOIN_JIF";
        public const string INNER_JOIN_JIF_TAN = "INNER_JOIN_JIF_TAN";
        public const string INNER_JOIN_PC = "INNER_JOIN_PC";
        /// <summary>
        /// INNER_JOIN_PC_PREV extends INNER_JOIN_PC, and INNER_JOIN_JIF_TAN extends INNER_JOIN_JIF.
        /// In each pair the shorter text is a prefix of the longer one.
        /// </summary>
        public const string INNER_JOIN_PC_PREV = "INNER_JOIN_PC_PREV";
        public const string INNER_JOIN_PQ = "INNER_JOIN_PQ";
        public const string INNER_JOIN_PW = "INNER_JOIN_PW";
        public const string JOIN_COMPANY = "JOIN_COMPANY";
        public const string JOIN_CTC = "JOIN_CTC";
        public const string JOIN_DDO = "JOIN_DDO";
        public const string JOIN_DEFAULT_CTC = "JOIN_DEFAULT_CTC";
        public const string JOIN_DEPT = "JOIN_DEPT";
        public const string JOIN_DEPT_ID = "JOIN_DEPT_ID";
        public const string JOIN_EMPLOYEE_HEALTH = "JOIN_EMPLOYEE_HEALTH";
        public const string JOIN_EMPLOYEE_HEALTH_COMPANY = "JOIN_EMPLOYEE_HEALTH_COMPANY";
        public const string JOIN_EMPLOYEE_VALUE = "JOIN_EMPLOYEE_VALUE";
        public const string JOIN_EMPLOYEE_VALUE_ID = "JOIN_EMPLOYEE_VALUE_ID";
        public const string JOIN_FH = "JOIN_FH";
        public const string JOIN_INCOME = "JOIN_INCOME";
        public const string JOIN_JIF = "JOIN_JIF";
        public const string JOIN_JIF_ID = "JOIN_JIF_ID";
        public const string JOIN_PQ = "JOIN_PQ";
        public const string JOIN_PREV = "JOIN_PREV";
        public const string JOIN_PW = "JOIN_PW";
        public const string JOIN_SALARY = "JOIN_SALARY";
        /// <summary>
        /// JOIN_SALARY1 adds a digit to JOIN_SALARY. The digit sorts before any letter, so the pair
        /// stays together in ordinal order.
        /// </summary>
        public const string JOIN_SALARY1 = "JOIN_SALARY1";
        public const string MICR_CODE = "MICR_CODE";
        /// <summary>
        /// MICR_CODES differs from MICR_CODE by a trailing S. Both are distinct from
        /// BANK_MICR_CODE, so three texts exist for similar names.
        /// </summary>
        public const string MICR_CODES = "MICR_CODES";
        public const string NAME_OF_BANK = "NAME_OF_BANK";
        public const string NULL_QUERY_SCALAR_COMPANY = "NULL_QUERY_SCALAR_COMPANY";
        public const string OFFICE = "OFFICE";
        public const string ORDER_BY_EMPLOYEE_TDS = "ORDER_BY_EMPLOYEE_TDS";
        public const string ORDER_BY_INCOME = "ORDER_BY_INCOME";
        /// <summary>
        /// QUERY is the shortest entry of its letter. It is also a prefix of no other constant in
        /// this class, since the Q group holds it alone.
        /// </summary>
        public const string QUERY = "QUERY";
        public const string SELECT_CHALLAN = "SELECT_CHALLAN";
        public const string SELECT_CHALLAN_BANK_1 = "SELECT_CHALLAN_BANK_1";
        public const string SELECT_CHALLAN_BY_NO = "SELECT_CHALLAN_BY_NO";
        public const string SELECT_CHALLAN_DATE = "SELECT_CHALLAN_DATE";
        public const string SELECT_CHALLAN_EDIT = "SELECT_CHALLAN_EDIT";
        public const string SELECT_CHALLAN_REGISTRATION = "SELECT_CHALLAN_REGISTRATION";
        public const string SELECT_TDS_EMPLOYEE_COMP_FROM_TDS = "SELECT_TDS_EMPLOYEE_COMP_FROM_TDS";
        public const string SELECT_TDS_EMPLOYEE_FROM_TDS = "SELECT_TDS_EMPLOYEE_FROM_TDS";
        /// <summary>
        /// The three SELECT_TDS_EMPLOYEE_ entries differ only after that prefix: COMP_FROM_TDS,
        /// FROM_TDS and TDS. In ordinal order, C &lt; F &lt; T fixes their sequence.
        /// </summary>
        public const string SELECT_TDS_EMPLOYEE_TDS = "SELECT_TDS_EMPLOYEE_TDS";
        public const string SELECT_TDS_PARTICULAR = "SELECT_TDS_PARTICULAR";
        public const string SINGLE_QUOTE = "SINGLE_QUOTE";
        public const string SPACE = "SPACE";
        public const string TDS_COMPUTATION_QUERY = "TDS_COMPUTATION_QUERY";
        public const string TDS_COMPUTATION_SELECT_MONTH = "TDS_COMPUTATION_SELECT_MONTH";
        /// <summary>
        /// The trailing underscore is part of the value, which is 22 characters long. A comparison
        /// against the text without the underscore does not match this constant.
        /// </summary>
        public const string TDS_COMPUTATION_TDSDD_ = "TDS_COMPUTATION_TDSDD_";
        public const string TDS_DECLARATION_YEAR = "TDS_DECLARATION_YEAR";
        public const string TDS_EMPLOYEE_EMP_PID = "TDS_EMPLOYEE_EMP_PID";
        public const string TDS_EMPLOYEE_YEAR = "TDS_EMPLOYEE_YEAR";
        public const string TDS_TAN_REG_PID = "TDS_TAN_REG_PID";
        public const string TDS_YEAR = "TDS_YEAR";
        public const string UPPER_DEFAULT_CTC = "UPPER_DEFAULT_CTC";
        public const string WHERE_CHALLAN_NO = "WHERE_CHALLAN_NO";
        public const string WHERE_COMPANY_ID = "WHERE_COMPANY_ID";
        public const string WHERE_MONTH = "WHERE_MONTH";
        /// <summary>
        /// The four WHERE_ entries end the class. WHERE_TDS_YEAR sorts last because 'T' follows
        /// 'C', 'M' and 'C' in the other three names.
        /// </summary>
        public const string WHERE_TDS_YEAR = "WHERE_TDS_YEAR";
    }

    /// <summary>Query parts of the quarterly return data-access class.</summary>
    public static class QueryStrings
    {
        /// <summary>
        /// FormType1 to FormType4 line up with the QueryChallanForm entries, which pair a digit
        /// from 1 to 4 with a letter from A to D, sixteen names in all. For example,
        /// "QueryChallanForm" + 3 + "C" builds "QueryChallanForm3C", equal to
        /// QueryStrings.QueryChallanForm3C.
        /// </summary>
        public const string FormType1 = "FormType1";
        public const string FormType2 = "FormType2";
        public const string FormType3 = "FormType3";
        public const string FormType4 = "FormType4";
        public const string QueryChallanClause1 = "QueryChallanClause1";
        public const string QueryChallanClause2 = "QueryChallanClause2";
        public const string QueryChallanClause3 = "QueryChallanClause3";
        public const string QueryChallanClause4 = "QueryChallanClause4";
        public const string QueryChallanClause5 = "QueryChallanClause5";
        public const string QueryChallanClause6 = "QueryChallanClause6";
        public const string QueryChallanDetailsChallanNos = "QueryChallanDetailsChallanNos";
        public const string QueryChallanDetailsDrTally = "QueryChallanDetailsDrTally";
        public const string QueryChallanDetailsInPayClose = "QueryChallanDetailsInPayClose";
        public const string QueryChallanDetailsInPayOpen = "QueryChallanDetailsInPayOpen";
        public const string QueryChallanDetailsInPayToken = "QueryChallanDetailsInPayToken";
        /// <summary>
        /// QueryChallanDetailsQuery1 to Query7 are followed by QueryChallanDetailsQueryLastLine,
        /// since digits sort before 'L'. Forming names from a number n covers only 1 through 7.
        /// </summary>
        public const string QueryChallanDetailsQuery1 = "QueryChallanDetailsQuery1";
        public const string QueryChallanDetailsQuery2 = "QueryChallanDetailsQuery2";
        public const string QueryChallanDetailsQuery3 = "QueryChallanDetailsQuery3";
        public const string QueryChallanDetailsQuery4 = "QueryChallanDetailsQuery4";
        public const string QueryChallanDetailsQuery5 = "QueryChallanDetailsQuery5";
        public const string QueryChallanDetailsQuery6 = "QueryChallanDetailsQuery6";
        public const string QueryChallanDetailsQuery7 = "QueryChallanDetailsQuery7";
        public const string QueryChallanDetailsQueryLastLine = "QueryChallanDetailsQueryLastLine";
        public const string QueryChallanForm1A = "QueryChallanForm1A";
        public const string QueryChallanForm1B = "QueryChallanForm1B";
        public const string QueryChallanForm1C = "QueryChallanForm1C";
        public const string QueryChallanForm1D = "QueryChallanForm1D";
        public const string QueryChallanForm2A = "QueryChallanForm2A";
        public const string QueryChallanForm2B = "QueryChallanForm2B";
        public const string QueryChallanForm2C = "QueryChallanForm2C";
        public const string QueryChallanForm2D = "QueryChallanForm2D";
        public const string QueryChallanForm3A = "QueryChallanForm3A";
        public const string QueryChallanForm3B = "QueryChallanForm3B";
        public const string QueryChallanForm3C = "QueryChallanForm3C";
        public const string QueryChallanForm3D = "QueryChallanForm3D";
        public const string QueryChallanForm4A = "QueryChallanForm4A";
        public const string QueryChallanForm4B = "QueryChallanForm4B";
        public const string QueryChallanForm4C = "QueryChallanForm4C";
        public const string QueryChallanForm4D = "QueryChallanForm4D";
        public const string QueryChallanMismatchCompany = "QueryChallanMismatchCompany";
        public const string QueryChallanMismatchQtr = "QueryChallanMismatchQtr";
        /// <summary>
        /// The eleven deductee clauses sort as 1, 10, 11, 2 and so on to 9.
        /// "QueryDeducteeWhereClause" + n for n from 1 to 11 yields all eleven values and no
        /// others.
        /// </summary>
        public const string QueryDeducteeWhereClause1 = "QueryDeducteeWhereClause1";
        public const string QueryDeducteeWhereClause10 = "QueryDeducteeWhereClause10";
        public const string QueryDeducteeWhereClause11 = "QueryDeducteeWhereClause11";
        public const string QueryDeducteeWhereClause2 = "QueryDeducteeWhereClause2";
        public const string QueryDeducteeWhereClause3 = "QueryDeducteeWhereClause3";
        public const string QueryDeducteeWhereClause4 = "QueryDeducteeWhereClause4";
        public const string QueryDeducteeWhereClause5 = "QueryDeducteeWhereClause5";
        public const string QueryDeducteeWhereClause6 = "QueryDeducteeWhereClause6";
        public const string QueryDeducteeWhereClause7 = "QueryDeducteeWhereClause7";
        public const string QueryDeducteeWhereClause8 = "QueryDeducteeWhereClause8";
        public const string QueryDeducteeWhereClause9 = "QueryDeducteeWhereClause9";
        /// <summary>
        /// QueryDeducter is a prefix of QueryDeducterClause1 to 3 and of QueryDeducterWhereEnd. It
        /// also sorts before QueryDeleteReturn because 'd' precedes 'l' at the seventh character.
        /// </summary>
        public const string QueryDeducter = "QueryDeducter";
        public const string QueryDeducterClause1 = "QueryDeducterClause1";
        public const string QueryDeducterClause2 = "QueryDeducterClause2";
        public const string QueryDeducterClause3 = "QueryDeducterClause3";
        public const string QueryDeducterWhereEnd = "QueryDeducterWhereEnd";
        public const string QueryDeleteReturn = "QueryDeleteReturn";
        public const string QueryDeleteReturnDetail = "QueryDeleteReturnDetail";
        public const string QueryDeleteReturnDetailEnd = "QueryDeleteReturnDetailEnd";
        /// <summary>
        /// QueryDetailsDetail runs from 1 through 30 with no number absent. "QueryDetailsDetail" +
        /// n for any n from 1 to 30 matches a constant here; for example, n = 21 gives
        /// QueryDetailsDetail21.
        /// </summary>
        public const string QueryDetailsDetail1 = "QueryDetailsDetail1";
        public const string QueryDetailsDetail10 = "QueryDetailsDetail10";
        public const string QueryDetailsDetail11 = "QueryDetailsDetail11";
        public const string QueryDetailsDetail12 = "QueryDetailsDetail12";
        public const string QueryDetailsDetail13 = "QueryDetailsDetail13";
        public const string QueryDetailsDetail14 = "QueryDetailsDetail14";
        public const string QueryDetailsDetail15 = "QueryDetailsDetail15";
        public const string QueryDetailsDetail16 = "QueryDetailsDetail16";
        public const string QueryDetailsDetail17 = "QueryDetailsDetail17";
        public const string QueryDetailsDetail18 = "QueryDetailsDetail18";
        public const string QueryDetailsDetail19 = "QueryDetailsDetail19";
        public const string QueryDetailsDetail2 = "QueryDetailsDetail2";
        public const string QueryDetailsDetail20 = "QueryDetailsDetail20";
        public const string QueryDetailsDetail21 = "QueryDetailsDetail21";
        public const string QueryDetailsDetail22 = "QueryDetailsDetail22";
        public const string QueryDetailsDetail23 = "QueryDetailsDetail23";
        public const string QueryDetailsDetail24 = "QueryDetailsDetail24";
        public const string QueryDetailsDetail25 = "QueryDetailsDetail25";
        public const string QueryDetailsDetail26 = "QueryDetailsDetail26";
        public const string QueryDetailsDetail27 = "QueryDetailsDetail27";
        public const string QueryDetailsDetail28 = "QueryDetailsDetail28";
        public const string QueryDetailsDetail29 = "QueryDetailsDetail29";
        public const string QueryDetailsDetail3 = "QueryDetailsDetail3";
        public const string QueryDetailsDetail30 = "QueryDetailsDetail30";
        public const string QueryDetailsDetail4 = "QueryDetailsDetail4";
        public const string QueryDetailsDetail5 = "QueryDetailsDetail5";
        public const string QueryDetailsDetail6 = "QueryDetailsDetail6";
        public const string QueryDetailsDetail7 = "QueryDetailsDetail7";
        public const string QueryDetailsDetail8 = "QueryDetailsDetail8";
        public const string QueryDetailsDetail9 = "QueryDetailsDetail9";
        public const string QueryDrTallyEnd = "QueryDrTallyEnd";
        public const string QueryDrTallyQtr = "QueryDrTallyQtr";
        public const string QueryFormCompanyClause = "QueryFormCompanyClause";
        public const string QueryFormCompanyFilter = "QueryFormCompanyFilter";
        public const string QueryFormConditionEnd1 = "QueryFormConditionEnd1";
        public const string QueryFormConditionEnd2 = "QueryFormConditionEnd2";
        public const string QueryFormConditionMiddle = "QueryFormConditionMiddle";
        /// <summary>
        /// QueryFormConditionStart, Middle, End1 and End2 are four independent texts. The order in
        /// which a caller joins them is not recorded by these constants, and the declaration order
        /// here is alphabetical, not the joining order.
        /// </summary>
        public const string QueryFormConditionStart = "QueryFormConditionStart";
        public const string QueryFormDetails = "QueryFormDetails";
        public const string QueryFormDetailsFormId = "QueryFormDetailsFormId";
        public const string QueryFormDetailsYear = "QueryFormDetailsYear";
        public const string QueryFormQtrClause = "QueryFormQtrClause";
        public const string QueryFormYearClause = "QueryFormYearClause";
        /// <summary>
        /// QueryInsertReturn heads nine entries. QueryInsertReturnDetail is a prefix of
        /// QueryInsertReturnDetailEnd, so only a whole-string comparison tells those two apart.
        /// </summary>
        public const string QueryInsertReturn = "QueryInsertReturn";
        public const string QueryInsertReturnDetail = "QueryInsertReturnDetail";
        public const string QueryInsertReturnDetailEnd = "QueryInsertReturnDetailEnd";
        public const string QueryInsertReturnFilingDate = "QueryInsertReturnFilingDate";
        public const string QueryInsertReturnId = "QueryInsertReturnId";
        public const string QueryInsertReturnQtr = "QueryInsertReturnQtr";
        public const string QueryInsertReturnToken = "QueryInsertReturnToken";
        public const string QueryInsertReturnWhere = "QueryInsertReturnWhere";
        public const string QueryInsertReturnYear = "QueryInsertReturnYear";
        public const string QueryRawDeducteeGetCountSelect = "QueryRawDeducteeGetCountSelect";
        public const string QueryReturnDetailFormClause = "QueryReturnDetailFormClause";
        public const string QueryReturnStatus = "QueryReturnStatus";
        public const string QueryReturnStatusEnd = "QueryReturnStatusEnd";
        public const string QueryReturnStatusYear = "QueryReturnStatusYear";
        /// <summary>
        /// QueryReturnSummary1 to 7 form a numbered run. Building "QueryReturnSummary" + n for n
        /// from 1 to 7 matches each one.
        /// </summary>
        public const string QueryReturnSummary1 = "QueryReturnSummary1";
        public const string QueryReturnSummary2 = "QueryReturnSummary2";
        public const string QueryReturnSummary3 = "QueryReturnSummary3";
        public const string QueryReturnSummary4 = "QueryReturnSummary4";
        public const string QueryReturnSummary5 = "QueryReturnSummary5";
        public const string QueryReturnSummary6 = "QueryReturnSummary6";
        public const string QueryReturnSummary7 = "QueryReturnSummary7";
        public const string QuerySelectCompany = "QuerySelectCompany";
        public const string QuerySelectDeducterList = "QuerySelectDeducterList";
        public const string QuerySelectDeducterListCompany = "QuerySelectDeducterListCompany";
        public const string QuerySelectQuarter = "QuerySelectQuarter";
        /// <summary>
        /// QueryTBSChallanDataMissingChecking sorts last because the upper case 'T' follows 'S' in
        /// QuerySelect.
        /// </summary>
        public const string QueryTBSChallanDataMissingChecking = "QueryTBSChallanDataMissingChecking";
    }

    /// <summary>Hash keys of the quarterly return data-access class.</summary>
    public static class QueryColumn
    {
        /// <summary>
        /// These hash keys do not repeat any text from Literals. For example,
        /// QueryColumn.COMPANY_ID is "COMPANY_ID", while Literals holds AND_COMPANY_ID and
        /// WHERE_COMPANY_ID, so a value stored under one is not read back under the others.
        /// </summary>
        public const string COMPANY_BRANCH_ID = "COMPANY_BRANCH_ID";
        public const string COMPANY_ID = "COMPANY_ID";
        public const string CRM_SEQ_NO = "CRM_SEQ_NO";
        public const string DEDUCTER_CODE = "DEDUCTER_CODE";
        public const string DEDUCTER_ID = "DEDUCTER_ID";
        public const string DEDUCTER_TYPE = "DEDUCTER_TYPE";
        public const string DELETE_QUERY = "DELETE_QUERY";
        public const string DETAIL_IDS = "DETAIL_IDS";
        public const string DETAIL_ROWS = "DETAIL_ROWS";
        public const string FILING_DATE = "FILING_DATE";
        public const string FORM_ID = "FORM_ID";
        public const string FORM_TYPE = "FORM_TYPE";
        /// <summary>
        /// FY_FROM and FY_TO are two separate keys. A range read from them depends on both having
        /// been stored.
        /// </summary>
        public const string FY_FROM = "FY_FROM";
        public const string FY_TO = "FY_TO";
        public const string PAN_DEDUCTEE_ID = "PAN_DEDUCTEE_ID";
        public const string PAN_NUMBER = "PAN_NUMBER";
        public const string PAYMENT_QTR_ID = "PAYMENT_QTR_ID";
        public const string PAYMENT_YEAR_ID = "PAYMENT_YEAR_ID";
        /// <summary>
        /// RESULT_CRM_SEQ_NO and CRM_SEQ_NO are separate keys, so a value stored under one is not
        /// visible under the other.
        /// </summary>
        public const string RESULT_CRM_SEQ_NO = "RESULT_CRM_SEQ_NO";
        public const string RETURN_ID = "RETURN_ID";
        public const string RETURN_NO = "RETURN_NO";
        public const string RETURN_TYPE = "RETURN_TYPE";
        public const string SHOW_NON_PAN = "SHOW_NON_PAN";
        public const string TOKEN_NO = "TOKEN_NO";
    }

    /// <summary>Query codes of the quarterly return data-access class.</summary>
    public static class QueryName
    {
        /// <summary>
        /// Each query code is a whole upper case word or words joined by underscores. A switch over
        /// these values must spell them exactly, since C# string switches compare ordinally.
        /// </summary>
        public const string CHALLAN_TABLE = "CHALLAN_TABLE";
        public const string COMPANY = "COMPANY";
        public const string CUSTOM_QUERY = "CUSTOM_QUERY";
        public const string DEDUCTEE_TABLE = "DEDUCTEE_TABLE";
        public const string DEDUCTER_LIST = "DEDUCTER_LIST";
        public const string DEDUCTER_TABLE = "DEDUCTER_TABLE";
        public const string FORM_DETAILS = "FORM_DETAILS";
        public const string QUARTER = "QUARTER";
        public const string RETURN_STATUS = "RETURN_STATUS";
        public const string RETURN_SUMMARY = "RETURN_SUMMARY";
        /// <summary>
        /// SAVE_RETURN is a prefix of SAVE_RETURN_DETAILS. Matching by StartsWith would select
        /// both, while whole-string comparison selects one.
        /// </summary>
        public const string SAVE_RETURN = "SAVE_RETURN";
        public const string SAVE_RETURN_DETAILS = "SAVE_RETURN_DETAILS";
        public const string SUMMARY_TABLE = "SUMMARY_TABLE";
    }

    /// <summary>Query parts of the quarterly return data-access class.</summary>
    public static class QueryText
    {
        /// <summary>
        /// QueryText entries are whole texts. QUERY_AND, QUERY_CLOSE, QUERY_COMMA,
        /// QUERY_TERMINATOR, QUERY_VALUE_SEPARATOR and QUERY_WHERE share the QUERY_ prefix and are
        /// otherwise unrelated strings.
        /// </summary>
        public const string LIST_SEPARATOR = "LIST_SEPARATOR";
        public const string NO_VALUE = "NO_VALUE";
        public const string QUERY_AND = "QUERY_AND";
        public const string QUERY_CLOSE = "QUERY_CLOSE";
        public const string QUERY_COMMA = "QUERY_COMMA";
        public const string QUERY_TERMINATOR = "QUERY_TERMINATOR";
        public const string QUERY_VALUE_SEPARATOR = "QUERY_VALUE_SEPARATOR";
        public const string QUERY_WHERE = "QUERY_WHERE";
        public const string RETURN_FLAG_RETURN = "RETURN_FLAG_RETURN";
    }

    /// <summary>Query codes of the quarterly return data-access class.</summary>
    public static class FormControlConstants
    {
        /// <summary>
        /// This class holds one constant. CHALLANDETAILS has no underscore, so it equals neither
        /// QueryStrings.QueryChallanDetailsQuery1 nor any other challan-details name in this
        /// namespace.
        /// </summary>
        public const string CHALLANDETAILS = "CHALLANDETAILS";
    }

    /// <summary>Query parts of the projection data-access class.</summary>
    public static class ProjectionTdsScripts
    {
        /// <summary>
        /// Upper case names come first here (CheckEmpslb, CheckEmpslbEnd, CheckEmpslbWinTax,
        /// CompareSal), then lower case ones from adjustment on. That order follows ordinal
        /// sorting, since 'C' (67) precedes 'a' (97).
        /// </summary>
        public const string CheckEmpslb = "CheckEmpslb";
        public const string CheckEmpslbEnd = "CheckEmpslbEnd";
        public const string CheckEmpslbWinTax = "CheckEmpslbWinTax";
        public const string CompareSal = "CompareSal";
        public const string adjustment = "adjustment";
        public const string amount = "amount";
        public const string auditEmpty = "auditEmpty";
        public const string auditFieldEnd = "auditFieldEnd";
        public const string auditModule = "auditModule";
        public const string auditSeparator = "auditSeparator";
        public const string auditValueSeparator = "auditValueSeparator";
        public const string balanceTax = "balanceTax";
        public const string compCode = "compCode";
        public const string compCode1 = "compCode1";
        public const string deleteProjection = "deleteProjection";
        public const string deleteProjection1 = "deleteProjection1";
        public const string deleteProjection2 = "deleteProjection2";
        public const string deleteProjection3 = "deleteProjection3";
        /// <summary>
        /// The dsFormula names sort by text, so dsFormula1 is followed by dsFormula10 to 21, then
        /// 39 to 44, then 5 to 9.
        /// </summary>
        public const string dsFormula1 = "dsFormula1";
        public const string dsFormula10 = "dsFormula10";
        public const string dsFormula11 = "dsFormula11";
        public const string dsFormula12 = "dsFormula12";
        public const string dsFormula13 = "dsFormula13";
        public const string dsFormula14 = "dsFormula14";
        public const string dsFormula15 = "dsFormula15";
        public const string dsFormula16 = "dsFormula16";
        public const string dsFormula17 = "dsFormula17";
        public const string dsFormula18 = "dsFormula18";
        public const string dsFormula19 = "dsFormula19";
        public const string dsFormula20 = "dsFormula20";
        public const string dsFormula21 = "dsFormula21";
        public const string dsFormula39 = "dsFormula39";
        public const string dsFormula40 = "dsFormula40";
        public const string dsFormula41 = "dsFormula41";
        public const string dsFormula42 = "dsFormula42";
        public const string dsFormula43 = "dsFormula43";
        public const string dsFormula44 = "dsFormula44";
        public const string dsFormula5 = "dsFormula5";
        public const string dsFormula6 = "dsFormula6";
        public const string dsFormula7 = "dsFormula7";
        public const string dsFormula8 = "dsFormula8";
        public const string dsFormula9 = "dsFormula9";
        /// <summary>
        /// dsSql4 and dsqlDataset4 differ in case and length. Upper case 'S' sorts before lower
        /// case 'q', which places every dsSql entry ahead of every dsqlDataset entry.
        /// </summary>
        public const string dsSql11 = "dsSql11";
        public const string dsSql4 = "dsSql4";
        public const string dsSql7 = "dsSql7";
        public const string dsSql8 = "dsSql8";
        /// <summary>
        /// dsqlDataset runs from 1 through 39 with no number absent. For example, "dsqlDataset" +
        /// 27 gives dsqlDataset27.
        /// </summary>
        public const string dsqlDataset1 = "dsqlDataset1";
        public const string dsqlDataset10 = "dsqlDataset10";
        public const string dsqlDataset11 = "dsqlDataset11";
        public const string dsqlDataset12 = "dsqlDataset12";
        public const string dsqlDataset13 = "dsqlDataset13";
        public const string dsqlDataset14 = "dsqlDataset14";
        public const string dsqlDataset15 = "dsqlDataset15";
        public const string dsqlDataset16 = "dsqlDataset16";
        public const string dsqlDataset17 = "dsqlDataset17";
        public const string dsqlDataset18 = "dsqlDataset18";
        public const string dsqlDataset19 = "dsqlDataset19";
        public const string dsqlDataset2 = "dsqlDataset2";
        public const string dsqlDataset20 = "dsqlDataset20";
        public const string dsqlDataset21 = "dsqlDataset21";
        public const string dsqlDataset22 = "dsqlDataset22";
        public const string dsqlDataset23 = "dsqlDataset23";
        public const string dsqlDataset24 = "dsqlDataset24";
        public const string dsqlDataset25 = "dsqlDataset25";
        public const string dsqlDataset26 = "dsqlDataset26";
        public const string dsqlDataset27 = "dsqlDataset27";
        public const string dsqlDataset28 = "dsqlDataset28";
        public const string dsqlDataset29 = "dsqlDataset29";
        public const string dsqlDataset3 = "dsqlDataset3";
        public const string dsqlDataset30 = "dsqlDataset30";
        public const string dsqlDataset31 = "dsqlDataset31";
        public const string dsqlDataset32 = "dsqlDataset32";
        public const string dsqlDataset33 = "dsqlDataset33";
        public const string dsqlDataset34 = "dsqlDataset34";
        public const string dsqlDataset35 = "dsqlDataset35";
        public const string dsqlDataset36 = "dsqlDataset36";
        public const string dsqlDataset37 = "dsqlDataset37";
        public const string dsqlDataset38 = "dsqlDataset38";
        public const string dsqlDataset39 = "dsqlDataset39";
        public const string dsqlDataset4 = "dsqlDataset4";
        public const string dsqlDataset5 = "dsqlDataset5";
        public const string dsqlDataset6 = "dsqlDataset6";
        public const string dsqlDataset7 = "dsqlDataset7";
        public const string dsqlDataset8 = "dsqlDataset8";
        public const string dsqlDataset9 = "dsqlDataset9";
        public const string employeeCode = "employeeCode";
        public const string employeeId = "employeeId";
        /// <summary>
        /// employeeId1 extends employeeId, and compCode1 extends compCode, with the digit making
        /// each longer text a separate key.
        /// </summary>
        public const string employeeId1 = "employeeId1";
        public const string fkEmployee = "fkEmployee";
        public const string fkTdsProjection = "fkTdsProjection";
        public const string headId = "headId";
        public const string insertLog1 = "insertLog1";
        public const string insertLog2 = "insertLog2";
        public const string insertLog3 = "insertLog3";
        public const string insertLog4 = "insertLog4";
        /// <summary>
        /// projTaxQuery1 sorts before projected because upper case 'T' precedes lower case 'e' at
        /// the fifth character.
        /// </summary>
        public const string projTaxQuery1 = "projTaxQuery1";
        public const string projected = "projected";
        public const string projectedTax = "projectedTax";
        public const string rowId = "rowId";
        public const string runFilter = "runFilter";
        public const string separator = "separator";
        public const string taxableIncome = "taxableIncome";
        public const string tdsDeducted = "tdsDeducted";
        public const string tdsDsSql1 = "tdsDsSql1";
        /// <summary>
        /// The tdsProjNewDSQl names keep this exact mix of cases. A caller that writes DSQL with an
        /// upper case L gets a different string that matches none of these five constants.
        /// </summary>
        public const string tdsProjNewDSQl1 = "tdsProjNewDSQl1";
        public const string tdsProjNewDSQl2 = "tdsProjNewDSQl2";
        public const string tdsProjNewDSQl3 = "tdsProjNewDSQl3";
        public const string tdsProjNewDSQl4 = "tdsProjNewDSQl4";
        public const string tdsProjNewDSQl5 = "tdsProjNewDSQl5";
        /// <summary>
        /// updateTds, updateTds2 and updateTds3 form this group. The first has no digit, so forming
        /// "updateTds" + n for n = 1 matches nothing here.
        /// </summary>
        public const string updateTds = "updateTds";
        public const string updateTds2 = "updateTds2";
        public const string updateTds3 = "updateTds3";
        public const string winTax = "winTax";
    }
}


namespace CALDABEX.Model.DAO
{
    /// <summary>Modes and keys of the provision number data access.</summary>
    public static class ProvisionKeys
    {
        /// <summary>
        /// A second namespace block with the same name adds ProvisionKeys to CALDABEX.Model.DAO
        /// just as if it stood in the first block. Its entries also follow ordinal order.
        /// </summary>
        public const string arrangementType = "arrangementType";
        public const string cNew = "cNew";
        public const string ddoName = "ddoName";
        public const string ddohold = "ddohold";
        public const string frequency1 = "frequency1";
        public const string frequency2 = "frequency2";
        /// <summary>
        /// cNew, nnew, qrnew, rNew and rnew are five distinct texts. Each one selects only the
        /// constant that holds it.
        /// </summary>
        public const string nnew = "nnew";
        public const string paConstitution = "paConstitution";
        public const string panNo = "panNo";
        public const string panabb = "panabb";
        public const string qrnew = "qrnew";
        public const string rFinancialYear = "rFinancialYear";
        /// <summary>
        /// rNew and rnew differ only in the case of N. They are distinct under ordinal comparison
        /// and in a C# switch, but equal under a case-insensitive comparer, so a key set built with
        /// StringComparer.OrdinalIgnoreCase would merge them.
        /// </summary>
        public const string rNew = "rNew";
        public const string rProvisionNumber = "rProvisionNumber";
        public const string rnew = "rnew";
        /// <summary>
        /// stateAbb1 and stateAbb2 are separate keys, as are frequency1 and frequency2. Each
        /// numbered pair must be written and read under its own constant.
        /// </summary>
        public const string stateAbb1 = "stateAbb1";
        public const string stateAbb2 = "stateAbb2";
    }
}
