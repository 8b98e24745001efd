/*
 * Two accrual codes, FIXED and FORMULA, each a string equal to its name.
 */
namespace EasyPay.Mst
{
    public struct AccrualType
    {
        public const string FIXED = "FIXED";
        public const string FORMULA = "FORMULA";
    }
}
