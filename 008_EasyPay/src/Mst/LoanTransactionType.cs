/*
 * Four short loan transaction codes; LIA, LIR, LPR and LR each equal their names.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct LoanTransactionType
    {
        public const string LIA = "LIA";
        public const string LIR = "LIR";
        public const string LPR = "LPR";
        public const string LR = "LR";
    }
}
