/*
 * Holds short head codes, mostly abbreviations. They differ from the longer keys in
 * TDSDeclarationLists except for DA, BONUS and the transport allowance key.
 */
namespace IXTARIX.Mst
{
    public struct TDSHeadLists
    {
        public const string BasicSalary = "BS";

        public const string DAForming = "DA";

        public const string FeesAsTurnOver = "FEES";

        public const string RentFreeAccomodation = "RFA";

        /// <summary>
        /// "RFA" is a prefix of "RFAR", so only a full comparison separates the two.
        /// </summary>
        public const string RentFreeAccomodationRecovered = "RFAR";

        public const string Bonus = "BONUS";

        public const string StatutoryProvidentFund = "SPF";

        public const string RecognisedProvidentFund = "RPF";

        public const string LifeInsurancePremium = "LIC";

        /// <summary>
        /// The five AOD codes differ only in the digit after "AOD".
        /// </summary>
        public const string AnyOtherDeduction1 = "AOD180C";

        public const string AnyOtherDeduction2 = "AOD280C";

        public const string AnyOtherDeduction3 = "AOD380C";

        public const string AnyOtherDeduction4 = "AOD480C";

        public const string AnyOtherDeduction5 = "AOD580C";

        public const string TDS = "TDS";

        public const string ProfessionTax = "PFT";

        public const string TRANSPORTALLOWANCERESIDENCEOFFICE = "TRANSPORTALLOWANCERESIDENCEOFFICE";
    }
}
