/*
 * Two string codes separating holidays from weekly offs.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct HolidayType
    {
        public const string Holiday = "Holiday";
        public const string WeeklyOff = "WeeklyOff";
    }
}
