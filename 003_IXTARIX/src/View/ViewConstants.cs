// Keys, query-string names, operations and column names that the module's pages read from
// classes that are not part of this source, written from their callers. Their texts are not
// known: each holds its own name (as the core's Constants.cs does), so a key written and read
// under one name meets; the texts they stood for are not rebuilt. AREA_SYSTEM names the
// data-access class its page hands to ObjectFactory (the TAN loader "DAO", see Model/Sql/DAO.cs).
namespace IXTARIX.View
{
    /// <summary>
    /// The value equals the member's own name, as it does for every constant in this file except
    /// TaxPlanningKeys.AREA_SYSTEM. Because these are const fields, C# copies the text into each
    /// referencing assembly when that assembly is compiled, so changing a value here takes effect
    /// in another assembly only after that assembly is rebuilt.
    /// </summary>
    public static class TDSDeclaration { public const string GET_DECLARATION_PRINT_HORIZONTAL = "GET_DECLARATION_PRINT_HORIZONTAL"; }

    /// <summary>
    /// Stored-procedure name keys (SPName, SPName_TDSMotorCar) and four data-type keys. All six
    /// texts are distinct, so they can sit together as keys of one dictionary or as labels of one
    /// switch without colliding.
    /// </summary>
    public static class GenKeys
    {
        public const string SPName = "SPName";
        public const string SPName_TDSMotorCar = "SPName_TDSMotorCar";
        public const string DataType = "DataType";
        public const string DataTypeSingle = "DataTypeSingle";
        public const string DataTypeDDL = "DataTypeDDL";
        public const string DataTypeAdd = "DataTypeAdd";
    }

    /// <summary>
    /// Query-string names, each matching its own identifier. Code, FinYear, Registration, Action
    /// and Event are separate texts, so reading one never returns the value written under another.
    /// </summary>
    public static class _QueryStringKey
    {
        public const string Code = "Code";
        public const string FinYear = "FinYear";
        public const string Registration = "Registration";
        public const string Action = "Action";
        public const string Event = "Event";
    }
    /// <summary>
    /// A single module name; its text is TDS, the same as its identifier.
    /// </summary>
    public static class DBModule { public const string TDS = "TDS"; }

    /// <summary>
    /// Operation names, each string equal to its identifier; a caller that sends one of them and a
    /// handler that compares against the same constant always agree. The spelling
    /// TDSEmployeeCorretPANLoad is part of the value itself, so both sides must use this constant
    /// rather than a retyped string.
    /// </summary>
    public static class TDSOps
    {
        public const string ProjectionLoad = "ProjectionLoad";
        public const string ProjectionOffline = "ProjectionOffline";
        public const string TDSExemptedLoad = "TDSExemptedLoad";
        public const string TDSProvisionLoad = "TDSProvisionLoad";
        public const string TDSSalaryTypesLoad = "TDSSalaryTypesLoad";
        public const string TDSProjectionMonthsLoad = "TDSProjectionMonthsLoad";
        public const string TDSCompanyLoad = "TDSCompanyLoad";
        public const string RPUFileCreation = "RPUFileCreation";
        public const string TDSEmployeeCorretPANLoad = "TDSEmployeeCorretPANLoad";
        public const string TDSProvisionNoLoad = "TDSProvisionNoLoad";
        public const string TDSDepositSalaryProcess = "TDSDepositSalaryProcess";
    }

    /// <summary>
    /// Column names handed to data tables and rows. ADO.NET's DataColumnCollection looks a name up
    /// exactly first and then without regard to case, so TDSYear here and TaxPlanningKeys.TDSYEAR
    /// find the same column if a table holds only one of them. A plain string == or a default
    /// Dictionary still treats them as different keys.
    /// </summary>
    public static class Columns
    {
        public const string TANRegNumber = "TANRegNumber";
        public const string TDSYear = "TDSYear";
        public const string ReimbursementLimit = "ReimbursementLimit";
        public const string HraDeclaredSalary = "HraDeclaredSalary";
        public const string CoveragUnderPension50 = "CoveragUnderPension50";
        public const string ProjectionDate = "ProjectionDate";
        public const string PrevEmployer = "PrevEmployer";
        public const string EmpID = "EmpID";
        public const string Temporary = "Temporary";
        public const string PayrollReportID = "PayrollReportID";
        public const string StatusID = "StatusID";
        public const string CompanyId = "CompanyId";
        /// <summary>
        /// Q1 to Q4 and Q1AckNo to Q4AckNo are eight distinct texts, so a row can hold all eight
        /// columns side by side.
        /// </summary>
        public const string Q1 = "Q1";
        public const string Q2 = "Q2";
        public const string Q3 = "Q3";
        public const string Q4 = "Q4";
        public const string Q1AckNo = "Q1AckNo";
        public const string Q2AckNo = "Q2AckNo";
        public const string Q3AckNo = "Q3AckNo";
        public const string Q4AckNo = "Q4AckNo";
        /// <summary>
        /// TanRegno, TANRegNumber above and Tables.TanRegn are three different strings that differ
        /// by more than case, so none of them can stand in for another, even in a case-insensitive
        /// column lookup.
        /// </summary>
        public const string TanRegno = "TanRegno";
        public const string DisplayText = "DisplayText";
        public const string MonthValue = "MonthValue";
        public const string SMonth = "SMonth";
        public const string EMonth = "EMonth";
        public const string AckNo = "AckNo";
        public const string BranchCode = "BranchCode";
        public const string Mobile = "Mobile";
        public const string PANProvision = "PANProvision";
        public const string MonthDescription = "MonthDescription";
        public const string FromMonth = "FromMonth";
        public const string ToMonth = "ToMonth";
        public const string QuarterNo = "QuarterNo";
        public const string TDSDeducted = "TDSDeducted";
        public const string Above50K = "Above50K";
        public const string Taxable = "Taxable";
        public const string AllEmployees = "AllEmployees";
        public const string InvalidPAN = "InvalidPAN";
        public const string DelRecCount = "DelRecCount";
        public const string AmendedRet = "AmendedRet";
        public const string SelectSpecificProvision = "SelectSpecificProvision";
        public const string Software = "Software";
        public const string SalTypeIDCSV = "SalTypeIDCSV";
        public const string PANCorrect = "PANCorrect";
        public const string PANProvided = "PANProvided";
        public const string PANJC = "PANJC";
        public const string JCBPANProvided = "JCBPANProvided";
        public const string RowNum = "RowNum";
        public const string JCBTAN = "JCBTAN";
        public const string BatchNo = "BatchNo";
        public const string MisMatch = "MisMatch";
        public const string ClientMessage = "ClientMessage";
        public const string FromDate = "FromDate";
        public const string ToDate = "ToDate";
        public const string FirstReceiptNo = "FirstReceiptNo";
        public const string LastReceiptNo = "LastReceiptNo";
        public const string NoofReceipts = "NoofReceipts";
        public const string Err = "Err";
        public const string Remarks = "Remarks";
        public const string ITDFilingFlnm = "ITDFilingFlnm";
        public const string PANFilingFlnm = "PANFilingFlnm";
        public const string PANVerifyYear = "PANVerifyYear";
        public const string PANNotAllot = "PANNotAllot";
    }
    /// <summary>
    /// A report name whose text is TDSProjection; both lines here hold a single constant each.
    /// </summary>
    public static class PayrollReports { public const string TDSProjection = "TDSProjection"; }
    public static class DeleteAll { public const string SessionUserLoad = "SessionUserLoad"; }

    /// <summary>
    /// Table names, each matching its identifier. TanRegn here and Columns.TanRegno are one letter
    /// apart, so they name a table and a column separately.
    /// </summary>
    public static class Tables
    {
        public const string TDSEmployeePayment = "TDSEmployeePayment";
        public const string TanRegn = "TanRegn";
    }

    /// <summary>
    /// Message keys whose texts are Success and RecordCreated, each equal to its own name.
    /// </summary>
    public static class Message
    {
        public const string Success = "Success";
        public const string RecordCreated = "RecordCreated";
    }
    /// <summary>
    /// A single attribute name; its text is RequestAction.
    /// </summary>
    public static class Attributes { public const string RequestAction = "RequestAction"; }

    /// <summary>
    /// Keys of the tax-planning pages. Every member except AREA_SYSTEM holds its own name, so two
    /// pages that use the same member always meet on the same key.
    /// </summary>
    public static class TaxPlanningKeys
    {
        /// <summary>
        /// This is the only constant in this file whose text differs from its name. Its value, DAO,
        /// is the simple name of IXTARIX.Model.Sql.DAO, so renaming either the class or this text
        /// alone leaves the value naming no class.
        /// </summary>
        public const string AREA_SYSTEM = "DAO";
        public const string COVERAGE = "COVERAGE";
        public const string DEDUCTION_AMT_5_COL = "DEDUCTION_AMT_5_COL";
        public const string EMP_ID = "EMP_ID";
        public const string EP_EMPLOYEECONTROL_READ = "EP_EMPLOYEECONTROL_READ";
        public const string INVEST = "INVEST";
        public const string KEY_PATH = "KEY_PATH";
        public const string KEY_XMLFILE = "KEY_XMLFILE";
        public const string OFFLINE = "OFFLINE";
        public const string OTHERS_AHA_CODE = "OTHERS_AHA_CODE";
        public const string OTHERS_ALLOWANCE_CODE = "OTHERS_ALLOWANCE_CODE";
        public const string OTHERS_ARREARHRA_CODE = "OTHERS_ARREARHRA_CODE";
        public const string OTHERS_ARREARSALI_CODE = "OTHERS_ARREARSALI_CODE";
        /// <summary>
        /// OTHERS_BASIC_CODE here and OTHER_BASIC_CODE further down differ by one letter and are
        /// distinct keys; a value stored under one is not found under the other.
        /// </summary>
        public const string OTHERS_BASIC_CODE = "OTHERS_BASIC_CODE";
        public const string OTHERS_EMPCODE_FILTER = "OTHERS_EMPCODE_FILTER";
        public const string OTHERS_EMPDEDUCTION_CODE = "OTHERS_EMPDEDUCTION_CODE";
        public const string OTHERS_FOCUS_ONLOAD = "OTHERS_FOCUS_ONLOAD";
        public const string OTHERS_GPF_CODE = "OTHERS_GPF_CODE";
        public const string OTHERS_HDNTOKEN = "OTHERS_HDNTOKEN";
        public const string OTHERS_L1F_CODE = "OTHERS_L1F_CODE";
        public const string OTHERS_LC1F_CODE = "OTHERS_LC1F_CODE";
        public const string OTHERS_LEVYCODE_FILTER = "OTHERS_LEVYCODE_FILTER";
        public const string OTHERS_LTA_CODE = "OTHERS_LTA_CODE";
        public const string OTHERS_MPF_CODE = "OTHERS_MPF_CODE";
        public const string OTHERS_NPSCO_CODE = "OTHERS_NPSCO_CODE";
        public const string OTHERS_NPSEMP_CODE = "OTHERS_NPSEMP_CODE";
        public const string OTHERS_NPSERPAYROLL_CODE = "OTHERS_NPSERPAYROLL_CODE";
        public const string OTHERS_OTHERALLOWANCE1_FILTER = "OTHERS_OTHERALLOWANCE1_FILTER";
        public const string OTHERS_OTHERALLOWANCE2_FILTER = "OTHERS_OTHERALLOWANCE2_FILTER";
        public const string OTHERS_OTHERALLOWANCE3_FILTER = "OTHERS_OTHERALLOWANCE3_FILTER";
        public const string OTHERS_OTHERALLOWANCE_FILTER = "OTHERS_OTHERALLOWANCE_FILTER";
        public const string OTHERS_PERQ_EXCL_CODE = "OTHERS_PERQ_EXCL_CODE";
        public const string OTHERS_PERQ_INCL_CODE = "OTHERS_PERQ_INCL_CODE";
        public const string OTHERS_POPULATESAL_CODE = "OTHERS_POPULATESAL_CODE";
        public const string OTHERS_POPULATESAL_EMPROWS = "OTHERS_POPULATESAL_EMPROWS";
        public const string OTHERS_POPULATESAL_IDS = "OTHERS_POPULATESAL_IDS";
        public const string OTHERS_POPULATESAL_VALUE = "OTHERS_POPULATESAL_VALUE";
        public const string OTHERS_REIMB_CODE = "OTHERS_REIMB_CODE";
        public const string OTHERS_SALARYCOMPONENT_COL = "OTHERS_SALARYCOMPONENT_COL";
        public const string OTHERS_SALARYHEAD = "OTHERS_SALARYHEAD";
        public const string OTHERS_SALARYHEADAMT = "OTHERS_SALARYHEADAMT";
        public const string OTHERS_SALARYHEADCODE_COL = "OTHERS_SALARYHEADCODE_COL";
        public const string OTHERS_SALARYHEADCODE_SYMBOL = "OTHERS_SALARYHEADCODE_SYMBOL";
        public const string OTHERS_SALARYHEADFLAG_COL = "OTHERS_SALARYHEADFLAG_COL";
        public const string OTHERS_SALARYHEADVALUE = "OTHERS_SALARYHEADVALUE";
        public const string OTHERS_SALARYHEAD_COL = "OTHERS_SALARYHEAD_COL";
        public const string OTHERS_SALARYHEAD_COL_VALUE = "OTHERS_SALARYHEAD_COL_VALUE";
        public const string OTHERS_SALCOMPONENT_COL_FILTER = "OTHERS_SALCOMPONENT_COL_FILTER";
        public const string OTHERS_SALHEAD = "OTHERS_SALHEAD";
        public const string OTHERS_SALHEADCODE_COL_FILTER = "OTHERS_SALHEADCODE_COL_FILTER";
        public const string OTHERS_SALHEADIDFILTER = "OTHERS_SALHEADIDFILTER";
        public const string OTHERS_SALHEAD_ALLOWANCE1 = "OTHERS_SALHEAD_ALLOWANCE1";
        public const string OTHERS_SALHEAD_ALLOWANCE1_COPY = "OTHERS_SALHEAD_ALLOWANCE1_COPY";
        public const string OTHERS_SALHEAD_ALLOWANCE2 = "OTHERS_SALHEAD_ALLOWANCE2";
        public const string OTHERS_SALHEAD_ALLOWANCE3 = "OTHERS_SALHEAD_ALLOWANCE3";
        public const string OTHERS_SALHEAD_LEVY = "OTHERS_SALHEAD_LEVY";
        public const string OTHERS_SCRIPT_ENDS = "OTHERS_SCRIPT_ENDS";
        public const string OTHERS_TR_CODE = "OTHERS_TR_CODE";
        public const string OTHERS_VPF_CODE = "OTHERS_VPF_CODE";
        public const string OTHER_BASIC_CODE = "OTHER_BASIC_CODE";
        /// <summary>
        /// The designer class TDS_EmployeesPanDetails has its own private PAGETYPE whose text is
        /// PageType. The two texts match only under a case-insensitive comparison, so a key written
        /// under one and read under the other is found only when that comparison ignores case.
        /// </summary>
        public const string PAGETYPE = "PAGETYPE";
        public const string PATH_PAGEMODE = "PATH_PAGEMODE";
        public const string PAVILION_DEFAULTMODE_EDIT = "PAVILION_DEFAULTMODE_EDIT";
        public const string PAYREGIMPORTDATA_EMPDEDUCTION = "PAYREGIMPORTDATA_EMPDEDUCTION";
        public const string PREVEMP = "PREVEMP";
        public const string REIMLIMIT = "REIMLIMIT";
        public const string TAN = "TAN";
        /// <summary>
        /// Likewise, this TANREG holds TANREG, while the designer class's TANREG and HDN_TANREG
        /// hold TanReg.
        /// </summary>
        public const string TANREG = "TANREG";
        public const string TDSPROJ_CREATE = "TDSPROJ_CREATE";
        public const string TDSPROJ_PROC = "TDSPROJ_PROC";
        /// <summary>
        /// This TDSYEAR holds TDSYEAR, while Columns.TDSYear and the designer class's TDSYEAR hold
        /// other casings of the same letters.
        /// </summary>
        public const string TDSYEAR = "TDSYEAR";
        public const string TDS_EMP_GLOBALDATA = "TDS_EMP_GLOBALDATA";
        public const string TDS_USER_DATE = "TDS_USER_DATE";
        public const string TDS_USER_EMPID = "TDS_USER_EMPID";
        public const string TDS_USER_JOINDATE = "TDS_USER_JOINDATE";
        public const string TDS_USER_JOINDATE_VALUE = "TDS_USER_JOINDATE_VALUE";
        public const string TEMPORARY = "TEMPORARY";
        public const string USER_COMPANY = "USER_COMPANY";
        public const string USER_COMPANY_RELATION = "USER_COMPANY_RELATION";
        public const string USER_EMP_ID = "USER_EMP_ID";
        public const string USER_HOST = "USER_HOST";
        public const string USER_ID = "USER_ID";
        public const string XMLPATH_MDISCREEN = "XMLPATH_MDISCREEN";
        /// <summary>
        /// The leading underscore is part of both the identifier and the text, so the value is
        /// _TIME.
        /// </summary>
        public const string _TIME = "_TIME";
    }
}
