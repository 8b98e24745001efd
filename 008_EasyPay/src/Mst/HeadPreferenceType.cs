/*
 * String codes for head preference types, each equal to its constant name. Most kinds come in
 * pairs: a base code and a variant formed by appending STATUTORY, e.g. MONTHLY and
 * MONTHLYSTATUTORY, or MONTHLYARREARS and MONTHLYARREARSSTATUTORY. ARREARS, ARREARSCONSTANT and
 * FNFSETTINGS have no such partner, so code that builds a statutory name by appending the suffix
 * would not find a matching constant for them.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct HeadPreferenceType
    {
        public const string ARREARS = "ARREARS";
        public const string ARREARSCONSTANT = "ARREARSCONSTANT";
        public const string MONTHLY = "MONTHLY";
        public const string MONTHLYSTATUTORY = "MONTHLYSTATUTORY";
        public const string MONTHLYARREARS = "MONTHLYARREARS";
        public const string MONTHLYARREARSSTATUTORY = "MONTHLYARREARSSTATUTORY";
        public const string SUPPLEMENTARY = "SUPPLEMENTARY";
        public const string SUPPLEMENTARYSTATUTORY = "SUPPLEMENTARYSTATUTORY";
        public const string OTHER = "OTHER";
        public const string OTHERSTATUTORY = "OTHERSTATUTORY";
        public const string FNF = "FNF";
        public const string FNFSTATUTORY = "FNFSTATUTORY";
        public const string LATEJOIN = "LATEJOIN";
        public const string LATEJOINSTATUTORY = "LATEJOINSTATUTORY";
        public const string ATTENDANCEARREARS = "ATTENDANCEARREARS";
        public const string ATTENDANCEARREARSSTATUTORY = "ATTENDANCEARREARSSTATUTORY";
        public const string FNFSETTINGS = "FNFSETTINGS";
    }
}
