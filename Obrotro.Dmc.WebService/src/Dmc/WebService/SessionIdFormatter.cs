using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using Obrotro.Dmc.Common.Utilities;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Trace formatter that prefixes each log line with the managed thread id and the session id
    /// recorded for that thread.
    /// </summary>
    public class SessionIdFormatter : ITraceFormatter
    {
        /// <summary>
        /// Get a handle to the singeton instance of the object
        /// </summary>
        public static SessionIdFormatter Instance
        {
            get
            {
                return sessionIdFormatter;
            }
        }

        /// <summary>
        /// Records the session for a thread id. A later call for the same id overwrites it, so a
        /// pooled thread reports whichever session was set last.
        /// </summary>
        public void SetThreadInfo(int threadId, string sessionId)
        {
            lock (this.sessionIds)
            {
                this.sessionIds[threadId] = sessionId;
            }
        }


        //Private constructor for singleton
        private SessionIdFormatter()
        {
            //Nothing to do
        }
        
        /// <summary>
        /// Routine to format the trace message and append thread ID and user session ID
        /// </summary>
        /// <param name="message"></param>
        public void FormatTrace(StringBuilder message)
        {
            int threadId = Thread.CurrentThread.ManagedThreadId;
            
            // A thread with no recorded session is logged as "unknown".
            string sessionId;
            lock (sessionIds)
            {
                sessionId = sessionIds.ContainsKey(threadId) ? sessionIds[threadId] : "unknown";
            }
            
            // Example output: "[t:12, s:abc] ".
            message.AppendFormat(CultureInfo.InvariantCulture, "[t:{0}, s:{1}] ", threadId, sessionId);        
        }

        //Attributes
        private static SessionIdFormatter sessionIdFormatter = new SessionIdFormatter();
        private Dictionary<int, string> sessionIds = new Dictionary<int, string>();
        
    }
}
