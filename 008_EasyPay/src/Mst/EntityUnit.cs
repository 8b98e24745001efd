/*
 * Unit table name and column names, matching the other entity constant structs field for field.
 */
namespace EasyPay.Mst
{
    public struct EntityUnit
    {
        public const string TABLENAME = "tbl_unit";
        public const string DISPLAYTEXT = "unitname";
        public const string VALUETEXT = "unit_pid";
        public const string EMPLOYEETBLID = "unit_fid";
    }
}
