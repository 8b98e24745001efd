/*
 * Holds time log column header texts; unlike the field names, the values contain spaces, so
 * lookups must use these exact strings.
 */
namespace EasyPay.Core
{
    public struct TimeLogColumnName
    {
        public const string EmployeeCode = "Employee Code";

        public const string EmployeeDeviceCode = "Employee Device Code";

        public const string LogTime = "Log Time";

        public const string LogIP = "Log IP";

        public const string DownLoadTime = "Download Time";
    }
}
