namespace EasyPay.View
{
    public partial class WF_TDSDeclaration_11_Add
    {
        /// <summary>The page's mode (add, edit, view), as the address gives it (?PageType=).</summary>
        public string PageType
        {
            get { return QS("PageType"); }
        }
    }
}
