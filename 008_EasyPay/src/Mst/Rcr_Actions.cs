/*
 * Upper-case action codes for Rcr, each equal to its constant name. SEND and RECEIVE hold the same
 * strings as LAConfigAction.SENDER and RECEIVER, and ACCEPT, REJECT, CANCEL and SUBMIT share
 * spellings with that struct too.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct Rcr_Actions
    {
        public const string ACCEPT = "ACCEPT";
        public const string REJECT = "REJECT";
        public const string CANCEL = "CANCEL";
        public const string SUBMIT = "SUBMIT";
        public const string SEND = "SEND";
        public const string RECEIVE = "RECEIVE";
        public const string SCHEDULED = "SCHEDULED";
        public const string COMPLETED = "COMPLETED";
        public const string SELECTED = "SELECTED";
        public const string ACCEPTBYCANDIDATE = "ACCEPTBYCANDIDATE";
        public const string REJECTBYCANDIDATE = "REJECTBYCANDIDATE";
    }
}
