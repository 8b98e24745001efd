using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace EasyPay.Tests
{
    public class SiteTests
    {
        [Fact]
        public void StartCommandServesTheLoginPage()
        {
            string root = FindRoot();
            string run = Path.Combine(Path.GetTempPath(), "easypay-test-" + Guid.NewGuid().ToString("N"));
            int port = FreePort(), fastCgiPort = FreePort();
            // The solution was just built by the test command: start.sh copies it into site/bin,
            // starts MariaDB and the web server on the free ports.
            var start = new ProcessStartInfo("bash", "\"" + Path.Combine(root, "start.sh") + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["PORT"] = port.ToString();
            start.EnvironmentVariables["FCGI_PORT"] = fastCgiPort.ToString();
            start.EnvironmentVariables["EASYPAY_RUN"] = run;
            start.EnvironmentVariables["EASYPAY_NOBUILD"] = "1";
            try
            {
                using (Process script = Process.Start(start))
                {
                    script.WaitForExit();
                    Assert.Equal(0, script.ExitCode);
                }
                string page = Get("http://127.0.0.1:" + port + "/IXTARIX/View/LoginMain.aspx");
                Assert.Contains("<form", page);
                Assert.Contains("name=\"txtLoginUsername\"", page);
                Assert.Contains("name=\"txtLoginPassword\"", page);
                Assert.Contains("btnLoginSubmit", page);
            }
            finally
            {
                // Stops what start.sh started for this run (MariaDB only where it ran its own).
                foreach (string pidFile in new[] { "web.pid", "fcgi.pid", "mysqld.pid" })
                {
                    string path = Path.Combine(run, pidFile);
                    if (File.Exists(path))
                    {
                        Process.Start("kill", File.ReadAllText(path).Trim()).WaitForExit();
                    }
                }
                Process.Start("rm", "-rf \"" + run + "\"").WaitForExit();
            }
        }

        static string Get(string url)
        {
            // The first request compiles the page: the server is given time while it is not up
            // (no answer, or nginx's 502); any other status but 2xx, a server error page among
            // them, fails the test.
            for (int i = 0; ; i++)
            {
                try
                {
                    using (var client = new WebClient())
                    {
                        return client.DownloadString(url);
                    }
                }
                catch (WebException e) when (i < 120 && (e.Response == null || ((HttpWebResponse)e.Response).StatusCode == HttpStatusCode.BadGateway))
                {
                    Thread.Sleep(1000);
                }
            }
        }

        static string FindRoot()
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                if (File.Exists(Path.Combine(dir.FullName, "start.sh")))
                {
                    return dir.FullName;
                }
            }
            throw new DirectoryNotFoundException("start.sh");
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
