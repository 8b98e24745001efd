/*
 * Maps each report choice to a report file name: one general computation report and four numbered
 * projection reports that differ only in the trailing digit.
 */
namespace IXTARIX.Rpt
{
    public struct ReportType
    {
        public const string TDSCOMPUTATION_GENERAL = "crTdsComputation_General.rpt";

        public const string TDSPROJECTION_PROJECTION1 = "crTdsProjection_Projection1.rpt";

        public const string TDSPROJECTION_PROJECTION2 = "crTdsProjection_Projection2.rpt";

        public const string TDSPROJECTION_PROJECTION3 = "crTdsProjection_Projection3.rpt";

        public const string TDSPROJECTION_PROJECTION4 = "crTdsProjection_Projection4.rpt";
    }
}
