/*
 * Grade table name and its display, _pid and _fid column names, kept as string constants.
 */
namespace EasyPay.Mst
{
    public struct EntityGrade
    {
        public const string TABLENAME = "tbl_grade";
        public const string DISPLAYTEXT = "gradename";
        public const string VALUETEXT = "grade_pid";
        public const string EMPLOYEETBLID = "grade_fid";
    }
}
