using CrystalDecisions.CrystalReports.Engine;

namespace IXTARIX.Reports
{
    // The typed report classes that the Cached* wrappers create. Their .rpt designs are not part
    // of this source: each is a plain ReportClass named after its report (ResourceName gives
    // "<class>.rpt").
    public class crDeclarationlist : ReportClass { }
    public class crProcess12BA_General : ReportClass { }
    public class crProcess16_General : ReportClass { }
    public class crTDSComputation_General : ReportClass { }
    public class crTDSProjection_Projection1 : ReportClass { }
    public class crTDSProjection_Projection2 : ReportClass { }
}
