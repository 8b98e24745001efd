/*
 * Holds group names in mixed case; "chaptervi" is all lower case, so case-sensitive matches must
 * use it exactly.
 */
namespace IXTARIX.Mst
{
    public struct TDSheadlistgroups
    {
        public const string Salary = "Salary";

        public const string Allowance = "Allowance";

        public const string Perks = "Perks";

        public const string chaptervi = "chaptervi";

        public const string PFT = "PFT";

        public const string TDS = "TDS";
    }
}
