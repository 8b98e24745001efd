using System.Web;

namespace EasyPay.Mst
{
    /// <summary>
    /// Head nature codes, each value equal to its constant name; LI and L are separate codes
    /// despite the shared letter.
    /// </summary>
    public struct HeadNature
    {
        public const string ESIC = "ESIC";
        public const string N = "N";
        public const string L = "L";
        public const string PF = "PF";
        public const string PT = "PT";
        public const string TDS = "TDS";
        public const string LI = "LI";
        public const string LWF = "LWF";
    }
}
