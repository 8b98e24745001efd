// Stand-in for the CrystalDecisions (Crystal Reports) library, written from this project's calls:
// the cached-report contract that the Cached* report wrappers implement.
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.ReportSource
{
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }

    public static class CachedReportConstants
    {
        /// <summary>How long a cached report is kept: six hours.</summary>
        public static readonly TimeSpan DEFAULT_TIMEOUT = new TimeSpan(6, 0, 0);
    }
}
