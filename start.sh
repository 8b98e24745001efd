#!/usr/bin/env bash
# Starts the EasyPay web application on 127.0.0.1: builds the solution, copies the web
# application's assemblies into site/bin, starts MariaDB and loads db/ (schema and seed data),
# then serves site/ on http://127.0.0.1:${PORT:-8080}/. Run it again at any time: what already
# runs is left running, the build and the copy are redone, the schema and seed load only what is
# missing.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
PORT=${PORT:-8080}
RUN=${EASYPAY_RUN:-/tmp/easypay}
mkdir -p "$RUN" site/bin
export MONO_IOMAP=all

# 1. Build, and copy the web application's assemblies (and the packages they use) into site/bin.
dotnet build EasyPay.slnx
for d in 001_TDS1617ModelDAO 002_TDS1718ModelDAO 003_IXTARIX 004_CALDABEX 007_TDS1920View \
         008_EasyPay 009_EasyPayDomain 010_msg 011_EventBuiredReport 012_RightsControl \
         013_WebUpdater/src/Conversion 014_SuperGrid 015_NORLAVEX stubs/*; do
  for f in "$d"/bin/Debug/*.dll "$d"/bin/Debug/*.pdb; do
    if [ -f "$f" ]; then cp -u "$f" site/bin/; fi
  done
done

# 2. MariaDB on 127.0.0.1:3306: the system service where there is one, else a server of our own
#    with its data under $RUN.
own_db() { [ -f "$RUN/mysqld.pid" ] && kill -0 "$(cat "$RUN/mysqld.pid")" 2>/dev/null; }
mysql_root() { if own_db; then mysql -uroot --socket="$RUN/mysqld.sock" "$@"; else mysql -uroot "$@"; fi; }
db_up() { mysql_root -e 'SELECT 1' >/dev/null 2>&1; }
if ! db_up; then
  if ! { [ "$(id -u)" = 0 ] && service mariadb start >/dev/null 2>&1 && db_up; }; then
    if [ ! -d "$RUN/mysql-data/mysql" ]; then
      mysql_install_db --no-defaults --datadir="$RUN/mysql-data" --user="$(id -un)" >"$RUN/mysql-install.log" 2>&1
    fi
    mysqld_safe --no-defaults --user="$(id -un)" --datadir="$RUN/mysql-data" --socket="$RUN/mysqld.sock" \
      --port=3306 --bind-address=127.0.0.1 --pid-file="$RUN/mysqld.pid" >"$RUN/mysqld.log" 2>&1 &
  fi
  for i in $(seq 60); do db_up && break; sleep 1; done
  db_up || { echo "MariaDB did not start (see $RUN/mysqld.log)" >&2; exit 1; }
fi
mysql_root < db/schema.sql
mysql_root < db/seed.sql

# 3. The web server. Debian's xsp4 4.2 stops at once on Mono 6.8 (its Server class needs
#    Mono.Security.Protocol.Tls, gone from Mono 6.8's Mono.Security); where it does, a stand-in
#    host (below) serves the folder the same way.
url="http://127.0.0.1:$PORT/"
if curl -s -o /dev/null "$url"; then
  echo "EasyPay is already served at $url"
  exit 0
fi
if xsp4 --version >/dev/null 2>&1; then
  nohup xsp4 --address 127.0.0.1 --port "$PORT" --root "$ROOT/site" --nonstop >"$RUN/web.log" 2>&1 &
else
  cat >"$RUN/WebHost.cs" <<'EOF'
// Stand-in for xsp4: serves one ASP.NET application folder over HTTP. An HttpListener inside the
// application's own domain hands each request to HttpRuntime.ProcessRequest; when the domain
// unloads (its files changed), a new one is started.
// Usage: mono WebHost.exe --address 127.0.0.1 --port 8080 --root SITE
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

public class WebHost : MarshalByRefObject
{
    HttpListener listener;

    public override object InitializeLifetimeService() { return null; }

    public static void Main(string[] args)
    {
        string address = "127.0.0.1", root = ".";
        int port = 8080;
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--address") address = args[++i];
            else if (args[i] == "--port") port = int.Parse(args[++i]);
            else if (args[i] == "--root") root = args[++i];
        }
        root = Path.GetFullPath(root);
        string prefix = "http://" + address + ":" + port + "/";
        Console.WriteLine("Listening on " + prefix + ", root " + root);
        while (true)
        {
            WebHost host = (WebHost)ApplicationHost.CreateApplicationHost(typeof(WebHost), "/", root);
            host.Start(prefix);
            try { while (host.Alive()) Thread.Sleep(1000); }
            catch (AppDomainUnloadedException) { }
            catch (System.Runtime.Remoting.RemotingException) { }
            Thread.Sleep(500);
        }
    }

    public bool Alive() { return listener != null && listener.IsListening; }

    public void Start(string prefix)
    {
        listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        AppDomain.CurrentDomain.DomainUnload += delegate { try { listener.Close(); } catch { } };
        new Thread(delegate ()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { break; }
                ThreadPool.QueueUserWorkItem(delegate { Serve(ctx); });
            }
        }) { IsBackground = true }.Start();
    }

    static void Serve(HttpListenerContext ctx)
    {
        try { HttpRuntime.ProcessRequest(new Request(ctx)); }
        catch (Exception ex) { Console.Error.WriteLine(ex); try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch { } }
    }

    class Request : SimpleWorkerRequest
    {
        readonly HttpListenerContext ctx;
        readonly MemoryStream body = new MemoryStream();
        readonly byte[] entity;
        int status = 200;
        bool done;

        public Request(HttpListenerContext c) : base("", c.Request.Url.Query.TrimStart('?'), TextWriter.Null)
        {
            ctx = c;
            MemoryStream m = new MemoryStream();
            if (c.Request.HasEntityBody) c.Request.InputStream.CopyTo(m);
            entity = m.ToArray();
        }

        string Path { get { return Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath); } }
        public override string GetUriPath() { return Path; }
        public override string GetFilePath() { return Path; }
        public override string GetPathInfo() { return ""; }
        public override string GetFilePathTranslated() { return MapPath(Path); }
        public override string GetAppPath() { return "/"; }
        public override string GetAppPathTranslated() { return HttpRuntime.AppDomainAppPath; }
        public override string MapPath(string virtualPath)
        {
            return System.IO.Path.Combine(HttpRuntime.AppDomainAppPath, virtualPath.TrimStart('/').Replace('/', System.IO.Path.DirectorySeparatorChar));
        }
        public override string GetHttpVerbName() { return ctx.Request.HttpMethod; }
        public override string GetHttpVersion() { return "HTTP/" + ctx.Request.ProtocolVersion; }
        public override string GetRawUrl() { return ctx.Request.RawUrl; }
        public override string GetRemoteAddress() { return ctx.Request.RemoteEndPoint.Address.ToString(); }
        public override int GetRemotePort() { return ctx.Request.RemoteEndPoint.Port; }
        public override string GetLocalAddress() { return ctx.Request.LocalEndPoint.Address.ToString(); }
        public override int GetLocalPort() { return ctx.Request.LocalEndPoint.Port; }
        public override string GetServerName() { return ctx.Request.Url.Host; }
        public override string GetKnownRequestHeader(int index) { return ctx.Request.Headers[GetKnownRequestHeaderName(index)]; }
        public override string GetUnknownRequestHeader(string name) { return ctx.Request.Headers[name]; }
        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> l = new List<string[]>();
            foreach (string k in ctx.Request.Headers.AllKeys)
                if (GetKnownRequestHeaderIndex(k) < 0) l.Add(new string[] { k, ctx.Request.Headers[k] });
            return l.ToArray();
        }
        public override byte[] GetPreloadedEntityBody() { return entity; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

        public override void SendStatus(int statusCode, string statusDescription) { status = statusCode; }
        public override void SendKnownResponseHeader(int index, string value) { SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value); }
        public override void SendUnknownResponseHeader(string name, string value)
        {
            HttpListenerResponse r = ctx.Response;
            switch (name.ToLowerInvariant())
            {
                case "content-length": case "transfer-encoding": case "connection": case "keep-alive": break;
                case "content-type": r.ContentType = value; break;
                case "location": r.RedirectLocation = value; break;
                default: r.AppendHeader(name, value); break;
            }
        }
        public override void SendResponseFromMemory(byte[] data, int length) { body.Write(data, 0, length); }
        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (FileStream f = File.OpenRead(filename))
            {
                if (length < 0) length = f.Length - offset;
                f.Seek(offset, SeekOrigin.Begin);
                byte[] b = new byte[length];
                int n = 0;
                while (n < length) { int k = f.Read(b, n, (int)length - n); if (k <= 0) break; n += k; }
                body.Write(b, 0, n);
            }
        }
        public override void SendResponseFromFile(IntPtr handle, long offset, long length) { throw new NotSupportedException(); }
        public override void FlushResponse(bool finalFlush) { }
        public override void EndOfRequest()
        {
            if (done) return;
            done = true;
            try
            {
                ctx.Response.StatusCode = status;
                ctx.Response.ContentLength64 = body.Length;
                body.WriteTo(ctx.Response.OutputStream);
                ctx.Response.Close();
            }
            catch { }
        }
    }
}
EOF
  # The host's assembly must sit in the application's bin to be created in its domain.
  mcs -nologo -out:site/bin/WebHost.exe -r:System.Web "$RUN/WebHost.cs"
  nohup mono site/bin/WebHost.exe --address 127.0.0.1 --port "$PORT" --root "$ROOT/site" >"$RUN/web.log" 2>&1 &
fi
echo $! >"$RUN/web.pid"
for i in $(seq 60); do curl -s -o /dev/null "$url" && break; sleep 1; done
echo "EasyPay is served at $url (sign in at ${url}IXTARIX/View/LoginMain.aspx or ${url}CALDABEX/View/LoginMain.aspx; log: $RUN/web.log)"
