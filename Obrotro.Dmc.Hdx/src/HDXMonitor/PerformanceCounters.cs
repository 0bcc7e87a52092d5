using System;

namespace Obrotro.Console.HDXMonitor.Models
{
    /// <summary>
    /// The state of a performance counter reader.
    /// </summary>
    public enum PerfCounterState
    {
        /// <summary>
        /// Counter values can be read.
        /// </summary>
        Collecting
    }

    /// <summary>
    /// Reads the per-session performance counters of a machine.
    /// </summary>
    public interface IPerfCountersAccessor
    {
        /// <summary>
        /// Starts reading counters.
        /// </summary>
        /// <param name="MaxSessions">The most sessions read at once.</param>
        void Start(int MaxSessions);

        /// <summary>
        /// Stops reading counters.
        /// </summary>
        void Stop();

        /// <summary>
        /// Gets the state of the reader.
        /// </summary>
        /// <returns>The state.</returns>
        PerfCounterState GetState();

        /// <summary>
        /// Takes a new snapshot of the counters.
        /// </summary>
        void CollectData();

        /// <summary>
        /// Gets the value of a counter of a session from the last snapshot.
        /// </summary>
        /// <param name="counterName">The counter name.</param>
        /// <param name="sessionName">The session name.</param>
        /// <returns>The value.</returns>
        float NextValue(string counterName, string sessionName);

        /// <summary>
        /// Tells whether the last snapshot holds the session.
        /// </summary>
        /// <param name="sessionName">The session name.</param>
        /// <returns>True if it does.</returns>
        bool Loaded(string sessionName);
    }

    /// <summary>
    /// Thrown when a counter value is not available.
    /// </summary>
    [Serializable]
    public class HDXMonitorPerfCounterException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HDXMonitorPerfCounterException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public HDXMonitorPerfCounterException(string message)
            : base(message)
        {
        }
    }
}
