/*
 * Default password policy values as constants; PasswordMaximumTriesBlock is the only bool, the
 * rest are ints, with length bounds of 1 to 10.
 */
using System.Web;

namespace EasyPay.Mst
{
    public struct PasswordPolicyDefaultValues
    {
        public const int PasswordMinimumLength = 1;
        public const int PasswordMaximumLength = 10;
        public const int PasswordCanBeBlank = 0;
        public const int PasswordCannotBeSame = 0;
        public const int PasswordCanBeAlphanumeric = 1;
        public const int PasswordMaximumTries = 5;
        public const bool PasswordMaximumTriesBlock = false;
        public const int PasswordRenewalPeriod = 10;
    }
}
