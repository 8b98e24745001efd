/*
 * Starts the mobile site once per test class through its serve.sh script and checks its services
 * over HTTP. MobileServer finds the site folder by walking up from the test output, picks two
 * loopback ports and launches the script with them, and its Url uses the first of the two. Call
 * retries while the site does not answer yet, and each test begins with a Call, so later requests
 * in that test find the server up. The sign-in test uses a cookie-keeping client so that the
 * session made by the login post carries over to the profile services. Dispose stops the launched
 * shell process.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace EasyPay.Tests
{
    /// <summary>The mobile application served by site-mobile/serve.sh, started once for the mobile tests.</summary>
    public class MobileServer : IDisposable
    {
        /// <summary>
        /// Base address with no trailing slash; every path passed to Call starts with "/".
        /// </summary>
        public readonly string Url;
        private readonly Process server;

        public MobileServer()
        {
            string site = FindSite();
            int[] ports = FreePorts(2);
            Url = "http://127.0.0.1:" + ports[0];
            // The script path is quoted so a folder with spaces stays one argument, and the two
            // ports follow as its first and second arguments. Start returns at once, so the server
            // may still be starting when the first test runs; Call's retries cover that.
            server = Process.Start(new ProcessStartInfo("sh", "\"" + Path.Combine(site, "serve.sh") + "\" " + ports[0] + " " + ports[1]) { UseShellExecute = false });
        }

        public void Dispose()
        {
            // kill with no signal option sends TERM to the shell's process id, and the wait gives
            // it up to 10 seconds to end.
            Process.Start("kill", server.Id.ToString()).WaitForExit();
            server.WaitForExit(10000);
        }

        /// <summary>
        /// The answer of a service method to a JSON POST, or to a GET where body is null. Until the
        /// application listens behind nginx there is no answer or a 502: it is given time.
        /// </summary>
        public string Call(string path, string body)
        {
            // Each failed try waits one second. With the filter's i < 90 there are at most 91
            // tries, about a minute and a half, before the WebException is let through. Any other
            // HTTP status, such as 404 or 500, escapes at once.
            for (int i = 0; ; i++)
            {
                try
                {
                    // A fresh client is made for each try and disposed by using.
                    using (var client = new WebClient())
                    {
                        // The JSON content type is also sent on a GET, where it does no harm.
                        client.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                        // A null body makes a GET; otherwise UploadString POSTs the string.
                        return body == null ? client.DownloadString(Url + path) : client.UploadString(Url + path, body);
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
            // Walks from the test output directory up to the file system root, and the first
            // ancestor that holds site-mobile/serve.sh wins.
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string site = Path.Combine(dir.FullName, "site-mobile");
                if (File.Exists(Path.Combine(site, "serve.sh")))
                {
                    return site;
                }
            }
            // Reached only when no ancestor holds the script, which fails the fixture and every
            // test in the class.
            throw new DirectoryNotFoundException("site-mobile");
        }

        static int[] FreePorts(int count)
        {
            // All listeners stay open until every port is chosen, so the system cannot hand out
            // the same port twice; port 0 lets it choose. They are then stopped so that serve.sh
            // can bind the ports.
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

    /// <summary>The mobile services through the running application.</summary>
    public class MobileTests : IClassFixture<MobileServer>
    {
        private readonly MobileServer mobile;

        public MobileTests(MobileServer mobile)
        {
            this.mobile = mobile;
        }

        [Fact]
        public void EmployeeProfileServicePagesTheGridThroughTheRunningSite()
        {
            // Posts page 21 with 10 rows a page, with no sort column and no search.
            string json = mobile.Call("/Services/EmployeeProfile.asmx/TestMethod2",
                "{\"page\":21,\"rows\":10,\"sidx\":\"\",\"sord\":\"\",\"_search\":false,\"filters\":\"\"}");
            // The last page of 205 records holds only rows 200 to 204.
            Assert.Contains("\"total\":21", json);
            Assert.Contains("\"records\":205", json);
            Assert.Contains("{\"id\":204,\"cell\":[\"Name204\",\"Title204\"]}", json);
            Assert.DoesNotContain("\"id\":205", json);
        }

        [Fact]
        public void AttendanceServiceRefusesASignInWithAWrongPassword()
        {
            string markData = "{\"BeforeLogin\":true,\"CompanyCode\":\"EASYPAY\",\"LoginName\":\"admin\",\"LoginPassword\":\"wrong\",\"DBName\":\"\",\"AttMode\":\"In\"}";
            // The mark data goes in the query string of a GET, since the body is null, and the
            // answer comes wrapped in mycallback(...).
            string answer = mobile.Call("/Services/Attendance.asmx/AttendanceMarkInOut?markData=" + Uri.EscapeDataString(markData), null);
            Assert.Equal("mycallback({\"IsSuccess\":false,\"Message\":\"Invalid Login Credentials\"})", answer);
        }

        [Fact]
        public void SignInLandsOnTheProfilePageAndTheProfileServicesAnswerTheSeededEmployee()
        {
            // CookieClient does not retry, so this Call first waits until the site answers.
            mobile.Call("/EmployeeProfile.htm", null);
            using (var browser = new CookieClient())
            {
                string login = browser.DownloadString(mobile.Url + "/LoginMain.aspx");
                var form = new NameValueCollection();
                // Copies the login page's hidden fields so the post back carries the page's own
                // view state and event validation.
                foreach (var hidden in SiteServer.HiddenFields(login)) form[hidden.Key] = hidden.Value;
                // Names the submit button as the post back's target, as a click on it would.
                form["__EVENTTARGET"] = "btnLoginSubmit";
                form["cboModule"] = "ESS";
                form["txtCompanyCode"] = "EASYPAY";
                form["txtLoginUsername"] = "admin";
                form["txtLoginPassword"] = "admin";
                // The sign-in redirects to EmployeeProfile.htm, which loads GetEmpProfile as JSONP.
                string landed = Encoding.UTF8.GetString(browser.UploadValues(mobile.Url + "/LoginMain.aspx", form));
                // WebClient follows the redirect, so landed is the profile page's HTML and not the
                // login answer.
                Assert.Contains("<script src=\"Services/EmployeeProfile.asmx/GetEmpProfile\"></script>", landed);
                // Without a title the name is built from gender M: "Mr. " and first, middle and last name.
                Assert.StartsWith("mycallback({\"EmpID\":1,\"EmpData\":{\"Employee Code\":\"E001\",\"Employee Name\":\"Mr. Admin K User\",\"01Gender\":\"Male\",\"02Date of Birth\":\"05-03-1990\"",
                    browser.DownloadString(mobile.Url + "/Services/EmployeeProfile.asmx/GetEmpProfile"));
                Assert.StartsWith("mycallback({\"EmpID\":1,\"MyEmpCode\":\"E001\",\"MyName\":\"Mr. Admin K User\"",
                    browser.DownloadString(mobile.Url + "/Services/EmployeeProfile.asmx/GetMyProfile"));
                // MobileTest.aspx, in the same session, renders the same profile as table rows.
                Assert.Contains("<td>Date of Birth</td><td>05-03-1990</td></tr><tr><td>Branch</td><td>Mumbai</td>",
                    browser.DownloadString(mobile.Url + "/MobileTest.aspx"));
            }
        }

        /// <summary>A WebClient that keeps the session cookie, as a browser does.</summary>
        private class CookieClient : WebClient
        {
            /// <summary>
            /// One container for the client's lifetime, so the session cookie set by the login post
            /// goes with every later request.
            /// </summary>
            private readonly CookieContainer cookies = new CookieContainer();

            protected override WebRequest GetWebRequest(Uri address)
            {
                var request = (HttpWebRequest)base.GetWebRequest(address);
                // Every request the client makes passes through here and gets the shared
                // container.
                request.CookieContainer = cookies;
                return request;
            }
        }
    }
}
