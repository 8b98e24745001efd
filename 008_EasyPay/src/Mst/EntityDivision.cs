/*
 * Table and column name constants for divisions, following the shared TABLENAME, DISPLAYTEXT,
 * VALUETEXT and EMPLOYEETBLID pattern.
 */
namespace EasyPay.Mst
{
    public struct EntityDivision
    {
        public const string TABLENAME = "tbl_division";
        public const string DISPLAYTEXT = "divisionname";
        public const string VALUETEXT = "division_pid";
        public const string EMPLOYEETBLID = "division_fid";
    }
}
