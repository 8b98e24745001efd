using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("EasyPay.Tests")]

namespace TimesheetModifier
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    internal static class Program
    {
        // Imports the timesheet files (*.xml) of the folder given, else of the Timesheets folder
        // beside the program, into the database of the ConnectionString setting.
        [STAThread]
        private static void Main(string[] args)
        {
            EasyPay.AppManager.LoadConfigFile();
            new TimeSheetProcess().RunProcess(args.Length > 0 ? args[0] : Path.Combine(Application.StartupPath, "Timesheets"), "App");
        }
    }
}
