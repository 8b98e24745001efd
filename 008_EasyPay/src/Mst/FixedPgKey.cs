/*
 * Holds one fixed integer key, SalaryStructure, as a compile-time constant.
 */
namespace EasyPay.Mst
{
    public struct FixedPgKey
    {
        public const int SalaryStructure = 35;
    }
}
