// Stand-in for the NetPowAnalysisUnite analytics client, which is not served by any registry.
// It sends nothing anywhere: it keeps the membership flag and the reported events in memory,
// with only the members that 011_EventBuiredReport calls.
using System.Collections.Generic;

namespace NetPowAnalysisUnite
{
    public static class NetPowAnalysisManager
    {
        public static bool IsVip { get; private set; }

        public static readonly List<KeyValuePair<string, List<KeyValuePair<string, object>>>> Events =
            new List<KeyValuePair<string, List<KeyValuePair<string, object>>>>();

        public static void NotifyVipChanged(bool isVip)
        {
            IsVip = isVip;
        }

        public static void ReportCustomEvent(string eventName, List<KeyValuePair<string, object>> parameters)
        {
            Events.Add(new KeyValuePair<string, List<KeyValuePair<string, object>>>(eventName, parameters));
        }
    }
}
