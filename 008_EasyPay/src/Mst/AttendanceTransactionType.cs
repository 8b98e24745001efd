/*
 * Lists attendance transaction codes as string constants whose values equal their field names.
 */
namespace EasyPay.Mst
{
    public struct AttendanceTransactionType
    {
        public const string CLBL = "CLBL";
        public const string ENJD = "ENJD";
        public const string LADJ = "LADJ";
        public const string LASN = "LASN";
        public const string LENC = "LENC";
        /// <summary>
        /// LTMK and TLHR hold the same strings as the same-named AttendanceType constants, so both
        /// compare equal.
        /// </summary>
        public const string LTMK = "LTMK";
        public const string LVLP = "LVLP";
        public const string MNCR = "MNCR";
        public const string OPBL = "OPBL";
        public const string OTDL = "OTDL";
        public const string TLHR = "TLHR";
        public const string YRCR = "YRCR";
        /// <summary>
        /// PYRCR and PMNCR differ from YRCR and MNCR only by a leading P, and the INSERTAUTO
        /// entries append YRCR or MNCR; all are distinct strings, so each needs its own comparison.
        /// </summary>
        public const string PYRCR = "PYRCR";
        public const string PMNCR = "PMNCR";
        public const string ATTENDANCERULE = "ATTENDANCERULE";
        public const string SIMPLETIMERECORDS = "SIMPLETIMERECORDS";
        public const string INSERTAUTOYRCR = "INSERTAUTOYRCR";
        public const string INSERTAUTOMNCR = "INSERTAUTOMNCR";
    }
}
