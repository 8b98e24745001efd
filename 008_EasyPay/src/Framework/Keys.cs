// Key and value constants that the payroll code reads from classes that are not part of this
// source, written from their callers: each constant holds its own name, so a value written and read
// under one constant meets (the original texts are not known).

namespace EasyPay.Core
{
    using System.Drawing;

    /// <summary>
    /// The colour that marks an import cell of each legend (the original colours are not known: each
    /// legend has its own, so the checks that compare them tell the legends apart).
    /// </summary>
    public static class LegendColor
    {
        /// <summary>
        /// The fields are static readonly rather than const because C# cannot make a Color struct a
        /// compile-time constant. They are set once, when the class is first used, and every read
        /// returns a copy of the struct. ADD is one of four colours, with UPDATE and the two
        /// NEGATIVEPAY fields, that has no member of the same name in LegendName.
        /// </summary>
        public static readonly Color ADD = Color.LightGreen;
        /// <summary>
        /// Tomato and Red (DATATYPEMISMATCH) are two known colours with different ARGB values, so a
        /// check can tell a missing compulsory value from a type mismatch.
        /// </summary>
        public static readonly Color COMPULSORYDATA = Color.Tomato;
        public static readonly Color DATAINDATABASE = Color.Yellow;
        public static readonly Color DATANOTINDATABASE = Color.Pink;
        public static readonly Color DATATYPEMISMATCH = Color.Red;
        public static readonly Color DUPLICATEENTRY = Color.Orange;
        /// <summary>
        /// All thirteen colours in this class have different ARGB values, so a cell colour can
        /// match at most one legend.
        /// </summary>
        public static readonly Color MASTERENTRYNOTFOUND = Color.Violet;
        /// <summary>
        /// PaleGreen and LightGreen (ADD) have different ARGB values, so these two green legends
        /// stay apart.
        /// </summary>
        public static readonly Color NEGATIVEPAY_NO = Color.PaleGreen;
        /// <summary>
        /// Salmon and PaleGreen keep the two negative-pay answers apart. A cell with neither colour
        /// matches neither answer.
        /// </summary>
        public static readonly Color NEGATIVEPAY_YES = Color.Salmon;
        public static readonly Color OTHERERROR = Color.Gray;
        /// <summary>
        /// Color's == and Equals compare the known-colour identity and name as well as the
        /// channels. So Color.FromArgb(255, 255, 255) is not equal to PROPERDATA, even though it
        /// has White's channels. Comparing the ToArgb() results of both sides compares only the
        /// channels.
        /// </summary>
        public static readonly Color PROPERDATA = Color.White;
        public static readonly Color SALARYSTRUCTURE = Color.Cyan;
        /// <summary>
        /// LightSkyBlue and LightGreen (ADD) are the colours here for which LegendName has no key
        /// and LegendLabelText has no label.
        /// </summary>
        public static readonly Color UPDATE = Color.LightSkyBlue;
    }
}

namespace EasyPay.Core
{
    /// <summary>
    /// Nine legend keys, whose member names match nine of the LegendColor fields one for one. Like
    /// every const string in this document, each value is copied into the calling assembly at
    /// compile time. Changing a value reaches code in another assembly only after that assembly is
    /// rebuilt.
    /// </summary>
    public static class LegendName
    {
        /// <summary>
        /// An ordinal comparison finds LegendName.COMPULSORYDATA equal to "COMPULSORYDATA" but not
        /// to "CompulsoryData", which is LegendLabelText.CompulsoryData.
        /// </summary>
        public const string COMPULSORYDATA = "COMPULSORYDATA";
        /// <summary>
        /// The DATA prefix is shared by three keys, so only an equality test, not StartsWith, tells
        /// DATAINDATABASE apart from the other two.
        /// </summary>
        public const string DATAINDATABASE = "DATAINDATABASE";
        /// <summary>
        /// DATAINDATABASE is not a substring of DATANOTINDATABASE, because of the NOT in the
        /// middle. A Contains test for one does not match the other.
        /// </summary>
        public const string DATANOTINDATABASE = "DATANOTINDATABASE";
        public const string DATATYPEMISMATCH = "DATATYPEMISMATCH";
        public const string DUPLICATEENTRY = "DUPLICATEENTRY";
        public const string MASTERENTRYNOTFOUND = "MASTERENTRYNOTFOUND";
        public const string OTHERERROR = "OTHERERROR";
        public const string PROPERDATA = "PROPERDATA";
        /// <summary>
        /// This value is upper case. LegendLabelText.SalaryStructure and GroupName.SalaryStructure
        /// both hold "SalaryStructure": those two are equal to each other but not to this key under
        /// a case-sensitive comparison.
        /// </summary>
        public const string SALARYSTRUCTURE = "SALARYSTRUCTURE";
    }
}

namespace EasyPay.Core
{
    /// <summary>
    /// In alphabetical order, each label lines up with the LegendName key in the same position. For
    /// example, DataAlready pairs with DATAINDATABASE and MasterEntry with MASTERENTRYNOTFOUND. The
    /// texts differ, so a label cannot stand in for a key.
    /// </summary>
    public static class LegendLabelText
    {
        public const string CompulsoryData = "CompulsoryData";
        /// <summary>
        /// DataAlready and DataNotFound pair with DATAINDATABASE and DATANOTINDATABASE by position,
        /// not by any shared text.
        /// </summary>
        public const string DataAlready = "DataAlready";
        public const string DataNotFound = "DataNotFound";
        public const string DatatypeMismatch = "DatatypeMismatch";
        public const string DuplicateEntry = "DuplicateEntry";
        /// <summary>
        /// MasterEntry holds only "MasterEntry", so it is not equal to
        /// LegendName.MASTERENTRYNOTFOUND under any comparison.
        /// </summary>
        public const string MasterEntry = "MasterEntry";
        public const string OtherError = "OtherError";
        public const string ProperData = "ProperData";
        public const string SalaryStructure = "SalaryStructure";
    }
}

namespace EasyPay.Core
{
    /// <summary>
    /// The group keys mix upper-case members such as COSTCENTER with mixed-case ones such as
    /// MonthlyValues. An ordinal lookup needs the exact casing shown.
    /// </summary>
    public static class GroupName
    {
        /// <summary>
        /// COSTCENTER is a prefix of COSTCENTERMAPPING, so StartsWith(COSTCENTER) matches both
        /// groups. Only an equality test separates them.
        /// </summary>
        public const string COSTCENTER = "COSTCENTER";
        public const string COSTCENTERMAPPING = "COSTCENTERMAPPING";
        /// <summary>
        /// FNFMonthlyValues ends with MonthlyValues. A Contains or EndsWith test for MonthlyValues
        /// therefore also matches FNFMonthlyValues.
        /// </summary>
        public const string FNFMonthlyValues = "FNFMonthlyValues";
        /// <summary>
        /// LeaveOpeningBalance and ReimbursementOpeningBalance both end with "OpeningBalance". A
        /// suffix test for that text matches both groups.
        /// </summary>
        public const string LeaveOpeningBalance = "LeaveOpeningBalance";
        public const string LoanTransaction = "LoanTransaction";
        public const string Masters = "Masters";
        public const string MonthlyValues = "MonthlyValues";
        public const string OtherMasters = "OtherMasters";
        /// <summary>
        /// PMS is a prefix of PMS_Manager_Rating, so StartsWith(PMS) matches both.
        /// </summary>
        public const string PMS = "PMS";
        public const string PMS_Manager_Rating = "PMS_Manager_Rating";
        public const string PayDetails = "PayDetails";
        public const string ReimbursementBill = "ReimbursementBill";
        public const string ReimbursementOpeningBalance = "ReimbursementOpeningBalance";
        /// <summary>
        /// SalaryStructure is the same string as LegendLabelText.SalaryStructure, so the two
        /// constants can be compared or swapped freely.
        /// </summary>
        public const string SalaryStructure = "SalaryStructure";
        public const string SupplementaryDays = "SupplementaryDays";
        public const string TDSDeclaration = "TDSDeclaration";
        /// <summary>
        /// TRAININGPROGRAM is a prefix of TRAININGPROGRAMCALENDER. The longer key is spelled as it
        /// stands.
        /// </summary>
        public const string TRAININGPROGRAM = "TRAININGPROGRAM";
        public const string TRAININGPROGRAMCALENDER = "TRAININGPROGRAMCALENDER";
    }
}

namespace EasyPay.Core
{
    /// <summary>
    /// Hashtable keys. A Hashtable built with the default comparer is case-sensitive, so a key
    /// typed by hand as "group_name" misses an entry stored under GROUP_NAME.
    /// </summary>
    public static class ApplicationHashtableKeys
    {
        /// <summary>
        /// DATABASE_TABLENAME is a prefix of DATABASE_TABLENAME_CODE, but as hashtable keys they
        /// are two separate entries.
        /// </summary>
        public const string DATABASE_TABLENAME = "DATABASE_TABLENAME";
        public const string DATABASE_TABLENAME_CODE = "DATABASE_TABLENAME_CODE";
        public const string DATE_OF_SUBCRIPTION = "DATE_OF_SUBCRIPTION";
        public const string FIELD_LIST_DEFINITION = "FIELD_LIST_DEFINITION";
        /// <summary>
        /// GRID_GROUP_NAME contains GROUP_NAME. A Contains or EndsWith test for GROUP_NAME matches
        /// both keys.
        /// </summary>
        public const string GRID_GROUP_NAME = "GRID_GROUP_NAME";
        public const string GROUP_NAME = "GROUP_NAME";
        /// <summary>
        /// The four HSH_ keys share a prefix in name only. A Hashtable hashes the whole string, so
        /// the prefix groups nothing.
        /// </summary>
        public const string HSH_COMPANY_CODE = "HSH_COMPANY_CODE";
        /// <summary>
        /// HSH_IN_PARAMETERS and STR_IN_PARAMETERS are separate keys. Writing under one leaves the
        /// other unset.
        /// </summary>
        public const string HSH_IN_PARAMETERS = "HSH_IN_PARAMETERS";
        public const string HSH_ORIGIN = "HSH_ORIGIN";
        public const string HSH_PAGE = "HSH_PAGE";
        public const string HSH_USER_ID = "HSH_USER_ID";
        /// <summary>
        /// LOOKUP_TYPE_ID is spelled in full here, with no HSH_ prefix.
        /// </summary>
        public const string LOOKUP_TYPE_ID = "LOOKUP_TYPE_ID";
        public const string NAME = "NAME";
        public const string QUERY_CODE = "QUERY_CODE";
        public const string REF_BILL_NUMBER = "REF_BILL_NUMBER";
        public const string STR_IN_PARAMETERS = "STR_IN_PARAMETERS";
    }
}

namespace EasyPay.Core
{
    /// <summary>
    /// RECORDSTART and RECORDEND here differ from HashTableKeys.RECORDTOSTART and RECORDSTOEND. A
    /// value stored under one pair is not found under the other.
    /// </summary>
    public static class FormElements
    {
        /// <summary>
        /// GROUPNAME has no underscore, so it differs from ApplicationHashtableKeys.GROUP_NAME.
        /// </summary>
        public const string GROUPNAME = "GROUPNAME";
        public const string IMPORTCOLUMNS = "IMPORTCOLUMNS";
        public const string MODE = "MODE";
        public const string QUERY = "QUERY";
        public const string RECORDEND = "RECORDEND";
        public const string RECORDSTART = "RECORDSTART";
        public const string SUBMITMODE = "SUBMITMODE";
        /// <summary>
        /// TABLECOLUMNS equals DataProperty.TABLECOLUMNS, but not MapperConstants.TABLECOLUMN,
        /// which is singular.
        /// </summary>
        public const string TABLECOLUMNS = "TABLECOLUMNS";
        /// <summary>
        /// TABLENAME equals StringEnum.TABLENAME, so the two can be used interchangeably as keys.
        /// </summary>
        public const string TABLENAME = "TABLENAME";
        public const string VALUECOLUMNS = "VALUECOLUMNS";
    }
}

namespace EasyPay.Core
{
    /// <summary>
    /// EMPLOYEECODE is the upper-case spelling. EasyApp.EmployeeCode and V_COLOUMN.EmployeeCode
    /// hold "EmployeeCode", and TDSDeclarationList.employeecode holds "employeecode". These are
    /// three keys that an ordinal comparer keeps apart.
    /// </summary>
    public static class HashTableKeys
    {
        /// <summary>
        /// ACTION is a suffix of IMPORTACTION, so EndsWith(ACTION) matches both.
        /// </summary>
        public const string ACTION = "ACTION";
        public const string DBOPERATION = "DBOPERATION";
        public const string EMPLOYEECODE = "EMPLOYEECODE";
        public const string IMPORTACTION = "IMPORTACTION";
        public const string IMPORTDATADEFINITION = "IMPORTDATADEFINITION";
        /// <summary>
        /// IMPORTTABLENAME is upper case and is not the same key as ImportParams.TableName.
        /// </summary>
        public const string IMPORTTABLENAME = "IMPORTTABLENAME";
        public const string LOAD_MODULE_NAME = "LOAD_MODULE_NAME";
        public const string MODULENAMETOEXECUTE = "MODULENAMETOEXECUTE";
        public const string RECORDSTOEND = "RECORDSTOEND";
        public const string RECORDTOSTART = "RECORDTOSTART";
        /// <summary>
        /// VISITEDEMPLOYEEANDROWS is one key, not two joined keys.
        /// </summary>
        public const string VISITEDEMPLOYEEANDROWS = "VISITEDEMPLOYEEANDROWS";
    }
}

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// ActionType here is the same string as ZActivity.ActionType, and ID equals Key.ID. Entries
    /// written through one class are therefore read through the other when they share a table.
    /// </summary>
    public static class HashTableConstants
    {
        public const string ActionType = "ActionType";
        /// <summary>
        /// CRUDMode is a different string from Variables.key_ModeCRUD.
        /// </summary>
        public const string CRUDMode = "CRUDMode";
        public const string ID = "ID";
        public const string Location = "Location";
        public const string RoleCatID = "RoleCatID";
        /// <summary>
        /// RoleCatname uses a lower-case n, while RoleCatID keeps its capitals. An ordinal lookup
        /// needs exactly these spellings.
        /// </summary>
        public const string RoleCatname = "RoleCatname";
        public const string TransactionType = "TransactionType";
    }
}

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// The key_ and mode_ members are all plain strings that include their prefixes. Nothing in the
    /// code links a key to the modes stored under it.
    /// </summary>
    public static class Variables
    {
        /// <summary>
        /// key_Mode is a prefix of key_ModeCRUD, so a StartsWith test for key_Mode matches both.
        /// </summary>
        public const string key_Mode = "key_Mode";
        public const string key_ModeCRUD = "key_ModeCRUD";
        public const string mode_AddMultiple = "mode_AddMultiple";
        public const string mode_CompanyPayGroupSelectByUserID = "mode_CompanyPayGroupSelectByUserID";
        public const string mode_Delete = "mode_Delete";
        /// <summary>
        /// mode_SelectAll is a prefix of mode_SelectAllWithoutSuperAdmin. Only an equality test
        /// tells the two modes apart.
        /// </summary>
        public const string mode_SelectAll = "mode_SelectAll";
        public const string mode_SelectAllWithoutSuperAdmin = "mode_SelectAllWithoutSuperAdmin";
        public const string mode_SelectByCompanyID = "mode_SelectByCompanyID";
        public const string mode_SelectByID = "mode_SelectByID";
        public const string mode_SelectCompanyIP = "mode_SelectCompanyIP";
    }
}

namespace EasyPay.Model
{
    /// <summary>
    /// UPDATE here equals SQL.UPDATE, ModeConstants.UPDATE and ImportActions.UPDATE, so any one of
    /// them matches the others.
    /// </summary>
    public static class OPERATIONTYPES
    {
        public const string DELETE = "DELETE";
        public const string GETEMPLOYERGRATUITYVIEW = "GETEMPLOYERGRATUITYVIEW";
        /// <summary>
        /// Seven of the eight LOAD members begin with "LOADFOR". LOADGRIDVIEW is the one that does
        /// not.
        /// </summary>
        public const string LOADFORCHANGE = "LOADFORCHANGE";
        public const string LOADFORCREATE = "LOADFORCREATE";
        public const string LOADFOREDIT = "LOADFOREDIT";
        public const string LOADFORPRINT = "LOADFORPRINT";
        public const string LOADFORSETTING = "LOADFORSETTING";
        /// <summary>
        /// LOADFORUPDATE ends with UPDATE, so a Contains or EndsWith test for UPDATE matches both
        /// operations.
        /// </summary>
        public const string LOADFORUPDATE = "LOADFORUPDATE";
        public const string LOADFORVIEW = "LOADFORVIEW";
        public const string LOADGRIDVIEW = "LOADGRIDVIEW";
        public const string PAYEMPTNS = "PAYEMPTNS";
        public const string PROCESSGRATUITY = "PROCESSGRATUITY";
        /// <summary>
        /// SAVE is upper case, while Action.Save holds "Save". They are different strings under an
        /// ordinal comparison.
        /// </summary>
        public const string SAVE = "SAVE";
        public const string UPDATE = "UPDATE";
        public const string VALIDATION = "VALIDATION";
    }
}

namespace EasyPay.Model
{
    /// <summary>
    /// Every value is the member name, so OpSuccess is the text "OpSuccess". Anything that shows
    /// one of these to a user shows that word.
    /// </summary>
    public static class Literal
    {
        public const string CaseType = "CaseType";
        public const string DataTransferMode = "DataTransferMode";
        public const string DuplicateFound = "DuplicateFound";
        public const string External = "External";
        public const string FNFConfiguration = "FNFConfiguration";
        public const string FormItemUpdated = "FormItemUpdated";
        /// <summary>
        /// GardeDAO is used as it stands. Its value is its own spelling.
        /// </summary>
        public const string GardeDAO = "GardeDAO";
        public const string LOPConfigLoad = "LOPConfigLoad";
        public const string LoadChildForm = "LoadChildForm";
        public const string ModuleName = "ModuleName";
        public const string OpSuccess = "OpSuccess";
        public const string Operation = "Operation";
        /// <summary>
        /// RecordCreatedSuccessfully and RecordDeletedSuccessfully differ only in their middle
        /// word.
        /// </summary>
        public const string RecordCreatedSuccessfully = "RecordCreatedSuccessfully";
        public const string RecordDeletedSuccessfully = "RecordDeletedSuccessfully";
        public const string RemoveDependantRecords = "RemoveDependantRecords";
        public const string SetRecordSuccessfully = "SetRecordSuccessfully";
        public const string SpTblComboBox = "SpTblComboBox";
        public const string SubmoduleName = "SubmoduleName";
        public const string SystemErr = "SystemErr";
    }
}

namespace EasyPay.Core
{
    /// <summary>
    /// The prefix of each member, such as DataGridColumn_, DataToImport_, HashKey_, RawFileField_
    /// or RecordIdentifier_, is part of its value.
    /// </summary>
    public static class Definitions
    {
        public const string CommonCombo_NotMapped = "CommonCombo_NotMapped";
        public const string DataGridColumn_ColumnName = "DataGridColumn_ColumnName";
        public const string DataGridColumn_DBColumnName = "DataGridColumn_DBColumnName";
        /// <summary>
        /// DataGridColumn_RecordType and RawFileField_RecordType share a suffix but are separate
        /// values.
        /// </summary>
        public const string DataGridColumn_RecordType = "DataGridColumn_RecordType";
        public const string DataToImport_ColumnDefinition = "DataToImport_ColumnDefinition";
        public const string DataToImport_ColumnPosition = "DataToImport_ColumnPosition";
        public const string DataToImport_ColumnRowIndex = "DataToImport_ColumnRowIndex";
        public const string DataToImport_ColumnValue = "DataToImport_ColumnValue";
        /// <summary>
        /// Appending one of these two to a column name appends the whole value. For example, "PAY"
        /// + DataToImport_SuffixValueField gives "PAYDataToImport_SuffixValueField".
        /// </summary>
        public const string DataToImport_SuffixRemarksField = "DataToImport_SuffixRemarksField";
        public const string DataToImport_SuffixValueField = "DataToImport_SuffixValueField";
        /// <summary>
        /// HashKey_ActionType differs from HashTableConstants.ActionType and ZActivity.ActionType,
        /// so it names a different key.
        /// </summary>
        public const string HashKey_ActionType = "HashKey_ActionType";
        public const string HashKey_LoadFile_MatchedColumn = "HashKey_LoadFile_MatchedColumn";
        public const string HashKey_MapFields = "HashKey_MapFields";
        public const string RawFileField_RecordType = "RawFileField_RecordType";
        public const string RecordIdentifier_PARTIAL_RELEASE = "RecordIdentifier_PARTIAL_RELEASE";
    }
}

namespace EasyPay.Model
{
    /// <summary>
    /// WeightDegree is a suffix of each of the five numbered degree keys, and Weight is a prefix of
    /// WeightDegree. Only exact comparison tells them apart.
    /// </summary>
    public static class Key
    {
        public const string ActionChild = "ActionChild";
        public const string CodeName_TH = "CodeName_TH";
        public const string Event = "Event";
        public const string FiveWeightDegree = "FiveWeightDegree";
        public const string FourthWeightDegree = "FourthWeightDegree";
        public const string ID = "ID";
        public const string NameEn = "NameEn";
        /// <summary>
        /// PK is a suffix of NewPK and of UpdatePK, so EndsWith(PK) matches all three.
        /// </summary>
        public const string NewPK = "NewPK";
        public const string NineWeightDegree = "NineWeightDegree";
        public const string PK = "PK";
        public const string Scope = "Scope";
        public const string ScopeDegree = "ScopeDegree";
        public const string SixWeightDegree = "SixWeightDegree";
        public const string ThreeWeightDegree = "ThreeWeightDegree";
        /// <summary>
        /// UpdateName_TH and CodeName_TH share the "Name_TH" ending.
        /// </summary>
        public const string UpdateName_TH = "UpdateName_TH";
        public const string UpdatePK = "UpdatePK";
        public const string UserName = "UserName";
        public const string Weight = "Weight";
        public const string WeightDegree = "WeightDegree";
        /// <summary>
        /// ex_CompanyID and tableCompanyID end in "ID", while P.CompanyId ends in "Id". An ordinal
        /// comparison keeps all three apart.
        /// </summary>
        public const string ex_CompanyID = "ex_CompanyID";
        public const string tableCompanyID = "tableCompanyID";
    }
}

namespace EasyPay.Core
{
    /// <summary>
    /// All three values are lower case, so they differ from the upper-case
    /// HashTableKeys.EMPLOYEECODE.
    /// </summary>
    public static class TDSDeclarationList
    {
        public const string dateofdeclared = "dateofdeclared";
        public const string dateofmade = "dateofmade";
        public const string employeecode = "employeecode";
    }
}

namespace EasyPay.Core
{
    /// <summary>
    /// NOTSET is a value of its own, not an empty or null marker.
    /// </summary>
    public static class Icons
    {
        public const string INSERTROW = "INSERTROW";
        public const string NOTSET = "NOTSET";
        public const string UPDATEROW = "UPDATEROW";
    }
}

namespace EasyPay.Core
{
    /// <summary>
    /// All three names are lower case. An ordinal comparison against a mixed-case name fails.
    /// </summary>
    public static class DBTableNames
    {
        public const string dataimportinserthelperquery = "dataimportinserthelperquery";
        public const string getpmsgraphids = "getpmsgraphids";
        public const string gettrainingplancodequery = "gettrainingplancodequery";
    }
}

namespace EasyPay.Core
{
    /// <summary>
    /// Despite the str and x prefixes, every member is a string holding its own name rather than
    /// any pattern, character or SQL text. Code that formats, splits or quotes with these uses that
    /// text.
    /// </summary>
    public static class DBField
    {
        public const string strCourseTable = "strCourseTable";
        public const string strCourse_Code = "strCourse_Code";
        public const string strCourse_Date = "strCourse_Date";
        public const string strCourse_DateList = "strCourse_DateList";
        public const string strDao_ConnectionTarget = "strDao_ConnectionTarget";
        public const string strDao_Method = "strDao_Method";
        public const string strDatasource = "strDatasource";
        /// <summary>
        /// strDateFmt_YMd and strDateFmt_YYYMd are different strings, and neither is a date format
        /// pattern.
        /// </summary>
        public const string strDateFmt_YMd = "strDateFmt_YMd";
        public const string strDateFmt_YYYMd = "strDateFmt_YYYMd";
        public const string strDateList_Split = "strDateList_Split";
        public const string strHour_Limit_Msg = "strHour_Limit_Msg";
        public const string strImplDate = "strImplDate";
        public const string strIsHaveDateChk = "strIsHaveDateChk";
        public const string strIsHaveLineEditChk = "strIsHaveLineEditChk";
        public const string strIssueDayLimit = "strIssueDayLimit";
        public const string strLineCourse_Code = "strLineCourse_Code";
        public const string strMessageInfo = "strMessageInfo";
        public const string strMessage_Check05 = "strMessage_Check05";
        public const string strMessage_Check06 = "strMessage_Check06";
        public const string strMessage_Date = "strMessage_Date";
        public const string strMessage_Date_Check04 = "strMessage_Date_Check04";
        public const string strMessage_Date_Check07 = "strMessage_Date_Check07";
        public const string strOutTime_Msg01 = "strOutTime_Msg01";
        /// <summary>
        /// strScomma holds the nine letters of its name, not a comma.
        /// </summary>
        public const string strScomma = "strScomma";
        public const string strSp_SelectPrintReimbursementInfo = "strSp_SelectPrintReimbursementInfo";
        public const string strSqlCondition = "strSqlCondition";
        public const string strSqlEndDate = "strSqlEndDate";
        /// <summary>
        /// strSqlQuote holds the eleven letters of its name. Concatenating it into a query adds
        /// those letters.
        /// </summary>
        public const string strSqlQuote = "strSqlQuote";
        public const string strSqlStartDate = "strSqlStartDate";
        /// <summary>
        /// The x prefix is part of the value, so xSp_SelectCourseOpenMemo differs from every str
        /// member.
        /// </summary>
        public const string xSp_SelectCourseOpenMemo = "xSp_SelectCourseOpenMemo";
        public const string xoDao = "xoDao";
    }
}

namespace EasyPay.Model
{
    /// <summary>
    /// Several names differ only slightly. ATTACHMENT and ATTACHMENTS differ by a final S, and
    /// TTL_ENG_NAME and TTL_ENG_NAME1 by a trailing digit. A prefix test for the shorter one
    /// matches both.
    /// </summary>
    public static class ColumnName
    {
        public const string ACTIVE_STATUS = "ACTIVE_STATUS";
        public const string APPLY_DATE = "APPLY_DATE";
        public const string APS_CODE = "APS_CODE";
        public const string ATTACHMENT = "ATTACHMENT";
        public const string ATTACHMENTS = "ATTACHMENTS";
        public const string CA_EMAIL = "CA_EMAIL";
        public const string CA_NAME = "CA_NAME";
        public const string CONTACT_PERSON = "CONTACT_PERSON";
        public const string EMAIL_CONTENT = "EMAIL_CONTENT";
        public const string EMAIL_SUBJECT = "EMAIL_SUBJECT";
        public const string EMP_BARCODE = "EMP_BARCODE";
        public const string EMP_EMAIL = "EMP_EMAIL";
        public const string EMP_MARRIED = "EMP_MARRIED";
        /// <summary>
        /// EMP_NO_N_ID_NO is used as it stands.
        /// </summary>
        public const string EMP_NO_N_ID_NO = "EMP_NO_N_ID_NO";
        public const string EMP_SEX = "EMP_SEX";
        public const string EMP_UPDATE_DATE = "EMP_UPDATE_DATE";
        public const string EMP_UPDATE_TEL_NO = "EMP_UPDATE_TEL_NO";
        public const string FORM_TYPE = "FORM_TYPE";
        public const string LINE = "LINE";
        public const string MAIL_DETAIL = "MAIL_DETAIL";
        public const string RESULT = "RESULT";
        public const string RTN_DATE = "RTN_DATE";
        public const string TARGET_CODE = "TARGET_CODE";
        public const string TEMPLATE = "TEMPLATE";
        public const string TO_ADDRESS = "TO_ADDRESS";
        public const string TO_NAME = "TO_NAME";
        public const string TTL_ENG_NAME = "TTL_ENG_NAME";
        public const string TTL_ENG_NAME1 = "TTL_ENG_NAME1";
        /// <summary>
        /// TTL_NAME has no ENG part, so it does not match a prefix test for TTL_ENG_NAME.
        /// </summary>
        public const string TTL_NAME = "TTL_NAME";
    }
}

namespace EasyPay.Utils
{
    /// <summary>
    /// IMPORTCOLOUMN and INSERTCOLOUMN are spelled as they stand. COLUMNFIELD equals
    /// RRFIELDS.COLUMNFIELD.
    /// </summary>
    public static class MapperConstants
    {
        public const string ACTUALDATA = "ACTUALDATA";
        public const string COLUMNFIELD = "COLUMNFIELD";
        public const string CURRENTRECORD = "CURRENTRECORD";
        public const string EMPLOYEESETUPCARRYFIELDTABLE = "EMPLOYEESETUPCARRYFIELDTABLE";
        public const string EMPLOYEESETUPDATASET = "EMPLOYEESETUPDATASET";
        /// <summary>
        /// ERROR is a prefix of ERRORCOLUMN, so StartsWith(ERROR) matches both keys.
        /// </summary>
        public const string ERROR = "ERROR";
        public const string ERRORCOLUMN = "ERRORCOLUMN";
        public const string IMPORTCOLOUMN = "IMPORTCOLOUMN";
        public const string INSERTCOLOUMN = "INSERTCOLOUMN";
        public const string INVALIDROWDIC = "INVALIDROWDIC";
        /// <summary>
        /// Issue_Date and Receive_Date are mixed case with underscores. They differ from
        /// RECEIVEDDATE in both case and letters.
        /// </summary>
        public const string Issue_Date = "Issue_Date";
        /// <summary>
        /// REQUIREDFIELDTABLE is a suffix of NONREQUIREDFIELDTABLE. A Contains or EndsWith test for
        /// the required table therefore also matches the non-required one.
        /// </summary>
        public const string NONREQUIREDFIELDTABLE = "NONREQUIREDFIELDTABLE";
        public const string RECEIVEDDATE = "RECEIVEDDATE";
        public const string REQUIREDFIELDTABLE = "REQUIREDFIELDTABLE";
        public const string Receive_Date = "Receive_Date";
        public const string TABLECOLUMN = "TABLECOLUMN";
    }
}

namespace EasyPay.Model
{
    /// <summary>
    /// The pR_ members and the plain parameter names sit side by side. CompanyId ends in a
    /// lower-case d, unlike Key.ex_CompanyID and Key.tableCompanyID.
    /// </summary>
    public static class P
    {
        public const string FrmCnd = "FrmCnd";
        public const string CompanyId = "CompanyId";
        public const string Description = "Description";
        public const string Query_Name = "Query_Name";
        public const string ReportWriterId = "ReportWriterId";
        public const string WriterType = "WriterType";
        /// <summary>
        /// The pR_ prefix is part of each value, so pR_Department is not equal to "Department".
        /// </summary>
        public const string pR_Department = "pR_Department";
        public const string pR_EmployeeActiveSelectFromV = "pR_EmployeeActiveSelectFromV";
        public const string pR_ManageEmployeeInsertActiveSP = "pR_ManageEmployeeInsertActiveSP";
        public const string pR_ReportWriterDeleteDetails = "pR_ReportWriterDeleteDetails";
        /// <summary>
        /// pR_ReportWriterDetails is a suffix of pR_ReportWriterDeleteDetails? No: the two differ
        /// by "Delete", and only their start and end match.
        /// </summary>
        public const string pR_ReportWriterDetails = "pR_ReportWriterDetails";
        public const string pR_ReportWriterPagedSelectMaster = "pR_ReportWriterPagedSelectMaster";
    }
}

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// INSERT equals ModeConstants.INSERT, ImportActions.INSERT and ActionTypes.INSERT. UPDATE
    /// equals the other UPDATE members.
    /// </summary>
    public static class SQL
    {
        public const string Any = "Any";
        public const string INSERT = "INSERT";
        public const string UPDATE = "UPDATE";
    }
}

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// MyInbox is a prefix of MyInboxExcepted. Seperator holds its own spelling, not a separator
    /// character.
    /// </summary>
    public static class DBStorage
    {
        public const string MyInbox = "MyInbox";
        public const string MyInboxExcepted = "MyInboxExcepted";
        public const string Seperator = "Seperator";
    }
}

namespace EasyPay.Utils
{
    /// <summary>
    /// Despite its name, this is a static class of string constants, not an enum. Its members
    /// cannot be used where an enum type is required.
    /// </summary>
    public static class StringEnum
    {
        public const string CACHEKEY = "CACHEKEY";
        public const string CATEGORY = "CATEGORY";
        public const string CLIENTID = "CLIENTID";
        public const string TABLENAME = "TABLENAME";
        public const string TYPE = "TYPE";
    }
}

namespace EasyPay.View
{
    /// <summary>
    /// Load_Entity is a prefix of Load_Entity_Aproval, so StartsWith(Load_Entity) matches both
    /// entries.
    /// </summary>
    public static class ET
    {
        public const string Create_Entity = "Create_Entity";
        public const string Delete_Entity = "Delete_Entity";
        public const string Load_AdminLandlord = "Load_AdminLandlord";
        public const string Load_Entity = "Load_Entity";
        public const string Load_Entity_Aproval = "Load_Entity_Aproval";
        public const string Load_Landlord = "Load_Landlord";
        public const string Load_LookUp = "Load_LookUp";
        public const string Load_TAN = "Load_TAN";
        public const string Load_TDSYear = "Load_TDSYear";
        public const string Update_Entity = "Update_Entity";
    }
}

namespace EasyPay.Utils
{
    /// <summary>
    /// SEL_ORG_NEGATIVE_PAY is a key string and has no link in the code to the NEGATIVEPAY colours.
    /// </summary>
    public static class ApplicationCode
    {
        public const string DATA_BANK_ATTACHMENT_DATALAYER = "DATA_BANK_ATTACHMENT_DATALAYER";
        public const string DATA_BANK_ATTACHMENT_ENUM_GROUP = "DATA_BANK_ATTACHMENT_ENUM_GROUP";
        public const string SEL_ORG_NEGATIVE_PAY = "SEL_ORG_NEGATIVE_PAY";
    }
}

namespace EasyPay.Utils
{
    /// <summary>
    /// ENTITY and MASTERTABLENAME equal the DataProperty members of the same names, and TABLE
    /// equals BatchValue.TABLE.
    /// </summary>
    public static class BatchDataProperty
    {
        public const string ACTIVE = "ACTIVE";
        public const string DIRECTENTRYVALUES = "DIRECTENTRYVALUES";
        public const string ENTITY = "ENTITY";
        public const string FILTERCOLUMN = "FILTERCOLUMN";
        public const string FINALPAYMENTMODE = "FINALPAYMENTMODE";
        public const string GETCOLUMNSFROM = "GETCOLUMNSFROM";
        public const string MASTERCOLUMN = "MASTERCOLUMN";
        public const string MASTERTABLENAME = "MASTERTABLENAME";
        public const string MONTH = "MONTH";
        public const string PAYCODE = "PAYCODE";
        public const string TABLE = "TABLE";
    }
}

namespace EasyPay.Utils
{
    /// <summary>
    /// INSERT is a prefix of INSERTQUERYBYEXECREADER, so StartsWith(INSERT) matches both modes.
    /// </summary>
    public static class ModeConstants
    {
        /// <summary>
        /// The employee and salary modes share the "NONMANDATORYSQUERYDATASET" ending.
        /// </summary>
        public const string EMPLOYEENONMANDATORYSQUERYDATASET = "EMPLOYEENONMANDATORYSQUERYDATASET";
        public const string INSERT = "INSERT";
        public const string INSERTQUERYBYEXECREADER = "INSERTQUERYBYEXECREADER";
        public const string SALARYNONMANDATORYSQUERYDATASET = "SALARYNONMANDATORYSQUERYDATASET";
        public const string UPDATE = "UPDATE";
    }
}

namespace EasyPay.Utils
{
    /// <summary>
    /// Y/N, YES/NO and TRUE/FALSE are three separate pairs of upper-case texts. "yes" or "True"
    /// fails an ordinal comparison with any of them. Y is a prefix of YES and YESSHORTCUT, and N of
    /// NO and NOSHORTCUT.
    /// </summary>
    public static class FormConstants
    {
        public const string FALSE = "FALSE";
        public const string HOURLY = "HOURLY";
        public const string N = "N";
        public const string NO = "NO";
        public const string NOSHORTCUT = "NOSHORTCUT";
        public const string TRUE = "TRUE";
        public const string Y = "Y";
        public const string YES = "YES";
        public const string YESSHORTCUT = "YESSHORTCUT";
    }
}

namespace EasyPay.Utils
{
    /// <summary>
    /// Both values equal the ActionTypes, SQL and ModeConstants members of the same names.
    /// </summary>
    public static class ImportActions
    {
        public const string INSERT = "INSERT";
        public const string UPDATE = "UPDATE";
    }
}

namespace EasyPay.Utils
{
    /// <summary>
    /// ActionType equals HashTableConstants.ActionType.
    /// </summary>
    public static class ZActivity
    {
        public const string ActionType = "ActionType";
        public const string BusinessEntity = "BusinessEntity";
    }
}

namespace EasyPay.Utils
{
    /// <summary>
    /// EmpId, EmpNumber and EmpCmpCode all begin with "Emp", so a prefix test cannot tell them
    /// apart.
    /// </summary>
    public static class BatchDataColumns
    {
        public const string BatchNumber = "BatchNumber";
        public const string Category = "Category";
        public const string CourseCode = "CourseCode";
        public const string Department = "Department";
        public const string EmpCmpCode = "EmpCmpCode";
        public const string EmpId = "EmpId";
        public const string EmpNumber = "EmpNumber";
        public const string FromDate = "FromDate";
        public const string PaymentMode = "PaymentMode";
        public const string ProgramName = "ProgramName";
        public const string StaffCode = "StaffCode";
        /// <summary>
        /// C# allows Unicode letters in identifiers. This member's name and value are the same
        /// non-ASCII text, and it compares like any other string.
        /// </summary>
        public const string 授业教师 = "授业教师";
    }
}

namespace EasyPay.Utils
{
    /// <summary>
    /// Five members are a BatchDataColumns value with "Status" appended. For example, BatchNumber
    /// becomes BatchNumberStatus, and the non-ASCII column gets the same suffix.
    /// </summary>
    public static class BatchInputColumnName
    {
        public const string BatchNumberStatus = "BatchNumberStatus";
        public const string CourseCodeStatus = "CourseCodeStatus";
        /// <summary>
        /// EndCol and Select follow no Status pattern and stand alone.
        /// </summary>
        public const string EndCol = "EndCol";
        public const string FromDateStatus = "FromDateStatus";
        public const string Select = "Select";
        public const string StaffCodeStatus = "StaffCodeStatus";
        public const string 授业教师Status = "授业教师Status";
    }
}

namespace EasyPay.Utils
{
    /// <summary>
    /// TableName differs in case from FormElements.TABLENAME and StringEnum.TABLENAME, so an
    /// ordinal comparer treats them as separate keys.
    /// </summary>
    public static class ImportParams
    {
        public const string CurrCursor = "CurrCursor";
        public const string FieldDefinitions = "FieldDefinitions";
        public const string ImportGroupName = "ImportGroupName";
        public const string TableName = "TableName";
    }
}

namespace EasyPay.Utils
{
    /// <summary>
    /// SELECT has no counterpart in SQL or ModeConstants, while INSERT matches theirs.
    /// </summary>
    public static class ActionTypes
    {
        public const string INSERT = "INSERT";
        public const string SELECT = "SELECT";
    }
}

namespace EasyPay.Utils
{
    /// <summary>
    /// The values are the member names, not SQL statements. TRAININGFOLLOWUPCOMPANY is a prefix of
    /// TRAININGFOLLOWUPCOMPANYEND.
    /// </summary>
    public static class SqlConstants
    {
        public const string COMPANYCONDITION = "COMPANYCONDITION";
        public const string TRAININGFOLLOWUPCOMPANY = "TRAININGFOLLOWUPCOMPANY";
        public const string TRAININGFOLLOWUPCOMPANYEND = "TRAININGFOLLOWUPCOMPANYEND";
        public const string TRAININGFOLLOWUPINSERT = "TRAININGFOLLOWUPINSERT";
        public const string TRAININGFOLLOWUPVALUES = "TRAININGFOLLOWUPVALUES";
        /// <summary>
        /// FIRST, SECOND and THIRD are three separate strings. Nothing here orders them beyond
        /// their names.
        /// </summary>
        public const string TRAININGUPDATEFIRST = "TRAININGUPDATEFIRST";
        public const string TRAININGUPDATESECOND = "TRAININGUPDATESECOND";
        public const string TRAININGUPDATETHIRD = "TRAININGUPDATETHIRD";
    }
}

namespace EasyPay.Utils
{
    public static class RRFIELDS
    {
        public const string COLUMNFIELD = "COLUMNFIELD";
        public const string FIELDCODE = "FIELDCODE";
        public const string TARGETFIELDLABEL = "TARGETFIELDLABEL";
        public const string TARGETTABLEFIELD = "TARGETTABLEFIELD";
    }
}

namespace EasyPay.Utils
{
    /// <summary>
    /// Reached only through the full path VALVAVEL.DAB.DatabaseResultType.ResultSuccess.
    /// </summary>
    public static class VALVAVEL
    {
        public static class DAB
        {
            public static class DatabaseResultType
            {
                /// <summary>
                /// An enum member can be a const. Its underlying number is copied into each caller
                /// at compile time, so renumbering Result changes callers only once they are
                /// rebuilt. This, DataHelper.RESULT_TYPE.SUCCESS, RPT.SUCCESS,
                /// ActionResult.SUCCESS, OperationResult.Success, BL.NVL and ResultTypes.Success
                /// all hold Result.Success and compare equal.
                /// </summary>
                public const EasyPay.Enums.Result ResultSuccess = EasyPay.Enums.Result.Success;
            }
        }
    }
}

namespace EasyPay.Utils
{
    public static class ProgressStatusMessage
    {
        public const string CODETITLE = "CODETITLE";
        public const string LOADINGGRIDWITHVALIDATION = "LOADINGGRIDWITHVALIDATION";
        public const string NAMETITLE = "NAMETITLE";
        /// <summary>
        /// The two validation messages share the prefix VALIDATIONOF and differ after it.
        /// </summary>
        public const string VALIDATIONOFDATATYPEFOR = "VALIDATIONOFDATATYPEFOR";
        public const string VALIDATIONOFISMANDATORYFIELDFOR = "VALIDATIONOFISMANDATORYFIELDFOR";
    }
}

namespace EasyPay.Utils
{
    /// <summary>
    /// IMPORT_TABLE_XML is a prefix of both other members, so StartsWith(IMPORT_TABLE_XML) matches
    /// all three.
    /// </summary>
    public static class FieldHelper
    {
        public const string IMPORT_TABLE_XML = "IMPORT_TABLE_XML";
        public const string IMPORT_TABLE_XML_SALARY = "IMPORT_TABLE_XML_SALARY";
        public const string IMPORT_TABLE_XML_VALUE = "IMPORT_TABLE_XML_VALUE";
    }
}

namespace EasyPay.Utils
{
    public static class DataHelper
    {
        public static class RESULT_TYPE
        {
            /// <summary>
            /// Reached as DataHelper.RESULT_TYPE.SUCCESS. It equals Result.Success.
            /// </summary>
            public const EasyPay.Enums.Result SUCCESS = EasyPay.Enums.Result.Success;
        }
    }
}

namespace EasyPay.Utils
{
    /// <summary>
    /// NULL is the four-letter text "NULL", not a null reference: string.IsNullOrEmpty(NULL) is
    /// false. Yes and No are mixed case and differ from FormConstants.YES and NO. TRUE and FALSE
    /// equal the FormConstants members and BL.TRUE.
    /// </summary>
    public static class DatabaseConstants
    {
        public const string FALSE = "FALSE";
        public const string NULL = "NULL";
        public const string No = "No";
        public const string TRUE = "TRUE";
        public const string Yes = "Yes";
    }
}

namespace EasyPay.View
{
    /// <summary>
    /// C_HEALTHDEFAULT_POSNO and C_HEALTHDEFAULT_SSN share their prefix. The other members each
    /// stand alone.
    /// </summary>
    public static class Const
    {
        public const string C_COMMON_HARI = "C_COMMON_HARI";
        public const string C_COMMON_NAME = "C_COMMON_NAME";
        public const string C_HEALTHDEFAULT_POSNO = "C_HEALTHDEFAULT_POSNO";
        public const string C_HEALTHDEFAULT_SSN = "C_HEALTHDEFAULT_SSN";
        public const string C_RADGRIDSKIN = "C_RADGRIDSKIN";
        public const string C_SYSTEM_DATE = "C_SYSTEM_DATE";
    }
}

namespace EasyPay.Utils
{
    /// <summary>
    /// ENTITY and MASTERTABLENAME match BatchDataProperty, and TABLECOLUMNS matches FormElements.
    /// </summary>
    public static class DataProperty
    {
        public const string ENTITY = "ENTITY";
        public const string MASTERTABLENAME = "MASTERTABLENAME";
        public const string STATUS = "STATUS";
        public const string TABLECOLUMNS = "TABLECOLUMNS";
    }
}

namespace EasyPay.Utils
{
    /// <summary>
    /// EmployeeCode equals EasyApp.EmployeeCode but not HashTableKeys.EMPLOYEECODE.
    /// </summary>
    public static class V_COLOUMN
    {
        public const string CreatedForUX = "CreatedForUX";
        public const string EmployeeCode = "EmployeeCode";
    }
}

namespace EasyPay.View
{
    public static class FixedString
    {
        /// <summary>
        /// C_DIF_CODE and C_STN_CODE differ only in their middle part.
        /// </summary>
        public const string C_DIF_CODE = "C_DIF_CODE";
        public const string C_STN_CODE = "C_STN_CODE";
    }
}

namespace EasyPay.Utils
{
    public static class RPT
    {
        /// <summary>
        /// RPT.SUCCESS is Result.Success, like the other Success aliases.
        /// </summary>
        public const EasyPay.Enums.Result SUCCESS = EasyPay.Enums.Result.Success;
    }
}

namespace EasyPay.Utils
{
    public static class TE_Actions
    {
        /// <summary>
        /// Retreive is used as it stands, so an ordinal comparison with "Retrieve" fails.
        /// </summary>
        public const string Retreive = "Retreive";
    }
}

namespace EasyPay.Utils
{
    public static class ImportFields
    {
        public const string AssetCode = "AssetCode";
        public const string IssuedToCode = "IssuedToCode";
    }
}

namespace EasyPay.Model.DAO.MsSql
{
    public static class ClsDataStorage
    {
        /// <summary>
        /// SQLCmd is a key string, not a command object.
        /// </summary>
        public const string SQLCmd = "SQLCmd";
    }
}

namespace EasyPay.Utils
{
    public static class BatchValue
    {
        /// <summary>
        /// TABLE equals BatchDataProperty.TABLE.
        /// </summary>
        public const string DATEOFJOINING_STATUS = "DATEOFJOINING_STATUS";
        public const string TABLE = "TABLE";
        public const string USEDEFAULT = "USEDEFAULT";
    }
}

namespace EasyPay.Utils
{
    public static class ActionResult
    {
        /// <summary>
        /// ActionResult.SUCCESS equals the other Result.Success aliases.
        /// </summary>
        public const EasyPay.Enums.Result SUCCESS = EasyPay.Enums.Result.Success;
    }
}

namespace EasyPay.Utils
{
    public static class AssemblyNames
    {
        /// <summary>
        /// DaoName holds the seven letters of its own name.
        /// </summary>
        public const string DaoName = "DaoName";
    }
}

namespace EasyPay.Utils
{
    public static class ValidationKeyEnum
    {
        public const string VALUE = "VALUE";
    }
}

namespace EasyPay.Utils
{
    public static class OperationResult
    {
        /// <summary>
        /// OperationResult.Success equals RPT.SUCCESS and the other aliases.
        /// </summary>
        public const EasyPay.Enums.Result Success = EasyPay.Enums.Result.Success;
    }
}

namespace EasyPay.View
{
    public static class EXTENDEDConst
    {
        /// <summary>
        /// C_RATE_CODE_EMPL is a prefix of C_RATE_CODE_EMPL_SUMMARY, so StartsWith matches both.
        /// </summary>
        public const string C_RATE_CODE_EMPL = "C_RATE_CODE_EMPL";
        public const string C_RATE_CODE_EMPL_SUMMARY = "C_RATE_CODE_EMPL_SUMMARY";
        public const string C_RATE_CODE_O = "C_RATE_CODE_O";
    }
}

namespace EasyPay.Utils
{
    public static class FieldDefinitionColumns
    {
        /// <summary>
        /// FIELDCODE equals RRFIELDS.FIELDCODE.
        /// </summary>
        public const string FIELDCODE = "FIELDCODE";
        public const string FIELDNAME = "FIELDNAME";
    }
}

namespace EasyPay.Utils
{
    /// <summary>
    /// The two members have different types. NVL is the enum value Result.Success, so BL.NVL ==
    /// ResultTypes.Success is true. TRUE is the string "TRUE".
    /// </summary>
    public static class BL
    {
        public const EasyPay.Enums.Result NVL = EasyPay.Enums.Result.Success;
        public const string TRUE = "TRUE";
    }
}

namespace EasyPay.Utils
{
    public static class DomainHelper
    {
        public const string CLSIDAO_ID = "CLSIDAO_ID";
    }
}

namespace EasyPay.Utils
{
    /// <summary>
    /// FIELDDEFINITION equals ImportDefinitionColumns.FIELDDEFINITION.
    /// </summary>
    public static class RRTable
    {
        public const string DATAIMPORTAUTOMAPPING = "DATAIMPORTAUTOMAPPING";
        public const string FIELDDEFINITION = "FIELDDEFINITION";
    }
}

namespace EasyPay.Utils
{
    public static class EasyApp
    {
        /// <summary>
        /// EmployeeCode equals V_COLOUMN.EmployeeCode.
        /// </summary>
        public const string EmployeeCode = "EmployeeCode";
    }
}

namespace EasyPay.Utils
{
    public static class COL
    {
        public static class Organization
        {
            /// <summary>
            /// Reached as COL.Organization.BANKCODE. BANKCODE and BRANCHCODE share their first two
            /// letters and differ after them.
            /// </summary>
            public const string BANKCODE = "BANKCODE";
            public const string BRANCHCODE = "BRANCHCODE";
        }
    }
}

namespace EasyPay.Utils
{
    public static class GridViewColumnConstants
    {
        public const string PMS_HOD = "PMS_HOD";
        /// <summary>
        /// REPORTTYPE and PMS_HOD are unrelated keys.
        /// </summary>
        public const string REPORTTYPE = "REPORTTYPE";
    }
}

namespace EasyPay.Utils
{
    public static class ImportDefinitionColumns
    {
        public const string FIELDDEFINITION = "FIELDDEFINITION";
    }
}

namespace EasyPay.Utils
{
    public static class EmployementType
    {
        /// <summary>
        /// Contract and Farmtraining are mixed case, and neither is TDSImportLabels.EMPLOYMENTTYPE.
        /// </summary>
        public const string Contract = "Contract";
        public const string Farmtraining = "Farmtraining";
    }
}

namespace EasyPay.Utils
{
    public static class ErrorResult
    {
        /// <summary>
        /// NoError is a different member of Result from Success. Comparing the two gives true only
        /// if Result gives them the same number.
        /// </summary>
        public const EasyPay.Enums.Result NoError = EasyPay.Enums.Result.NoError;
    }
}

namespace EasyPay.Utils
{
    public static class BE_Objects
    {
        public const string ImportQuery = "ImportQuery";
    }
}

namespace EasyPay.Utils
{
    public static class ResultTypes
    {
        /// <summary>
        /// ResultTypes.Success equals the other Success aliases.
        /// </summary>
        public const EasyPay.Enums.Result Success = EasyPay.Enums.Result.Success;
    }
}

namespace EasyPay.Utils
{
    public static class DBColumnName
    {
        /// <summary>
        /// EMPNAME is a single upper-case column key.
        /// </summary>
        public const string EMPNAME = "EMPNAME";
    }
}

namespace EasyPay.Model
{
    /// <summary>
    /// For code inside EasyPay.Model or namespaces nested in it, the plain name Action resolves to
    /// this class before System.Action. A non-generic delegate there must be written as
    /// System.Action.
    /// </summary>
    public static class Action
    {
        public const string All = "All";
        public const string CheckEmployeeTan = "CheckEmployeeTan";
        public const string Countbypanfid = "Countbypanfid";
        public const string DDOMinistry = "DDOMinistry";
        public const string ItemByDeductionFid = "ItemByDeductionFid";
        public const string Itemsbytanid = "Itemsbytanid";
        public const string PayRegisterPrintSummary = "PayRegisterPrintSummary";
        public const string PreProcessNothaveData = "PreProcessNothaveData";
        public const string ProjectionViewByEmployee = "ProjectionViewByEmployee";
        /// <summary>
        /// Save differs in case from OPERATIONTYPES.SAVE, and SelectAll differs from
        /// Variables.mode_SelectAll.
        /// </summary>
        public const string Save = "Save";
        public const string Search = "Search";
        public const string SelectAll = "SelectAll";
        public const string SelectByEmployeePid = "SelectByEmployeePid";
        public const string SelectByPk = "SelectByPk";
        public const string Tanregfideitemsdynamic = "Tanregfideitemsdynamic";
        public const string Tanregistrations1 = "Tanregistrations1";
        public const string Tanregistrations2 = "Tanregistrations2";
        public const string TaximationPlanning = "TaximationPlanning";
        /// <summary>
        /// UploadTanReg is a prefix of UploadTanReg2, and Tanregistrations1 and Tanregistrations2
        /// differ only in their last digit.
        /// </summary>
        public const string UploadTanReg = "UploadTanReg";
        public const string UploadTanReg2 = "UploadTanReg2";
        public const string WeekGetAll = "WeekGetAll";
    }
}

namespace EasyPay.Model.DAO.MsSql
{
    /// <summary>
    /// These are strings, not System.Data.CommandType values. StoredProcedure and Text here cannot
    /// be assigned to SqlCommand.CommandType.
    /// </summary>
    public static class CommandType
    {
        public const string DeleteChild = "DeleteChild";
        public const string Every = "Every";
        public const string GetAppraisalAssignEmpAZMS = "GetAppraisalAssignEmpAZMS";
        public const string GetAppraisalForm = "GetAppraisalForm";
        public const string Inquiry = "Inquiry";
        public const string Insert = "Insert";
        public const string InsertEditeChild = "InsertEditeChild";
        public const string Manager = "Manager";
        public const string RecordEdit = "RecordEdit";
        /// <summary>
        /// StoredProcedure holds the text "StoredProcedure", so it compares equal to a string but
        /// not to an enum.
        /// </summary>
        public const string StoredProcedure = "StoredProcedure";
        public const string Text = "Text";
    }
}

namespace EasyPay.Model.DAO.MsSql
{
    public static class Tables
    {
        public const string EmpHREmpContract = "EmpHREmpContract";
    }
}

namespace EasyPay.Model
{
    public static class Helper
    {
        public static class Crud
        {
            /// <summary>
            /// Reached as Helper.Crud.CONST_CP_LBLCOMPANY.
            /// </summary>
            public const string CONST_CP_LBLCOMPANY = "CONST_CP_LBLCOMPANY";
            public const string CONST_CP_LBLEMPLOYEE = "CONST_CP_LBLEMPLOYEE";
        }
    }
}

namespace EasyPay.Utils
{
    public static class ImportUtilityArea
    {
        public const string ADHAAR = "ADHAAR";
        public const string BANKDETAILS = "BANKDETAILS";
        public const string DOCTYPE = "DOCTYPE";
        public const string DRIVINGLICENSE = "DRIVINGLICENSE";
        public const string ELECTRICITYBILLBILL = "ELECTRICITYBILLBILL";
        public const string PAN = "PAN";
        public const string PASSPORT = "PASSPORT";
        public const string RENTAGREEMENT = "RENTAGREEMENT";
        public const string RENTEE = "RENTEE";
        /// <summary>
        /// VOTERID and the other document kinds are distinct upper-case strings. BANKDETAILS is the
        /// only member with "DETAILS".
        /// </summary>
        public const string VOTERID = "VOTERID";
    }
}

namespace EasyPay.Utils
{
    public static class TDSMasterStoreField
    {
        /// <summary>
        /// TDSRENTAGREEMENT ends with ImportUtilityArea.RENTAGREEMENT, so EndsWith(RENTAGREEMENT)
        /// matches both.
        /// </summary>
        public const string TDSRENTAGREEMENT = "TDSRENTAGREEMENT";
    }
}

namespace EasyPay.Utils
{
    public static class Prospective
    {
        /// <summary>
        /// EMP_PRIVATE_PRESUMPTIVE and EMP_PRIVATE_SHORT_TAGNAME share the EMP_PRIVATE_ prefix.
        /// </summary>
        public const string EMP_PRIVATE_PRESUMPTIVE = "EMP_PRIVATE_PRESUMPTIVE";
        public const string EMP_PRIVATE_SHORT_TAGNAME = "EMP_PRIVATE_SHORT_TAGNAME";
        /// <summary>
        /// NOPRESUMPTIVEINCOME contains PRESUMPTIVEINCOME, and PRESUMPTIVEINCOME_R starts with it.
        /// A Contains test for PRESUMPTIVEINCOME matches all three, so only equality separates
        /// them.
        /// </summary>
        public const string NOPRESUMPTIVEINCOME = "NOPRESUMPTIVEINCOME";
        public const string PRESUMPTIVEINCOME = "PRESUMPTIVEINCOME";
        public const string PRESUMPTIVEINCOME_R = "PRESUMPTIVEINCOME_R";
    }
}

namespace EasyPay.Utils
{
    public static class TDSImportLabels
    {
        /// <summary>
        /// CAPS_M and M are both "M", so a string switch cannot list both as case labels: the
        /// compiler rejects duplicate cases.
        /// </summary>
        public const string CAPS_M = "M";
        public const string CATEGORYCODE = "CATEGORYCODE";
        public const string D = "D";
        public const string EMPLOYMENT = "EMPLOYMENT";
        public const string EMPLOYMENTTYPE = "EMPLOYMENTTYPE";
        public const string F = "F";
        public const string GENDER = "GENDER";
        public const string JOINDATE = "JOINDATE";
        public const string M = "M";
        public const string N = "N";
        public const string P = "P";
        /// <summary>
        /// SEX is lower case "sex", unlike GENDER and the other upper-case labels.
        /// </summary>
        public const string SEX = "sex";
        /// <summary>
        /// SMALLF, SMALLM and SMALLT are the lower-case forms of F, M and T. An ordinal comparison
        /// keeps each pair apart.
        /// </summary>
        public const string SMALLF = "f";
        public const string SMALLM = "m";
        public const string SMALLT = "t";
        public const string T = "T";
        /// <summary>
        /// "female".Contains(TEXT_MALE) and "female".EndsWith(TEXT_MALE) are both true. Only an
        /// equality test tells TEXT_FEMALE from TEXT_MALE.
        /// </summary>
        public const string TEXT_FEMALE = "female";
        public const string TEXT_MALE = "male";
        public const string TEXT_TRANSGENDER = "transgender";
        /// <summary>
        /// TG is the two-letter "tg", distinct from T and SMALLT.
        /// </summary>
        public const string TG = "tg";
        public const string VALIDATE = "VALIDATE";
        public const string Y = "Y";
    }
}

namespace EasyPay.Model
{
    public static class DB
    {
        /// <summary>
        /// AppName, DBName and ProcName are key strings, not connection details.
        /// </summary>
        public const string AppName = "AppName";
        public const string DBName = "DBName";
        public const string ProcName = "ProcName";
    }
}
