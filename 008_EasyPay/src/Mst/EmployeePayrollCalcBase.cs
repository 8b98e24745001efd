/*
 * Mixes the letter codes APMD and AMD with digit strings: int.Parse(EPC26) gives 26, while parsing
 * APMD throws FormatException.
 */
namespace EasyPay.Mst
{
    public struct EmployeePayrollCalcBase
    {
        public const string APMD = "APMD";
        public const string AMD = "AMD";
        public const string EPC26 = "26";
        public const string EPC22 = "22";
        public const string EPC30 = "30";
        public const string EPC31 = "31";
    }
}
