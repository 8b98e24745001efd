/*
 * Removes from the session each key listed in the comma-separated "keys" query-string value,
 * skipping blank entries and swallowing any exception.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Conversion;
using Helper.Web;

namespace CALDABEX.View
{
    public partial class KillSession : BasePageDefault
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.CacheControl = "no-cache";
            try
            {
                string keys = C.Str(Request.QueryString["keys"]);
                // Example: "a,,b" splits into "a", "" and "b"; the empty entry is skipped and the
                // other two are removed.
                string[] arr = keys.Split(',');
                if (arr != null)
                {
                    for (int x = 0; x < arr.Length; x++)
                    {
                        if (!C.IsEmpty(arr[x]))
                        {
                            Session.Remove(arr[x]);
                        }
                    }
                }
            }
            catch { }
        }
    }
}
