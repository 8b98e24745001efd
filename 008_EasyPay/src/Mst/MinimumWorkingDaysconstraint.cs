/*
 * Two-letter codes whose names spell out each day kind, e.g. PaidLeave holds "PL".
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct MinimumWorkingDaysconstraint
    {
        public const string PhysicalPresense = "PP";
        public const string PaidLeave = "PL";
        public const string PaidHolidays = "PH";
        public const string WeeklyOffs = "WO";
    }
}
