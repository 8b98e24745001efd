/*
 * Three fixed integer page keys held as compile-time constants.
 */
namespace EasyPay.Mst
{
    public struct Pages
    {
        public const int HRIS = 72;
        public const int ManageApp = 1540;
        public const int MSSModule = 1534;
    }
}
