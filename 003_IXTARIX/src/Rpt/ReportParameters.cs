namespace IXTARIX.Rpt
{
    /// <summary>The module's name for EasyPay.Rpt.ReportParameters.</summary>
    public class ReportParameters : EasyPay.Rpt.ReportParameters
    {
    }
}
