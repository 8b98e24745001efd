/*
 * Lists lower-case report format codes, four of them file extensions such as pdf and xls, plus
 * rptvw.
 */
namespace EasyPay.Mst
{
    public struct DefaultReportFormats
    {
        public const string htm = "htm";
        public const string pdf = "pdf";
        public const string doc = "doc";
        public const string xls = "xls";
        public const string rptvw = "rptvw";
    }
}
