/*
 * String codes for LA configuration actions. Most values equal their constant names, but SENDER
 * and RECEIVER hold "SEND" and "RECEIVE", and the three CANCEL-prefixed names hold hyphenated
 * values such as "CANCEL-SUBMIT", so a value cannot always be rebuilt from its name.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct LAConfigAction
    {
        public const string SUBMIT = "SUBMIT";
        public const string ACCEPT = "ACCEPT";
        public const string REJECT = "REJECT";
        public const string ACKNOWLEDGE = "ACKNOWLEDGE";
        public const string FORWARD = "FORWARD";
        public const string REQUESTESCALATION = "REQUESTESCALATION";
        public const string REQUESTACKNOWLEDGE = "REQUESTACKNOWLEDGE";
        public const string CANCEL = "CANCEL";
        public const string REPLY = "REPLY";
        public const string SENDER = "SEND";
        public const string RECEIVER = "RECEIVE";
        public const string CANCELSUBMIT = "CANCEL-SUBMIT";
        public const string CANCELACCEPT = "CANCEL-ACCEPT";
        public const string CANCELREJECT = "CANCEL-REJECT";
    }
}
