/*
 * Defines fixed string codes for the TDS settings, grouped into structs that hold only constants:
 * short head codes, an HRA calculation type, information-type choices, a long list of declaration
 * item codes, and group names. None of the structs has fields or methods, so nothing is shared at
 * run time, and because C# inlines const values, each code is compiled into every place that reads
 * it. Several codes are the same string across structs. For example, "HOUSERENTALLOWANCE" and
 * "TRANSPORTALLOWANCERESIDENCEOFFICE" appear in both the head list and the declaration list, so
 * editing one without the other makes the two lists disagree. The parentheses around many values
 * do not change them.
 */
namespace CALDABEX.Mst
{
	#region TDSHeadLists
	/// <summary>
	/// Short head codes for the same items match the declaration list in some cases and differ in
	/// others. BasicSalary is "BS" here but "BASICSALARY" in TDSDeclarationLists, while Bonus is
	/// "BONUS" in both and DAForming is "DA" in both.
	/// </summary>
	public struct TDSHeadLists
	{
		#region declaration
		public const string BasicSalary = ("BS");
		public const string DAForming = ("DA");
		public const string FeesAsTurnOver = ("FEES");
		public const string RentFreeAccomodation = ("RFA");
		public const string RentFreeAccomodationRecovered = ("RFAR");
		public const string Bonus = ("BONUS");
		public const string StatutoryProvidentFund = ("SPF");
		public const string RecognisedProvidentFund = ("RPF");
		public const string LifeInsurancePremium = ("LIC");
		/// <summary>
		/// The five AnyOtherDeduction codes differ only in their digit. Keep each value distinct,
		/// since two equal const strings compare equal and cannot be told apart.
		/// </summary>
		public const string AnyOtherDeduction1 = ("AOD180C");
		public const string AnyOtherDeduction2 = ("AOD280C");
		public const string AnyOtherDeduction3 = ("AOD380C");
		public const string AnyOtherDeduction4 = ("AOD480C");
		public const string AnyOtherDeduction5 = ("AOD580C");
		/// <summary>
		/// TDS and ProfessionTax ("PFT") have the same values as TDSheadlistgroups.TDS and
		/// TDSheadlistgroups.PFT, so a head code and a group name can compare equal.
		/// </summary>
		public const string TDS = ("TDS");
		public const string ProfessionTax = ("PFT");
		/// <summary>
		/// The last two entries use full upper-case names instead of short codes, the same strings
		/// as the matching TDSDeclarationLists members.
		/// </summary>
		public const string TRANSPORTALLOWANCERESIDENCEOFFICE = "TRANSPORTALLOWANCERESIDENCEOFFICE";
		public const string HouseRentAllowance = "HOUSERENTALLOWANCE";
		#endregion
	}
	#endregion

	#region TDSYearMonthList
	/// <summary>
	/// Only the YEARLY calculation type is defined.
	/// </summary>
	public struct TDSHRACalcType
	{
		public const string Yearly = "YEARLY";
	}
	#endregion

	#region TDSInformationType
	/// <summary>
	/// Seven codes sit in one flat list, and nothing in the struct says which of them belong
	/// together, so callers choose the applicable ones.
	/// </summary>
	public struct TDSInformationType
	{
		#region declaration
		public const string Metro = ("METRO");
		public const string NonMetro = ("NONMETRO");
		public const string G25lac = (">25LAC");
		public const string _10lacto25lac = ("10LAC>25LAC");
		public const string Others = ("OTHERS");
		public const string Owned = ("OWNED");
		public const string Leased = ("LEASED");
		#endregion
	}
	#endregion

	#region TDSDeclarationLists
	/// <summary>
	/// Most values are exactly the member name in upper case, but not all of them:
	/// DAFormingPartOfSalary is "DA", so never derive a value from a member name.
	/// </summary>
	public struct TDSDeclarationLists
	{
		#region declaration
		public const string BasicSalary = ("BASICSALARY");
		public const string DAFormingPartOfSalary = ("DA");
		public const string DANotFormingPartOfSalary = ("DANOTFORMINGPARTOFSALARY");
		public const string FeesandCommissionasofturnover = ("FEESANDCOMMISSIONASOFTURNOVER");
		public const string FeesandCommissionOtherwise = ("FEESANDCOMMISSIONOTHERWISE");
		public const string AdvanceSalary = ("ADVANCESALARY");
		public const string ArrearsofSalary = ("ARREARSOFSALARY");
		public const string LeaveEncashmentWhileInService = ("LEAVEENCASHMENTWHILEINSERVICE");
		public const string Leaveencashmentwhileinservicepreceedingyear = ("LEAVEENCASHMENTWHILEINSERVICEPRECEEDINGYEAR");
		public const string Leaveencashmentonretirement = ("LEAVEENCASHMENTONRETIREMENT");
		public const string Salaryinlieuofnotice = ("SALARYINLIEUOFNOTICE");
		public const string Bonus = ("BONUS");
		public const string Gratuity = ("GRATUITY");
		public const string MonthlyPension = ("MONTHLYPENSION");
		public const string CommutedPension = ("COMMUTEDPENSION");
		public const string AnnuityfromEmployer = ("ANNUITYFROMEMPLOYER");
		public const string Annualaccreationtoprovidentfundemployercontribution = ("ANNUALACCREATIONTOPROVIDENTFUNDEMPLOYERCONTRIBUTION");
		public const string ProvidentFundInterestCredited = ("PROVIDENTFUNDINTERESTCREDITED");
		public const string RetrenchmentCompensation = ("RETRENCHMENTCOMPENSATION");
		public const string Remunerationforextrawork = ("REMUNERATIONFOREXTRAWORK");
		public const string VoluntaryPayment = ("VOLUNTARYPAYMENT");
		public const string SalaryfromUNO = ("SALARYFROMUNO");
		public const string SalaryToForeigntechnician = ("SALARYTOFOREIGNTECHNICIAN");
		public const string Salarytoaforeigndiplomat = ("SALARYTOAFOREIGNDIPLOMAT");
		public const string PaymentreceivedonVoluntaryretirementseperation = ("PAYMENTRECEIVEDONVOLUNTARYRETIREMENTSEPERATION");
		public const string LumpsumPaymentreceivedfromunrecognisedProvidentFund = ("LUMPSUMPAYMENTRECEIVEDFROMUNRECOGNISEDPROVIDENTFUND");
		public const string ProfessionaltaxPaidbyemployer = ("PROFESSIONALTAXPAIDBYEMPLOYER");
		public const string IncomeTaxpaidbyemployer = ("INCOMETAXPAIDBYEMPLOYER");
		public const string SumreceivedunderKeymanPolicyincludingBonus = ("SUMRECEIVEDUNDERKEYMANPOLICYINCLUDINGBONUS");
		public const string Taxablesalarypaidbythepreviousemployer = ("TAXABLESALARYPAIDBYTHEPREVIOUSEMPLOYER");
		public const string HouseRentAllowance = ("HOUSERENTALLOWANCE");
		public const string CityCompensatoryAllowance = ("CITYCOMPENSATORYALLOWANCE");
		public const string EnterTainmentAllowanceA = ("ENTERTAINMENTALLOWANCEA");
		public const string TiffinAllowance = ("TIFFINALLOWANCE");
		public const string FixedMedicalAllowance = ("FIXEDMEDICALALLOWANCE");
		public const string ServantAllownace = ("SERVANTALLOWNACE");
		public const string AllowancetoHighCourtJudges = ("ALLOWANCETOHIGHCOURTJUDGES");
		public const string AllowanceFromUNO = ("ALLOWANCEFROMUNO");
		public const string CompensatoryAllowanceunderarticle222ofPrivateConstitu = ("COMPENSATORYALLOWANCEUNDERARTICLE222OFPRIVATECONSTITU");
		public const string TravelAllowance = ("TRAVELALLOWANCE");
		public const string TransferAllowance = ("TRANSFERALLOWANCE");
		public const string ConveyanceAllowance = ("CONVEYANCEALLOWANCE");
		public const string HelperfordutyAllowance = ("HELPERFORDUTYALLOWANCE");
		public const string AcademicResearchProfessionalencouragement = ("ACADEMICRESEARCHPROFESSIONALENCOURAGEMENT");
		public const string UniformAllowance = ("UNIFORMALLOWANCE");
		public const string SpecialCompensatoryHighAltitudeUncongenialSnowBoundAr = ("SPECIALCOMPENSATORYHIGHALTITUDEUNCONGENIALSNOWBOUNDAR");
		public const string BorderRemoteLocalityDifficultDisturbedArea = ("BORDERREMOTELOCALITYDIFFICULTDISTURBEDAREA");
		public const string TribalAreasScheduledAreasAllowance = ("TRIBALAREASSCHEDULEDAREASALLOWANCE");
		public const string DutyTransportationAllowance = ("DUTYTRANSPORTATIONALLOWANCE");
		public const string ChildrenEducationAllowance = ("CHILDRENEDUCATIONALLOWANCE");
		public const string ChildrenEducationAllowanceHostel = ("CHILDRENEDUCATIONALLOWANCEHOSTEL");
		public const string CompensatoryFieldAreaAllowance = ("COMPENSATORYFIELDAREAALLOWANCE");
		public const string CompensatoryModifiedFieldAreaAllowance = ("COMPENSATORYMODIFIEDFIELDAREAALLOWANCE");
		public const string CounterInsurgencyAllowanceArmedForces = ("COUNTERINSURGENCYALLOWANCEARMEDFORCES");
		public const string TransportAllowanceResidenceOffice = ("TRANSPORTALLOWANCERESIDENCEOFFICE");
		public const string UndergroundAllowance = ("UNDERGROUNDALLOWANCE");
		public const string LunchDinnerRefreshmentAllowance = ("LUNCHDINNERREFRESHMENTALLOWANCE");
		public const string HighAltitudeuncongenialclimateAllowanceArmedForces = ("HIGHALTITUDEUNCONGENIALCLIMATEALLOWANCEARMEDFORCES");
		public const string SpecialCompensatoryhighlyactivefieldareaAllowanceArme = ("SPECIALCOMPENSATORYHIGHLYACTIVEFIELDAREAALLOWANCEARME");
		public const string IslandDutyAllowanceArmedForces = ("ISLANDDUTYALLOWANCEARMEDFORCES");
		public const string AnyOtherSalary = ("ANYOTHERSALARY");
		public const string AnyOtherAllowance = ("ANYOTHERALLOWANCE");
		public const string AnyOtherExemptAllowance = ("ANYOTHEREXEMPTALLOWANCE");
		public const string AnyOtherExemptAllowanceNoLimit = ("ANYOTHEREXEMPTALLOWANCENOLIMIT");
		/// <summary>
		/// This is the only value in the list that contains a space ("MEDICAL REIMBURSEMENT"), so
		/// removing spaces from input before comparing would no longer match it.
		/// </summary>
		public const string MedicalReimbursement = ("MEDICAL REIMBURSEMENT");
		public const string LTA = ("LTA");
		public const string AnyOtherPerks = ("ANYOTHERPERKS");
		public const string SuperAnnuationFundEmployerContribution = ("SUPERANNUATIONFUNDEMPLOYERCONTRIBUTION");
		public const string ProfessionTax = ("PROFESSIONTAX");
		#endregion
	}
	#endregion

	#region TDSChkheadlistrblstatus
	/// <summary>
	/// Group names are mixed or lower case, unlike every other code in this file, and C# string
	/// equality is case-sensitive by default, so "Salary" does not equal "SALARY".
	/// </summary>
	public struct TDSheadlistgroups
	{
		#region declaration
		public const string Salary = ("Salary");
		public const string Allowance = ("Allowance");
		public const string Perks = ("Perks");
		public const string chaptervi = ("chaptervi");
		public const string PFT = ("PFT");
		public const string TDS = ("TDS");
		#endregion
	}
	#endregion
}
