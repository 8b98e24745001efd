/*
 * Journal entry grouping codes; the constant names are mixed case but the stored values are upper
 * case.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct JournalEntryGrouping
    {
        public const string Branch = "BRANCH";
        public const string Department = "DEPARTMENT";
        public const string Designation = "DESIGNATION";
        public const string Grade = "GRADE";
        public const string CostCentre = "COSTCENTRE";
    }
}
