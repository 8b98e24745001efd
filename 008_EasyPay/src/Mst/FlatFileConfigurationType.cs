/*
 * Codes for flat-file configuration kinds; the stored values differ from the constant names, e.g.
 * InOutLog holds "DailyInOutLog".
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct FlatFileConfigurationType
    {
        public const string AttendanceLog = "AttendanceTimeLog";
        public const string InOutLog = "DailyInOutLog";
        public const string DateWise = "DateWiseAttendance";
    }
}
