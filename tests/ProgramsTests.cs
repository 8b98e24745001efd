using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using MySql.Data.MySqlClient;
using Xunit;

namespace EasyPay.Tests
{
    public class ProgramsTests
    {
        const string ConnStr = "Server=127.0.0.1;Port=3306;Database=easypay;Uid=easypay;Pwd=easypay;";

        [Fact]
        public void WebUpdaterInstallsTheApplicationUnderTheDefaultWebSite()
        {
            string root = Path.Combine(Path.GetTempPath(), "wwwroot" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "inetsrv", "config", "applicationHost.config");
            Directory.CreateDirectory(Path.GetDirectoryName(config));
            new XElement("configuration", new XElement("system.applicationHost", new XElement("sites",
                new XElement("site", new XAttribute("name", "Default Web Site"), new XElement("application", new XAttribute("path", "/"),
                    new XElement("virtualDirectory", new XAttribute("path", "/"), new XAttribute("physicalPath", root))))))).Save(config);
            string folder = root + "\\EasyPay";
            WebUpdater.AppManager.DirectoryName = "EasyPay";
            try
            {
                // The form's controls need an X display, which the install step does not use; its methods
                // are called by name, as the tests reference no System.Windows.Forms.
                object updater = FormatterServices.GetUninitializedObject(typeof(WebUpdater.Updater));
                Func<string, object[], object> call = (name, args) => typeof(WebUpdater.Updater).GetMethod(name).Invoke(updater, args);
                Assert.Equal(true, call("CreateIIS7Application", null));

                XElement app = XDocument.Load(config).Descendants("application").Single(a => (string)a.Attribute("path") == "/EasyPay");
                Assert.Equal(folder, (string)app.Element("virtualDirectory").Attribute("physicalPath"));
                Assert.True(Directory.Exists(folder));
                Assert.Equal(true, call("VirtualDirectoryExistsIIS7", new object[] { new Microsoft.Web.Administration.ServerManager() }));
            }
            finally
            {
                foreach (string d in new[] { folder, root })
                    if (Directory.Exists(d)) Directory.Delete(d, true);
            }
        }

        [Fact]
        public void TimesheetModifierUpdatesTheClientOfATimesheetFile()
        {
            Sql("CREATE TABLE IF NOT EXISTS tbl_ts_client (client_pid INT AUTO_INCREMENT PRIMARY KEY, clientcode VARCHAR(50) NOT NULL UNIQUE, " +
                "clientname VARCHAR(200), address1 VARCHAR(200), address2 VARCHAR(200), city VARCHAR(100), state VARCHAR(100), " +
                "pincode VARCHAR(20), contact1 VARCHAR(50), contact2 VARCHAR(50), emailid VARCHAR(100))");
            Sql("DELETE FROM tbl_ts_client WHERE clientcode = @code");
            Sql("INSERT INTO tbl_ts_client (clientcode, clientname, city) VALUES (@code, 'Old name', 'Mumbai')");
            string dir = Path.Combine(Path.GetTempPath(), "ts" + Guid.NewGuid().ToString("N"));
            string folder = Path.Combine(dir, "Timesheets");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "t.xml"), "<rows><row action=\"E\" table=\"tbl_client\"><column name=\"clientcode\">T900</column>" +
                "<column name=\"clientname\">Rao &amp; Rao</column><column name=\"city\">Pune</column></row></rows>");

            // The program runs with its own configuration file (its connection string is ConnStr).
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            var setup = new AppDomainSetup { ApplicationBase = baseDir, ConfigurationFile = Path.Combine(baseDir, "TimesheetModifier.exe.config") };
            AppDomain domain = AppDomain.CreateDomain("TimesheetModifier", null, setup);
            try
            {
                domain.SetData("folder", folder);
                domain.DoCallBack(RunTimesheetModifier);
                Assert.Empty(Directory.GetFiles(folder, "*.xml"));
                Assert.Equal("Rao & Rao/Pune", Sql("SELECT CONCAT(clientname, '/', city) FROM tbl_ts_client WHERE clientcode = @code"));
            }
            finally
            {
                AppDomain.Unload(domain);
                Directory.Delete(dir, true);
            }
        }

        static void RunTimesheetModifier()
        {
            EasyPay.AppManager.LoadConfigFile();
            new TimesheetModifier.TimeSheetProcess().RunProcess((string)AppDomain.CurrentDomain.GetData("folder"), "Test");
        }

        static object Sql(string sql)
        {
            using (var conn = new MySqlConnection(ConnStr))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@code", "T900");
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }
    }
}
