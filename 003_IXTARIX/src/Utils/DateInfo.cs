/*
 * Maps a month name to the first and last day of that month in a financial year that runs April to
 * March, and returns each date as a year-month-day string. AppManager.StartYear supplies the year
 * for April through December, and AppManager.EndYear supplies it for January through March.
 * GetYearStart and GetYearEnd match the same exact, case-sensitive month keys, so a key added to
 * one must also be added to the other. DateDiff counts whole intervals between two DateTimes and
 * uses Fix to truncate fractional spans toward zero.
 */
using System;

namespace IXTARIX.Utils
{
    public class DateInfo
    {
        /// <summary>
        /// The keys mix full names (April, February, June) with short forms (Jan, Mar, Aug). Any
        /// other spelling, such as "Apr" or "april", falls through to the final return.
        /// </summary>
        public static string GetYearStart(string monthName)
        {
            if (monthName == "April")
            {
                return AppManager.StartYear + "-04-01";
            }
            else if (monthName == "February")
            {
                if (DateTime.IsLeapYear(AppManager.EndYear))
                {
                    return AppManager.EndYear + "-02-01";
                }
                return AppManager.EndYear + "-02-01";
            }
            else if (monthName == "Jan")
            {
                return AppManager.EndYear + "-01-01";
            }
            else if (monthName == "December")
            {
                return AppManager.StartYear + "-12-01";
            }
            else if (monthName == "Mar")
            {
                return AppManager.EndYear + "-03-01";
            }
            else if (monthName == "May")
            {
                return AppManager.StartYear + "-05-01";
            }
            else if (monthName == "June")
            {
                return AppManager.StartYear + "-06-01";
            }
            else if (monthName == "July")
            {
                return AppManager.StartYear + "-07-01";
            }
            else if (monthName == "Aug")
            {
                return AppManager.StartYear + "-08-01";
            }
            else if (monthName == "Sep")
            {
                return AppManager.StartYear + "-09-01";
            }
            else if (monthName == "Oct")
            {
                return AppManager.StartYear + "-10-01";
            }
            else if (monthName == "Nov")
            {
                return AppManager.StartYear + "-11-01";
            }
            
            // An unmatched name yields the 30th of November in EndYear.
            return AppManager.EndYear + "-11-30";
        }
        public static string GetYearEnd(string monthName)
        {
            if (monthName == "April")
            {
                return AppManager.StartYear + "-04-30";
            }
            else if (monthName == "February")
            {
                // DateTime.IsLeapYear chooses the day: an EndYear divisible by 4 but not by 100
                // gives the 29th, and a non-leap year gives the 28th.
                if (DateTime.IsLeapYear(AppManager.EndYear))
                {
                    return AppManager.EndYear + "-02-29";
                }
                return AppManager.EndYear + "-02-28";
            }
            else if (monthName == "Jan")
            {
                return AppManager.EndYear + "-01-31";
            }
            else if (monthName == "December")
            {
                return AppManager.StartYear + "-12-31";
            }
            else if (monthName == "Mar")
            {
                return AppManager.EndYear + "-03-31";
            }
            else if (monthName == "May")
            {
                return AppManager.StartYear + "-05-31";
            }
            else if (monthName == "June")
            {
                return AppManager.StartYear + "-06-30";
            }
            else if (monthName == "July")
            {
                return AppManager.StartYear + "-07-31";
            }
            else if (monthName == "Aug")
            {
                return AppManager.StartYear + "-08-31";
            }
            else if (monthName == "Sep")
            {
                return AppManager.StartYear + "-09-30";
            }
            else if (monthName == "Oct")
            {
                return AppManager.StartYear + "-10-31";
            }
            else if (monthName == "Nov")
            {
                return AppManager.StartYear + "-11-30";
            }
            // Unmatched names get the same fallback as in GetYearStart.
            return AppManager.EndYear + "-11-30";
        }
        /// <summary>
        /// Returns date2 minus date1 in the chosen unit, so the result is negative when date2 is
        /// earlier.
        /// </summary>
        public static long DateDiff(DateInterval interval, DateTime date1, DateTime date2)
        {
            TimeSpan ts = date2 - date1;
            switch (interval)
            {
                case DateInterval.Year:
                    // Compares only the year fields, so the last day of one year to the first day
                    // of the next counts as 1.
                    return (date2.Year - date1.Year);
                case DateInterval.Month:
                    // Counts calendar months and ignores days: December of one year to January of
                    // the next gives (1 - 12) + 12 * 1 = 1.
                    return ((date2.Month - date1.Month) +
                            (12 * (date2.Year - date1.Year)));
                case DateInterval.Weekday:
                    // Truncates to whole days and then uses integer division by 7, so 20 days
                    // gives 2 and 6 days gives 0.
                    return Fix(ts.TotalDays) / 7;
                case DateInterval.Day:
                    return Fix(ts.TotalDays);
                case DateInterval.Hour:
                    return Fix(ts.TotalHours);
                case DateInterval.Minute:
                    return Fix(ts.TotalMinutes);
                // Any other interval value is measured in seconds.
                default:
                    return Fix(ts.TotalSeconds);
            }
        }
        /// <summary>
        /// Truncates toward zero: 2.7 becomes 2 and -2.7 becomes -2, whereas Math.Floor alone would
        /// turn -2.7 into -3.
        /// </summary>
        private static long Fix(double value)
        {
            if (value >= 0)
            {
                return (long)Math.Floor(value);
            }
            return (long)Math.Ceiling(value);
        }
    }
}
