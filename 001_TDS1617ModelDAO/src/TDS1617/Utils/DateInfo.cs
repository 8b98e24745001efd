using System;
using System.Globalization;
using EasyPay;

namespace TDS1617.Utils
{
    /// <summary>
    /// First and last day ("yyyy-MM-dd") of a month of the financial year that AppManager holds:
    /// the month is the English month abbreviation the name holds ("Jul", "PayJul", "July");
    /// April to December fall in AppManager.StartYear, January to March in AppManager.EndYear. A
    /// name that holds no month gives the start or the end of the financial year.
    /// </summary>
    public class DateInfo
    {
        public static string GetYearStart(string monthName)
        {
            int month = MonthOf(monthName);
            return month == 0 ? Day(AppManager.StartYear, 4, 1) : Day(YearOf(month), month, 1);
        }

        public static string GetYearEnd(string monthName)
        {
            int month = MonthOf(monthName);
            if (month == 0) return Day(AppManager.EndYear, 3, 31);
            return Day(YearOf(month), month, DateTime.DaysInMonth(YearOf(month), month));
        }

        private static int MonthOf(string monthName)
        {
            string name = Conversion.C.Str(monthName);
            for (int month = 1; month <= 12; month++)
            {
                string abbreviation = CultureInfo.InvariantCulture.DateTimeFormat.GetAbbreviatedMonthName(month);
                if (name.IndexOf(abbreviation, StringComparison.OrdinalIgnoreCase) >= 0) return month;
            }
            return 0;
        }

        private static int YearOf(int month)
        {
            return month >= 4 ? AppManager.StartYear : AppManager.EndYear;
        }

        private static string Day(int year, int month, int day)
        {
            return new DateTime(year, month, day).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
