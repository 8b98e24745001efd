/*
 * Named column indexes held as numeric strings rather than ints, e.g. LAFid is "0" and Level is
 * "14".
 */
using System;
using System.Web;

namespace EasyPay.Mst
{
    public struct LABrowseDEColumnsIndexes
    {
        public const string LAFid = "0";
        public const string Level = "14";
        public const string Action = "12";
        public const string SenderUserFid = "17";
        public const string LARemarks = "15";
    }
}
