/*
 * Lists attendance type codes as string constants, each equal to its field name. The break-related
 * entries come in fixed families: a base code followed by BREAK1 to BREAK3 or DURING_BREAK1 to
 * DURING_BREAK3 variants. Several codes also come in MANUAL and AUTO forms. Being const, these
 * values are copied into compiled callers, so a changed value needs those callers rebuilt.
 */
namespace EasyPay.Mst
{
    public struct AttendanceType
    {
        public const string OTHR = "OTHR";
        public const string LTHR = "LTHR";
        public const string LTMK = "LTMK";
        public const string DELAYMK = "DELAYMK";
        public const string DELAYHR = "DELAYHR";

        /// <summary>
        /// Every break family has exactly three numbered slots, so adding a fourth break would need
        /// new constants in each family, such as LTMK_BREAK4 and EDHR_DURING_BREAK4.
        /// </summary>
        public const string LTMK_BREAK1 = "LTMK_BREAK1";
        public const string LTMK_BREAK2 = "LTMK_BREAK2";
        public const string LTMK_BREAK3 = "LTMK_BREAK3";

        public const string LTHR_BREAK1 = "LTHR_BREAK1";
        public const string LTHR_BREAK2 = "LTHR_BREAK2";
        public const string LTHR_BREAK3 = "LTHR_BREAK3";

        public const string LTMK_DURING_BREAK1 = "LTMK_DURING_BREAK1";
        public const string LTMK_DURING_BREAK2 = "LTMK_DURING_BREAK2";
        public const string LTMK_DURING_BREAK3 = "LTMK_DURING_BREAK3";

        public const string LTHR_DURING_BREAK1 = "LTHR_DURING_BREAK1";
        public const string LTHR_DURING_BREAK2 = "LTHR_DURING_BREAK2";
        public const string LTHR_DURING_BREAK3 = "LTHR_DURING_BREAK3";

        /// <summary>
        /// EDMK and EDHR follow the same layout as LTMK and LTHR, with BREAK and DURING_BREAK
        /// variants for slots 1 to 3; the EDHR base constant itself is declared further down.
        /// </summary>
        public const string EDMK = "EDMK";

        public const string EDMK_BREAK1 = "EDMK_BREAK1";
        public const string EDMK_BREAK2 = "EDMK_BREAK2";
        public const string EDMK_BREAK3 = "EDMK_BREAK3";

        public const string EDHR_BREAK1 = "EDHR_BREAK1";
        public const string EDHR_BREAK2 = "EDHR_BREAK2";
        public const string EDHR_BREAK3 = "EDHR_BREAK3";

        public const string EDMK_DURING_BREAK1 = "EDMK_DURING_BREAK1";
        public const string EDMK_DURING_BREAK2 = "EDMK_DURING_BREAK2";
        public const string EDMK_DURING_BREAK3 = "EDMK_DURING_BREAK3";

        public const string EDHR_DURING_BREAK1 = "EDHR_DURING_BREAK1";
        public const string EDHR_DURING_BREAK2 = "EDHR_DURING_BREAK2";
        public const string EDHR_DURING_BREAK3 = "EDHR_DURING_BREAK3";

        /// <summary>
        /// LTMK, TLHR, WEO, PHY, PST, ABS and LWP share string values with same-named constants in
        /// AttendanceCategory or AttendanceTransactionType, so values taken from these structs
        /// compare equal.
        /// </summary>
        public const string EDHR = "EDHR";
        public const string TLHR = "TLHR";
        public const string WEO = "WEO";
        public const string PHY = "PHY";
        public const string PST = "PST";
        public const string NC = "NC";
        public const string ABS = "ABS";
        public const string ABSHD = "ABSHD";
        public const string LWP = "LWP";
        /// <summary>
        /// LTMKWAIVER, EDMKWAIVER and PSTONPHY come in AUTO and MANUAL pairs, while OTHRAUTO has no
        /// MANUAL counterpart and ONDUTY, FPC, OUTSTATION and ONTRAINING exist only in MANUAL form.
        /// </summary>
        public const string LTMKWAIVERAUTO = "LTMKWAIVERAUTO";
        public const string EDMKWAIVERAUTO = "EDMKWAIVERAUTO";
        public const string OTHRAUTO = "OTHRAUTO";
        public const string ONDUTYMANUAL = "ONDUTYMANUAL";
        public const string FPCMANUAL = "FPCMANUAL";
        public const string OUTSTATIONMANUAL = "OUTSTATIONMANUAL";
        public const string ONTRAININGMANUAL = "ONTRAININGMANUAL";
        public const string LTMKWAIVERMANUAL = "LTMKWAIVERMANUAL";
        public const string EDMKWAIVERMANUAL = "EDMKWAIVERMANUAL";
        public const string PSTONPHYMANUAL = "PSTONPHYMANUAL";
        public const string PSTONPHYAUTO = "PSTONPHYAUTO";

    }
}
