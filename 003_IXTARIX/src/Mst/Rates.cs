/*
 * Holds fixed numeric limits and rates: surcharge thresholds of 5,000,000 and 10,000,000, three
 * rates given as whole numbers, and two investment caps.
 */
namespace IXTARIX.Mst
{
    public struct Rates
    {
        public const double LimitforSurcharge = 10000000.0;

        public const double LimitforSurchargeFirstSlab = 5000000.0;

        public const double SurchargeRate = 15.0;

        public const double SurchargeRateSlab1 = 10.0;

        public const double EduCessRate = 3.0;

        public const double InvestmentLimit = 150000.0;

        public const double LongTermInvestmentLimit = 20000.0;
    }
}
