/*
 * Single-letter head type codes D, E, M, S and V, each equal to its name.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct HeadType
    {
        public const string D = "D";

        public const string E = "E";

        public const string M = "M";

        public const string S = "S";

        public const string V = "V";
    }
}
