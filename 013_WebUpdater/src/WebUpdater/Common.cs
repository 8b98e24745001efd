/*
 * Shows the updater's message boxes, all titled with AppManager.InstallerName. Errors and
 * successes add " : Error" or " : Success" to that title, while alerts and confirmations use it
 * alone. The two confirm methods return the DialogResult of a Yes/No box, so callers compare it
 * with DialogResult.Yes.
 */
using System;
using System.Windows.Forms;

namespace WebUpdater
{
    class Common
    {
        public static void ShowError(string message)
        {
            MessageBox.Show(message, "" + AppManager.InstallerName + " : Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
        }

        public static void ShowSuccess(string message)
        {
            MessageBox.Show(message, "" + AppManager.InstallerName + " : Success",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
        }

        public static void ShowAlert(string message)
        {
            MessageBox.Show(message, "" + AppManager.InstallerName,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
        }

        public static DialogResult ShowAlertConfirm(string message)
        {
            return MessageBox.Show(message,"" + AppManager.InstallerName,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Exclamation);
        }

        public static DialogResult ShowConfirm(string message)
        {
            return MessageBox.Show(message, "" + AppManager.InstallerName,
                                 MessageBoxButtons.YesNo,
                                 MessageBoxIcon.Information);
        }

        internal static void ShowError(Exception ex)
        {
            // Adds only the first inner exception's message, on its own line after the outer
            // message.
            MessageBox.Show(ex.Message + (ex.InnerException != null ? "\n" + ex.InnerException.Message : ""), "" + AppManager.InstallerName + " : Error",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Error);
        }
    }
}
