/*
 * Three string codes naming head calculation kinds: FIXED, FORMULA and SLAB.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct HeadCalc
    {
        public const string FIXED = "FIXED";
        public const string FORMULA = "FORMULA";
        public const string SLAB = "SLAB";
    }
}
