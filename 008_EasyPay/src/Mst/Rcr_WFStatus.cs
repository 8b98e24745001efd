/*
 * Workflow status codes for Rcr, each equal to its constant name. The numbered families run from 1
 * to 3 for SCREEN and from 1 to 5 for RI and RTI, so adding a stage means adding a constant. The
 * struct only names strings; nothing here links one status to the next or encodes their order.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct Rcr_WFStatus
    {
        public const string VREQ = "VREQ";
        public const string VPUB = "VPUB";
        public const string VCOMP = "VCOMP";
        public const string APPLY = "APPLY";
        public const string APPOINT = "APPOINT";
        public const string SHORTLIST = "SHORTLIST";
        public const string SCREEN1 = "SCREEN1";
        public const string SCREEN2 = "SCREEN2";
        public const string SCREEN3 = "SCREEN3";
        public const string RI1 = "RI1";
        public const string RI2 = "RI2";
        public const string RI3 = "RI3";
        public const string RI4 = "RI4";
        public const string RI5 = "RI5";
        public const string RTI1 = "RTI1";
        public const string RTI2 = "RTI2";
        public const string RTI3 = "RTI3";
        public const string RTI4 = "RTI4";
        public const string RTI5 = "RTI5";
        public const string SELECT = "SELECT";
        public const string OFFERISSUE = "OFFERISSUE";
        public const string ENROLL = "ENROLL";    

    }
}
