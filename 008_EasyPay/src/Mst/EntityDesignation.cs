/*
 * Same four-name layout as the department constants, pointing at the designation table and its
 * columns.
 */
namespace EasyPay.Mst
{
    public struct EntityDesignation
    {
        public const string TABLENAME = "tbl_designation";
        public const string DISPLAYTEXT = "designationname";
        public const string VALUETEXT = "designation_pid";
        public const string EMPLOYEETBLID = "designation_fid";
    }
}
