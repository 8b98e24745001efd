/*
 * Two short codes for interest recovery methods, IA and IC.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct InterestRecoveryMethod
    {
        public const string IA = "IA";
        public const string IC = "IC";
    }
}
