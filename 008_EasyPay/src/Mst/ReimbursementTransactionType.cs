/*
 * Five upper-case reimbursement transaction codes, from OPENING to LAPSE, each equal to its name.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct ReimbursementTransactionType
    {
        public const string OPENING = "OPENING";
        public const string YEARLY = "YEARLY";
        public const string ACCRUAL = "ACCRUAL";
        public const string DEBIT = "DEBIT";
        public const string LAPSE = "LAPSE";
    }
}
