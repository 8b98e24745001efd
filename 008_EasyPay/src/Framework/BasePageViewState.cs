using System;
using System.IO;
using System.Web;
using System.Web.UI;

namespace ViewStateToFS
{
    /// <summary>
    /// Base of the pages: keeps each page's view state in a file on the server instead of in the
    /// page, so the page only carries the file's key (a hidden field). The files sit under
    /// App_Data/ViewState of the site (the system's temp folder outside a site) and are read back
    /// on the page's next post-back.
    /// </summary>
    public class BasePageViewState : Page
    {
        /// <summary>The same types as EasyPay.Enums, reached from a page as Enums.X.</summary>
        public class Enums : EasyPay.Enums { }

        private const string KeyField = "__VIEWSTATE_FS";

        private static string Folder
        {
            get
            {
                string root = HttpRuntime.AppDomainAppPath;
                string folder = root != null ? Path.Combine(root, "App_Data", "ViewState") : Path.Combine(Path.GetTempPath(), "ViewState");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        protected override object LoadPageStateFromPersistenceMedium()
        {
            string key = Request.Form[KeyField];
            if (string.IsNullOrEmpty(key) || key.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return base.LoadPageStateFromPersistenceMedium();
            string file = Path.Combine(Folder, key);
            if (!File.Exists(file)) return null;
            return new LosFormatter().Deserialize(File.ReadAllText(file));
        }

        protected override void SavePageStateToPersistenceMedium(object state)
        {
            string key = Session.SessionID + "_" + Guid.NewGuid().ToString("N");
            StringWriter writer = new StringWriter();
            new LosFormatter().Serialize(writer, state);
            File.WriteAllText(Path.Combine(Folder, key), writer.ToString());
            ClientScript.RegisterHiddenField(KeyField, key);
        }
    }
}
