/*
 * Three short interest charge codes: D, D3 and M.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct InterestChargeType
    {
        public const string D = "D";
        public const string D3 = "D3";
        public const string M = "M";
    }
}
