/*
 * Lists dependency codes: NONE, three numbered ACTIVITY codes and PROJECT, each valued as its own
 * name.
 */
namespace EasyPay.Mst
{
    public struct DependentOn
    {
        public const string NONE = "NONE";
        public const string ACTIVITY1 = "ACTIVITY1";
        public const string ACTIVITY2 = "ACTIVITY2";
        public const string ACTIVITY3 = "ACTIVITY3";
        public const string PROJECT = "PROJECT";
    }
}
