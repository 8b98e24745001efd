// The table, column, setting and key names that TDSFunctions reads from classes that are not part
// of this source, written from their callers. Their texts are not known: each holds its own name
// (as the core's Constants.cs does), so a column written and read under one name meets. The
// numbers and the date format say their value in their names.
namespace IXTARIX.Model.DAO
{
    /// <summary>
    /// The TableName of every table class in this namespace is the same text, TableName. The
    /// constant alone therefore does not tell these tables apart. All members are const and are
    /// copied into callers when they are compiled.
    /// </summary>
    public static class TDSET
    {
        public const string TableName = "TableName";
        /// <summary>
        /// TDSEHFormulaValues.FieldMonthFlag has the same text. Either constant reads the same
        /// column.
        /// </summary>
        public const string FieldMonthFlag = "FieldMonthFlag";
        public const string FieldHostelFlag = "FieldHostelFlag";
        public const string FieldEducationType = "FieldEducationType";
        public const string FieldSchoolType = "FieldSchoolType";
        public const string FieldActualAmount = "FieldActualAmount";
        /// <summary>
        /// FieldHostelAmount and FieldActualAmount are separate columns. A value written under one
        /// is not read back through the other.
        /// </summary>
        public const string FieldHostelAmount = "FieldHostelAmount";
    }

    public static class TDSTEFormulaValues
    {
        public const string TableName = "TableName";
        /// <summary>
        /// FieldMinOfAmt and FieldHostelMinOfAmt are distinct texts, as are FieldMonthlyEduAmount
        /// and FieldHostelMonthlyAmount. Each hostel column has to be read under its own key.
        /// </summary>
        public const string FieldMinOfAmt = "FieldMinOfAmt";
        public const string FieldMonthlyEduAmount = "FieldMonthlyEduAmount";
        public const string FieldHostelMinOfAmt = "FieldHostelMinOfAmt";
        public const string FieldHostelMonthlyAmount = "FieldHostelMonthlyAmount";
        public const string FieldLoanPerquisiteAmount = "FieldLoanPerquisiteAmount";
        /// <summary>
        /// Its text differs from TDSLoan.FieldRecoveredAmount and
        /// TDSLoanRecovery.FieldRecoveryAmount. These three names do not address one shared column.
        /// </summary>
        public const string FieldLoanRecoveredAmount = "FieldLoanRecoveredAmount";
        public const string FieldHolidayFare = "FieldHolidayFare";
        public const string FieldLeaveTravelAssistiveForIndividual = "FieldLeaveTravelAssistiveForIndividual";
        public const string FieldOtherAllowances = "FieldOtherAllowances";
        public const string FieldGiftVoucherAmount = "FieldGiftVoucherAmount";
        /// <summary>
        /// Gift vouchers, club expenditure and movable assets each have an Amount field and a Limit
        /// field with different texts. The amount and its limit sit in two columns of one row.
        /// </summary>
        public const string FieldGiftVoucherLimit = "FieldGiftVoucherLimit";
        public const string FieldClubExpenditureAmount = "FieldClubExpenditureAmount";
        public const string FieldClubExpenditureLimit = "FieldClubExpenditureLimit";
        public const string FieldMovableAssetsAmount = "FieldMovableAssetsAmount";
        public const string FieldMovableAssetsLimit = "FieldMovableAssetsLimit";
        public const string FieldOtherPerquisiteAmount = "FieldOtherPerquisiteAmount";
        public const string FieldPerkTaxPaid = "FieldPerkTaxPaid";
        public const string FieldProfessionalTax = "FieldProfessionalTax";
        public const string FieldAnyCompensation = "FieldAnyCompensation";
        public const string FieldIncomeFromHouseProperty = "FieldIncomeFromHouseProperty";
    }

    /// <summary>
    /// Its field constants share no text with TDSTEFormulaValues, except TableName and
    /// FieldMonthFlag, which it also shares with TDSET.
    /// </summary>
    public static class TDSEHFormulaValues
    {
        public const string TableName = "TableName";
        public const string FieldMonthFlag = "FieldMonthFlag";
        public const string FieldPaymentType = "FieldPaymentType";
        public const string FieldEduLocation = "FieldEduLocation";
        public const string FieldCityBuilding = "FieldCityBuilding";
        public const string FieldChildAdult = "FieldChildAdult";
        public const string FieldClaimAmount = "FieldClaimAmount";
        public const string FieldOtherAmount = "FieldOtherAmount";
    }

    /// <summary>
    /// The loan fields are written as separate columns. Only FieldMedicalAmount and
    /// FieldBenchmarkRate go beyond the ids, dates, types and rates.
    /// </summary>
    public static class TDSLoan
    {
        public const string TableName = "TableName";
        public const string FieldLoanAmount = "FieldLoanAmount";
        public const string FieldRecoveredAmount = "FieldRecoveredAmount";
        public const string FieldLoanType = "FieldLoanType";
        public const string FieldLoanDate = "FieldLoanDate";
        public const string FieldLoanId = "FieldLoanId";
        public const string FieldInterestType = "FieldInterestType";
        /// <summary>
        /// A rate in this column divided by the int NumericProperties.Hundred truncates if both
        /// operands are int. For example, 8 / 100 is 0 and 8m / 100 is 0.08.
        /// </summary>
        public const string FieldInterestRate = "FieldInterestRate";
        public const string FieldInstalmentAmount = "FieldInstalmentAmount";
        public const string FieldMedicalAmount = "FieldMedicalAmount";
        public const string FieldBenchmarkRate = "FieldBenchmarkRate";
    }

    /// <summary>
    /// The recovery amount column here is FieldRecoveryAmount. It is not the same text as
    /// TDSLoan.FieldRecoveredAmount.
    /// </summary>
    public static class TDSLoanRecovery
    {
        public const string TableName = "TableName";
        public const string FieldRecoveryAmount = "FieldRecoveryAmount";
    }

    /// <summary>
    /// FieldInterestAmount appears only in this class, so interest amounts are read through
    /// TDSLoanInterest alone.
    /// </summary>
    public static class TDSLoanInterest
    {
        public const string TableName = "TableName";
        public const string FieldInterestAmount = "FieldInterestAmount";
    }
    /// <summary>
    /// These two classes hold nothing but TableName, which again is the shared text TableName.
    /// </summary>
    public static class TDSProcessedMonths { public const string TableName = "TableName"; }
    public static class TDSTREFormulaDef { public const string TableName = "TableName"; }

    /// <summary>
    /// Code and ColumnName have the same text as the IXTARIXDB members of those names. TypeCode
    /// matches TDSFields.TypeCode.C, so the same column name works through any of these constants.
    /// </summary>
    public static class IncomeDB
    {
        public const string Code = "Code";
        public const string ColumnName = "ColumnName";
        public const string IsPF = "IsPF";
        public const string TypeCode = "TypeCode";
        public const string DeductionCode = "DeductionCode";
        public const string IsAbatedInSalary = "IsAbatedInSalary";
    }

    /// <summary>
    /// The texts are the column names to the letter, spelling included. A rename here has to be
    /// matched in every table that carries the column.
    /// </summary>
    public static class IncomeColumnName
    {
        /// <summary>
        /// Basic has the same text as IXTARIXDB.Basic and CommonConstantProperties.Basic.
        /// </summary>
        public const string Basic = "Basic";
        public const string DAFormingPartOfSalary = "DAFormingPartOfSalary";
        public const string DANotFormingPartOfSalary = "DANotFormingPartOfSalary";
        public const string FeesandCommissionasofturnover = "FeesandCommissionasofturnover";
        public const string FeesandCommissionOtherwise = "FeesandCommissionOtherwise";
        public const string AdvanceSalary = "AdvanceSalary";
        public const string ArrearsofSalary = "ArrearsofSalary";
        /// <summary>
        /// LeaveEncashmentWhileInService and Leaveencashmentwhileinservicepreceedingyear differ in
        /// case and in length. Neither ordinal equality nor a case-insensitive one makes them
        /// match.
        /// </summary>
        public const string LeaveEncashmentWhileInService = "LeaveEncashmentWhileInService";
        public const string Leaveencashmentwhileinservicepreceedingyear = "Leaveencashmentwhileinservicepreceedingyear";
        public const string Leaveencashmentonretirement = "Leaveencashmentonretirement";
        public const string Salaryinlieuofnotice = "Salaryinlieuofnotice";
        public const string Bonus = "Bonus";
        public const string Gratuity = "Gratuity";
        public const string MonthlyPension = "MonthlyPension";
        public const string CommutedPension = "CommutedPension";
        public const string AnnuityfromEmployer = "AnnuityfromEmployer";
        public const string Annualaccreationtoprovidentfundemployercontribution = "Annualaccreationtoprovidentfundemployercontribution";
        public const string ProvidentFundInterestCredited = "ProvidentFundInterestCredited";
        public const string RetrenchmentCompensation = "RetrenchmentCompensation";
        public const string Remunerationforextrawork = "Remunerationforextrawork";
        public const string VoluntaryPayment = "VoluntaryPayment";
        public const string SalaryfromUNO = "SalaryfromUNO";
        public const string SalaryToForeigntechnician = "SalaryToForeigntechnician";
        public const string Salarytoaforeigndiplomat = "Salarytoaforeigndiplomat";
        public const string PaymentreceivedonVoluntaryretirementseperation = "PaymentreceivedonVoluntaryretirementseperation";
        public const string LumpsumPaymentreceivedfromunrecognisedProvidentFund = "LumpsumPaymentreceivedfromunrecognisedProvidentFund";
        public const string ProfessionaltaxPaidbyemployer = "ProfessionaltaxPaidbyemployer";
        public const string IncomeTaxpaidbyemployer = "IncomeTaxpaidbyemployer";
        public const string SumreceivedunderKeymanPolicyincludingBonus = "SumreceivedunderKeymanPolicyincludingBonus";
        public const string Taxablesalarypaidbythepreviousemployer = "Taxablesalarypaidbythepreviousemployer";
        public const string HouseRentAllowance = "HouseRentAllowance";
        public const string CityCompensatoryAllowance = "CityCompensatoryAllowance";
        public const string EnterTainmentAllowanceA = "EnterTainmentAllowanceA";
        public const string TiffinAllowance = "TiffinAllowance";
        public const string FixedMedicalAllowance = "FixedMedicalAllowance";
        public const string ServantAllownace = "ServantAllownace";
        public const string AllowancetoHighCourtJudges = "AllowancetoHighCourtJudges";
        public const string AllowanceFromUNO = "AllowanceFromUNO";
        public const string CompensatoryAllowanceunderarticle222ofPrivateConstitu = "CompensatoryAllowanceunderarticle222ofPrivateConstitu";
        public const string TravelAllowance = "TravelAllowance";
        public const string TransferAllowance = "TransferAllowance";
        public const string ConveyanceAllowance = "ConveyanceAllowance";
        public const string HelperfordutyAllowance = "HelperfordutyAllowance";
        public const string AcademicResearchProfessionalencouragement = "AcademicResearchProfessionalencouragement";
        public const string UniformAllowance = "UniformAllowance";
        public const string SpecialCompensatoryHighAltitudeUncongenialSnowBoundAr = "SpecialCompensatoryHighAltitudeUncongenialSnowBoundAr";
        public const string BorderRemoteLocalityDifficultDisturbedArea = "BorderRemoteLocalityDifficultDisturbedArea";
        public const string TribalAreasScheduledAreasAllowance = "TribalAreasScheduledAreasAllowance";
        public const string DutyTransportationAllowance = "DutyTransportationAllowance";
        /// <summary>
        /// ChildrenEducationAllowance is a prefix of ChildrenEducationAllowanceHostel, as
        /// AnyOtherExemptAllowance is of AnyOtherExemptAllowanceNoLimit. A StartsWith match on the
        /// shorter name also takes the longer one, and only equality keeps them apart.
        /// </summary>
        public const string ChildrenEducationAllowance = "ChildrenEducationAllowance";
        public const string ChildrenEducationAllowanceHostel = "ChildrenEducationAllowanceHostel";
        public const string CompensatoryFieldAreaAllowance = "CompensatoryFieldAreaAllowance";
        public const string CompensatoryModifiedFieldAreaAllowance = "CompensatoryModifiedFieldAreaAllowance";
        public const string CounterInsurgencyAllowanceArmedForces = "CounterInsurgencyAllowanceArmedForces";
        public const string TransportAllowanceResidenceOffice = "TransportAllowanceResidenceOffice";
        public const string UndergroundAllowance = "UndergroundAllowance";
        public const string LunchDinnerRefreshmentAllowance = "LunchDinnerRefreshmentAllowance";
        public const string HighAltitudeuncongenialclimateAllowanceArmedForces = "HighAltitudeuncongenialclimateAllowanceArmedForces";
        public const string SpecialCompensatoryhighlyactivefieldareaAllowanceArme = "SpecialCompensatoryhighlyactivefieldareaAllowanceArme";
        public const string IslandDutyAllowanceArmedForces = "IslandDutyAllowanceArmedForces";
        public const string AnyOtherAllowance = "AnyOtherAllowance";
        public const string AnyOtherExemptAllowance = "AnyOtherExemptAllowance";
        public const string AnyOtherExemptAllowanceNoLimit = "AnyOtherExemptAllowanceNoLimit";
        public const string AnyOtherSalary = "AnyOtherSalary";
        public const string AnyOtherPerks = "AnyOtherPerks";
        public const string MedicalReimbursement = "MedicalReimbursement";
        public const string LTA = "LTA";
        public const string FreeMeals = "FreeMeals";
        public const string FreeEducation = "FreeEducation";
        public const string Gifts = "Gifts";
        public const string CreditCard = "CreditCard";
        public const string Club = "Club";
        public const string MovableAssets = "MovableAssets";
        public const string AssetTransfer = "AssetTransfer";
    }

    /// <summary>
    /// TDSHId here and MonthDB.TDSHId have the same text. TDSHeaderId is a different text, so the
    /// two header keys do not read each other's column.
    /// </summary>
    public static class IXTARIXDB
    {
        public const string Code = "Code";
        public const string AmountAsPerForm = "AmountAsPerForm";
        public const string TDSHId = "TDSHId";
        /// <summary>
        /// OptionType and ReportType repeat TDSReportSetting's texts, so either class names the
        /// same settings columns.
        /// </summary>
        public const string OptionType = "OptionType";
        public const string ReportType = "ReportType";
        public const string CompanyID = "CompanyID";
        public const string Basic = "Basic";
        public const string DA = "DA";
        public const string Head = "Head";
        public const string ColumnName = "ColumnName";
        public const string Difference = "Difference";
        public const string AbatedAmount = "AbatedAmount";
        public const string And = "And";
        public const string TDSHeaderId = "TDSHeaderId";
        public const string Total = "Total";
    }

    public static class TDSReportSetting
    {
        public const string OptionType = "OptionType";
        public const string ReportType = "ReportType";
    }

    /// <summary>
    /// These head names are upper case. A head text compared after ToUpper() can equal them, but a
    /// mixed-case text compared ordinally cannot.
    /// </summary>
    public static class ColumnHeadNames
    {
        public const string PERQUISITES = "PERQUISITES";
        public const string SALARY = "SALARY";
        public const string BALANCE = "BALANCE";
        public const string PROFESSIONTAX = "PROFESSIONTAX";
    }

    /// <summary>
    /// The four MastDB texts are distinct names. MonthlyDeductions is a prefix of
    /// PFMonthlyDeductions only after a leading PF is removed, so a Contains check for
    /// MonthlyDeductions also matches PFMonthlyDeductions.
    /// </summary>
    public static class MastDB
    {
        public const string MonthlyAllowances = "MonthlyAllowances";
        public const string MonthlyDeductions = "MonthlyDeductions";
        public const string TDSIncomeType = "TDSIncomeType";
        public const string PFMonthlyDeductions = "PFMonthlyDeductions";
    }
    /// <summary>
    /// SchDetailId here and MonthlyDeductionsDB.SchDetailID differ only in the case of the final d.
    /// Default string equality treats them as different keys.
    /// </summary>
    public static class SchDetailDB { public const string SchDetailId = "SchDetailId"; }

    public static class MonthlyDeductionsDB
    {
        public const string SchDetailID = "SchDetailID";
        public const string PFVoluntary = "PFVoluntary";
    }
    public static class MonthDB { public const string TDSHId = "TDSHId"; }

    /// <summary>
    /// The constants are grouped into nested static classes, so a caller writes
    /// StringFactory.TDSStringFactory.EmployeeNo. IsPreviousEmployer has the same text as
    /// FieldNameProperties.EmployeeCommonTable.IsPreviousEmployer.
    /// </summary>
    public static class StringFactory
    {
        public static class TDSStringFactory
        {
            public const string IsPreviousEmployer = "IsPreviousEmployer";
            public const string EmployeeNo = "EmployeeNo";
        }

        public static class CommonStringFactory
        {
            public const string QueryName = "QueryName";
            public const string SelectSettings = "SelectSettings";
            public const string SettingName = "SettingName";
            /// <summary>
            /// EmployeeID, TDS_EmpDetail.EmpID and Tds_Rent_Arrear_Table.EMP_ID are three different
            /// texts. An employee id stored under one is not found under the others.
            /// </summary>
            public const string EmployeeID = "EmployeeID";
        }
    }

    /// <summary>
    /// These table names differ from each other and from every TableName constant above.
    /// </summary>
    public static class CommonTableProperties
    {
        public const string SalaryDetailsTable = "SalaryDetailsTable";
        public const string EmployeeCommonTable = "EmployeeCommonTable";
        public const string TDS_ITDetail = "TDS_ITDetail";
        public const string TDS_ITMonthDetail = "TDS_ITMonthDetail";
        public const string Earnings_AmountTable = "Earnings_AmountTable";
        public const string TDS_EmpDependentDetail = "TDS_EmpDependentDetail";
    }
    public static class DAOClassProperties { public const string CommonDAO = "CommonDAO"; }

    /// <summary>
    /// CityCategoryB2 and CityCategoryB1_B2 are separate names. A match on CityCategoryB2 does not
    /// find CityCategoryB1_B2 by equality.
    /// </summary>
    public static class TDSConstantProperties
    {
        public const string CityCategoryB2 = "CityCategoryB2";
        public const string CityCategoryB1_B2 = "CityCategoryB1_B2";
        public const string HRA_RentArrear_ExcludedEmployees = "HRA_RentArrear_ExcludedEmployees";
        public const string RentBlFor_cur_month = "RentBlFor_cur_month";
        public const string TDS_Childreneducation_Travel_allowance = "TDS_Childreneducation_Travel_allowance";
        public const string TDS_Childreneducation_Hostel_allowance = "TDS_Childreneducation_Hostel_allowance";
        public const string Tds_Transport_ReceivingIncome = "Tds_Transport_ReceivingIncome";
        public const string TAG_VALUE = "TAG_VALUE";
    }

    /// <summary>
    /// The nested class names group columns by table, and each member text is the column name
    /// alone. For example, TDS_EmpDetail.Amount is just Amount.
    /// </summary>
    public static class FieldNameProperties
    {
        public static class EmployeeCommonTable
        {
            public const string IsCurrentEmployer = "IsCurrentEmployer";
            public const string IsPreviousEmployer = "IsPreviousEmployer";
            public const string EmployeeName = "EmployeeName";
            public const string EMP_CADRE = "EMP_CADRE";
        }

        public static class TDS_EmpDetail
        {
            public const string EmpID = "EmpID";
            public const string Attribute = "Attribute";
            public const string Amount = "Amount";
            public const string IsEmployer = "IsEmployer";
        }
        public static class TDS_Incvalue { public const string TDSIncValue = "TDSIncValue"; }

        /// <summary>
        /// Attribute has the same text as TDS_EmpDetail.Attribute. One constant would read the same
        /// column name in either table.
        /// </summary>
        public static class Tds_Rent_Arrear_Table
        {
            public const string EMP_ID = "EMP_ID";
            public const string Attribute = "Attribute";
            public const string APP_FY_YEAR = "APP_FY_YEAR";
        }

        public static class TDS_ERDetail
        {
            public const string NoOfChilds = "NoOfChilds";
            /// <summary>
            /// IsX_Cities and IsZ_Cities differ in one letter. Each is its own column.
            /// </summary>
            public const string IsX_Cities = "IsX_Cities";
            public const string IsZ_Cities = "IsZ_Cities";
        }

        /// <summary>
        /// IsZero, Limit and TDSCode are read as three separate columns of one row.
        /// </summary>
        public static class TDS_Master
        {
            public const string IsZero = "IsZero";
            public const string Limit = "Limit";
            public const string TDSCode = "TDSCode";
        }
    }

    public static class CommonConstantProperties
    {
        public const string PreviousEmployer = "PreviousEmployer";
        public const string Basic = "Basic";
        /// <summary>
        /// DearenssPay_Arrear extends DearenssPay with "_Arrear". A StartsWith check for
        /// DearenssPay accepts both, and only equality separates them.
        /// </summary>
        public const string DearenssPay_Arrear = "DearenssPay_Arrear";
        public const string DearenssPay = "DearenssPay";
        /// <summary>
        /// MMMM is the .NET custom format for the full month name. DateTime.ToString("MMMM") on a
        /// date in April gives "April" under an English culture and another word under other
        /// cultures.
        /// </summary>
        public const string DateFormat_MMMM = "MMMM";
    }

    /// <summary>
    /// All of these are int constants, so any division by them is integer division unless the other
    /// operand is decimal or floating point. For example, 100 / NumberOfMonths is 8, while 100m /
    /// NumberOfMonths is about 8.33.
    /// </summary>
    public static class NumericProperties
    {
        /// <summary>
        /// A yearly amount divided by it gives the monthly amount. For example, 72000 / 12 is 6000.
        /// </summary>
        public const int NumberOfMonths = 12;
        public const int Hundred = 100;
        public const int One = 1;
        public const int Seventy2K = 72000;
        public const int Two = 2;
        public const int TwoHundred = 200;
        /// <summary>
        /// ThreeTwoHundred equals Two × SixteenHundred, that is 2 × 1600 = 3200.
        /// </summary>
        public const int SixteenHundred = 1600;
        public const int ThreeTwoHundred = 3200;
    }
}
