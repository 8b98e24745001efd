/*
 * Holds the one calculation-type key, "YEARLY", written in capitals.
 */
namespace IXTARIX.Mst
{
    public struct TDSHRACalcType
    {
        public const string Yearly = "YEARLY";
    }
}
