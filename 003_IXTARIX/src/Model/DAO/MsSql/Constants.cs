// The keys, table and column names and SQL pieces that the module's DAOs read from classes that are
// not part of this source, written from their callers. Their texts are not known: each constant
// holds its own name (as the core's Constants.cs does), so a key written and read under one
// constant meets; a query built from them runs no real statement.
namespace IXTARIX.Model.DAO.MsSql
{
    /// <summary>
    /// Every field in this class is a public const equal to its own identifier, so
    /// Constants.RRFormula == nameof(Constants.RRFormula) is true. Const values are copied into
    /// each calling assembly when it is compiled, so a changed value reaches callers in other
    /// assemblies only after they are rebuilt. Being compile-time constants, these fields can also
    /// serve as switch case labels and attribute arguments.
    /// </summary>
    public static class Constants
    {
        public const string RRFormula = "RRFormula";
        public const string Message = "Message";
        /// <summary>
        /// ReturnDataTable and ReturnCSV are two distinct keys. A caller has to read back under the
        /// same one it wrote, because the strings never compare equal.
        /// </summary>
        public const string ReturnDataTable = "ReturnDataTable";
        public const string ReturnCSV = "ReturnCSV";
        public const string SelectedIndexChanged = "SelectedIndexChanged";
        public const string LoadMessageDataSet = "LoadMessageDataSet";
        public const string ExclusiveTo = "ExclusiveTo";
        /// <summary>
        /// These fragment values hold no spaces, brackets or operators, only their own letters.
        /// Joining WhereClause + EqualTo gives the single word "WhereClauseEqualTo", so the output
        /// of any concatenation is just the names run together in the order they were joined.
        /// </summary>
        public const string AndJoin = "AndJoin";
        public const string NotIn = "NotIn";
        public const string BracketClose = "BracketClose";
        public const string OrJoin = "OrJoin";
        public const string SingleQuote = "SingleQuote";
        public const string NotContains = "NotContains";
        public const string JoinTwo = "JoinTwo";
        public const string NotLikeFirst = "NotLikeFirst";
        public const string ExcludeLastBracket = "ExcludeLastBracket";
        public const string LikeFirst = "LikeFirst";
        public const string SpecialJoin = "SpecialJoin";
        public const string InnerJoin = "InnerJoin";
        public const string StartsWith = "StartsWith";
        public const string EndSingleQuote = "EndSingleQuote";
        public const string EndsWith = "EndsWith";
        public const string ContainsFilter = "ContainsFilter";
        public const string EndCurly = "EndCurly";
        /// <summary>
        /// NotEqualTo and NotEqualToSign are different strings, as are EqualTo and EqualToSign.
        /// Swapping a constant for its Sign partner changes the text produced, because neither
        /// value is the other with a suffix added.
        /// </summary>
        public const string NotEqualTo = "NotEqualTo";
        public const string NotEqualToSign = "NotEqualToSign";
        public const string EqualTo = "EqualTo";
        public const string EqualToSign = "EqualToSign";
        /// <summary>
        /// Criteria and WhereClause are separate keys, and neither value is a prefix of the other.
        /// </summary>
        public const string Criteria = "Criteria";
        public const string InSortClose = "InSortClose";
        public const string WhereClause = "WhereClause";
        public const string EventType = "EventType";
        public const string CHALLANDETAILSELECT = "CHALLANDETAILSELECT";
        public const string SELECTDATA = "SELECTDATA";
        /// <summary>
        /// CM_COMPANY_ID, CM_HEAD_OFFICE_ID and FIN_YEAR_ID share a letter style with the other
        /// column-style names here. Each is still only its own text, so joining CM_COMPANY_ID + AND
        /// gives "CM_COMPANY_IDAND".
        /// </summary>
        public const string CM_COMPANY_ID = "CM_COMPANY_ID";
        /// <summary>
        /// AND is the three letters "AND" with no surrounding spaces, so "x" + AND + "y" gives
        /// "xANDy". It also differs from AndJoin by case, so an ordinal StartsWith(AND) test on
        /// "AndJoin" returns false.
        /// </summary>
        public const string AND = "AND";
        public const string CM_HEAD_OFFICE_ID = "CM_HEAD_OFFICE_ID";
        /// <summary>
        /// FIN_YEAR_ID, FIN_YEAR_SELECT, FIN_YEAR_QUARTER_SELECT and FIN_YEAR all begin with the
        /// text "FIN_YEAR". An ordinal StartsWith(FIN_YEAR) test therefore matches all four values.
        /// </summary>
        public const string FIN_YEAR_ID = "FIN_YEAR_ID";
        public const string EndCondition = "EndCondition";
        public const string CHALLAN_ID = "CHALLAN_ID";
        public const string CondLike = "CondLike";
        public const string WildLike = "WildLike";
        public const string HOFFICESELECT = "HOFFICESELECT";
        public const string SelectColumnNames = "SelectColumnNames";
        public const string AndHeadOffice = "AndHeadOffice";
        public const string AndFinYear = "AndFinYear";
        public const string CondPlus = "CondPlus";
        public const string COLUMN_NAME = "COLUMN_NAME";
        public const string FromPlus = "FromPlus";
        /// <summary>
        /// NULL is the four-character string "NULL", not a null reference. Constants.NULL == null
        /// is false, string.IsNullOrEmpty(Constants.NULL) is false, and a null check made with this
        /// constant will not detect a real null.
        /// </summary>
        public const string NULL = "NULL";
        public const string CreateTable = "CreateTable";
        /// <summary>
        /// IDENTITY and IdentityInt are distinct keys that differ in both case and length.
        /// </summary>
        public const string IDENTITY = "IDENTITY";
        public const string SelectDataWithoutCondition = "SelectDataWithoutCondition";
        public const string EndBlock = "EndBlock";
        public const string SpBulkProcessing = "SpBulkProcessing";
        /// <summary>
        /// The Param-prefixed keys and the upper-case names beside them are different strings. For
        /// example, ParamDeducterType is "ParamDeducterType" while DEDUCTER_TYPE is
        /// "DEDUCTER_TYPE", so a value stored under one cannot be found under the other.
        /// </summary>
        public const string ParamDeducterType = "ParamDeducterType";
        public const string DEDUCTER_TYPE = "DEDUCTER_TYPE";
        public const string ParamFormNo = "ParamFormNo";
        public const string FORM_NO = "FORM_NO";
        public const string ParamHeadOffice = "ParamHeadOffice";
        public const string ParamFinYear = "ParamFinYear";
        public const string ParamReturnStatus = "ParamReturnStatus";
        public const string RETURN_STATUS = "RETURN_STATUS";
        public const string IdentityInt = "IdentityInt";
        /// <summary>
        /// COUNTER and ROW_COUNT are separate keys with no shared prefix.
        /// </summary>
        public const string COUNTER = "COUNTER";
        public const string ROW_COUNT = "ROW_COUNT";
        public const string FIN_YEAR_SELECT = "FIN_YEAR_SELECT";
        public const string FINANCIAL_YEAR = "FINANCIAL_YEAR";
        public const string START_DATE = "START_DATE";
        public const string PROCEED_RETURN = "PROCEED_RETURN";
        /// <summary>
        /// QUERY is an ordinal prefix of QUERYCA, QUERYCA1 and QUERYCA2. A StartsWith(QUERY) or
        /// Contains(QUERY) test therefore also matches those three.
        /// </summary>
        public const string QUERY = "QUERY";
        public const string UPLOADRETURN = "UPLOADRETURN";
        public const string SelectCmid = "SelectCmid";
        public const string TABLE_NAME = "TABLE_NAME";
        public const string IsTDS = "IsTDS";
        public const string RETURNPREPARATION = "RETURNPREPARATION";
        public const string SelectCmContinaing = "SelectCmContinaing";
        /// <summary>
        /// END and the lower-case end further down are different strings.
        /// string.Equals(Constants.END, Constants.end) is false under the default ordinal
        /// comparison, while StringComparer.OrdinalIgnoreCase treats them as one key.
        /// </summary>
        public const string END = "END";
        public const string UPDATECHALLAN = "UPDATECHALLAN";
        public const string SELECTCHALLAN = "SELECTCHALLAN";
        public const string AndChallanHeadOffice = "AndChallanHeadOffice";
        public const string OrderByInserted = "OrderByInserted";
        public const string CHALLAN_DEDUCTER_SELECT = "CHALLAN_DEDUCTER_SELECT";
        public const string SelectChallanDeducter = "SelectChallanDeducter";
        /// <summary>
        /// CHALLAN_NO and ChallanNo differ in case and underscore, so they never meet as keys.
        /// </summary>
        public const string CHALLAN_NO = "CHALLAN_NO";
        public const string AndChallanNo = "AndChallanNo";
        public const string COI = "COI";
        public const string AndDeducterHeadOffice = "AndDeducterHeadOffice";
        /// <summary>
        /// AndCompanyId differs only in letter case from UpdateQuery.andCompanyID. An ordinal
        /// dictionary keeps them as two keys, while a case-insensitive comparer would merge them.
        /// </summary>
        public const string AndCompanyId = "AndCompanyId";
        public const string FIN_YEAR_QUARTER_SELECT = "FIN_YEAR_QUARTER_SELECT";
        public const string SelectQuarterDates = "SelectQuarterDates";
        public const string RETURN_STATUS_SELECT = "RETURN_STATUS_SELECT";
        public const string SelectReturnStatus = "SelectReturnStatus";
        public const string AndReturnHeadOffice = "AndReturnHeadOffice";
        public const string UnionReturnStatus = "UnionReturnStatus";
        public const string AndUnionHeadOffice = "AndUnionHeadOffice";
        public const string AndReturnCompany = "AndReturnCompany";
        public const string AndReturnForm = "AndReturnForm";
        public const string RETURN_FORM = "RETURN_FORM";
        public const string EndReturnStatus = "EndReturnStatus";
        /// <summary>
        /// ChangeStatus and CHECKSTATUS have different letters, so they do not collide even under
        /// case-insensitive comparison.
        /// </summary>
        public const string ChangeStatus = "ChangeStatus";
        public const string UdDateQuarterWithUser = "UdDateQuarterWithUser";
        public const string USERID = "USERID";
        public const string SQuarter = "SQuarter";
        public const string AmendmentUserWithCompanyId = "AmendmentUserWithCompanyId";
        public const string UpdateReturnStatus = "UpdateReturnStatus";
        public const string StatusHeadOffice = "StatusHeadOffice";
        public const string StatusFinYear = "StatusFinYear";
        public const string StatusUser = "StatusUser";
        public const string StatusFromDate = "StatusFromDate";
        public const string FROM_DATE = "FROM_DATE";
        public const string StatusToDate = "StatusToDate";
        public const string TO_DATE = "TO_DATE";
        public const string StatusModifiedBy = "StatusModifiedBy";
        public const string INSERTUPDATE = "INSERTUPDATE";
        public const string TDS_ARRAY = "TDS_ARRAY";
        public const string CondEqual = "CondEqual";
        /// <summary>
        /// comma is the five-letter word "comma", not the character ','. Text joined with it
        /// contains no comma character, and Constants.comma.Length is 5.
        /// </summary>
        public const string comma = "comma";
        public const string UdDateQuarter = "UdDateQuarter";
        public const string ChallanNo = "ChallanNo";
        /// <summary>
        /// end is all lower case, unlike END and the other End-prefixed constants. An ordinal
        /// StartsWith("End") test is false for it.
        /// </summary>
        public const string end = "end";
        public const string UCrtbal = "UCrtbal";
        public const string Separator = "Separator";
        public const string QuoteSeparator = "QuoteSeparator";
        public const string EndBracket = "EndBracket";
        /// <summary>
        /// CMID is an ordinal prefix of CMID_LIST. A Contains(CMID) test also matches CMID_LIST,
        /// but it does not match cmidcoqitool, which differs in case.
        /// </summary>
        public const string CMID = "CMID";
        public const string HOFFICEBULKPROCESSING = "HOFFICEBULKPROCESSING";
        public const string DeducteeTable = "DeducteeTable";
        public const string AndChallanId = "AndChallanId";
        public const string AmdUserEquCompanyId = "AmdUserEquCompanyId";
        public const string IncomeTable = "IncomeTable";
        public const string IncomeHeadOffice = "IncomeHeadOffice";
        public const string cmidcoqitool = "cmidcoqitool";
        /// <summary>
        /// RightJoin and LEFTJoin differ in the case pattern of their prefix, so a case-sensitive
        /// search for "Left" does not find LEFTJoin.
        /// </summary>
        public const string RightJoin = "RightJoin";
        public const string DEDUCTEE_CALCUALTION = "DEDUCTEE_CALCUALTION";
        /// <summary>
        /// Second is a plain key. Its six letters carry no number or delimiter.
        /// </summary>
        public const string Second = "Second";
        public const string LEFTJoin = "LEFTJoin";
        public const string DeducteeHeadOffice = "DeducteeHeadOffice";
        public const string DeducteeCompany = "DeducteeCompany";
        public const string ChallanHeadOffice = "ChallanHeadOffice";
        public const string OrderFincancialYear = "OrderFincancialYear";
        public const string EndWithoutBreak = "EndWithoutBreak";
        public const string Order = "Order";
        public const string SummaryHeadOffice = "SummaryHeadOffice";
        public const string SummaryCompany = "SummaryCompany";
        public const string SummaryChallan = "SummaryChallan";
        public const string SummaryChallanCompany = "SummaryChallanCompany";
        public const string TaxHeadOffice = "TaxHeadOffice";
        public const string InterestHeadOffice = "InterestHeadOffice";
        public const string InterestChallan = "InterestChallan";
        public const string FeeHeadOffice = "FeeHeadOffice";
        public const string FeeChallan = "FeeChallan";
        public const string TotalChallan = "TotalChallan";
        public const string TotalCompany = "TotalCompany";
        public const string TotalCompanyEnd = "TotalCompanyEnd";
        public const string EndWithoutQuote = "EndWithoutQuote";
        public const string SelectCmidFrom = "SelectCmidFrom";
        public const string FIN_YEAR = "FIN_YEAR";
        public const string AndCmidAsIn = "AndCmidAsIn";
        public const string CMID_LIST = "CMID_LIST";
        /// <summary>
        /// quote is the five-letter word "quote". Text built with it contains no quote mark, and it
        /// differs from SingleQuote and EndSingleQuote.
        /// </summary>
        public const string quote = "quote";
        public const string SelectChallanDetail = "SelectChallanDetail";
        /// <summary>
        /// CHECKSTATUS is upper case and CheckStatus26Q and its siblings are mixed case. Under
        /// ordinal comparison CHECKSTATUS is therefore not a prefix of them.
        /// </summary>
        public const string CHECKSTATUS = "CHECKSTATUS";
        public const string CHECK_15CA = "CHECK_15CA";
        /// <summary>
        /// For15CA, For15CA1, For15CA2 and For15CA3 are four distinct keys, and the unnumbered one
        /// is an ordinal prefix of the others. An exact-match lookup keeps them apart, but a
        /// StartsWith(For15CA) test matches all four. The For26Q, For27EQ and For27Q series follow
        /// the same pattern.
        /// </summary>
        public const string For15CA = "For15CA";
        public const string CheckStatus26Q = "CheckStatus26Q";
        public const string For26Q = "For26Q";
        public const string CheckStatus27EQ = "CheckStatus27EQ";
        public const string For27EQ = "For27EQ";
        public const string CheckStatus27Q = "CheckStatus27Q";
        /// <summary>
        /// For27Q is also an ordinal prefix of For27Q1, For27Q2 and For27Q3, but not of For27EQ,
        /// because "For27E" and "For27Q" part at the sixth character.
        /// </summary>
        public const string For27Q = "For27Q";
        public const string QUERYCA = "QUERYCA";
        public const string For15CA1 = "For15CA1";
        public const string For26Q1 = "For26Q1";
        public const string For27EQ1 = "For27EQ1";
        public const string For27Q1 = "For27Q1";
        /// <summary>
        /// WHERECAI is an ordinal prefix of WHERECAI1, so only an exact comparison tells them
        /// apart.
        /// </summary>
        public const string WHERECAI = "WHERECAI";
        public const string For15CA2 = "For15CA2";
        public const string For26Q2 = "For26Q2";
        public const string For27EQ2 = "For27EQ2";
        public const string For27Q2 = "For27Q2";
        public const string QUERYCA2 = "QUERYCA2";
        /// <summary>
        /// UNION is the five letters "UNION" with no spaces around them. "A" + UNION + "B" gives
        /// "AUNIONB".
        /// </summary>
        public const string UNION = "UNION";
        public const string SuffixEqu = "SuffixEqu";
        /// <summary>
        /// The SELECT_RAW_DEDUCTEE_PART values are distinct, and their order of concatenation is
        /// kept in the result. PART1 + PART2 gives
        /// "SELECT_RAW_DEDUCTEE_PART1SELECT_RAW_DEDUCTEE_PART2", while PART2 + PART1 gives a
        /// different string.
        /// </summary>
        public const string SELECT_RAW_DEDUCTEE_PART1 = "SELECT_RAW_DEDUCTEE_PART1";
        public const string DEDUCTEE_COLUMNS = "DEDUCTEE_COLUMNS";
        public const string TablePrefix = "TablePrefix";
        public const string RawTablePrefix = "RawTablePrefix";
        public const string SELECT_RAW_DEDUCTEE_PART2 = "SELECT_RAW_DEDUCTEE_PART2";
        /// <summary>
        /// SELECT_RAW_DEDUCTEE_NONGST_PART1 shares its leading "SELECT_RAW_DEDUCTEE_" text with the
        /// plain PART constants. An ordinal StartsWith("SELECT_RAW_DEDUCTEE_PART") test does not
        /// match it, because "NONGST" comes first.
        /// </summary>
        public const string SELECT_RAW_DEDUCTEE_NONGST_PART1 = "SELECT_RAW_DEDUCTEE_NONGST_PART1";
        public const string SELECT_RAW_DEDUCTEE_NONGST_PART2 = "SELECT_RAW_DEDUCTEE_NONGST_PART2";
        public const string SELECT_RAW_DEDUCTEE_PART3 = "SELECT_RAW_DEDUCTEE_PART3";
        public const string SELECT_RAW_DEDUCTEE_PART4 = "SELECT_RAW_DEDUCTEE_PART4";
        public const string SELECT_RAW_DEDUCTEE_END = "SELECT_RAW_DEDUCTEE_END";
        /// <summary>
        /// IS_CORRECTION, SELECT_CORRECTION_DEDUCTEE, SELECT_CORRECTION_PART2,
        /// CORRECTION_CONDITION, CORRECTION_IDS and CORRECTION_END all contain "CORRECTION". Only
        /// CORRECTION_CONDITION, CORRECTION_IDS and CORRECTION_END start with it.
        /// </summary>
        public const string IS_CORRECTION = "IS_CORRECTION";
        public const string SELECT_CORRECTION_DEDUCTEE = "SELECT_CORRECTION_DEDUCTEE";
        public const string SELECT_CORRECTION_PART2 = "SELECT_CORRECTION_PART2";
        public const string CORRECTION_CONDITION = "CORRECTION_CONDITION";
        public const string CORRECTION_IDS = "CORRECTION_IDS";
        public const string CORRECTION_END = "CORRECTION_END";
        /// <summary>
        /// NONGST is an ordinal prefix of NONGSTEnd. Comparing with Equals keeps them apart,
        /// whereas StartsWith(NONGST) matches both.
        /// </summary>
        public const string NONGST = "NONGST";
        public const string QUERYCA1 = "QUERYCA1";
        public const string For15CA3 = "For15CA3";
        public const string For26Q3 = "For26Q3";
        public const string For27EQ3 = "For27EQ3";
        public const string For27Q3 = "For27Q3";
        public const string WHERECAI1 = "WHERECAI1";
        public const string NONGSTEnd = "NONGSTEnd";
    }

    /// <summary>
    /// Static class whose only member is a nested enum. It cannot be instantiated, so the enum is
    /// reached as Common.E_FormUsers.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// Members take default int values in order, UsrParam1 = 0 through UsrProject = 7. So
        /// (int)Common.E_FormUsers.UsrUnit is 4, and UsrUnit.ToString() returns "UsrUnit". Casting
        /// 8 compiles but yields a value for which Enum.IsDefined returns false. Inserting a member
        /// before the end shifts the numbers of every member after it.
        /// </summary>
        public enum E_FormUsers { UsrParam1, UsrParam2, UsrParam3, UsrParam4, UsrUnit, UsrCategory, UsrDivision, UsrProject }
    }

    /// <summary>
    /// Static class of string keys. Despite its name it has no base type shown and holds only const
    /// strings. Each value equals its identifier, so nameof(Attributes.UserCat) and
    /// Attributes.UserCat are the same text.
    /// </summary>
    public static class Attributes
    {
        public const string ListUserCategoryEditDelete = "ListUserCategoryEditDelete";
        public const string ListOfLocationDes = "ListOfLocationDes";
        public const string ListOfLocationSource = "ListOfLocationSource";
        public const string ListOfConfiguration = "ListOfConfiguration";
        public const string GetListOfIvrs = "GetListOfIvrs";
        /// <summary>
        /// GeCallerIdMasking and GetCallerid are unrelated strings: one starts "GeC" and the other
        /// "GetC". Neither is a prefix of the other.
        /// </summary>
        public const string GeCallerIdMasking = "GeCallerIdMasking";
        public const string ListFileLocation = "ListFileLocation";
        /// <summary>
        /// UserCat is an ordinal prefix of UserCatDdl, so a StartsWith(UserCat) test matches both.
        /// The same holds for Record against RecordFee further down.
        /// </summary>
        public const string UserCatDdl = "UserCatDdl";
        public const string UserCat = "UserCat";
        public const string ListOfUser = "ListOfUser";
        public const string GetCallerid = "GetCallerid";
        public const string GetTabs = "GetTabs";
        public const string GetPrev = "GetPrev";
        /// <summary>
        /// ListOfLocationSource is an ordinal prefix of ListOfLocationSourceAndDes. Telling them
        /// apart needs an exact comparison.
        /// </summary>
        public const string ListOfLocationSourceAndDes = "ListOfLocationSourceAndDes";
        public const string ListOfCaseRepByCaseWise = "ListOfCaseRepByCaseWise";
        public const string ListOfName = "ListOfName";
        public const string ListOfCurrierNo = "ListOfCurrierNo";
        public const string SubCategory = "SubCategory";
        public const string ListDis = "ListDis";
        public const string ListOfTypeOfTask = "ListOfTypeOfTask";
        public const string DDlAcknowledgeno = "DDlAcknowledgeno";
        public const string Selectcategory = "Selectcategory";
        public const string Record = "Record";
        public const string GetEmployeeDetails = "GetEmployeeDetails";
        public const string Old = "Old";
        public const string NonTarRecord = "NonTarRecord";
        public const string RecordFee = "RecordFee";
        public const string ItrSaving = "ItrSaving";
        public const string TSReport = "TSReport";
        public const string CallBackTs = "CallBackTs";
        public const string RequestAction = "RequestAction";
    }
    /// <summary>
    /// Single-key static class. OTypeSign.OSignName has the value "OSignName".
    /// </summary>
    public static class OTypeSign { public const string OSignName = "OSignName"; }

    /// <summary>
    /// The values keep their OP_, Field_ and DataTable_ prefixes inside the strings themselves, so
    /// an ordinal StartsWith("OP_") test separates the operation codes from the field and table
    /// names. OperationType, FormTableName and TDSFormTable_sqry carry none of these prefixes.
    /// </summary>
    public static class GarreZo
    {
        public const string OperationType = "OperationType";
        public const string OP_FORMTABLE = "OP_FORMTABLE";
        public const string OP_CODETABLE = "OP_CODETABLE";
        public const string Field_TblName = "Field_TblName";
        public const string Field_FieldName = "Field_FieldName";
        /// <summary>
        /// Field_TrnNo, Field_TrnDate and the OP_TRNNO/OP_TRNDATE pair differ in both prefix and
        /// case, so none of the four matches another.
        /// </summary>
        public const string Field_TrnNo = "Field_TrnNo";
        public const string Field_FormTypeCode = "Field_FormTypeCode";
        public const string OP_FORMTYPE = "OP_FORMTYPE";
        public const string OP_DETAILTABLE = "OP_DETAILTABLE";
        public const string OP_DEDUCTIONTABLE = "OP_DEDUCTIONTABLE";
        public const string OP_DATA = "OP_DATA";
        /// <summary>
        /// The DataTable_ values are the names written out in full. "DataTable_TDSDetail" is
        /// distinct from "DataTable_EmployeeDetail" and "DataTable_AnnualRecord".
        /// </summary>
        public const string DataTable_TDSDetail = "DataTable_TDSDetail";
        public const string DataTable_AnnualRecord = "DataTable_AnnualRecord";
        public const string DataTable_EmployeeDetail = "DataTable_EmployeeDetail";
        public const string FormTableName = "FormTableName";
        public const string OP_TRNNO = "OP_TRNNO";
        /// <summary>
        /// Field_FormTypeCode and Field_FormTypeID share the leading "Field_FormType". Only exact
        /// comparison tells them apart, and neither is a prefix of the other.
        /// </summary>
        public const string Field_FormTypeID = "Field_FormTypeID";
        public const string OP_TRNDATE = "OP_TRNDATE";
        public const string Field_LastUpdated = "Field_LastUpdated";
        public const string Field_TrnDate = "Field_TrnDate";
        public const string Field_UserID = "Field_UserID";
        public const string Field_FormTblNameString = "Field_FormTblNameString";
        public const string Field_Cmpid = "Field_Cmpid";
        public const string Field_CertificateNo = "Field_CertificateNo";
        public const string Field_CertificateDate = "Field_CertificateDate";
        public const string Field_PeriodFrom = "Field_PeriodFrom";
        public const string Field_PeriodTo = "Field_PeriodTo";
        public const string Field_TANNo = "Field_TANNo";
        public const string Field_PANNo = "Field_PANNo";
        public const string Field_CITAddress = "Field_CITAddress";
        public const string OP_TRNLIST = "OP_TRNLIST";
        public const string TDSFormTable_sqry = "TDSFormTable_sqry";
        public const string OP_FIXEDSPPARAM = "OP_FIXEDSPPARAM";
    }

    /// <summary>
    /// Every value here begins with lower-case "update". These never equal the UpdateQuery values,
    /// which start with "Update", "insert", "select" or other text. For example,
    /// updateTDSChallanAdd and UpdateQuery.insertTDSChallanAdd are different keys.
    /// </summary>
    public static class UpdateQueryProcessing
    {
        public const string updateCheckDuplicateBankBSR = "updateCheckDuplicateBankBSR";
        public const string updateTDSChallanLoad = "updateTDSChallanLoad";
        public const string updateFilterGridOnCategory = "updateFilterGridOnCategory";
        public const string updateTDSChallanModify = "updateTDSChallanModify";
        public const string updateDeleteChallan = "updateDeleteChallan";
        public const string updateTDSChallanAdd = "updateTDSChallanAdd";
        public const string updateCheckExistanceOfTDSForwardingAdvice = "updateCheckExistanceOfTDSForwardingAdvice";
        /// <summary>
        /// updateTDSChallanBank is an ordinal prefix of updateTDSChallanBankData.
        /// updateNotPIDTDSChallanBankData contains neither as a prefix.
        /// </summary>
        public const string updateTDSChallanBankData = "updateTDSChallanBankData";
        public const string updateTDSChallanBank = "updateTDSChallanBank";
        public const string updateNotPIDTDSChallanBankData = "updateNotPIDTDSChallanBankData";
        public const string updateSaveSerialNoZeroWithTanMasterIs1 = "updateSaveSerialNoZeroWithTanMasterIs1";
        public const string updateNISMISDETAILS = "updateNISMISDETAILS";
        public const string updateEmployeeGridData = "updateEmployeeGridData";
        public const string updateAllDetails = "updateAllDetails";
    }

    /// <summary>
    /// operationName and operationQueries are keys distinct from the column-style names that
    /// follow. PID, TDSPID, CHALLAN_PID and MAIN_PID are four separate strings, and "PID" is
    /// contained in each of the other three.
    /// </summary>
    public static class TDSQueryConstants
    {
        public const string operationName = "operationName";
        public const string TAN_REGISTRATION_PID = "TAN_REGISTRATION_PID";
        public const string MONTH = "MONTH";
        public const string BSR_CODE = "BSR_CODE";
        /// <summary>
        /// CHALLAN_SERIAL, CHALLAN_NUMBER and CHALLAN_DATE share the "CHALLAN_" prefix with
        /// Constants.CHALLAN_NO and Constants.CHALLAN_ID, but each is a distinct key.
        /// </summary>
        public const string CHALLAN_SERIAL = "CHALLAN_SERIAL";
        public const string CHALLAN_NUMBER = "CHALLAN_NUMBER";
        public const string CHALLAN_DATE = "CHALLAN_DATE";
        public const string operationQueries = "operationQueries";
        public const string TDSPID = "TDSPID";
        public const string PID = "PID";
        public const string PAID = "PAID";
        public const string PAYMENT_MODE = "PAYMENT_MODE";
        public const string MAJOR_HEAD = "MAJOR_HEAD";
        public const string CHALLAN_PID = "CHALLAN_PID";
        public const string YEAR = "YEAR";
        public const string MAIN_PID = "MAIN_PID";
    }

    /// <summary>
    /// Values here mix lower-case starts (andCompanyID, insertTDSChallanAdd, updatePaid) with
    /// capitalised ones (UpdateBankBSRduplicateCheck). Case is part of each key under ordinal
    /// comparison.
    /// </summary>
    public static class UpdateQuery
    {
        public const string UpdateBankBSRduplicateCheck = "UpdateBankBSRduplicateCheck";
        public const string UpdateBankBSRduplicateCheckPost = "UpdateBankBSRduplicateCheckPost";
        /// <summary>
        /// andCompanyID is an ordinal prefix of andCompanyIDEnd. A StartsWith(andCompanyID) or
        /// Contains test therefore matches both, while Equals does not.
        /// </summary>
        public const string andCompanyIDEnd = "andCompanyIDEnd";
        public const string andCompanyID = "andCompanyID";
        public const string insertTDSChallanAdd = "insertTDSChallanAdd";
        public const string selectFilterGridOnCategory = "selectFilterGridOnCategory";
        public const string insertTDSChallanModify = "insertTDSChallanModify";
        public const string insertTDSChallanModifyCompany = "insertTDSChallanModifyCompany";
        public const string insertDeleteChallan = "insertDeleteChallan";
        public const string CheckExistanceOfTDSForwardingAdviceEmpDetailsPre = "CheckExistanceOfTDSForwardingAdviceEmpDetailsPre";
        public const string querySeparator = "querySeparator";
        public const string CheckExistanceOfTDSForwardingAdviceEmpDetailsPost = "CheckExistanceOfTDSForwardingAdviceEmpDetailsPost";
        public const string SectionData = "SectionData";
        public const string SectionDataPID = "SectionDataPID";
        /// <summary>
        /// updatePaid and the updatePlus values are all distinct. updatePlusPID and updatePIDPlus
        /// hold the same letters in a different order, so they never compare equal.
        /// </summary>
        public const string updatePaid = "updatePaid";
        public const string updatePlusChallanSerialNumber = "updatePlusChallanSerialNumber";
        public const string updatePlusPayment = "updatePlusPayment";
        public const string updatePlusMajor = "updatePlusMajor";
        public const string updatePlusChallanNumber = "updatePlusChallanNumber";
        public const string updatePlusChallanDate = "updatePlusChallanDate";
        public const string updatePlusPID = "updatePlusPID";
        /// <summary>
        /// SelectPidFormChallanBank is an ordinal prefix of both SelectPidFormChallanBankPaid and
        /// SelectPidFormChallanBankAnd.
        /// </summary>
        public const string SelectPidFormChallanBank = "SelectPidFormChallanBank";
        public const string SelectPidFormChallanBankPaid = "SelectPidFormChallanBankPaid";
        public const string SelectPidFormChallanBankAnd = "SelectPidFormChallanBankAnd";
        public const string updatePIDPlus = "updatePIDPlus";
        public const string UpdateSaveSerialNo = "UpdateSaveSerialNo";
        /// <summary>
        /// The NISMIS values all start with "NISMIS". NISMISand is a prefix of NISMISandPost, while
        /// NISMISfilterPre and NISMISfilterPost share only "NISMISfilter".
        /// </summary>
        public const string NISMISfrom = "NISMISfrom";
        public const string NISMISwhere = "NISMISwhere";
        public const string NISMISyearmonth = "NISMISyearmonth";
        public const string NISMISand = "NISMISand";
        public const string NISMISandPost = "NISMISandPost";
        public const string NISMISfilterPost = "NISMISfilterPost";
        public const string andYear = "andYear";
        public const string andMonth = "andMonth";
        public const string NISMISselect = "NISMISselect";
        public const string NISMISfilterPre = "NISMISfilterPre";
    }

    /// <summary>
    /// CodeEmpty is an ordinal prefix of every CodeEmpty-prefixed value, and CodeBSR of every
    /// CodeBSR-prefixed value. CodeEmptyMonth also prefixes CodeEmptyMonthCheck. A StartsWith test
    /// on these matches a whole group, not one key.
    /// </summary>
    public static class UpdateBankBSRDuplicateCode
    {
        public const string CodeCountPre = "CodeCountPre";
        /// <summary>
        /// CodeEmptySingleQoute is kept exactly as written. Lookups must use this spelling, since
        /// any other spelling is a different string.
        /// </summary>
        public const string CodeEmptySingleQoute = "CodeEmptySingleQoute";
        public const string CodeEmpty = "CodeEmpty";
        public const string CodeEmptyCompanyID = "CodeEmptyCompanyID";
        public const string CodeEmptyTanRegistration = "CodeEmptyTanRegistration";
        public const string CodeEmptyMonth = "CodeEmptyMonth";
        public const string CodeEmptyPaid = "CodeEmptyPaid";
        public const string CodeEmptyMonthCheck = "CodeEmptyMonthCheck";
        public const string CodeEmptyChallanSerialNumber = "CodeEmptyChallanSerialNumber";
        public const string CodeEmptyEnd = "CodeEmptyEnd";
        public const string CodeBSR = "CodeBSR";
        /// <summary>
        /// CodeBSRCode1 through CodeBSRCode5 differ only in their final digit, so an exact
        /// comparison is needed to pick one.
        /// </summary>
        public const string CodeBSRCode1 = "CodeBSRCode1";
        public const string CodeBSRCode2 = "CodeBSRCode2";
        public const string CodeBSRCode3 = "CodeBSRCode3";
        public const string CodeBSRCode4 = "CodeBSRCode4";
        public const string CodeBSRCode5 = "CodeBSRCode5";
        public const string CodeBSRTanRegistration = "CodeBSRTanRegistration";
        public const string CodeBSRPaid = "CodeBSRPaid";
        public const string CodeBSRMonthCheck = "CodeBSRMonthCheck";
    }

    /// <summary>
    /// All values start with "dt". dtFinalTotalWherePre is an ordinal prefix of
    /// dtFinalTotalWherePre2, and dtFinalTotalWherePost of dtFinalTotalWherePost2, so only Equals
    /// separates each pair.
    /// </summary>
    public static class UpdateTDSComputation
    {
        public const string dtForwardingadvicePre = "dtForwardingadvicePre";
        /// <summary>
        /// dtChallanbankMonth and dtChallanbankYear share "dtChallanbank", and all dtChallan values
        /// share "dtChallan". A StartsWith("dtChallan") test also matches the dtChallanbank ones.
        /// </summary>
        public const string dtChallanbankMonth = "dtChallanbankMonth";
        public const string dtChallanPre = "dtChallanPre";
        public const string dtChallanAnd = "dtChallanAnd";
        public const string dtChallanPost = "dtChallanPost";
        public const string dtIntchallanDetailsPre = "dtIntchallanDetailsPre";
        public const string dtIntchallanDetailsPost = "dtIntchallanDetailsPost";
        public const string dtMonthPre = "dtMonthPre";
        public const string dtChallanbankPre = "dtChallanbankPre";
        public const string dtChallanbankPost = "dtChallanbankPost";
        public const string dtChallanbankYear = "dtChallanbankYear";
        public const string dtForwardingadvicePost = "dtForwardingadvicePost";
        public const string dtForwardingadviceAnd = "dtForwardingadviceAnd";
        public const string dtIntchallanDetailsAnd = "dtIntchallanDetailsAnd";
        public const string dtICheckbookdetailsPre = "dtICheckbookdetailsPre";
        public const string dtICheckbookdetailsPost = "dtICheckbookdetailsPost";
        public const string dtExemptedPre = "dtExemptedPre";
        public const string dtExemptedPost = "dtExemptedPost";
        public const string dtAttachment = "dtAttachment";
        public const string dtTransferPre = "dtTransferPre";
        public const string dtTransferPost = "dtTransferPost";
        public const string dtEmployeeDetails = "dtEmployeeDetails";
        public const string dtFinalTotalPre = "dtFinalTotalPre";
        public const string dtFinalTotalWherePre = "dtFinalTotalWherePre";
        public const string dtFinalTotalWherePost = "dtFinalTotalWherePost";
        public const string dtFinalTotalWherePre2 = "dtFinalTotalWherePre2";
        public const string dtFinalTotalWherePost2 = "dtFinalTotalWherePost2";
    }

    /// <summary>
    /// intChallanMonth is an ordinal prefix of intChallanMonthPost, remarksYear of
    /// remarksYearMonth, and username of usernameYear. detailsCompany likewise prefixes
    /// detailsCompanyTan.
    /// </summary>
    public static class UpdateTDSDeclarationEmployee
    {
        public const string selectPre = "selectPre";
        public const string detailsPre = "detailsPre";
        public const string detailsCompany = "detailsCompany";
        public const string detailsMonth = "detailsMonth";
        public const string detailsTan = "detailsTan";
        public const string detailsCompanyTan = "detailsCompanyTan";
        public const string intChallanTan = "intChallanTan";
        public const string intChallanYear = "intChallanYear";
        public const string intChallanMonth = "intChallanMonth";
        public const string intChallanMonthPost = "intChallanMonthPost";
        public const string remarksPre = "remarksPre";
        public const string remarksAnd = "remarksAnd";
        public const string remarksMonth = "remarksMonth";
        public const string remarksCompany = "remarksCompany";
        public const string remarksYear = "remarksYear";
        public const string remarksYearMonth = "remarksYearMonth";
        public const string usernamePre = "usernamePre";
        public const string username = "username";
        public const string usernameYear = "usernameYear";
    }

    /// <summary>
    /// Static class of const strings whose values equal their identifiers. O.EmpNo and
    /// DeclarationKeys.EmpNo both hold "EmpNo", so a value written under one is found under the
    /// other.
    /// </summary>
    public static class O
    {
        public const string Key = "Key";
        /// <summary>
        /// GetView is an ordinal prefix of GetViewInvestment, GetViewInvestment6A and
        /// GetViewForLeaveEncashment, and GetViewInvestment prefixes GetViewInvestment6A.
        /// </summary>
        public const string GetView = "GetView";
        public const string EmpNo = "EmpNo";
        public const string FYear = "FYear";
        public const string GetViewInvestment6A = "GetViewInvestment6A";
        public const string GetPrimaryEmployerName = "GetPrimaryEmployerName";
        public const string GetViewInvestment = "GetViewInvestment";
        public const string Insert = "Insert";
        /// <summary>
        /// The Column values are the word "Column" followed by letters. ColumnAA and ColumnC differ
        /// from ColumnA-style names in both length and letters, so they never collide.
        /// </summary>
        public const string ColumnAA = "ColumnAA";
        public const string ColumnAB = "ColumnAB";
        public const string ColumnAC = "ColumnAC";
        public const string ColumnAD = "ColumnAD";
        public const string ColumnC = "ColumnC";
        public const string ColumnE = "ColumnE";
        public const string ColumnF = "ColumnF";
        public const string Update = "Update";
        public const string ID = "ID";
        public const string GetViewForLeaveEncashment = "GetViewForLeaveEncashment";
        public const string ACYear = "ACYear";
        public const string UpdateLeaveEncashment = "UpdateLeaveEncashment";
        public const string Member = "Member";
        public const string NonGovt = "NonGovt";
        public const string Balance = "Balance";
        public const string EarnLeave = "EarnLeave";
        public const string TenLeave = "TenLeave";
        public const string Remarks = "Remarks";
    }

    /// <summary>
    /// The values here are lower case with underscores. tds_projection_ds and
    /// tds_overallprojection_ds share the "tds_" start and "_ds" end but are different strings.
    /// </summary>
    public static class Views
    {
        public const string projinputs_all = "projinputs_all";
        public const string tpoption_all = "tpoption_all";
        public const string tpsetting_all = "tpsetting_all";
        public const string taxtables = "taxtables";
        public const string tds_projection_ds = "tds_projection_ds";
        public const string tds_overallprojection_ds = "tds_overallprojection_ds";
    }

    /// <summary>
    /// Nested static class named Constants. Inside BLL the name Constants resolves to this nested
    /// class, while elsewhere in the namespace it means the top-level Constants, so this one is
    /// reached as BLL.Constants.
    /// </summary>
    public static class BLL
    {
        public static class Constants
        {
            public const string YearWise = "YearWise";
            /// <summary>
            /// EmpID and EmpId differ only in the case of the final letter. An ordinal dictionary
            /// holds them as two keys, while StringComparer.OrdinalIgnoreCase would treat them as
            /// one.
            /// </summary>
            public const string EmpID = "EmpID";
            public const string YearStart = "YearStart";
            public const string EmpId = "EmpId";
            public const string PayMonth = "PayMonth";
            public const string Heads = "Heads";
            public const string FromYear = "FromYear";
            public const string ToYear = "ToYear";
            public const string QueryType = "QueryType";
            /// <summary>
            /// BLL.Constants.CompanyId ("CompanyId") and DeclarationKeys.CompanyID ("CompanyID")
            /// differ only in case. They do not meet as keys under ordinal comparison.
            /// </summary>
            public const string CompanyId = "CompanyId";
            public const string UserKey = "UserKey";
        }
    }

    public static class DeclarationKeys
    {
        /// <summary>
        /// StrCmd is the only field in this file whose value is not its own identifier.
        /// DeclarationKeys.StrCmd is "DAOACTION", so nameof(DeclarationKeys.StrCmd) gives "StrCmd",
        /// which is not the key. Code must use the constant itself, not its name.
        /// </summary>
        public const string StrCmd = "DAOACTION";
        /// <summary>
        /// CntDeclarationID, CntYear and CntCardID share the "Cnt" prefix, and IDEmpdeclaration
        /// starts with "ID". A StartsWith("Cnt") test picks out exactly those three.
        /// </summary>
        public const string CntDeclarationID = "CntDeclarationID";
        public const string IDEmpdeclaration = "IDEmpdeclaration";
        public const string CntYear = "CntYear";
        public const string CntCardID = "CntCardID";
        public const string TaxYear = "TaxYear";
        public const string CompanyID = "CompanyID";
        /// <summary>
        /// Same value as O.EmpNo.
        /// </summary>
        public const string EmpNo = "EmpNo";
    }
}
