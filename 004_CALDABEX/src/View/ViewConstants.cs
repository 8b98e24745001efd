// Names the module's code reads from classes that the first commit does not hold. Each constant
// holds its own name, so a key written and read under one name still meets; the SQL text, column
// names and messages that such names stood for are not in the source and are not rebuilt. Where a
// name stands for a data-access class that ObjectFactory creates, it holds that class's name
// (CALDABEX.Model.DAO.<DBType>.<name>, DBType "MsSql").
namespace CALDABEX.View
{
    /// <summary>Keys and names of the print, export and mail pages.</summary>
    public static class ConstantProvider
    {
        /// <summary>
        /// Every member of this class and of the classes after it is a const string, so each
        /// reference is compiled into the calling code as the literal itself. If a value here
        /// changes, calling assemblies built before the change keep the old text until they are
        /// rebuilt. The same holds for every class down to Url2.
        /// </summary>
        public const string c_RepKey = "c_RepKey";
        public const string c_RepName = "c_RepName";
        /// <summary>
        /// c_chkEmail, c_chkMerge and c_chkZip are three separate keys. A flag stored under one of
        /// them is never read back under another.
        /// </summary>
        public const string c_chkEmail = "c_chkEmail";
        public const string c_chkMerge = "c_chkMerge";
        public const string c_chkZip = "c_chkZip";
        public const string c_common_none_describe = "c_common_none_describe";
        public const string c_consEmailConfigName = "c_consEmailConfigName";
        public const string c_consReportOption = "c_consReportOption";
        public const string c_download_log = "c_download_log";
        /// <summary>
        /// c_dtDefault, c_dtEmailConfig and c_dtLetters differ from c_email_config, c_filterEmail
        /// and the other names nearby only by text. A table stored under one name is read back only
        /// when the exact same string is used.
        /// </summary>
        public const string c_dtDefault = "c_dtDefault";
        public const string c_dtEmailConfig = "c_dtEmailConfig";
        public const string c_dtLetters = "c_dtLetters";
        public const string c_email_config = "c_email_config";
        public const string c_fileformat = "c_fileformat";
        public const string c_filterEmail = "c_filterEmail";
        public const string c_filterLetters = "c_filterLetters";
        public const string c_last_event = "c_last_event";
        public const string c_lblLetter = "c_lblLetter";
        public const string c_letter_type = "c_letter_type";
        public const string c_mail = "c_mail";
        public const string c_onexport = "c_onexport";
        public const string c_onload = "c_onload";
        public const string c_printmail = "c_printmail";
        public const string c_processmode = "c_processmode";
        public const string c_queryClass = "c_queryClass";
        /// <summary>
        /// The value is the name itself and has no separator character in it. Code that splits or
        /// joins text with this constant uses these exact characters.
        /// </summary>
        public const string c_sep = "c_sep";
        public const string c_setEmail = "c_setEmail";
        public const string c_setLetters = "c_setLetters";
        public const string c_spConsDescri = "c_spConsDescri";
        public const string c_textExtension = "c_textExtension";
        public const string c_welcome = "c_welcome";
        /// <summary>
        /// The p_ and s_ prefixes are part of the stored value. A key written as p_MailLogs does
        /// not match s_printMail or any c_ entry, whatever they look like.
        /// </summary>
        public const string p_MailLogs = "p_MailLogs";
        public const string p_attachments = "p_attachments";
        public const string s_form12BAFileName = "s_form12BAFileName";
        public const string s_form16FileName = "s_form16FileName";
        public const string s_printMail = "s_printMail";
        /// <summary>
        /// s_zipFileName, s_form16FileName and s_form12BAFileName are three distinct keys. A file
        /// name stored under one of them is not found under the others.
        /// </summary>
        public const string s_zipFileName = "s_zipFileName";
    }

    /// <summary>Keys of the quarterly return and provision pages.</summary>
    public static class CommonObjects
    {
        /// <summary>
        /// Code in CALDABEX.View can name this class without a qualifier. Types of the enclosing
        /// namespace are found before types brought in by using directives placed outside it.
        /// </summary>
        public const string C_CLICK = "C_CLICK";
        /// <summary>
        /// CommonObjects.C_TANREG, TDSPageList.C_TANREG and RequestParams.C_TANREG all hold the
        /// same string. Used as keys in one collection, they reach the same entry. Used together as
        /// case labels in one switch, they would not compile, because case labels must differ.
        /// </summary>
        public const string C_TANREG = "C_TANREG";
        /// <summary>
        /// C_TDSYEAR holds the same text as TDSPageList.C_TDSYEAR. Code may write a value with one
        /// of them and read it with the other.
        /// </summary>
        public const string C_TDSYEAR = "C_TDSYEAR";
        /// <summary>
        /// C_YEAR_LOCKED holds the same text as TDSPageList.C_YEAR_LOCKED, so both reach one shared
        /// entry.
        /// </summary>
        public const string C_YEAR_LOCKED = "C_YEAR_LOCKED";
    }

    /// <summary>Keys of the quarterly return, provision and projection pages.</summary>
    public static class PageList
    {
        /// <summary>
        /// PageList groups the keys that several pages use. Its values are compared by exact
        /// string, so C_DBNAME here and ChallanKeys.AppResources.DBName are different keys.
        /// </summary>
        public const string C_BRANCH = "C_BRANCH";
        public const string C_BTNSAVECOMBINATIONKEY = "C_BTNSAVECOMBINATIONKEY";
        public const string C_CANCEL = "C_CANCEL";
        public const string C_CONFIGPAYMENT = "C_CONFIGPAYMENT";
        public const string C_CONFIGPAYMENTEND = "C_CONFIGPAYMENTEND";
        /// <summary>
        /// C_CONFIGPAYMENT, C_CONFIGPAYMENTEND, C_CONFIGPAYMENTFIRSTUNDER and
        /// C_CONFIGPAYMENTROOTPATH start with the same text. A lookup that matches by prefix rather
        /// than by equality would hit all four.
        /// </summary>
        public const string C_CONFIGPAYMENTFIRSTUNDER = "C_CONFIGPAYMENTFIRSTUNDER";
        public const string C_CONFIGPAYMENTROOTPATH = "C_CONFIGPAYMENTROOTPATH";
        /// <summary>
        /// The C_CUR keys and the C_DED keys below come in pairs with matching endings, for example
        /// C_CURMEDI and C_DEDMEDI. Each one of a pair is its own key, and no code here links them.
        /// </summary>
        public const string C_CURATTEXAMFEE = "C_CURATTEXAMFEE";
        public const string C_CURHOSPITATLEXP = "C_CURHOSPITATLEXP";
        public const string C_CURHOUPROPLOSS = "C_CURHOUPROPLOSS";
        public const string C_CURINTREIMHOUPROP = "C_CURINTREIMHOUPROP";
        public const string C_CURMEDI = "C_CURMEDI";
        public const string C_CURMONTLYINCAMT = "C_CURMONTLYINCAMT";
        public const string C_CURREIMLTA = "C_CURREIMLTA";
        public const string C_CURTRANARR = "C_CURTRANARR";
        public const string C_CURTRAV = "C_CURTRAV";
        public const string C_DATAREF = "C_DATAREF";
        public const string C_DBFIELD = "C_DBFIELD";
        public const string C_DBNAME = "C_DBNAME";
        public const string C_DEDATTEXAMFEE = "C_DEDATTEXAMFEE";
        public const string C_DEDHOSPITATLEXP = "C_DEDHOSPITATLEXP";
        public const string C_DEDINTREIMHOUPROP = "C_DEDINTREIMHOUPROP";
        public const string C_DEDMEDI = "C_DEDMEDI";
        public const string C_DEDMONTLYINCAMT = "C_DEDMONTLYINCAMT";
        public const string C_DEDREIMLTA = "C_DEDREIMLTA";
        public const string C_DEDTRANARR = "C_DEDTRANARR";
        public const string C_DEDTRAV = "C_DEDTRAV";
        public const string C_EASYPAYFOLDER = "C_EASYPAYFOLDER";
        public const string C_FILEDATEFORMAT = "C_FILEDATEFORMAT";
        public const string C_FRMCAPTION = "C_FRMCAPTION";
        /// <summary>
        /// C_HTTP and C_HTTPS are two separate entries. C_HTTP is also a prefix of C_HTTPS, so only
        /// exact comparison keeps them apart.
        /// </summary>
        public const string C_HTTP = "C_HTTP";
        public const string C_HTTPS = "C_HTTPS";
        /// <summary>
        /// PageList.C_ID and TDSPageList.C_ID hold the same string. They reach the same entry in
        /// any shared collection, and both cannot be case labels of one switch.
        /// </summary>
        public const string C_ID = "C_ID";
        public const string C_LPROSS = "C_LPROSS";
        public const string C_MOBILE = "C_MOBILE";
        public const string C_MONTH = "C_MONTH";
        public const string C_MONTH_YEAR = "C_MONTH_YEAR";
        public const string C_ONCLICK = "C_ONCLICK";
        public const string C_PARTAGAIN = "C_PARTAGAIN";
        public const string C_PGTYPE = "C_PGTYPE";
        /// <summary>
        /// C_Q4 is the only quarter key in this class. The C_PROVQ and C_PARAM_Q keys of the other
        /// quarters are in TDSPageList.
        /// </summary>
        public const string C_Q4 = "C_Q4";
        public const string C_RPUHOST = "C_RPUHOST";
        public const string C_RPUPATH = "C_RPUPATH";
        public const string C_UNAUTHORIZED = "C_UNAUTHORIZED";
        public const string C_WEBACCOUNTS = "C_WEBACCOUNTS";
    }

    /// <summary>Keys and process codes of the quarterly return, provision and projection pages.</summary>
    public static class TDSPageList
    {
        /// <summary>
        /// TDSPageList holds the keys and process codes of the return, provision and projection
        /// pages. Several of its names are also in PageList, CommonObjects, RequestParams and
        /// JsFunctions with the same value, so those pairs reach one entry.
        /// </summary>
        public const string C_ATTR_COLVALUE_ENDMONTH = "C_ATTR_COLVALUE_ENDMONTH";
        public const string C_ATTR_COLVALUE_STARTMONTH = "C_ATTR_COLVALUE_STARTMONTH";
        public const string C_ATTR_STR_PROVISIONNO = "C_ATTR_STR_PROVISIONNO";
        /// <summary>
        /// C_COLNAME, C_COLNAME_START and C_COLNAME_END are three keys. C_COLNAME is a prefix of
        /// the other two, so only equality tests keep them apart.
        /// </summary>
        public const string C_COLNAME = "C_COLNAME";
        public const string C_COLNAME_END = "C_COLNAME_END";
        public const string C_COLNAME_START = "C_COLNAME_START";
        public const string C_COLVALUE = "C_COLVALUE";
        public const string C_EDITPROC = "C_EDITPROC";
        /// <summary>
        /// C_EMPID and C_EMPLOYEEID are different strings. A value stored under one of them is not
        /// found under the other.
        /// </summary>
        public const string C_EMPID = "C_EMPID";
        public const string C_EMPLOYEEID = "C_EMPLOYEEID";
        public const string C_EMP_INVEST = "C_EMP_INVEST";
        /// <summary>
        /// C_ID here holds the same string as PageList.C_ID.
        /// </summary>
        public const string C_ID = "C_ID";
        public const string C_INCOMEEXEMP = "C_INCOMEEXEMP";
        public const string C_LOADSUBPROCESS = "C_LOADSUBPROCESS";
        public const string C_MONTHASSE = "C_MONTHASSE";
        public const string C_OFFLINE = "C_OFFLINE";
        public const string C_OFFLINETDS = "C_OFFLINETDS";
        /// <summary>
        /// C_PAGE_REFRESH holds the same text as JsFunctions.C_PAGE_REFRESH. Code may use one where
        /// the other is expected and get the same string.
        /// </summary>
        public const string C_PAGE_REFRESH = "C_PAGE_REFRESH";
        public const string C_PARAM_ALLEMPLOYEES = "C_PARAM_ALLEMPLOYEES";
        public const string C_PARAM_BSRCODE = "C_PARAM_BSRCODE";
        public const string C_PARAM_BSRCODENEW = "C_PARAM_BSRCODENEW";
        public const string C_PARAM_CHEQUEDD = "C_PARAM_CHEQUEDD";
        public const string C_PARAM_CHEQUENO = "C_PARAM_CHEQUENO";
        public const string C_PARAM_COVERAGE = "C_PARAM_COVERAGE";
        public const string C_PARAM_DATE = "C_PARAM_DATE";
        public const string C_PARAM_FROM_DATE = "C_PARAM_FROM_DATE";
        public const string C_PARAM_INCLUDENONTDS = "C_PARAM_INCLUDENONTDS";
        public const string C_PARAM_INVALIDPAN = "C_PARAM_INVALIDPAN";
        public const string C_PARAM_INWORDSMONTH = "C_PARAM_INWORDSMONTH";
        public const string C_PARAM_MULTIPLESAL = "C_PARAM_MULTIPLESAL";
        public const string C_PARAM_PAYAMOUNTS = "C_PARAM_PAYAMOUNTS";
        public const string C_PARAM_PREVEMP = "C_PARAM_PREVEMP";
        public const string C_PARAM_PROVISION = "C_PARAM_PROVISION";
        /// <summary>
        /// C_PARAM_PROVQ1 to C_PARAM_PROVQ4 are one group, and C_PROVQ1 to C_PROVQ4 below are
        /// another. The two groups never match each other, because their values differ by the
        /// C_PARAM_ prefix.
        /// </summary>
        public const string C_PARAM_PROVQ1 = "C_PARAM_PROVQ1";
        public const string C_PARAM_PROVQ2 = "C_PARAM_PROVQ2";
        public const string C_PARAM_PROVQ3 = "C_PARAM_PROVQ3";
        public const string C_PARAM_PROVQ4 = "C_PARAM_PROVQ4";
        /// <summary>
        /// C_PARAM_Q1ACKNO to C_PARAM_Q4ACKNO are four distinct keys, one per numbered quarter.
        /// </summary>
        public const string C_PARAM_Q1ACKNO = "C_PARAM_Q1ACKNO";
        public const string C_PARAM_Q2ACKNO = "C_PARAM_Q2ACKNO";
        public const string C_PARAM_Q3ACKNO = "C_PARAM_Q3ACKNO";
        public const string C_PARAM_Q4ACKNO = "C_PARAM_Q4ACKNO";
        public const string C_PARAM_RETURNBINDALLEMP = "C_PARAM_RETURNBINDALLEMP";
        public const string C_PARAM_RETURNPAYCHALLAN = "C_PARAM_RETURNPAYCHALLAN";
        public const string C_PARAM_TAXABLE = "C_PARAM_TAXABLE";
        public const string C_PARAM_TDSDEDUCTED = "C_PARAM_TDSDEDUCTED";
        public const string C_PARAM_TEMPORARY = "C_PARAM_TEMPORARY";
        public const string C_PARAM_TODAY = "C_PARAM_TODAY";
        public const string C_PARAM_USERID = "C_PARAM_USERID";
        public const string C_PRINTPROJ = "C_PRINTPROJ";
        public const string C_PROVQ1 = "C_PROVQ1";
        public const string C_PROVQ2 = "C_PROVQ2";
        public const string C_PROVQ3 = "C_PROVQ3";
        public const string C_PROVQ4 = "C_PROVQ4";
        public const string C_REIM_LIMIT = "C_REIM_LIMIT";
        public const string C_RPREPORTFROM = "C_RPREPORTFROM";
        public const string C_SALTYPES = "C_SALTYPES";
        public const string C_SHOW_QUARTER = "C_SHOW_QUARTER";
        public const string C_STARTYEAR = "C_STARTYEAR";
        /// <summary>
        /// C_TANREG holds the same value as CommonObjects.C_TANREG and RequestParams.C_TANREG.
        /// </summary>
        public const string C_TANREG = "C_TANREG";
        public const string C_TDSAMOUNTSALARY = "C_TDSAMOUNTSALARY";
        /// <summary>
        /// C_TDSYEAR here and CommonObjects.C_TDSYEAR hold the same value.
        /// </summary>
        public const string C_TDSYEAR = "C_TDSYEAR";
        /// <summary>
        /// C_TDS_DATE and C_PARAM_DATE are different keys, as are C_TDS_USERID and C_PARAM_USERID.
        /// </summary>
        public const string C_TDS_DATE = "C_TDS_DATE";
        public const string C_TDS_USERID = "C_TDS_USERID";
        public const string C_UDDTHM5 = "C_UDDTHM5";
        /// <summary>
        /// C_YEAR_LOCKED holds the same value as CommonObjects.C_YEAR_LOCKED.
        /// </summary>
        public const string C_YEAR_LOCKED = "C_YEAR_LOCKED";
    }

    /// <summary>Request keys of the quarterly return, provision and projection pages.</summary>
    public static class RequestParams
    {
        /// <summary>
        /// RequestParams holds the names read from a request. These values are plain letters and
        /// underscores, so they need no escaping when used as query-string or form names.
        /// </summary>
        public const string C_COMPANYID = "C_COMPANYID";
        public const string C_LOAD = "C_LOAD";
        public const string C_PROC = "C_PROC";
        public const string C_STARTONDEPRECIATION = "C_STARTONDEPRECIATION";
        /// <summary>
        /// C_TANREG holds the same string as CommonObjects.C_TANREG and TDSPageList.C_TANREG.
        /// </summary>
        public const string C_TANREG = "C_TANREG";
        public const string C_TYPE = "C_TYPE";
    }

    /// <summary>Client functions named by the quarterly return page.</summary>
    public static class JsFunctions
    {
        /// <summary>
        /// C_PAGE_REFRESH holds the same value as TDSPageList.C_PAGE_REFRESH.
        /// </summary>
        public const string C_PAGE_REFRESH = "C_PAGE_REFRESH";
        public const string C_SAVE = "C_SAVE";
    }

    /// <summary>Item values of the quarterly return page.</summary>
    public static class RadComboBoxList
    {
        /// <summary>
        /// An item is found by this value only if the combo box item carries exactly this text,
        /// including case.
        /// </summary>
        public const string C_PROVISIONYES = "C_PROVISIONYES";
    }

    /// <summary>Process codes of the provision and projection pages.</summary>
    public static class ProcedureNames
    {
        /// <summary>
        /// C_SELECTPROC, C_SELECTUDD1 and C_UPDATEUDD1 are distinct process codes. Each one selects
        /// its own branch wherever the code is compared.
        /// </summary>
        public const string C_SELECTPROC = "C_SELECTPROC";
        public const string C_SELECTUDD1 = "C_SELECTUDD1";
        public const string C_UPDATEUDD1 = "C_UPDATEUDD1";
    }

    /// <summary>Data-access path of the projection page.</summary>
    public static class ProjectList
    {
        public const string C_DALPATH = "C_DALPATH";
    }

    /// <summary>Permission codes of the declaration pages.</summary>
    public static class Navigation
    {
        /// <summary>
        /// The permission code is compared as an exact string, so its case matters.
        /// </summary>
        public const string MenuLoadTDS = "MenuLoadTDS";
    }

    /// <summary>Data-access class of the tax planning page.</summary>
    public static class ObjCodes
    {
        /// <summary>
        /// UserPolicy is a single name that is passed on wherever the tax planning page needs it.
        /// </summary>
        public const string UserPolicy = "UserPolicy";
    }

    /// <summary>Keys and process codes of the motor car declaration page.</summary>
    public static class Display
    {
        /// <summary>
        /// AllParam, Model and ReturnModel are keys. The other three members of Display are process
        /// codes, and TDSDECLARATIONMOTORCAR is the shared start of two of those codes.
        /// </summary>
        public const string AllParam = "AllParam";
        public const string CREATE_TDSDECLARATIONMOTORCAR = "CREATE_TDSDECLARATIONMOTORCAR";
        public const string GET_TDSDECLARATIONMOTORCAR = "GET_TDSDECLARATIONMOTORCAR";
        public const string GET_TDSMOTORCARDDL = "GET_TDSMOTORCARDDL";
        public const string Model = "Model";
        public const string ReturnModel = "ReturnModel";
        public const string TDSDECLARATIONMOTORCAR = "TDSDECLARATIONMOTORCAR";
    }

    /// <summary>Keys and client functions of the monthly, leave encashment and projection pages.</summary>
    public static class Util
    {
        /// <summary>
        /// The nested classes are reached as Util.Properties and Util.JavaScript. Inside
        /// CALDABEX.View, the plain name Util binds to this class first.
        /// </summary>
        public static class Properties
        {
            public const string ACTION_TYPE = "ACTION_TYPE";
            /// <summary>
            /// ADD is the value under ACTION_TYPE that the monthly, leave encashment and projection
            /// pages compare against.
            /// </summary>
            public const string ADD = "ADD";
            public const string ALERT = "ALERT";
            public const string CANCEL_MSG = "CANCEL_MSG";
            public const string DATASET = "DATASET";
            public const string DIALOG = "DIALOG";
            public const string FILL_DATA = "FILL_DATA";
            public const string ICOMPANY_ID = "ICOMPANY_ID";
            public const string IPAGE_ID = "IPAGE_ID";
            /// <summary>
            /// LEAVE_ENC_SAVE_DATA, S_LEAVE_ENCASHMENT_REC and S_SAVE_DATA are three separate keys.
            /// Data saved under one of them is not read under another.
            /// </summary>
            public const string LEAVE_ENC_SAVE_DATA = "LEAVE_ENC_SAVE_DATA";
            public const string LTAN_REG_ID = "LTAN_REG_ID";
            public const string OK_MSG = "OK_MSG";
            public const string RESULT_SET_TYPE = "RESULT_SET_TYPE";
            public const string S_LEAVE_ENCASHMENT_REC = "S_LEAVE_ENCASHMENT_REC";
            public const string S_SAVE_DATA = "S_SAVE_DATA";
            public const string TDS_PROJECTION = "TDS_PROJECTION";
            public const string WINDOW_MODE = "WINDOW_MODE";
            public const string XTDS_YEAR = "XTDS_YEAR";
            /// <summary>
            /// iSELECT keeps its lowercase first letter in the stored value. A case-sensitive
            /// comparison with ISELECT or SELECT does not match it.
            /// </summary>
            public const string iSELECT = "iSELECT";
        }
        public static class JavaScript
        {
            /// <summary>
            /// OPEN_EMPLOYEE_SELECTION_PAGE is a function name that is written as text into script
            /// on the client page.
            /// </summary>
            public const string OPEN_EMPLOYEE_SELECTION_PAGE = "OPEN_EMPLOYEE_SELECTION_PAGE";
        }
    }

    /// <summary>Keys and process codes of the bulk setting and PAN details pages.</summary>
    public static class DAO
    {
        /// <summary>
        /// Inside CALDABEX.View, the plain name DAO binds to this class, not to any namespace of
        /// the same name brought in by using directives outside it.
        /// </summary>
        public const string GetDataTable = "GetDataTable";
        public const string ModelAction = "ModelAction";
        public const string ModelList = "ModelList";
        public const string Procedure = "Procedure";
        public const string StatementCode = "StatementCode";
    }
}

namespace CALDABEX.Message
{
    /// <summary>Captions of the export and mail pages.</summary>
    public static class Strings
    {
        /// <summary>
        /// These captions are in CALDABEX.Message, not CALDABEX.View. View code reaches them as
        /// CALDABEX.Message.Strings or through a using directive. str21 and str210, and str22 and
        /// str206, are distinct keys.
        /// </summary>
        public const string str109 = "str109";
        public const string str206 = "str206";
        public const string str21 = "str21";
        public const string str210 = "str210";
        public const string str22 = "str22";
    }
}


namespace CALDABEX.View
{
    /// <summary>Names of the challan page.</summary>
    public static class ChallanKeys
    {
        /// <summary>Keys, captions and script names of the challan page.</summary>
        public static class AppResources
        {
            /// <summary>
            /// Every name of the challan page is one level deeper, as ChallanKeys.AppResources, so
            /// these names do not clash with the same words in other classes of the namespace.
            /// </summary>
            public const string Add = "Add";
            public const string Amount = "Amount";
            public const string BankCode = "BankCode";
            public const string BankDispatchClick = "BankDispatchClick";
            public const string BankLoadForChallan = "BankLoadForChallan";
            public const string ChallanDetForUpdate = "ChallanDetForUpdate";
            public const string ChallanSerial = "ChallanSerial";
            public const string ChallanType = "ChallanType";
            public const string ChequeEdit = "ChequeEdit";
            public const string Cheque_Num = "Cheque_Num";
            public const string ClearCheque = "ClearCheque";
            public const string ClientClick = "ClientClick";
            public const string CloseWindow = "CloseWindow";
            public const string ClosingWindow = "ClosingWindow";
            public const string ComboDefault = "ComboDefault";
            public const string Command = "Command";
            public const string CreateChallan = "CreateChallan";
            public const string DBDateOnlyformat = "DBDateOnlyformat";
            public const string DBName = "DBName";
            public const string Dateof_Deposit = "Dateof_Deposit";
            public const string Default = "Default";
            public const string DrawnOn = "DrawnOn";
            public const string DrawnOnnForChallan = "DrawnOnnForChallan";
            public const string Dtof_Cheque = "Dtof_Cheque";
            /// <summary>
            /// EMployeeSequence keeps its mixed case in the value. A case-sensitive comparison
            /// matches only this exact spelling.
            /// </summary>
            public const string EMployeeSequence = "EMployeeSequence";
            public const string Edn = "Edn";
            public const string EmployeeFilter = "EmployeeFilter";
            public const string FeeAmt = "FeeAmt";
            public const string FinanceDB = "FinanceDB";
            public const string GrossAmnt = "GrossAmnt";
            public const string Instrument = "Instrument";
            public const string InterestAccCode = "InterestAccCode";
            public const string IntrAmt = "IntrAmt";
            public const string KeypressVal = "KeypressVal";
            public const string MonthFilter = "MonthFilter";
            public const string Months = "Months";
            public const string Numeric = "Numeric";
            public const string OtherAmt = "OtherAmt";
            public const string PageType = "PageType";
            public const string PaymentFilter = "PaymentFilter";
            public const string PaymentFilterClick = "PaymentFilterClick";
            public const string PaymentTypeCode = "PaymentTypeCode";
            /// <summary>
            /// PaymentTypeCode and PaymentTypeCode1 to PaymentTypeCode4 are five distinct keys.
            /// PaymentTypeCode is a prefix of the other four, so only equality tests keep them
            /// apart.
            /// </summary>
            public const string PaymentTypeCode1 = "PaymentTypeCode1";
            public const string PaymentTypeCode2 = "PaymentTypeCode2";
            public const string PaymentTypeCode3 = "PaymentTypeCode3";
            public const string PaymentTypeCode4 = "PaymentTypeCode4";
            public const string Scharge = "Scharge";
            public const string SelectChallanDistribution = "SelectChallanDistribution";
            public const string Submit = "Submit";
            public const string TDSDepositID = "TDSDepositID";
            public const string TanRegistrationNumber = "TanRegistrationNumber";
            public const string TaxAmount = "TaxAmount";
            public const string TdsYear = "TdsYear";
            public const string TransferVoucher = "TransferVoucher";
            public const string Update = "Update";
        }
    }

    /// <summary>Keys and query codes of the certificates page.</summary>
    public static class M
    {
        /// <summary>
        /// M.ACTION holds the same string as TaxPlanningKeys.modelConstant.ACTION. Both reach the
        /// same entry when they key one collection.
        /// </summary>
        public const string ACTION = "ACTION";
        public const string LOAD = "LOAD";
        public const string QUERY = "QUERY";
        /// <summary>
        /// R75, R76, T05 and T14 are query codes of the certificates page. Each one is used only
        /// through equality with its own text.
        /// </summary>
        public const string R75 = "R75";
        public const string R76 = "R76";
        public const string T05 = "T05";
        public const string T14 = "T14";
    }

    /// <summary>Transaction keys of the calculator and head information pages.</summary>
    public static class PageKeys
    {
        /// <summary>
        /// _DirectExec and _TransactionScheme start with an underscore, and that underscore is part
        /// of the value that is matched.
        /// </summary>
        public const string _DirectExec = "_DirectExec";
        public const string _TransactionScheme = "_TransactionScheme";
    }

    /// <summary>Column, script and key names of the tax planning page.</summary>
    public static class TaxPlanningKeys
    {
        public const string _JSKeyEasypay = "_JSKeyEasypay";
        public const string colChildSettingID = "colChildSettingID";
        public const string colIsUpdate = "colIsUpdate";
        public const string colJs15Cur = "colJs15Cur";
        public const string colJs15Pre = "colJs15Pre";
        public const string colJs17 = "colJs17";
        public const string colJs4 = "colJs4";
        public const string colJsData = "colJsData";
        public const string colJsEnd = "colJsEnd";
        public const string colJsStep = "colJsStep";
        public const string colJsTotal = "colJsTotal";
        public const string colJs_21 = "colJs_21";
        public const string colJs_22 = "colJs_22";
        public const string colOLSettingID = "colOLSettingID";
        public const string colParticulars = "colParticulars";
        public const string colSavingAmt = "colSavingAmt";
        public const string colTaxAmt = "colTaxAmt";
        public const string colTaxAmt_Other = "colTaxAmt_Other";
        /// <summary>
        /// nysc differs from inputConstant.NYSC only by case. Ordinal comparisons treat the two as
        /// different, but a case-insensitive comparison or dictionary would treat them as one.
        /// </summary>
        public const string nysc = "nysc";
        public const string strAccessDenied_ID = "strAccessDenied_ID";
        public const string tbEmployee = "tbEmployee";

        /// <summary>Keys and filters of the tax planning model.</summary>
        public static class modelConstant
        {
            /// <summary>
            /// ACTION, ACTION_PROCESS and ACTION_SELECT are separate keys. ACTION is a prefix of
            /// the other two, so a prefix match would catch all three.
            /// </summary>
            public const string ACTION = "ACTION";
            public const string ACTION_PROCESS = "ACTION_PROCESS";
            public const string ACTION_SELECT = "ACTION_SELECT";
            public const string AFFECT_TOTAL_89 = "AFFECT_TOTAL_89";
            public const string CHILD_SETTING_FILTER = "CHILD_SETTING_FILTER";
            public const string COMPANY_ID = "COMPANY_ID";
            public const string COMPO_PARENT_ID = "COMPO_PARENT_ID";
            public const string COVERAGE = "COVERAGE";
            public const string DESC_ON = "DESC_ON";
            public const string EMPLOYEE_ID = "EMPLOYEE_ID";
            public const string ENTITY_KEY = "ENTITY_KEY";
            /// <summary>
            /// FILTER_SETTING_15_CUR and FILTER_SETTING_15_PREV pair with colJs15Cur and colJs15Pre
            /// only through the code that uses them. Their values do not link them.
            /// </summary>
            public const string FILTER_SETTING_15_CUR = "FILTER_SETTING_15_CUR";
            public const string FILTER_SETTING_15_PREV = "FILTER_SETTING_15_PREV";
            public const string FILTER_SETTING_17 = "FILTER_SETTING_17";
            public const string FILTER_SETTING_4 = "FILTER_SETTING_4";
            public const string FILTER_SETTING_TOTAL = "FILTER_SETTING_TOTAL";
            public const string INDI_SAVING = "INDI_SAVING";
            public const string INPUT = "INPUT";
            public const string OL_SETTING_FILTER = "OL_SETTING_FILTER";
            public const string OPERATION_ID = "OPERATION_ID";
            public const string PREF_EMP = "PREF_EMP";
            public const string PROC_DATE = "PROC_DATE";
            public const string REIM_LIMIT = "REIM_LIMIT";
            /// <summary>
            /// TANNO and TANNumber are different keys. A value stored under one of them is not read
            /// under the other.
            /// </summary>
            public const string TANNO = "TANNO";
            public const string TANNumber = "TANNumber";
            public const string TDSYear = "TDSYear";
            public const string TEMP_CALCULATION = "TEMP_CALCULATION";
        }

        /// <summary>Setting codes of the tax planning page.</summary>
        public static class settingConstant
        {
            /// <summary>
            /// settingConstant gathers setting codes. The _OL_ forms, such as SETTING_80CCD2_OL_ID,
            /// are separate entries from their plain counterparts.
            /// </summary>
            public const string SETTING_80CCD1B_ID = "SETTING_80CCD1B_ID";
            public const string SETTING_80CCD2_ID = "SETTING_80CCD2_ID";
            public const string SETTING_80CCD2_OL_ID = "SETTING_80CCD2_OL_ID";
            public const string SETTING_A_80_CHAPTER_VIA_DED_ID = "SETTING_A_80_CHAPTER_VIA_DED_ID";
            public const string SETTING_B_80_CHAPTER_VIA_DED_ID = "SETTING_B_80_CHAPTER_VIA_DED_ID";
            public const string SETTING_CENTGOVTEMP_DEPUTE_IND = "SETTING_CENTGOVTEMP_DEPUTE_IND";
            public const string SETTING_C_80_CHAPTER_VIA_DED_ID = "SETTING_C_80_CHAPTER_VIA_DED_ID";
            public const string SETTING_DOCTOR_ID = "SETTING_DOCTOR_ID";
            public const string SETTING_HOME_LETOUT_ID = "SETTING_HOME_LETOUT_ID";
            public const string SETTING_HOME_LETOUT_OL_ID = "SETTING_HOME_LETOUT_OL_ID";
            public const string SETTING_HOME_OTHER_ID = "SETTING_HOME_OTHER_ID";
            public const string SETTING_HOME_OTHER_OL_ID = "SETTING_HOME_OTHER_OL_ID";
            public const string SETTING_HOME_SELFOCC_ID = "SETTING_HOME_SELFOCC_ID";
            public const string SETTING_HOME_SELFOCC_OL_ID = "SETTING_HOME_SELFOCC_OL_ID";
            public const string SETTING_NPS_CENT_ID = "SETTING_NPS_CENT_ID";
            public const string SETTING_REGIME_ID = "SETTING_REGIME_ID";
            public const string SETTING_SALARYU_DEDUC_ID = "SETTING_SALARYU_DEDUC_ID";
            public const string SETTING_TOTAL_89 = "SETTING_TOTAL_89";
            public const string TAX_AMT_ID = "TAX_AMT_ID";
        }

        /// <summary>Input kinds of the tax planning page.</summary>
        public static class inputConstant
        {
            /// <summary>
            /// NYSC and PROJECTED are the input kinds. NYSC differs from TaxPlanningKeys.nysc in
            /// case.
            /// </summary>
            public const string NYSC = "NYSC";
            public const string PROJECTED = "PROJECTED";
        }

        /// <summary>Entity keys of the tax planning page.</summary>
        public static class Entity
        {
            /// <summary>
            /// TDSProjection equals Resource.M_TDSPROJECTIONDAO and
            /// Resource.M_TDSSAVEPROJECTIONDAO. Wherever the tax planning page passes this entity
            /// key on as a data-access class name, it names the same class.
            /// </summary>
            public const string TDSProjection = "TDSProjection";
        }
    }
}

namespace CALDABEX.View
{
    /// <summary>Names of the attachment page.</summary>
    public static class AttachmentKeys
    {
        /// <summary>Keys of the attachment record.</summary>
        public static class Dictionary
        {
            /// <summary>
            /// COMPANY is the only key of the attachment record. It is reached as
            /// AttachmentKeys.Dictionary.COMPANY, so it does not clash with COMPANY_ID of the tax
            /// planning model.
            /// </summary>
            public const string COMPANY = "COMPANY";
        }
    }

    /// <summary>Query-string names of the quarterly return page.</summary>
    public static class Url2
    {
        /// <summary>
        /// C_ENDMONTH and C_STARTMONTH go into the query string as they are, since letters and
        /// underscores need no URL escaping. TDSPageList.C_ATTR_COLVALUE_STARTMONTH and
        /// C_ATTR_COLVALUE_ENDMONTH are different keys.
        /// </summary>
        public const string C_ENDMONTH = "C_ENDMONTH";
        public const string C_STARTMONTH = "C_STARTMONTH";
    }
}
