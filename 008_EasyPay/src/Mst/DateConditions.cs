/*
 * Holds four date-condition codes, each a string identical to its constant name.
 */
namespace EasyPay.Mst
{
    public struct DateConditions
    {
        public const string DOJ = "DOJ";
        public const string DOC = "DOC";
        public const string DOE = "DOE";
        public const string DOP = "DOP";
    }
}
