/*
 * Upper-case payment mode codes, each value equal to its constant name, e.g. CHEQUE and BANK.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct PaymentMode
    {
        public const string CHEQUE = "CHEQUE";
        public const string ECS = "ECS";
        public const string CASH = "CASH";
        public const string DD = "DD";
        public const string BANK = "BANK";
    }
}
