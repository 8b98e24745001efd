/*
 * Inserts a fixed list of script and stylesheet references at the top of a page's head. Each URL
 * is the list entry prefixed by a root folder chosen from the application's physical path.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace NORLAVEX
{
    public class GarreZo
    {
        /// <summary>
        /// Entries end up in the page head in this same order.
        /// </summary>
        private static string[] Scripts = new string[]{
            "json2.js",
             "drag.js",
             "Constants.js",
             "ChkForm.js",
             "messagebox.js",
             "RadHelper.js",
             "rightsMgr.js",
             "message.js",
             "SOTCAnimator.js",
             "msgbox.css"
        };
        
        public static string GetRootPath
        {
            get
            {
                // Picks the base folder by whether the application's physical path contains
                // "NORLAVEX2"; the check is case-sensitive.
                if (System.Web.HttpRuntime.AppDomainAppPath.Contains("NORLAVEX2"))
                {
                    return "../tempjs/";
                }
                else
                {
                    return "../../../view/";
                }
            }
        }

        public static void RenderScripts1(Page page)
        {
            HtmlGenericControl hScripts = new HtmlGenericControl();
            // The loop runs backwards because each control is inserted at index 0: msgbox.css goes
            // in first and json2.js last, so json2.js tops the head and the list keeps its order.
            for (int i = Scripts.Length - 1; i >= 0; i--)
            {
                // The test ignores case, and any entry not ending in .js becomes a stylesheet
                // link.
                if (Scripts[i].ToLower().EndsWith(".js"))
                {
                    hScripts = new HtmlGenericControl("script");
                    hScripts.Attributes["type"] = "text/javascript";
                    hScripts.Attributes["src"] = GetRootPath + Scripts[i];
                }
                else
                {
                    hScripts = new HtmlGenericControl("link");
                    hScripts.Attributes["href"] = GetRootPath + Scripts[i];
                    hScripts.Attributes["type"] = "text/css";
                    hScripts.Attributes["rel"] = "stylesheet";
                }

                page.Header.Controls.AddAt(0, hScripts);
            }
        }
    }
}
