// The field names, parameter keys, filters and state codes that the perquisite formulas
// (TDSFunctions.Perquisites) read from IXTARIX.Model.Constant, which is not part of this source. Their texts
// are not known: each holds its own name, so a key written and read under one name meets; the
// state codes that the formulas compare after ToUpper() hold their name in capitals.
namespace IXTARIX.Model.Constant
{
    /// <summary>
    /// These keys are const, so a caller in another assembly copies each text into itself when it
    /// is compiled. A changed value here reaches that caller only after the caller is rebuilt.
    /// </summary>
    public static class FieldNames
    {
        /// <summary>
        /// The Suffix members give a longer key when appended to another one. For example, "Basic"
        /// + AmountSuffix gives BasicAmountSuffix, because each suffix text equals its member name.
        /// </summary>
        public const string AmountSuffix = "AmountSuffix";
        public const string FieldTaxYear = "FieldTaxYear";
        public const string FieldYearMonth = "FieldYearMonth";
        public const string FieldformulaExemption = "FieldformulaExemption";
        /// <summary>
        /// This text extends FieldformulaExemption by "Amount", and default string equality is
        /// exact. So a lookup under one of the two keys does not find a value stored under the
        /// other.
        /// </summary>
        public const string FieldformulaExemptionAmount = "FieldformulaExemptionAmount";
        public const string FieldformulaMinimum = "FieldformulaMinimum";
        /// <summary>
        /// The text keeps the underscore and lower-case "state_type" exactly as written. An ordinal
        /// lookup has to use this spelling.
        /// </summary>
        public const string Fieldstate_type = "Fieldstate_type";
        public const string FieldstdDuties = "FieldstdDuties";
        public const string Fieldyear = "Fieldyear";
        public const string FormulaNameFilter1 = "FormulaNameFilter1";
        public const string IAmount = "IAmount";
        public const string LTASuffix = "LTASuffix";
        public const string LimitSuffix = "LimitSuffix";
        public const string MinimumAmountSuffix = "MinimumAmountSuffix";
        public const string MinimumOfActualSuffix = "MinimumOfActualSuffix";
        public const string MinimumSalary = "MinimumSalary";
        public const string NetAmount = "NetAmount";
        public const string QualifyAmount = "QualifyAmount";
        public const string TotalAmount = "TotalAmount";
    }

    /// <summary>
    /// The three filter texts differ from each other, so all three can sit as separate entries in
    /// one hash.
    /// </summary>
    public static class Filters
    {
        public const string InterestMonthFilter = "InterestMonthFilter";
        public const string LoanIdFilter = "LoanIdFilter";
        public const string RecoveryMonthFilter = "RecoveryMonthFilter";
    }

    /// <summary>
    /// These month texts are mixed case, unlike the upper-case state codes. An upper-cased input
    /// such as APRIL does not equal April under ordinal comparison, so compare in the same casing
    /// or case-insensitively.
    /// </summary>
    public static class MonthsCodes
    {
        public const string April = "April";
        /// <summary>
        /// AprilSuffix and MarchSuffix contain April and March as prefixes. A StartsWith check for
        /// April also accepts AprilSuffix, while exact equality keeps the two apart.
        /// </summary>
        public const string AprilSuffix = "AprilSuffix";
        public const string March = "March";
        public const string MarchSuffix = "MarchSuffix";
        public const string May = "May";
        public const string October = "October";
    }

    /// <summary>
    /// FilterLocationId and LocationId are different texts. A value stored under one key is not
    /// returned when the hash is read under the other.
    /// </summary>
    public static class Parameters
    {
        public const string EmpSalaryMedicalAmt = "EmpSalaryMedicalAmt";
        public const string EmpSalaryMedicalIncome = "EmpSalaryMedicalIncome";
        public const string EmpTotMedicalIncome = "EmpTotMedicalIncome";
        public const string FilterLocationId = "FilterLocationId";
        public const string LocationId = "LocationId";
        public const string ProjectionFlag = "ProjectionFlag";
    }

    /// <summary>
    /// Six members hold upper-case text: Child, India, Maternity, OutSide, OutSideIndia and
    /// PostGraduateChild. The rest hold their mixed-case name, so only those six can equal a value
    /// that has been passed through ToUpper().
    /// </summary>
    public static class StateTypes
    {
        public const string Adult = "Adult";
        public const string Allowance = "Allowance";
        public const string Building = "Building";
        public const string Child = "CHILD";
        public const string Fixed = "Fixed";
        public const string FixedInterest = "FixedInterest";
        public const string India = "INDIA";
        public const string Indian = "Indian";
        public const string LWP = "LWP";
        public const string Maternity = "MATERNITY";
        public const string MedicalLoan = "MedicalLoan";
        /// <summary>
        /// OutSide and Outside differ only in the case of one letter, and their texts differ too.
        /// For example, "Outside".ToUpper() gives OUTSIDE, which equals OutSide but not Outside.
        /// </summary>
        public const string OutSide = "OUTSIDE";
        /// <summary>
        /// OUTSIDE is a prefix of OUTSIDEINDIA, so a StartsWith check for OutSide also accepts
        /// OutSideIndia. Only exact equality separates them.
        /// </summary>
        public const string OutSideIndia = "OUTSIDEINDIA";
        public const string Outside = "Outside";
        public const string PercentInterest = "PercentInterest";
        /// <summary>
        /// The text ends in CHILD, so a Contains or EndsWith check for Child also matches this
        /// code. An equality test keeps the two apart.
        /// </summary>
        public const string PostGraduateChild = "POSTGRADUATECHILD";
        public const string Reimbursement = "Reimbursement";
        public const string Supreme = "Supreme";
        public const string WithinCity = "WithinCity";
        /// <summary>
        /// Yes is mixed case, so an upper-cased YES does not equal it under ordinal comparison.
        /// </summary>
        public const string Yes = "Yes";
    }
}
