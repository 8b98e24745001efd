/*
 * Holds the capitalised keys for salary, allowance and perk declaration items, plus a
 * profession-tax key. Most values are the member name in capitals with no spaces, letter for
 * letter, even where the name stops mid-word. DAFormingPartOfSalary and MedicalReimbursement do
 * not follow that pattern. Several values equal constants in TDSHeadLists or PerksList, and some
 * are prefixes of others, so matching must compare whole strings to tell items apart.
 */
namespace IXTARIX.Mst
{
    public struct TDSDeclarationLists
    {
        /// <summary>
        /// "BASICSALARY" is not the same key as TDSHeadLists.BasicSalary, which is "BS".
        /// </summary>
        public const string BasicSalary = "BASICSALARY";

        /// <summary>
        /// The value is just "DA", the same string as TDSHeadLists.DAForming. It is also the first
        /// two letters of DANotFormingPartOfSalary, so StartsWith("DA") would match both items.
        /// </summary>
        public const string DAFormingPartOfSalary = "DA";

        public const string DANotFormingPartOfSalary = "DANOTFORMINGPARTOFSALARY";

        public const string FeesandCommissionasofturnover = "FEESANDCOMMISSIONASOFTURNOVER";

        public const string FeesandCommissionOtherwise = "FEESANDCOMMISSIONOTHERWISE";

        public const string AdvanceSalary = "ADVANCESALARY";

        public const string ArrearsofSalary = "ARREARSOFSALARY";

        public const string LeaveEncashmentWhileInService = "LEAVEENCASHMENTWHILEINSERVICE";

        /// <summary>
        /// LeaveEncashmentWhileInService's value is a prefix of this one, so only a full comparison
        /// tells the two apart.
        /// </summary>
        public const string Leaveencashmentwhileinservicepreceedingyear = "LEAVEENCASHMENTWHILEINSERVICEPRECEEDINGYEAR";

        public const string Leaveencashmentonretirement = "LEAVEENCASHMENTONRETIREMENT";

        public const string Salaryinlieuofnotice = "SALARYINLIEUOFNOTICE";

        /// <summary>
        /// Same string as TDSHeadLists.Bonus.
        /// </summary>
        public const string Bonus = "BONUS";

        public const string Gratuity = "GRATUITY";

        public const string MonthlyPension = "MONTHLYPENSION";

        public const string CommutedPension = "COMMUTEDPENSION";

        public const string AnnuityfromEmployer = "ANNUITYFROMEMPLOYER";

        public const string Annualaccreationtoprovidentfundemployercontribution = "ANNUALACCREATIONTOPROVIDENTFUNDEMPLOYERCONTRIBUTION";

        public const string ProvidentFundInterestCredited = "PROVIDENTFUNDINTERESTCREDITED";

        public const string RetrenchmentCompensation = "RETRENCHMENTCOMPENSATION";

        public const string Remunerationforextrawork = "REMUNERATIONFOREXTRAWORK";

        public const string VoluntaryPayment = "VOLUNTARYPAYMENT";

        public const string SalaryfromUNO = "SALARYFROMUNO";

        public const string SalaryToForeigntechnician = "SALARYTOFOREIGNTECHNICIAN";

        public const string Salarytoaforeigndiplomat = "SALARYTOAFOREIGNDIPLOMAT";

        public const string PaymentreceivedonVoluntaryretirementseperation = "PAYMENTRECEIVEDONVOLUNTARYRETIREMENTSEPERATION";

        public const string LumpsumPaymentreceivedfromunrecognisedProvidentFund = "LUMPSUMPAYMENTRECEIVEDFROMUNRECOGNISEDPROVIDENTFUND";

        public const string ProfessionaltaxPaidbyemployer = "PROFESSIONALTAXPAIDBYEMPLOYER";

        public const string IncomeTaxpaidbyemployer = "INCOMETAXPAIDBYEMPLOYER";

        public const string SumreceivedunderKeymanPolicyincludingBonus = "SUMRECEIVEDUNDERKEYMANPOLICYINCLUDINGBONUS";

        public const string Taxablesalarypaidbythepreviousemployer = "TAXABLESALARYPAIDBYTHEPREVIOUSEMPLOYER";

        public const string HouseRentAllowance = "HOUSERENTALLOWANCE";

        public const string CityCompensatoryAllowance = "CITYCOMPENSATORYALLOWANCE";

        public const string EnterTainmentAllowanceA = "ENTERTAINMENTALLOWANCEA";

        public const string TiffinAllowance = "TIFFINALLOWANCE";

        public const string FixedMedicalAllowance = "FIXEDMEDICALALLOWANCE";

        public const string ServantAllownace = "SERVANTALLOWNACE";

        public const string AllowancetoHighCourtJudges = "ALLOWANCETOHIGHCOURTJUDGES";

        public const string AllowanceFromUNO = "ALLOWANCEFROMUNO";

        /// <summary>
        /// The value ends mid-word, exactly as the member name does, so a key built from the full
        /// phrase would not match.
        /// </summary>
        public const string CompensatoryAllowanceunderarticle222ofPrivateConstitu = "COMPENSATORYALLOWANCEUNDERARTICLE222OFPRIVATECONSTITU";

        public const string TravelAllowance = "TRAVELALLOWANCE";

        public const string TransferAllowance = "TRANSFERALLOWANCE";

        public const string ConveyanceAllowance = "CONVEYANCEALLOWANCE";

        public const string HelperfordutyAllowance = "HELPERFORDUTYALLOWANCE";

        public const string AcademicResearchProfessionalencouragement = "ACADEMICRESEARCHPROFESSIONALENCOURAGEMENT";

        public const string UniformAllowance = "UNIFORMALLOWANCE";

        /// <summary>
        /// This value and SpecialCompensatoryhighlyactivefieldareaAllowanceArme's also stop
        /// mid-word, matching their member names letter for letter.
        /// </summary>
        public const string SpecialCompensatoryHighAltitudeUncongenialSnowBoundAr = "SPECIALCOMPENSATORYHIGHALTITUDEUNCONGENIALSNOWBOUNDAR";

        public const string BorderRemoteLocalityDifficultDisturbedArea = "BORDERREMOTELOCALITYDIFFICULTDISTURBEDAREA";

        public const string TribalAreasScheduledAreasAllowance = "TRIBALAREASSCHEDULEDAREASALLOWANCE";

        public const string DutyTransportationAllowance = "DUTYTRANSPORTATIONALLOWANCE";

        /// <summary>
        /// CHILDRENEDUCATIONALLOWANCE is a prefix of the hostel variant on the next constant.
        /// </summary>
        public const string ChildrenEducationAllowance = "CHILDRENEDUCATIONALLOWANCE";

        public const string ChildrenEducationAllowanceHostel = "CHILDRENEDUCATIONALLOWANCEHOSTEL";

        public const string CompensatoryFieldAreaAllowance = "COMPENSATORYFIELDAREAALLOWANCE";

        public const string CompensatoryModifiedFieldAreaAllowance = "COMPENSATORYMODIFIEDFIELDAREAALLOWANCE";

        public const string CounterInsurgencyAllowanceArmedForces = "COUNTERINSURGENCYALLOWANCEARMEDFORCES";

        /// <summary>
        /// Same string as TDSHeadLists.TRANSPORTALLOWANCERESIDENCEOFFICE.
        /// </summary>
        public const string TransportAllowanceResidenceOffice = "TRANSPORTALLOWANCERESIDENCEOFFICE";

        public const string UndergroundAllowance = "UNDERGROUNDALLOWANCE";

        public const string LunchDinnerRefreshmentAllowance = "LUNCHDINNERREFRESHMENTALLOWANCE";

        public const string HighAltitudeuncongenialclimateAllowanceArmedForces = "HIGHALTITUDEUNCONGENIALCLIMATEALLOWANCEARMEDFORCES";

        public const string SpecialCompensatoryhighlyactivefieldareaAllowanceArme = "SPECIALCOMPENSATORYHIGHLYACTIVEFIELDAREAALLOWANCEARME";

        public const string IslandDutyAllowanceArmedForces = "ISLANDDUTYALLOWANCEARMEDFORCES";

        /// <summary>
        /// "ANYOTHERSALARY" and "ANYOTHERALLOWANCE" share only "ANYOTHER", so neither is a prefix
        /// of the other.
        /// </summary>
        public const string AnyOtherSalary = "ANYOTHERSALARY";

        public const string AnyOtherAllowance = "ANYOTHERALLOWANCE";

        public const string AnyOtherExemptAllowance = "ANYOTHEREXEMPTALLOWANCE";

        /// <summary>
        /// Differs from AnyOtherExemptAllowance only by the trailing NOLIMIT, so a prefix match on
        /// the shorter key also catches this one.
        /// </summary>
        public const string AnyOtherExemptAllowanceNoLimit = "ANYOTHEREXEMPTALLOWANCENOLIMIT";

        /// <summary>
        /// This is the only value here with a space inside it, and it differs in case from
        /// PerksList.MedicalReimbursement.
        /// </summary>
        public const string MedicalReimbursement = "MEDICAL REIMBURSEMENT";

        /// <summary>
        /// Same string as PerksList.LTA.
        /// </summary>
        public const string LTA = "LTA";

        /// <summary>
        /// Not equal to PerksList.AnyOtherPerks, which is "Any Other Perks" with spaces and mixed
        /// case.
        /// </summary>
        public const string AnyOtherPerks = "ANYOTHERPERKS";

        /// <summary>
        /// Differs from TDSHeadLists.ProfessionTax, which is "PFT".
        /// </summary>
        public const string ProfessionTax = "PROFESSIONTAX";
    }
}
