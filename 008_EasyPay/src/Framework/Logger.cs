using System.Diagnostics;

namespace Logging
{
    /// <summary>
    /// Profiles the data tier: each query, its outcome (rows or a count) and its errors go to the
    /// trace, so a configured trace listener records them.
    /// </summary>
    public static class Logger
    {
        public static void Profile(object entry)
        {
            Trace.WriteLine(entry, "DataTier");
        }
    }
}
