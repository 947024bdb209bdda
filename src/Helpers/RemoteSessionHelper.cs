using System.Collections.Generic;
using System.Linq;

namespace bravator.Helpers
{
    /// <summary>
    /// Keeps per-id value dictionaries in process memory, shared by all requests. The contents are
    /// lost when the application restarts.
    /// </summary>
    public static class RemoteSessionHelper
    {
        #region Public Methods

        /// <summary>
        /// Replaces any existing entry for the id. Access to the shared Dictionary is guarded
        /// by a lock.
        /// </summary>
        public static void AddSession(string id, Dictionary<string, object> value)
        {
            lock (SessionsLock)
            {
                //Update existing session
                if (Sessions.Any(s => s.Key == id))
                {
                    Sessions[id] = value;
                }
                //Add new session if session doesn't yet exist
                else
                {
                    Sessions.Add(id, value);
                }
            }
        }

        /// <summary>
        /// Returns null for an unknown id instead of throwing.
        /// </summary>
        public static Dictionary<string, object> GetSessionValues(string id)
        {
            lock (SessionsLock)
            {
                if (Sessions.Any(s => s.Key == id))
                {
                    return Sessions[id];
                }

                return null;
            }
        }
        #endregion

        #region Private Variables
        private static Dictionary<string, Dictionary<string, object>> Sessions = new Dictionary<string, Dictionary<string, object>>();
        private static readonly object SessionsLock = new object();

        #endregion
    }
}
