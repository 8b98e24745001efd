/*
 * State table name and column name constants, in the same four-field pattern as the other entity
 * structs.
 */
namespace EasyPay.Mst
{
    public struct EntityState
    {
        public const string TABLENAME = "tbl_state";
        public const string DISPLAYTEXT = "statename";
        public const string VALUETEXT = "state_pid";
        public const string EMPLOYEETBLID = "state_fid";
    }
}
