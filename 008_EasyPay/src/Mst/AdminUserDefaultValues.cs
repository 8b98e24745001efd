/*
 * Defines the default administrator login constants, plus zero values for its employee link and
 * disabled flag.
 */
namespace EasyPay.Mst
{
    public struct AdminUserDefaultValues
    {
        public const string AdminLoginUsername = "admin";

        public const string AdminLoginPassword = "admin";
        
        public const int AdminEmployeeFid = 0;

        public const int AdminIsUserDisabled = 0;
    }

}
