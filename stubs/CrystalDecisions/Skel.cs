namespace CrystalDecisions.Shared { class _S{} }
namespace CrystalDecisions.CrystalReports.Engine { class _S{} }
namespace CrystalDecisions.ReportSource { class _S{} }
namespace CrystalDecisions.Web { class _S{} }
