namespace IXTARIX.View
{
    /// <summary>The page's controls that its code uses (its keys are in TaxPlanningKeys).</summary>
    public partial class TaxPlanningScorecard_View
    {
        protected global::msg.ActionMessage ActionMessage1;
        protected global::System.Web.UI.WebControls.HiddenField hdnToken;
    }
}
