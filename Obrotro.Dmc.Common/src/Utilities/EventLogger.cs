using System;
using System.Globalization;

namespace Obrotro.Dmc.Common.Utilities
{
    /// <summary>
    /// Records the program's events, with the details each event carries, as errors in the trace.
    /// </summary>
    public static class EventLogger
    {
        /// <summary>
        /// Records an event.
        /// </summary>
        /// <param name="entry">The event.</param>
        /// <param name="details">The event's details, in the order the event defines; nulls are recorded as empty.</param>
        public static void RecordEvent(EventLogEntry entry, params object[] details)
        {
            string[] texts = new string[details == null ? 0 : details.Length];
            for (int i = 0; i < texts.Length; i++)
            {
                texts[i] = Convert.ToString(details[i], CultureInfo.InvariantCulture) ?? string.Empty;
            }

            Log.TraceErr("Event {0}: {1}", entry, string.Join("; ", texts));
        }
    }
}
