using System.Collections.Specialized;
using EasyPay.Mst;

namespace EasyPay.Core
{
    /// <summary>
    /// The password policy (the defaults of EasyPay.Mst.PasswordPolicyDefaultValues): a password may
    /// not be blank (unless PasswordCanBeBlank), is PasswordMinimumLength to PasswordMaximumLength
    /// characters long, and may not repeat the old one when PasswordCannotBeSame. Each check returns
    /// true when the password fails, with the reason in Users.ChangePwdReason.
    /// </summary>
    public static class CheckPasswordPolicy
    {
        /// <summary>A change of password: the new one must equal its confirmation and meet the policy.</summary>
        public static bool FailedPasswordCheck(string oldPassword, string newPassword, string confirmPassword)
        {
            if (newPassword != confirmPassword)
                return Fail("The new password and its confirmation differ.");
            return FailedPasswordPolicyCheck(newPassword, oldPassword);
        }

        /// <summary>The change of password of the mobile app: the request's "password", "NewPassword" and "ConfirmPassword".</summary>
        public static bool FailedPasswordCheck_iOS(HybridDictionary hash)
        {
            return FailedPasswordCheck(ValueConverter.Str(hash["password"]), ValueConverter.Str(hash["NewPassword"]), ValueConverter.Str(hash["ConfirmPassword"]));
        }

        /// <summary>The policy for the password the user gave (Users.ProvidedPassword, kept encrypted).</summary>
        public static bool FailedPasswordPolicyCheck(bool atSignIn)
        {
            return FailedPasswordPolicyCheck(Users.DecryptPassword(Users.ProvidedPassword), null);
        }

        public static bool FailedPasswordPolicyCheck_iOS(bool atSignIn)
        {
            return FailedPasswordPolicyCheck(atSignIn);
        }

        /// <summary>The policy for password; other is the password it may not repeat (when the policy says so).</summary>
        public static bool FailedPasswordPolicyCheck(string password, string other)
        {
            password = password ?? string.Empty;
            if (password.Length == 0)
            {
                if (PasswordPolicyDefaultValues.PasswordCanBeBlank == 1) return false;
                return Fail("The password may not be blank.");
            }
            if (password.Length < PasswordPolicyDefaultValues.PasswordMinimumLength)
                return Fail("The password needs at least " + PasswordPolicyDefaultValues.PasswordMinimumLength + " characters.");
            if (password.Length > PasswordPolicyDefaultValues.PasswordMaximumLength)
                return Fail("The password may have at most " + PasswordPolicyDefaultValues.PasswordMaximumLength + " characters.");
            if (PasswordPolicyDefaultValues.PasswordCannotBeSame == 1 && other != null && password == other)
                return Fail("The new password may not be the old one.");
            return false;
        }

        private static bool Fail(string reason)
        {
            Users.ChangePwdReason = reason;
            return true;
        }
    }
}

namespace EasyPay.Core
{
    /// <summary>
    /// The texts of the training pages' messages, by key (msg) and of their errors (error). The
    /// language table of these texts is not part of this source: a key stands as its own text.
    /// </summary>
    public static class Lang
    {
        public static string msg(string key)
        {
            return key;
        }

        public static string error(string key)
        {
            return key;
        }
    }
}
