/*
 * Holds capitalised option keys: metro or non-metro, two bands written with '>' characters,
 * others, and owned or leased.
 */
namespace IXTARIX.Mst
{
    public struct TDSInformationType
    {
        public const string Metro = "METRO";

        public const string NonMetro = "NONMETRO";

        public const string G25lac = ">25LAC";

        public const string _10lacto25lac = "10LAC>25LAC";

        public const string Others = "OTHERS";

        public const string Owned = "OWNED";

        public const string Leased = "LEASED";
    }
}
