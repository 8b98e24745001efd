using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace EasyPay.Tests
{
    /// <summary>The web application that the README's start command serves, started once for the site's tests.</summary>
    public class SiteServer : IDisposable
    {
        public readonly string Url;
        public readonly int StartExitCode;
        private readonly string run;

        public SiteServer()
        {
            string root = FindRoot();
            run = Path.Combine(Path.GetTempPath(), "easypay-test-" + Guid.NewGuid().ToString("N"));
            int port = FreePort(), fastCgiPort = FreePort();
            Url = "http://127.0.0.1:" + port;
            // The solution was just built by the test command: start.sh copies it into site/bin,
            // starts MariaDB and the web server on the free ports.
            var start = new ProcessStartInfo("bash", "\"" + Path.Combine(root, "start.sh") + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["PORT"] = port.ToString();
            start.EnvironmentVariables["FCGI_PORT"] = fastCgiPort.ToString();
            start.EnvironmentVariables["EASYPAY_RUN"] = run;
            start.EnvironmentVariables["EASYPAY_NOBUILD"] = "1";
            using (Process script = Process.Start(start))
            {
                script.WaitForExit();
                StartExitCode = script.ExitCode;
            }
        }

        public void Dispose()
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

        /// <summary>
        /// The answer to a GET, or to a POST of the form fields, without following a redirect. The
        /// first request compiles the page: the server is given time while it is not up (no
        /// answer, or nginx's 502); any other status but 2xx and 3xx, a server error page among
        /// them, fails the test.
        /// </summary>
        public HttpWebResponse Send(string path, CookieContainer cookies, IDictionary<string, string> form = null)
        {
            for (int i = 0; ; i++)
            {
                var request = (HttpWebRequest)WebRequest.Create(Url + path);
                request.CookieContainer = cookies;
                request.AllowAutoRedirect = false;
                try
                {
                    if (form != null)
                    {
                        var body = new StringBuilder();
                        foreach (KeyValuePair<string, string> field in form)
                            body.Append(body.Length > 0 ? "&" : "").Append(Uri.EscapeDataString(field.Key)).Append('=').Append(Uri.EscapeDataString(field.Value));
                        byte[] bytes = Encoding.UTF8.GetBytes(body.ToString());
                        request.Method = "POST";
                        request.ContentType = "application/x-www-form-urlencoded";
                        using (Stream stream = request.GetRequestStream()) stream.Write(bytes, 0, bytes.Length);
                    }
                    return (HttpWebResponse)request.GetResponse();
                }
                catch (WebException e) when (i < 120 && (e.Response == null || ((HttpWebResponse)e.Response).StatusCode == HttpStatusCode.BadGateway))
                {
                    Thread.Sleep(1000);
                }
            }
        }

        public static string Body(HttpWebResponse response)
        {
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd();
        }

        /// <summary>The login page's own hidden fields (view state, event validation) with the values posted.</summary>
        public Dictionary<string, string> LoginForm(CookieContainer cookies, string password)
        {
            Dictionary<string, string> form = HiddenFields(Body(Send("/IXTARIX/View/LoginMain.aspx", cookies)));
            form["__EVENTTARGET"] = "btnLoginSubmit";
            form["cboModule"] = "HR";
            form["txtCompanyCode"] = "EASYPAY";
            form["txtLoginUsername"] = "admin";
            form["txtLoginPassword"] = password;
            return form;
        }

        /// <summary>A page's own hidden fields (view state, event validation, event target) with their values.</summary>
        public static Dictionary<string, string> HiddenFields(string page)
        {
            var form = new Dictionary<string, string>();
            foreach (Match hidden in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                form[hidden.Groups[1].Value] = WebUtility.HtmlDecode(hidden.Groups[2].Value);
            return form;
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

    /// <summary>The running web application: its start, the sign-in and the refused sign-in.</summary>
    public class SiteTests : IClassFixture<SiteServer>
    {
        private readonly SiteServer site;

        public SiteTests(SiteServer site)
        {
            this.site = site;
        }

        [Fact]
        public void StartCommandServesTheLoginPage()
        {
            Assert.Equal(0, site.StartExitCode);
            string page = SiteServer.Body(site.Send("/IXTARIX/View/LoginMain.aspx", new CookieContainer()));
            Assert.Contains("<form", page);
            Assert.Contains("name=\"txtLoginUsername\"", page);
            Assert.Contains("name=\"txtLoginPassword\"", page);
            Assert.Contains("btnLoginSubmit", page);
        }

        [Fact]
        public void SeededUserSignsInToTheMainPage()
        {
            var cookies = new CookieContainer();
            string mainPage;
            using (HttpWebResponse answer = site.Send("/IXTARIX/View/LoginMain.aspx", cookies, site.LoginForm(cookies, "admin")))
            {
                Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
                mainPage = Uri.UnescapeDataString(answer.Headers["Location"]);
            }
            Assert.StartsWith("/Module Menu/Default.aspx", mainPage);
            // The menu of the pages the sign-in allows, opened in the main frame.
            Assert.Contains("target=\"frmMain\"", SiteServer.Body(site.Send(mainPage, cookies)));
        }

        [Fact]
        public void WrongPasswordIsRefusedWithTheLoginPagesMessage()
        {
            var cookies = new CookieContainer();
            HttpWebResponse answer = site.Send("/IXTARIX/View/LoginMain.aspx", cookies, site.LoginForm(cookies, "wrong"));
            Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
            string page = SiteServer.Body(answer);
            // The page shows the refusal and disables its login button.
            Assert.Matches("<span id=\"lblMessage\"[^>]*>Invalid Login credentials</span>", page);
            Assert.Matches("id=\"btnLoginSubmit\"[^>]*aspNetDisabled", page);
        }

        [Fact]
        public void TdsModulePageOpensFromTheMenuWithTheSessionValuesAsScriptStrings()
        {
            var cookies = new CookieContainer();
            site.Send("/IXTARIX/View/LoginMain.aspx", cookies, site.LoginForm(cookies, "admin")).Dispose();
            // The menu's link, which carries no page id.
            HttpWebResponse answer = site.Send("/IXTARIX/View/TDS002027TDSModuleFY18192019.aspx", cookies);
            Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
            Assert.Contains("Role = \"Admin\"; ModuleName = \"HR\"; Username = \"admin\";", SiteServer.Body(answer));
        }

        [Fact]
        public void SuperGridExampleReceivesTheSavedRows()
        {
            var cookies = new CookieContainer();
            string page = SiteServer.Body(site.Send("/SuperGridExample.aspx", cookies));
            // The extender's script is served from SuperGrid.dll.
            Assert.Contains("function SG_Submit()", SiteServer.Body(site.Send(WebUtility.HtmlDecode(Regex.Match(page, "/WebResource.axd[^\"]+").Value), cookies)));
            // The Save button's post back, with the field as SG_Submit writes it: an edited, an added and a deleted row.
            Dictionary<string, string> form = SiteServer.HiddenFields(page);
            form["__EVENTTARGET"] = "SG_dg1";
            form["__EVENTARGUMENT"] = "SGSave$dg1";
            form["ge"] = "dg1||E%%E2%%Ravi%%40000||A%%E6%%Neha%%30000||D%%E1%%Asha%%42000|PostData|dg1{E2##Code##,E2,}";
            Assert.Contains("SaveGridData: dg1; edited [E2, Ravi, 40000]; added [E6, Neha, 30000]; deleted [E1, Asha, 42000]",
                SiteServer.Body(site.Send("/SuperGridExample.aspx", cookies, form)));
        }
    }
}
