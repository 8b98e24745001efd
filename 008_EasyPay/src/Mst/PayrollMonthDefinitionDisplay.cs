/*
 * Display labels for payroll month kinds; the matching short codes sit in
 * PayrollMonthDefinitionValue under the same field names.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct PayrollMonthDefinitionDisplay
    {
        public const string NORMALMONTH = "Normal Month";
        public const string PREVIOUSMONTH = "Previous Month";
        public const string CUSTOMISEDMONTH = "Customised Month";
    }
}
