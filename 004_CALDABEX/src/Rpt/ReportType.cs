/*
 * Names the report layout files, with the .rpt extension but no path, for four TDS projection
 * variants and one general TDS computation.
 */
namespace CALDABEX.Rpt
{
	public struct ReportType
	{
		#region declaration
		public const string TDSPROJECTION_PROJECTION1 = ("crTdsProjection_Projection1.rpt");
		public const string TDSPROJECTION_PROJECTION2 = ("crTdsProjection_Projection2.rpt");
		public const string TDSPROJECTION_PROJECTION3 = ("crTdsProjection_Projection3.rpt");
		public const string TDSPROJECTION_PROJECTION4 = ("crTdsProjection_Projection4.rpt");
		public const string TDSCOMPUTATION_GENERAL = ("crTdsComputation_General.rpt");
		#endregion
	}
}
