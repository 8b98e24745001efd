/*
 * Runs the TimesheetModifier import against the local MariaDB and checks both the rows it writes
 * and the files it leaves behind. Each test creates its tables if they are missing, resets its
 * rows to a known value, and writes XML timesheet files into a fresh temporary folder. Import runs
 * the program in an application domain of its own. Sql opens a new connection for each statement
 * and binds the same three parameters every time, so @code is always T900, @client T901 and
 * @activity A901. Two tests share the T900 row, which works because the test settings run tests
 * one at a time.
 */
using System;
using System.IO;
using MySql.Data.MySqlClient;
using Xunit;

namespace EasyPay.Tests
{
    /// <summary>TimesheetModifier's import of timesheet files into MariaDB, and its error path.</summary>
    public class TimesheetTests
    {
        /// <summary>
        /// A local server on the default MariaDB port.
        /// </summary>
        const string ConnStr = "Server=127.0.0.1;Port=3306;Database=easypay;Uid=easypay;Pwd=easypay;";

        [Fact]
        public void TimesheetModifierUpdatesTheClientOfATimesheetFile()
        {
            ClientTable();
            // The delete and insert reset T900 to a known value before the import changes it.
            Sql("DELETE FROM tbl_ts_client WHERE clientcode = @code");
            Sql("INSERT INTO tbl_ts_client (clientcode, clientname, city) VALUES (@code, 'Old name', 'Mumbai')");
            string dir = Path.Combine(Path.GetTempPath(), "ts" + Guid.NewGuid().ToString("N"));
            string folder = Path.Combine(dir, "Timesheets");
            Directory.CreateDirectory(folder);
            // An edit row for tbl_client that lands in tbl_ts_client; &amp; becomes & once the XML
            // is read.
            File.WriteAllText(Path.Combine(folder, "t.xml"), "<rows><row action=\"E\" table=\"tbl_client\"><column name=\"clientcode\">T900</column>" +
                "<column name=\"clientname\">Rao &amp; Rao</column><column name=\"city\">Pune</column></row></rows>");

            try
            {
                Import(folder);
                // An imported file leaves the folder.
                Assert.Empty(Directory.GetFiles(folder, "*.xml"));
                Assert.Equal("Rao & Rao/Pune", Sql("SELECT CONCAT(clientname, '/', city) FROM tbl_ts_client WHERE clientcode = @code"));
            }
            finally
            {
                // The recursive delete runs even when an assertion fails.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TimesheetRefusedByTheDatabaseStopsTheImportAndKeepsItsFile()
        {
            ClientTable();
            // The activity table, whose row follows the client row in the file.
            Sql("CREATE TABLE IF NOT EXISTS tbl_ts_projectactivity1 (projectactivity1_pid INT AUTO_INCREMENT PRIMARY KEY, project_fid INT, " +
                "activitycode VARCHAR(50) NOT NULL UNIQUE, activityname VARCHAR(200), activitydescription VARCHAR(500), regularhours INT, " +
                "overtimehours INT, isleave INT, istimeoff INT, activity1_startdate DATE, activity1_enddate DATE)");
            Sql("DELETE FROM tbl_ts_client WHERE clientcode = @client");
            Sql("DELETE FROM tbl_ts_projectactivity1 WHERE activitycode = @activity");
            Sql("INSERT INTO tbl_ts_client (clientcode, clientname) VALUES (@client, 'Before')");
            // Both rows start as "Before", so any change the import makes shows.
            Sql("INSERT INTO tbl_ts_projectactivity1 (activitycode, activityname) VALUES (@activity, 'Before')");
            string folder = Path.Combine(Path.GetTempPath(), "ts" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "t.xml");
            // The client's name is longer than its column holds: the database refuses the update.
            File.WriteAllText(file, "<rows><row action=\"E\" table=\"tbl_client\"><column name=\"clientcode\">T901</column>" +
                "<column name=\"clientname\">" + new string('x', 201) + "</column></row>" +
                "<row action=\"E\" table=\"tbl_activity1\"><column name=\"activitycode\">A901</column>" +
                "<column name=\"activityname\">After</column></row></rows>");

            try
            {
                Import(folder);

                // Nothing after the refused client batch runs, and the file stays to be imported again.
                Assert.Equal("Before", Sql("SELECT clientname FROM tbl_ts_client WHERE clientcode = @client"));
                Assert.Equal("Before", Sql("SELECT activityname FROM tbl_ts_projectactivity1 WHERE activitycode = @activity"));
                // The exact list of all files: t.xml remains and nothing else is written.
                Assert.Equal(new[] { file }, Directory.GetFiles(folder));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TimesheetFileThatCannotBeReadIsKeptWhileTheOthersAreImported()
        {
            ClientTable();
            Sql("DELETE FROM tbl_ts_client WHERE clientcode = @code");
            Sql("INSERT INTO tbl_ts_client (clientcode, clientname, city) VALUES (@code, 'Old name', 'Mumbai')");
            string folder = Path.Combine(Path.GetTempPath(), "ts" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "a.xml"), "<rows><row action=\"E\" table=\"tbl_client\"><column name=\"clientcode\">T900</column>" +
                "<column name=\"clientname\">New name</column></row></rows>");
            // A file cut off in the middle: it cannot be read now and must wait for the next run.
            string broken = Path.Combine(folder, "b.xml");
            // Truncated XML that cannot be parsed.
            File.WriteAllText(broken, "<rows><row action=\"E\" table=\"tbl_client\"><column name=\"clientcode\">T900");

            try
            {
                Import(folder);

                // a.xml is imported even though b.xml fails.
                Assert.Equal("New name", Sql("SELECT clientname FROM tbl_ts_client WHERE clientcode = @code"));
                // Only the broken file remains, because a.xml was consumed.
                Assert.Equal(new[] { broken }, Directory.GetFiles(folder, "*.xml"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        static void ClientTable()
        {
            Sql("CREATE TABLE IF NOT EXISTS tbl_ts_client (client_pid INT AUTO_INCREMENT PRIMARY KEY, clientcode VARCHAR(50) NOT NULL UNIQUE, " +
                "clientname VARCHAR(200), address1 VARCHAR(200), address2 VARCHAR(200), city VARCHAR(100), state VARCHAR(100), " +
                "pincode VARCHAR(20), contact1 VARCHAR(50), contact2 VARCHAR(50), emailid VARCHAR(100))");
        }

        /// <summary>Runs TimesheetModifier on a folder in an application domain of its own, with the
        /// program's own configuration file (its connection string is ConnStr).</summary>
        static void Import(string folder)
        {
            // The child domain loads assemblies from the test output directory, and its
            // configuration file is the program's own, not the test runner's.
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            var setup = new AppDomainSetup { ApplicationBase = baseDir, ConfigurationFile = Path.Combine(baseDir, "TimesheetModifier.exe.config") };
            AppDomain domain = AppDomain.CreateDomain("TimesheetModifier", null, setup);
            try
            {
                // DoCallBack takes a static delegate with no arguments, so the folder goes through
                // the domain's data under the key "folder".
                domain.SetData("folder", folder);
                domain.DoCallBack(RunTimesheetModifier);
            }
            finally
            {
                // Unloading in finally discards the domain and what it loaded, even when the
                // import throws.
                AppDomain.Unload(domain);
            }
        }

        static void RunTimesheetModifier()
        {
            // This runs inside the child domain, whose configuration file is the one set in
            // Import.
            EasyPay.AppManager.LoadConfigFile();
            new TimesheetModifier.TimeSheetProcess().RunProcess((string)AppDomain.CurrentDomain.GetData("folder"), "Test");
        }

        /// <summary>
        /// ExecuteScalar returns the first column of the first row, or null for statements that
        /// return no rows.
        /// </summary>
        static object Sql(string sql)
        {
            using (var conn = new MySqlConnection(ConnStr))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@code", "T900");
                cmd.Parameters.AddWithValue("@client", "T901");
                cmd.Parameters.AddWithValue("@activity", "A901");
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }
    }
}
