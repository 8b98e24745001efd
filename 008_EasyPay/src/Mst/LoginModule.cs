/*
 * Login module codes; the TDS value matches HeadNature.TDS in spelling but belongs to a different
 * struct.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct LoginModule
    {
        public const string MSS = "MSS";
        public const string ESS = "ESS";
        public const string EP = "EP";
        public const string TA = "TA";
        public const string TDS = "TDS";
        public const string RCR = "RCR";
    }
}
