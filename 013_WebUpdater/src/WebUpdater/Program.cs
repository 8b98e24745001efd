/*
 * Starts the updater only when IIS program files are found and the four required settings exist,
 * and then runs the Updater form. If either check fails, it shows an error and returns before any
 * window opens.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.IO;

namespace WebUpdater
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Finding either inetinfo.exe or inetmgr.exe under the system folder's inetsrv
            // directory counts as IIS being installed; setup stops only when both are absent.
            if (!File.Exists(Environment.SystemDirectory + @"\inetsrv\inetinfo.exe") 
                && !File.Exists(Environment.SystemDirectory + @"\inetsrv\inetmgr.exe"))
            {
                Common.ShowError("IIS is not installed on your computer.");
                Application.Exit();
                return;
            }

            if (ConfigurationSettings.AppSettings["Mode"] == null 
                || ConfigurationSettings.AppSettings["DirectoryName"] == null 
                || ConfigurationSettings.AppSettings["ApplicationName"] == null 
                || ConfigurationSettings.AppSettings["SourceDirectory"] == null)
            {
                Common.ShowError("Could not load configuration file.");

                // No message loop is running yet, so the return that follows is what ends the
                // program.
                Application.Exit();
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Updater()); 
        }
    }
}
