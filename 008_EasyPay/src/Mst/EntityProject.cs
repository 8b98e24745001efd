/*
 * Project table name with its display, _pid and _fid column names as constants.
 */
namespace EasyPay.Mst
{
    public struct EntityProject
    {
        public const string TABLENAME = "tbl_project";
        public const string DISPLAYTEXT = "projectname";
        public const string VALUETEXT = "project_pid";
        public const string EMPLOYEETBLID = "project_fid";
    }
}
