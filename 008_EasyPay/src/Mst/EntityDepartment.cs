/*
 * Holds the department table name plus its display, key (_pid) and matching _fid column names as
 * string constants.
 */
namespace EasyPay.Mst
{
    public struct EntityDepartment
    {
        public const string TABLENAME = "tbl_department";
        public const string DISPLAYTEXT = "departmentname";
        public const string VALUETEXT = "department_pid";
        public const string EMPLOYEETBLID = "department_fid";
    }
}
