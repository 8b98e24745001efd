using System.Collections.Generic;

namespace EasyPay
{
    /// <summary>The state of a long operation, as a progress page shows it.</summary>
    public class EntityProgStatus
    {
        public string Code = string.Empty;
        public string CodeTitle = string.Empty;
        public string Name = string.Empty;
        public string NameTitle = string.Empty;
        public string Description = string.Empty;
        public double Count;
        public double CurrentPosition;
        public int Status;
        public bool ShowCount = true;
    }

    /// <summary>
    /// The progress of the long operations, kept under each operation's key so that the progress
    /// page, polling in other requests, reads what the operation last set.
    /// </summary>
    public static class ProgressInfo
    {
        private static readonly Dictionary<string, EntityProgStatus> states = new Dictionary<string, EntityProgStatus>();

        public static void SetEntityStatus(string key, EntityProgStatus status)
        {
            lock (states) states[key ?? string.Empty] = status;
        }

        /// <summary>The last state set under the key; a new empty state when none was set.</summary>
        public static EntityProgStatus GetEntityStatus(string key)
        {
            EntityProgStatus status;
            lock (states)
            {
                if (!states.TryGetValue(key ?? string.Empty, out status)) status = new EntityProgStatus();
            }
            return status;
        }
    }
}

namespace EasyPay.Utils
{
    /// <summary>Values a page keeps in the user's session between requests.</summary>
    public static class SessionValue
    {
        public static object GetSessionValue(string key)
        {
            return SessionStore.Get(key);
        }

        public static void SetSessionValue(string key, object value)
        {
            SessionStore.Set(key, value);
        }

        public static void DeleteSessionValue(string key)
        {
            SessionStore.Set(key, null);
        }
    }
}
