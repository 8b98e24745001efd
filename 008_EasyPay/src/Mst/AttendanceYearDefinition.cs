/*
 * Gives two year-definition codes, CALENDAR and FINANCIAL, each valued as its name.
 */
namespace EasyPay.Mst
{
    public struct AttendanceYearDefinition
    {
        public const string CALENDAR = "CALENDAR";
        public const string FINANCIAL = "FINANCIAL";
    }
}
