/*
 * Holds two employee activity codes, INDUCTION and EXIT, valued as their names.
 */
namespace EasyPay.Mst
{
    public struct EmployeeActivity
    {
        public const string INDUCTION = "INDUCTION";
        public const string EXIT = "EXIT";
    }
}
