/*
 * Two-letter codes paired by field name with the PayrollMonthDefinitionDisplay labels, e.g. NM.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct PayrollMonthDefinitionValue
    {
        public const string NORMALMONTH = "NM";
        public const string PREVIOUSMONTH = "PM";
        public const string CUSTOMISEDMONTH = "CM";
    }
}
