// The constant tables that the pieces of TDSFunctions read (StringConstants and CommonLiterals in
// TDSFunctions.SalaryHeads, TDSColumns, HeadNames and TDSHeadNames in .IncomeAndDeductionRows, RST,
// CFG, YN and BBHC_RENT in .ComponentRules, SalDB in .Section80Deductions), written from their
// callers. Their texts are not part of this source: each
// constant holds its own name, so a value written and read under one constant meets. Where the
// callers show the text, it is given: a DateTime format, the " = " that joins a column and a
// value in a filter, and the January month column, which the other pieces read as "JAN".
namespace TDS1617.Model.DAO
{
    /// <summary>Column, table, key and value names of the monthly data and the head rules.</summary>
    public static class StringConstants
    {
        public const string ADDRESS_DETAILS = "ADDRESS_DETAILS";
        public const string ALLOWANCE_DETAILS = "ALLOWANCE_DETAILS";
        public const string AMOUNT = "AMOUNT";
        /// <summary>
        /// APR to MAR are the twelve month amount columns of PDBPData, all doubles, which DSReports
        /// adds in order from April to March. DateInfo matches month abbreviations without regard
        /// to case, so given these names it puts April to December in AppManager.StartYear and
        /// January to March in AppManager.EndYear.
        /// </summary>
        public const string APR = "APR";
        /// <summary>
        /// This is a text column of PDBPData, kept apart from the number column APR. DateInfo looks
        /// for the abbreviation anywhere in the name, so APRIL resolves to month 4 just as APR
        /// does.
        /// </summary>
        public const string APRIL = "APRIL";
        public const string AUG = "AUG";
        public const string BASIC_SALARY = "BASIC_SALARY";
        /// <summary>
        /// CODE, CODE1, DESC and COLUMN_NAME are text columns of PDBPData.
        /// </summary>
        public const string CODE = "CODE";
        public const string CODE1 = "CODE1";
        public const string COLUMN_NAME = "COLUMN_NAME";
        public const string CURRENT_VALUE = "CURRENT_VALUE";
        public const string DEC = "DEC";
        public const string DESC = "DESC";
        public const string DESCRIPTION = "DESCRIPTION";
        /// <summary>
        /// This is a double column of PDBPData. It is not the key that GetNumeric and GetInfo match
        /// employees on, since they key on RST.EMPNO, which holds a different text.
        /// </summary>
        public const string EMP_ID = "EMP_ID";
        /// <summary>
        /// END_MONTH and START_MONTH are double columns of PDBPData, so a month kept in them is a
        /// number and not one of the month names that DateInfo reads.
        /// </summary>
        public const string END_MONTH = "END_MONTH";
        public const string EXCLUDE = "EXCLUDE";
        public const string FEB = "FEB";
        public const string FINANCE_YEAR = "FINANCE_YEAR";
        public const string FORM_16_DETAILS = "FORM_16_DETAILS";
        public const string GR = "GR";
        public const string HAS_RENDER_SERVICES = "HAS_RENDER_SERVICES";
        public const string HAS_RETIRED = "HAS_RETIRED";
        public const string HBA = "HBA";
        public const string HEAD10 = "HEAD10";
        public const string HEAD17 = "HEAD17";
        public const string HEAD2 = "HEAD2";
        public const string HEAD27 = "HEAD27";
        public const string HEAD35 = "HEAD35";
        public const string HRA = "HRA";
        public const string HRA_DURATION = "HRA_DURATION";
        public const string HRA_METROCITY = "HRA_METROCITY";
        public const string HRA_MONTHLY_DETAILS = "HRA_MONTHLY_DETAILS";
        public const string INCOME_DETAILS = "INCOME_DETAILS";
        public const string ISJOIN = "ISJOIN";
        public const string JAN = "JAN";
        public const string JUL = "JUL";
        /// <summary>
        /// This is a text column of PDBPData, like APRIL, kept apart from the number column JUL. It
        /// contains Jul, so DateInfo maps it to month 7 in AppManager.StartYear.
        /// </summary>
        public const string JULY = "JULY";
        public const string JUN = "JUN";
        public const string KOLKATA = "KOLKATA";
        public const string LE = "LE";
        public const string MALE = "MALE";
        public const string MAR = "MAR";
        public const string MAY = "MAY";
        /// <summary>
        /// It has the same text as RST.METRO, so either constant matches a value written under the
        /// other.
        /// </summary>
        public const string METRO = "METRO";
        public const string MONTH = "MONTH";
        public const string NOV = "NOV";
        public const string OCT = "OCT";
        public const string PAYROLL_DATE = "PAYROLL_DATE";
        public const string PAY_PROJ_YN = "PAY_PROJ_YN";
        public const string PERQUISITE = "PERQUISITE";
        /// <summary>
        /// This is a double column of PDBPData. Its name holds no month abbreviation, so DateInfo
        /// given Q1 returns the year's bounds: the first of April of StartYear from GetYearStart
        /// and the thirty-first of March of EndYear from GetYearEnd.
        /// </summary>
        public const string Q1 = "Q1";
        public const string R_HRA = "R_HRA";
        public const string SEP = "SEP";
        public const string SEX = "SEX";
        public const string START_COL_HEADING = "START_COL_HEADING";
        public const string START_DATE = "START_DATE";
        public const string START_MONTH = "START_MONTH";
        /// <summary>
        /// This is a double column of PDBPData, as are CURRENT_VALUE and EMP_ID, so Compute can sum
        /// it just as it sums the month columns.
        /// </summary>
        public const string TOTAL = "TOTAL";
        /// <summary>
        /// It has the same text as RST.YES but not as YN.Y, so a setting stored as Y does not equal
        /// YES under string comparison.
        /// </summary>
        public const string YES = "YES";
        /// <summary>
        /// DSReports lists JANUARY, and not JAN, among the month columns of PDBPData. Listing both
        /// would add two columns with one name, and DataColumnCollection.Add throws
        /// DuplicateNameException in that case.
        /// </summary>
        public const string JANUARY = JAN;
    }

    /// <summary>The month filters on the pay details, the filter operator and the month-name format.</summary>
    public static class CommonLiterals
    {
        /// <summary>
        /// Each of these twelve values equals the invariant culture's abbreviated month name, so
        /// DateInfo finds its month. For example, Feb gives month 2, which YearOf places in
        /// AppManager.EndYear. GetYearEnd then returns that month's last day, 28 or 29 as
        /// DateTime.DaysInMonth gives for the year.
        /// </summary>
        public const string Apr = "Apr";
        public const string Aug = "Aug";
        public const string Dec = "Dec";
        public const string Feb = "Feb";
        public const string Jan = "Jan";
        public const string Jul = "Jul";
        public const string Jun = "Jun";
        public const string Mar = "Mar";
        public const string May = "May";
        public const string Nov = "Nov";
        public const string Oct = "Oct";
        public const string Sep = "Sep";
        /// <summary>
        /// For example, EMP_ID + EqualTo + 42 gives "EMP_ID = 42" for a DataView row filter or
        /// DataTable.Select. In that expression syntax a text value also needs single quotes, and
        /// EqualTo does not add them.
        /// </summary>
        public const string EqualTo = " = ";
        /// <summary>
        /// As a .NET DateTime format this gives the full month name of the formatting culture, for
        /// example July under an English culture. DateInfo accepts such a name because it contains
        /// the abbreviation Jul.
        /// </summary>
        public const string MMMM = "MMMM";
    }

    /// <summary>Table, column, filter and value names of the salary components and the NETSALARY result columns.</summary>
    public static class RST
    {
        public const string ANYOTHERPERQUISITE = "ANYOTHERPERQUISITE";
        public const string ASSESSMENTYEAR = "ASSESSMENTYEAR";
        public const string CASHPART = "CASHPART";
        public const string DATEOFBIRTH = "DATEOFBIRTH";
        public const string DEDUCTION_80C = "DEDUCTION_80C";
        public const string DEDUCTION_80CCF = "DEDUCTION_80CCF";
        public const string DEDUCTION_80DDB_AMTGETTRETMENT = "DEDUCTION_80DDB_AMTGETTRETMENT";
        public const string DEDUCTION_80DDB_MEDICALTREATMENT = "DEDUCTION_80DDB_MEDICALTREATMENT";
        public const string DEDUCTION_80DD_DEPEND_DISEASE = "DEDUCTION_80DD_DEPEND_DISEASE";
        public const string DEDUCTION_80DD_SEVERITY = "DEDUCTION_80DD_SEVERITY";
        public const string DEDUCTION_80D_MEDINSURDISEASEDOWNPARENT = "DEDUCTION_80D_MEDINSURDISEASEDOWNPARENT";
        public const string DEDUCTION_80D_MEDINSURSENIORCITIZENPREMIUM = "DEDUCTION_80D_MEDINSURSENIORCITIZENPREMIUM";
        public const string DEDUCTION_8CCB_MEDICLAIM = "DEDUCTION_8CCB_MEDICLAIM";
        public const string DEDUCTION_8DC_MEDINSURANCEPREMIUM = "DEDUCTION_8DC_MEDINSURANCEPREMIUM";
        public const string DEPENDENTPERSONS = "DEPENDENTPERSONS";
        public const string DPEND_PERSON_DISABLED = "DPEND_PERSON_DISABLED";
        public const string DPEND_PERSON_ELOSCOND = "DPEND_PERSON_ELOSCOND";
        public const string DPEND_PERSON_employee_Aged60years = "DPEND_PERSON_employee_Aged60years";
        /// <summary>
        /// This is the key column that GetNumeric and GetInfo pass to KeyValue, and it differs from
        /// StringConstants.EMP_ID and CFG.EMP_NO. When a table has no EMPNO column, KeyValue
        /// returns the column of its first row, whatever employee number is passed.
        /// </summary>
        public const string EMPNO = "EMPNO";
        public const string ENCASHMENTLEAVE_TAXEXEMPTED = "ENCASHMENTLEAVE_TAXEXEMPTED";
        public const string ENCASHMENT_TAXAPP = "ENCASHMENT_TAXAPP";
        public const string GOVERNMENT = "GOVERNMENT";
        public const string GRATUITY_GRATUITYPRECEDINGNOV_1998 = "GRATUITY_GRATUITYPRECEDINGNOV_1998";
        public const string GRATUITY_GRATUITYTAXEXEMPTED = "GRATUITY_GRATUITYTAXEXEMPTED";
        public const string GRATUITY_GRATUITYTAXTOBEAPPLIED = "GRATUITY_GRATUITYTAXTOBEAPPLIED";
        public const string GRATUITY_ITACTAMOUNT = "GRATUITY_ITACTAMOUNT";
        public const string GRATUITY_ITACTAMTEXEMPTED = "GRATUITY_ITACTAMTEXEMPTED";
        public const string INCOMEFROMOTHERSOURCES = "INCOMEFROMOTHERSOURCES";
        public const string INCOMEFROMVACANTHOUSEPROPERTY = "INCOMEFROMVACANTHOUSEPROPERTY";
        public const string INCOMEHOUSEPROPERTYOTHERS = "INCOMEHOUSEPROPERTYOTHERS";
        public const string INTERESTFROMOTHERSOURCES = "INTERESTFROMOTHERSOURCES";
        public const string INTERESTHOUSEPROPERTYOWN = "INTERESTHOUSEPROPERTYOWN";
        public const string INTERIOR = "INTERIOR";
        public const string IRREGULAR = "IRREGULAR";
        public const string METRO = "METRO";
        public const string MONTHEMPNODATE = "MONTHEMPNODATE";
        public const string MONTHLYDATA_INTROTAX = "MONTHLYDATA_INTROTAX";
        public const string MONTHLYDATA_PROFTAX = "MONTHLYDATA_PROFTAX";
        public const string MONTHLYDATA_SALARYCOMTOTAL = "MONTHLYDATA_SALARYCOMTOTAL";
        public const string MONTHLYDATA_TOTALSALARYFORPT = "MONTHLYDATA_TOTALSALARYFORPT";
        public const string MONTHMONTHYEAR = "MONTHMONTHYEAR";
        public const string MONTHMONTHYEARTAX = "MONTHMONTHYEARTAX";
        /// <summary>
        /// TotalArrears sets this to the summed amount of the employee's trailing report rows, the
        /// same value it writes to NETSALARY_GROSSTOTAL. It is a double column of both ReportData
        /// and PDBPData.
        /// </summary>
        public const string NETSALARY_GRADIVITY = "NETSALARY_GRADIVITY";
        public const string NETSALARY_GROSSTOTAL = "NETSALARY_GROSSTOTAL";
        /// <summary>
        /// TotalArrears writes the summed exempt share here, the same value it writes to
        /// NETSALARY_TAXEXEMPTED.
        /// </summary>
        public const string NETSALARY_NETSALARY = "NETSALARY_NETSALARY";
        public const string NETSALARY_PROFESSIONTAX = "NETSALARY_PROFESSIONTAX";
        public const string NETSALARY_PROFESSIONTAXINCOMETAXDEDUCTION = "NETSALARY_PROFESSIONTAXINCOMETAXDEDUCTION";
        public const string NETSALARY_PROFESSIONTAXINCOMETAXEXMEMT = "NETSALARY_PROFESSIONTAXINCOMETAXEXMEMT";
        /// <summary>
        /// This is a double column of ReportData and PDBPData that TotalArrears does not set.
        /// </summary>
        public const string NETSALARY_PROFESSIONTAXPAID = "NETSALARY_PROFESSIONTAXPAID";
        /// <summary>
        /// TotalArrears sets this to the total less the exempt share. For example, trailing rows
        /// with amounts 30000 and 20000 and exempt shares 8000 and 4000 put 50000 in GRADIVITY and
        /// GROSSTOTAL, 12000 in TAXEXEMPTED and NETSALARY, and 38000 here.
        /// </summary>
        public const string NETSALARY_TAXABLESALARY = "NETSALARY_TAXABLESALARY";
        public const string NETSALARY_TAXEXEMPTED = "NETSALARY_TAXEXEMPTED";
        /// <summary>
        /// NONMETRO contains METRO, so a substring test for METRO matches both values, and only an
        /// equality test tells them apart.
        /// </summary>
        public const string NONMETRO = "NONMETRO";
        public const string NOTAPPLICABLE = "NOTAPPLICABLE";
        public const string OTHERS = "OTHERS";
        public const string PROCESSEDMONTHS = "PROCESSEDMONTHS";
        public const string PROCESSEDMONTHS_MONTHYEAR = "PROCESSEDMONTHS_MONTHYEAR";
        public const string REGULAR = "REGULAR";
        public const string REVISED_1996 = "REVISED_1996";
        public const string SALARYCATEGORIES = "SALARYCATEGORIES";
        public const string SALARYCATEGORIES_AREAOFLIVING = "SALARYCATEGORIES_AREAOFLIVING";
        public const string SALARYCATEGORIES_BASICPAY = "SALARYCATEGORIES_BASICPAY";
        public const string SALARYCATEGORIES_CATEGORIZATION = "SALARYCATEGORIES_CATEGORIZATION";
        public const string SALARYCATEGORIES_CLASSIFICATION = "SALARYCATEGORIES_CLASSIFICATION";
        public const string SALARYCATEGORIES_SALARYTYPE = "SALARYCATEGORIES_SALARYTYPE";
        public const string SALARYCATEGORIES_TOTALRENT = "SALARYCATEGORIES_TOTALRENT";
        public const string SALARYCATEGORIES_USEINDICATOR = "SALARYCATEGORIES_USEINDICATOR";
        public const string SALARYCOMPONENT = "SALARYCOMPONENT";
        public const string SALARYCOMPONENT_ACTUALAMOUNT = "SALARYCOMPONENT_ACTUALAMOUNT";
        public const string SALARYCOMPONENT_ARREARESALARYLESS = "SALARYCOMPONENT_ARREARESALARYLESS";
        public const string SALARYCOMPONENT_ARREARSACTUALAMOUNT = "SALARYCOMPONENT_ARREARSACTUALAMOUNT";
        public const string SALARYCOMPONENT_ARREARSSALARY = "SALARYCOMPONENT_ARREARSSALARY";
        public const string SALARYCOMPONENT_HIKEACTUALAMOUNT = "SALARYCOMPONENT_HIKEACTUALAMOUNT";
        public const string SALARYCOMPONENT_HIKEALLOWANCE = "SALARYCOMPONENT_HIKEALLOWANCE";
        public const string SALARYCOMPONENT_OTHERALLOWANCECONFIG = "SALARYCOMPONENT_OTHERALLOWANCECONFIG";
        public const string SALARYHIKE = "SALARYHIKE";
        public const string SALARYHIKE_ARREARS = "SALARYHIKE_ARREARS";
        public const string SALARYHIKE_BASIC = "SALARYHIKE_BASIC";
        public const string SALARYHIKE_DAYS = "SALARYHIKE_DAYS";
        public const string SALARYHIKE_DOESNOTAPPLES = "SALARYHIKE_DOESNOTAPPLES";
        public const string SALARYHIKE_EMPNO = "SALARYHIKE_EMPNO";
        public const string SALARYHIKE_EXEMPTEDRENT = "SALARYHIKE_EXEMPTEDRENT";
        public const string SALARYHIKE_HRA = "SALARYHIKE_HRA";
        public const string SALARYHIKE_PREVIOUSBASIC = "SALARYHIKE_PREVIOUSBASIC";
        public const string SALARYHIKE_RENTLIMIT = "SALARYHIKE_RENTLIMIT";
        public const string SALARYHIKE_RENTPAID = "SALARYHIKE_RENTPAID";
        public const string SARYHIKE_WEF = "SARYHIKE_WEF";
        public const string SELECT_80D_PARENT = "SELECT_80D_PARENT";
        public const string SELECT_80D_PREMIUM = "SELECT_80D_PREMIUM";
        public const string SELECT_80D_SENIORCITIZEN = "SELECT_80D_SENIORCITIZEN";
        public const string SELECT_EMPNO = "SELECT_EMPNO";
        public const string SELECT_PROFESSIONTAX = "SELECT_PROFESSIONTAX";
        public const string SUFFIX_AMOUNT = "SUFFIX_AMOUNT";
        public const string SUFFIX_EXEMPTED = "SUFFIX_EXEMPTED";
        /// <summary>
        /// It has the same text as StringConstants.YES, while YN.Y is a different value.
        /// </summary>
        public const string YES = "YES";
    }

    /// <summary>Keys of the configuration dictionary.</summary>
    public static class CFG
    {
        public const string ADDINCOMEPREVIOUSEMPLOYER = "ADDINCOMEPREVIOUSEMPLOYER";
        /// <summary>
        /// Its text differs from both RST.EMPNO and StringConstants.EMP_ID, so none of the three
        /// can stand in for another.
        /// </summary>
        public const string EMP_NO = "EMP_NO";
        public const string PROCESS_ARREARS = "PROCESS_ARREARS";
    }

    /// <summary>The yes value of a yes/no setting.</summary>
    public static class YN
    {
        /// <summary>
        /// This is the single letter Y. Under ordinal comparison a setting holding YES or a
        /// lower-case y does not equal it.
        /// </summary>
        public const string Y = "Y";
    }

    /// <summary>The rent options of a salary hike row.</summary>
    public static class BBHC_RENT
    {
        /// <summary>
        /// The two rent options differ only in their last letter, so only a comparison of the whole
        /// value tells them apart.
        /// </summary>
        public const string BHRB = "BHRB";
        public const string BHRC = "BHRC";
    }

    /// <summary>Table, pay-item, filter and default-formula names of the 80C declarations.</summary>
    public static class SalDB
    {
        public const string CessBalFormula = "CessBalFormula";
        public const string Ded80CCD1BInvestment = "Ded80CCD1BInvestment";
        public const string Ded80CCDAmt = "Ded80CCDAmt";
        public const string Ded80CCGAmt = "Ded80CCGAmt";
        public const string Ded80CCntrbFndEee = "Ded80CCntrbFndEee";
        public const string Ded80CCntrbPensEmp = "Ded80CCntrbPensEmp";
        public const string Ded80CFinInst = "Ded80CFinInst";
        public const string Ded80CHseRent = "Ded80CHseRent";
        public const string Ded80CKVP = "Ded80CKVP";
        public const string Ded80CLI = "Ded80CLI";
        public const string Ded80CLifeIns = "Ded80CLifeIns";
        public const string Ded80CLifeInsA = "Ded80CLifeInsA";
        public const string Ded80CLifeInsB = "Ded80CLifeInsB";
        public const string Ded80CLifeInsHSC = "Ded80CLifeInsHSC";
        public const string Ded80CLifeInsHscAEe = "Ded80CLifeInsHscAEe";
        public const string Ded80CMutual = "Ded80CMutual";
        public const string Ded80CNBFC = "Ded80CNBFC";
        public const string Ded80CNPS = "Ded80CNPS";
        public const string Ded80CNatlSavingCert = "Ded80CNatlSavingCert";
        public const string Ded80CNrma = "Ded80CNrma";
        public const string Ded80COtherContrb = "Ded80COtherContrb";
        public const string Ded80COtherSav = "Ded80COtherSav";
        public const string Ded80COtherSavGt1 = "Ded80COtherSavGt1";
        public const string Ded80CPF = "Ded80CPF";
        public const string Ded80CPensOth = "Ded80CPensOth";
        public const string Ded80CPrinRepay = "Ded80CPrinRepay";
        public const string Ded80CRepay = "Ded80CRepay";
        public const string Ded80CSchemeCentralGov = "Ded80CSchemeCentralGov";
        public const string Ded80CSchemeState = "Ded80CSchemeState";
        public const string Ded80CStarNdr = "Ded80CStarNdr";
        public const string Ded80CTuitionFee = "Ded80CTuitionFee";
        public const string Ded80EAmt = "Ded80EAmt";
        public const string Ded80GAmt = "Ded80GAmt";
        public const string Ded80GAmtAdmiss = "Ded80GAmtAdmiss";
        public const string Ded80GGAmt = "Ded80GGAmt";
        public const string Ded80TTAAmt = "Ded80TTAAmt";
        public const string DeductionMax = "DeductionMax";
        public const string EmpDisability = "EmpDisability";
        public const string HtBalFormula = "HtBalFormula";
        public const string InsBalFormula = "InsBalFormula";
        public const string InvestmentEmpFilter = "InvestmentEmpFilter";
        public const string InvestmentItemFilter = "InvestmentItemFilter";
        public const string ItemCodeBank = "ItemCodeBank";
        public const string ItemCodeCess = "ItemCodeCess";
        public const string ItemCodeIns = "ItemCodeIns";
        public const string ItemCodeNps = "ItemCodeNps";
        public const string ItemCodePfrd = "ItemCodePfrd";
        public const string ItemCodeStaNdr = "ItemCodeStaNdr";
        public const string ItemStoreOther31 = "ItemStoreOther31";
        public const string ItemStoreOtherB = "ItemStoreOtherB";
        public const string MonthSalary = "MonthSalary";
        public const string NbfcBalFormula = "NbfcBalFormula";
        public const string NpsBalFormula = "NpsBalFormula";
        public const string PFBalFormula = "PFBalFormula";
        /// <summary>
        /// This is a text column of PDBPData, and it is the only SalDB name that DSReports adds as
        /// a column.
        /// </summary>
        public const string Parameter = "Parameter";
        public const string PhyChlng = "PhyChlng";
        public const string SBTBalFormula = "SBTBalFormula";
        public const string Sal_Deduction80C = "Sal_Deduction80C";
        public const string Sal_EmployeeData = "Sal_EmployeeData";
        public const string Store31Form16Dump = "Store31Form16Dump";
        public const string StoreBBalFormula = "StoreBBalFormula";
    }

    /// <summary>The columns of a computation-sheet row (their names are the column names).</summary>
    public enum TDSColumns { TDS_CalculatedValue, TDS_CompanyId, TDS_MonthID, TDS_RuleDescription, TDS_StructureComponentId, TDS_StructureExemptionDescription, TDS_StructureExemptionLimit, TDS_StructureLimit, TDS_TDSEmployeeID, TDS_TDSRecordID, TDS_WageComponent, TDS_WageComponentValue }

    /// <summary>The heads of the computation sheet (their names are the row captions).</summary>
    public enum HeadNames { IncomeFrmHouseProperty, IncomeFrmPreviousEmployer, OtherSources, Section80C, Section80CCC, Section80CCD, Section80CCD1B, Section80CCDEmployer, Section80CCF, Section80CCG, Section80D, Section80DD, Section80DDB, Section80E, Section80EE, Section80G, Section80GG, Section80GGC, Section80L, Section80TTA, Section80U }

    /// <summary>The rule descriptions of the income heads.</summary>
    public enum TDSHeadNames { IncomeFromHouseProperty, IncomeFromOtherSources, IncomeFromPreviousEmployer }
}
