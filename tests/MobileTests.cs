using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace EasyPay.Tests
{
    public class MobileTests
    {
        [Fact]
        public void EmployeeProfileServicePagesTheGridThroughTheRunningSite()
        {
            string site = FindSite();
            int[] ports = FreePorts(2);
            int port = ports[0], fastCgiPort = ports[1];
            Process server = Process.Start(new ProcessStartInfo("sh", "\"" + Path.Combine(site, "serve.sh") + "\" " + port + " " + fastCgiPort) { UseShellExecute = false });
            try
            {
                string json = Post("http://127.0.0.1:" + port + "/Services/EmployeeProfile.asmx/TestMethod2",
                    "{\"page\":21,\"rows\":10,\"sidx\":\"\",\"sord\":\"\",\"_search\":false,\"filters\":\"\"}");
                // The last page of 205 records holds only rows 200 to 204.
                Assert.Contains("\"total\":21", json);
                Assert.Contains("\"records\":205", json);
                Assert.Contains("{\"id\":204,\"cell\":[\"Name204\",\"Title204\"]}", json);
                Assert.DoesNotContain("\"id\":205", json);
            }
            finally
            {
                Process.Start("kill", server.Id.ToString()).WaitForExit();
                server.WaitForExit(10000);
            }
        }

        static string Post(string url, string body)
        {
            // Until the application listens behind nginx there is no answer or a 502: it is given time.
            for (int i = 0; ; i++)
            {
                try
                {
                    using (var client = new WebClient())
                    {
                        client.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                        return client.UploadString(url, body);
                    }
                }
                catch (WebException e) when ((e.Response == null || ((HttpWebResponse)e.Response).StatusCode == HttpStatusCode.BadGateway) && i < 90)
                {
                    Thread.Sleep(1000);
                }
            }
        }

        static string FindSite()
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string site = Path.Combine(dir.FullName, "site-mobile");
                if (File.Exists(Path.Combine(site, "serve.sh")))
                {
                    return site;
                }
            }
            throw new DirectoryNotFoundException("site-mobile");
        }

        static int[] FreePorts(int count)
        {
            var listeners = new TcpListener[count];
            var ports = new int[count];
            for (int i = 0; i < count; i++)
            {
                listeners[i] = new TcpListener(IPAddress.Loopback, 0);
                listeners[i].Start();
                ports[i] = ((IPEndPoint)listeners[i].LocalEndpoint).Port;
            }
            foreach (var listener in listeners)
            {
                listener.Stop();
            }
            return ports;
        }
    }
}
