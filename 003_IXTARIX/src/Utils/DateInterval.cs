/*
 * With no explicit values, the members are numbered 0 (Year) to 6 (Second).
 */
namespace IXTARIX.Utils
{
    public enum DateInterval
    {
        Year,
        Month,
        Weekday,
        Day,
        Hour,
        Minute,
        Second
    }

}
