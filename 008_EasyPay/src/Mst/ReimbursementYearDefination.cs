/*
 * Year definition codes; mixed-case names map to upper-case values, e.g. Financial holds
 * "FINANCIAL".
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct ReimbursementYearDefination
    {
        public const string Financial = "FINANCIAL";
        public const string Calendar = "CALENDAR";
        public const string Customised = "CUSTOMISED";
    }
}
