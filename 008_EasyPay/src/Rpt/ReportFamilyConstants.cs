/*
 * Report family keys in upper case, each value equal to its member name, kept as exact text for
 * comparison.
 */
namespace EasyPay.Rpt
{
    public struct ReportFamilyConstants
    {
        public const string YEARLYSALARYREGISTER = "YEARLYSALARYREGISTER";
        public const string YEARLYSALARYREGISTERGRAND = "YEARLYSALARYREGISTERGRAND";
        public const string SALARYSUMMARY = "SALARYSUMMARY";
        public const string PAYSLIP = "PAYSLIP";
        public const string PAYSLIPCUMULATIVE = "PAYSLIPCUMULATIVE";
    }
}
