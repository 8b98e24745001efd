/*
 * Sends either a session value or a file on disk to the browser as a download when Button1 is
 * clicked. OnInit wires Button1_Click and Page_Load before base initialization, and Page_Load only
 * disables caching. With FromServer=Session, the click streams the session text stored under the
 * "file" key. Otherwise "file" is treated as a path and streamed only if it passes the folder
 * check.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Helper.Web;

namespace CALDABEX.View
{
    public partial class Download : BasePageDefault
    {
        protected override void OnInit(EventArgs e)
        {
            // Handlers are attached before base.OnInit so they are in place when the page's Load
            // and postback events fire.
            this.InitializeComponent();
            base.OnInit(e);
        }
        private void InitializeComponent()
        {
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #region Eventss
        private void Page_Load(object sender, System.EventArgs e)
        {
            Response.CacheControl = "no-cache";
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            if (Request.QueryString["FromServer"] == "Session")
            {
                // The "file" value is both the session key and the download name; a missing key
                // makes ToString throw.
                string FileString = Session[Request.QueryString["file"]].ToString();
                Response.ClearContent();
                Response.ClearHeaders();
                Response.ContentType = "text/plain";
                Response.AddHeader("Content-Disposition", "attachment;filename="
                     + Request.QueryString["file"]);
                Response.Write(FileString);
                Response.Flush();
                // Close ends the connection after the flush, so no page markup follows the file
                // text.
                Response.Close();
            }
            else
            {
                var file = Request.QueryString["file"];
                string fileName = Path.GetFileName(file);
                // A missing file ends the click silently with the normal page response. A relative
                // path is resolved against the process's current directory, both here and in
                // GetFullPath.
                if (!File.Exists(file))
                    return;
                // Only files in the folders under the application (Data, UserData, mail logs)
                // are sent; not the application root itself (configuration) nor bin.
                string appDir = Path.GetFullPath(HttpRuntime.AppDomainAppPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                file = Path.GetFullPath(file);
                string fileDir = Path.GetDirectoryName(file) + Path.DirectorySeparatorChar;
                // Example with root C:\App\: C:\App\Data\a.txt passes. C:\App\web.config fails
                // because its folder length equals the root's, and C:\App\bin\x.dll fails the bin
                // test. The comparison ignores case.
                if (!fileDir.StartsWith(appDir, StringComparison.OrdinalIgnoreCase) || fileDir.Length == appDir.Length
                    || fileDir.StartsWith(appDir + "bin" + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                    return;
                Response.ClearContent();
                Response.ClearHeaders();
                Response.AddHeader("Content-Disposition", "attachment;filename="
                     + fileName);
                Response.WriteFile(file);
                Response.Flush();
                Response.Close();
            }

        }




        #endregion events
    }
}
