using System;
using System.Collections.Specialized;
using System.IO;
using System.Web;

namespace EasyPay.Rpt
{
    /// <summary>
    /// Hands a report's parameters from the page that asks for the report to the code that prints
    /// it: SetReportParams keeps the dictionary in the user's session under a new key and returns
    /// that key (it travels in the address); GetReportParams gives the dictionary back.
    /// </summary>
    public class ReportParameters
    {
        protected ReportParameters() { }

        private const string Prefix = "ReportParameters.";

        public static string SetReportParams(HybridDictionary hash)
        {
            string key = Guid.NewGuid().ToString("N");
            HttpContext.Current.Session[Prefix + key] = hash;
            return key;
        }

        /// <summary>The dictionary kept under the key; an empty one when none is.</summary>
        public static HybridDictionary GetReportParams(string key)
        {
            return HttpContext.Current.Session[Prefix + key] as HybridDictionary ?? new HybridDictionary();
        }

        /// <summary>The report's own name: the given name without its folder and file extension.</summary>
        public static string GetActualReportName(string reportName)
        {
            return Path.GetFileNameWithoutExtension(reportName ?? string.Empty);
        }
    }
}
