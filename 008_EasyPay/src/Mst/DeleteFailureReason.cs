/*
 * Message templates containing a # marker; for example, MASTERDELETE.Replace("#", "branch") yields
 * "The selected branch cannot be deleted as it is in use."
 */
namespace EasyPay.Mst
{
    public struct DeleteFailureReason
    {
        public const string MASTERDELETE = "The selected # cannot be deleted as it is in use.";
        public const string EMPLOYEEDELETE = "The selected employee cannot be deleted as related record(s) are present in # .... month(s).";
    }
}
