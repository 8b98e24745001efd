/*
 * Three leave policy codes for a negative balance: warn and proceed, block, or proceed.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct LeavePolicyNegativeBalance
    {
        public const string WarnAndProceed = "WarnAndProceed";
        public const string Block = "Block";
        public const string Proceed = "Proceed";
    }
}
