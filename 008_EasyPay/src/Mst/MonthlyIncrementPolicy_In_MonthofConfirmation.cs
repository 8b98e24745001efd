/*
 * Abbreviated codes for the confirmation-month policy, e.g. FiftyFifty holds "FF" and Prorata
 * holds "PR".
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct MonthlyIncrementPolicy_In_MonthofConfirmation
    {
        public const string Prorata = "PR";
        public const string FiftyFifty = "FF";
        public const string AfterConfirmationLeaveCreditValue = "ACLCV";
        public const string BeforeConfirmationLeaveCreditValue = "BCLCV";
    }
}
