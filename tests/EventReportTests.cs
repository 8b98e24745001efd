/*
 * Checks two event-report helpers: the UnzipError event recorded in NetPowAnalysisManager.Events
 * with the file's size, extension and error code, and FileInfoHelper's choice of a numbered name
 * when a file or folder already exists.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using EventBuiredReport;
using EventBuiredReport.Help;
using NetPowAnalysisUnite;
using Xunit;

namespace EasyPay.Tests
{
    /// <summary>The event report's file rules: the size sent with an unzip error, the numbering of duplicate names.</summary>
    public class EventReportTests
    {
        [Fact]
        public void UnzipErrorIsReportedWithTheFileSizeInReadableUnits()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
            // Only the size and extension matter, so the file is 1536 zero bytes.
            File.WriteAllBytes(file, new byte[1536]);
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The invariant culture makes the size read 1.50 with a period; the thread's culture
            // is restored in finally.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                SendToNetPowAnalysis.ReportUnzipErrorCustomEvent(file, 5, "bad header", true);
                // Taking the last event with this key picks the one from this call, even if
                // earlier events are in the list.
                var sent = NetPowAnalysisManager.Events.Last(e => e.Key == "UnzipError").Value.ToDictionary(p => p.Key, p => p.Value);
                // 1536 bytes are 1.5 KB.
                Assert.Equal("1.50 KB", sent["FileSize"]);
                Assert.Equal(".zip", sent["Extension"]);
                Assert.Equal(5, sent["ErrorResult"]);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(file);
            }
        }

        [Fact]
        public void DuplicateFileAndFolderNamesAreNumberedFromOne()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string name = Path.Combine(dir, "report");
            // Both report and report(1) exist as folders and as .txt files, so each helper has to
            // move on to (2).
            Directory.CreateDirectory(name);
            Directory.CreateDirectory(name + "(1)");
            File.WriteAllText(name + ".txt", "");
            File.WriteAllText(name + "(1).txt", "");
            try
            {
                Assert.Equal(name + "(2).txt", FileInfoHelper.DuplicateNameVerify(name, ".txt"));
                Assert.Equal(name + "(2)", FileInfoHelper.GetNewFolderFullPath(name));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
