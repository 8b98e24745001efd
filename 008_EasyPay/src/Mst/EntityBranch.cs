/*
 * Names tbl_branch, its branchname and branch_pid columns, and the branch_fid column that the
 * constant name ties to employee tables.
 */
namespace EasyPay.Mst
{
    public struct EntityBranch
    {
        public const string TABLENAME = "tbl_branch";
        public const string DISPLAYTEXT = "branchname";
        public const string VALUETEXT = "branch_pid";
        public const string EMPLOYEETBLID = "branch_fid";
    }
}
