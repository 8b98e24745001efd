using System;
using System.Collections.Specialized;
using System.Web;

namespace CALDABEX.Rpt
{
    /// <summary>
    /// Hands a report's parameters from the page that asks for the report to the page that
    /// prints it: SetReportParams keeps the dictionary in the user's session under a new key and
    /// returns that key (it travels in the URL); GetReportParams gives the dictionary back.
    /// </summary>
    public static class ReportParameters
    {
        private const string Prefix = "ReportParameters.";

        public static string SetReportParams(HybridDictionary hash)
        {
            string key = Guid.NewGuid().ToString("N");
            HttpContext.Current.Session[Prefix + key] = hash;
            return key;
        }

        /// <summary>The dictionary kept under the key; null when none is.</summary>
        public static HybridDictionary GetReportParams(string key)
        {
            return HttpContext.Current.Session[Prefix + key] as HybridDictionary;
        }
    }
}
