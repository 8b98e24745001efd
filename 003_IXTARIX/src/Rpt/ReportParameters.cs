using System;
using System.Collections.Specialized;
using System.Web;

namespace IXTARIX.Rpt
{
    /// <summary>
    /// Hands a report's parameters from the page that asks for the report to the page or model
    /// that prints it: SetReportParams keeps the dictionary in the user's session under a new key
    /// and returns that key (it travels in the URL); GetReportParams gives the dictionary back
    /// (an empty one when none is kept under the key).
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

        public static HybridDictionary GetReportParams(string key)
        {
            return HttpContext.Current.Session[Prefix + key] as HybridDictionary ?? new HybridDictionary();
        }
    }
}
