namespace TimesheetModifier
{
    using System;
    using System.IO;

    // The tool's trace (missing from the source): TestWorking appends each message that
    // TimeSheetProcess reports to TimesheetModifier.log beside the program.
    internal class operation
    {
        public static void TestWorking(string text)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TimesheetModifier.log"), text);
        }
    }
}
