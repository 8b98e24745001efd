/*
 * Three short interest type codes: NI, FI and IRB.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct InterestType
    {
        public const string NI = "NI";
        public const string FI = "FI";
        public const string IRB = "IRB";
    }
}
