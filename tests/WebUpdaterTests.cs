using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml.Linq;
using Xunit;

namespace EasyPay.Tests
{
    /// <summary>
    /// WebUpdater's install into IIS's configuration (the stand-in's applicationHost.config beside
    /// the program): a first install, and a reinstall over an application that exists. Both write
    /// the one configuration file, so they run in this one group.
    /// </summary>
    public class WebUpdaterTests
    {
        static string HostConfig
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "inetsrv", "config", "applicationHost.config"); }
        }

        /// <summary>IIS's configuration with the Default Web Site at root and the given applications (path, physical path).</summary>
        static void WriteHostConfig(string root, params string[] applications)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(HostConfig));
            var site = new XElement("site", new XAttribute("name", "Default Web Site"), new XElement("application", new XAttribute("path", "/"),
                new XElement("virtualDirectory", new XAttribute("path", "/"), new XAttribute("physicalPath", root))));
            for (int i = 0; i < applications.Length; i += 2)
                site.Add(new XElement("application", new XAttribute("path", applications[i]),
                    new XElement("virtualDirectory", new XAttribute("path", "/"), new XAttribute("physicalPath", applications[i + 1]))));
            new XElement("configuration", new XElement("system.applicationHost", new XElement("sites", site))).Save(HostConfig);
        }

        [Fact]
        public void WebUpdaterInstallsTheApplicationUnderTheDefaultWebSite()
        {
            string root = Path.Combine(Path.GetTempPath(), "wwwroot" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            WriteHostConfig(root);
            string folder = root + "\\EasyPay";
            WebUpdater.AppManager.DirectoryName = "EasyPay";
            try
            {
                // The form's controls need an X display, which the install step does not use; its methods
                // are called by name, as the tests reference no System.Windows.Forms.
                object updater = FormatterServices.GetUninitializedObject(typeof(WebUpdater.Updater));
                Func<string, object[], object> call = (name, args) => typeof(WebUpdater.Updater).GetMethod(name).Invoke(updater, args);
                Assert.Equal(true, call("CreateIIS7Application", null));

                XElement app = XDocument.Load(HostConfig).Descendants("application").Single(a => (string)a.Attribute("path") == "/EasyPay");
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
        public void ReinstallOverAnExistingApplicationReplacesItsEntryAndFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "wwwroot" + Guid.NewGuid().ToString("N"));
            string folder = root + "\\EasyPay";
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "old.aspx"), "old");
            WriteHostConfig(root, "/EasyPay", folder, "/Other", root + "\\Other");
            // The updater keeps what it moves out of the old folder under EvnolixUpdater at the
            // root of the drive, and a backup of data.config under c:\EvnolixUpdater; what this
            // test makes there goes again.
            string[] made = { "/EvnolixUpdater", "/EvnolixUpdater\\nonreplacable" };
            bool[] existed = made.Select(Directory.Exists).ToArray();
            string[] cwdBefore = Directory.GetFileSystemEntries(Directory.GetCurrentDirectory());
            int display = 90;
            while (File.Exists("/tmp/.X11-unix/X" + display) || File.Exists("/tmp/.X" + display + "-lock")) display++;
            Process xvfb = Process.Start(new ProcessStartInfo("Xvfb", ":" + display + " -nolisten tcp") { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists("/tmp/.X11-unix/X" + display); i++) Thread.Sleep(100);
            Environment.SetEnvironmentVariable("DISPLAY", ":" + display);
            // The updater runs with its own settings (DirectoryName EasyPay, ApplicationPool EasyPay,
            // NonReplacableFiles data.config).
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            AppDomain domain = AppDomain.CreateDomain("WebUpdater", null,
                new AppDomainSetup { ApplicationBase = baseDir, ConfigurationFile = Path.Combine(baseDir, "WebUpdater.exe.config") });
            try
            {
                var run = new Thread(() => domain.DoCallBack(Reinstall)) { IsBackground = true };
                run.SetApartmentState(ApartmentState.STA);
                run.Start();
                Assert.True(run.Join(60000), "the reinstall did not end");

                // The user was asked and said yes; the old entry went and one new entry points at
                // the new folder, in the updater's pool; the other application stays.
                Assert.Equal("The Web Application EasyPay.Web already exists. Do you wish to reinstall over the existing application?", domain.GetData("asked"));
                Assert.Equal(true, domain.GetData("result"));
                Assert.Equal(true, domain.GetData("alreadyInstalled"));
                XElement[] apps = XDocument.Load(HostConfig).Descendants("application").ToArray();
                Assert.Equal(new[] { "/", "/Other", "/EasyPay" }, apps.Select(a => (string)a.Attribute("path")).ToArray());
                Assert.Equal(folder, (string)apps[2].Element("virtualDirectory").Attribute("physicalPath"));
                Assert.Equal("EasyPay", (string)apps[2].Attribute("applicationPool"));
                Assert.True(Directory.Exists(folder));
                Assert.False(File.Exists(Path.Combine(folder, "old.aspx")));
            }
            finally
            {
                AppDomain.Unload(domain);
                Process.Start("kill", xvfb.Id.ToString()).WaitForExit();
                xvfb.WaitForExit(10000);
                foreach (string d in Directory.GetDirectories(Path.GetTempPath(), Path.GetFileName(root) + "*"))
                    Directory.Delete(d, true);
                for (int i = made.Length - 1; i >= 0; i--)
                    if (!existed[i] && Directory.Exists(made[i])) Directory.Delete(made[i], true);
                foreach (string entry in Directory.GetFileSystemEntries(Directory.GetCurrentDirectory()).Except(cwdBefore))
                    if (entry.Contains("c:\\EvnolixUpdater")) Process.Start("rm", "-rf -- '" + entry + "'").WaitForExit();
            }
        }

        /// <summary>
        /// Runs the updater's IIS 7 install where the application exists, answering its question
        /// with Yes (a timer on this thread closes each message box it shows, with Yes).
        /// </summary>
        static void Reinstall()
        {
            Assembly forms = typeof(WebUpdater.Updater).BaseType.Assembly;
            Type form = forms.GetType("System.Windows.Forms.Form"), timerType = forms.GetType("System.Windows.Forms.Timer");
            object yes = Enum.Parse(forms.GetType("System.Windows.Forms.DialogResult"), "Yes");
            object timer = Activator.CreateInstance(timerType);
            timerType.GetProperty("Interval").SetValue(timer, 200);
            EventHandler answer = (sender, e) =>
            {
                var open = (IEnumerable)forms.GetType("System.Windows.Forms.Application").GetProperty("OpenForms").GetValue(null);
                foreach (object box in open.Cast<object>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    if (AppDomain.CurrentDomain.GetData("asked") == null)
                        AppDomain.CurrentDomain.SetData("asked", box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box) ?? "");
                    form.GetProperty("DialogResult").SetValue(box, yes);
                }
            };
            timerType.GetEvent("Tick").AddEventHandler(timer, answer);
            timerType.GetProperty("Enabled").SetValue(timer, true);

            object updater = FormatterServices.GetUninitializedObject(typeof(WebUpdater.Updater));
            AppDomain.CurrentDomain.SetData("result", typeof(WebUpdater.Updater).GetMethod("CreateIIS7Application").Invoke(updater, null));
            AppDomain.CurrentDomain.SetData("alreadyInstalled", ((WebUpdater.Updater)updater).AlreadyInstalled);
            timerType.GetProperty("Enabled").SetValue(timer, false);
        }
    }
}
