/*
 * Maps descriptive field names to three-letter codes, so the stored values are DPL, DPH or DWO.
 */
namespace EasyPay.Mst
{
    public struct DeductDaysFromDenominator
    {
        public const string DeductPaidLeave = "DPL";
        public const string DeductPaidHolidays = "DPH";
        public const string DeductWeeklyOffs = "DWO";
    }
}
