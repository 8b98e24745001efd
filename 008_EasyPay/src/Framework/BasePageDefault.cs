using System.Web.UI;

namespace Helper.Web
{
    /// <summary>
    /// Base of the helper pages that need no page base behaviour of their own (download, sign-out,
    /// session end, progress): a plain page that keeps its view state in the page.
    /// </summary>
    public class BasePageDefault : Page
    {
        /// <summary>The same types as EasyPay.Enums, reached from a page as Enums.X.</summary>
        public class Enums : EasyPay.Enums { }
    }
}
