namespace CALDABEX.View
{
    public partial class TDSProjectionIntermediate
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::msg.ActionMessage ActionMessage1;
    }
}
