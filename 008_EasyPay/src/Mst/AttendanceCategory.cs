/*
 * Lists attendance category codes as string constants, each equal to its own field name, with LV1
 * through LV8 forming a numbered run.
 */
namespace EasyPay.Mst
{
    public struct AttendanceCategory
    {
        public const string PST = "PST";
        public const string LV1 = "LV1";
        public const string LV2 = "LV2";
        public const string LV3 = "LV3";
        public const string LV4 = "LV4";
        public const string LV5 = "LV5";
        public const string LV6 = "LV6";
        public const string LV7 = "LV7";
        public const string LV8 = "LV8";
        /// <summary>
        /// PST, WEO, PHY, ABS and LWP carry the same strings as same-named AttendanceType
        /// constants, so values from either struct compare equal.
        /// </summary>
        public const string LWP = "LWP";
        public const string ABS = "ABS";
        public const string WEO = "WEO";
        public const string PHY = "PHY";
        public const string OTH = "OTH";
        public const string SHFT = "SHFT";
    }
}
