/*
 * Table and column name constants for employee categories; each column name joins the entity
 * prefix with _pid or _fid.
 */
namespace EasyPay.Mst
{
    public struct EntityEmployeeCategory
    {
        public const string TABLENAME = "tbl_employeecategory";
        public const string DISPLAYTEXT = "employeecategoryname";
        public const string VALUETEXT = "employeecategory_pid";
        public const string EMPLOYEETBLID = "employeecategory_fid";
    }
}
