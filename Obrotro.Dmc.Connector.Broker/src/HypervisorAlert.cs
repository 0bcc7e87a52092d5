using System;

namespace Obrotro.Dmc.Connector.Broker
{
    /// <summary>
    /// Provides alert metric, severity, and timestamp information.
    /// </summary>
    public class HypervisorAlert
    {
        /// <summary>
        /// Creates an alert from the broker WCF alert value.
        /// </summary>
        /// <param name="alert">broker WCF alert value, may not be null</param>
        public HypervisorAlert(Obrotro.Dmc.Connector.Broker.Wcf.HypervisorAlert alert)
        {
            // HostingServerName is copied as is, so it may be null for some hosting unit
            // connections and alerts.
            HostingServerName = alert.HostingServerName;
            // The uid is formatted with the current culture here, while HypervisorConnection
            // formats its Id with the invariant culture; comparing the two strings depends on both
            // giving the same text.
            HypervisorConnectionUid = alert.HypervisorConnectionUid.ToString(System.Globalization.CultureInfo.CurrentCulture);
            // The converter lookups throw if the broker sends a metric or severity value that has
            // no entry, so new broker enum values need a mapping first.
            Metric = Converters.AlertMetricEnum[alert.Metric];
            Severity = Converters.AlertSeverityEnum[alert.Severity];
            TimeUtc = alert.Time;
            // A missing trigger value becomes zero, so callers cannot tell an unset interval,
            // level, period or value from a real zero.
            TriggerInterval = alert.TriggerInterval.HasValue ? alert.TriggerInterval.Value : TimeSpan.Zero;
            TriggerLevel = alert.TriggerLevel.HasValue ? alert.TriggerLevel.Value : 0.0;
            TriggerPeriod = alert.TriggerPeriod.HasValue ? alert.TriggerPeriod.Value : TimeSpan.Zero;
            TriggerValue = alert.TriggerValue.HasValue ? alert.TriggerValue.Value : 0.0;
        }

        /// <summary>
        /// Name of the hosting server affected by the alert. May be null for some types of hosting unit connections and alerts.
        /// </summary>
        public string HostingServerName { get; private set; }

        /// <summary>
        /// Uid of the hosting connection (unit) affected by the alert.
        /// </summary>
        public string HypervisorConnectionUid { get; private set; }

        /// <summary>
        /// Metric of the alert (e.g. CPU, memory, disk, network).
        /// </summary>
        public AlertMetric Metric { get; private set; }
        
        /// <summary>
        /// Severity of the alert (e.g. warning, critical, clear).
        /// </summary>
        public AlertSeverity Severity { get; private set; }

        /// <summary>
        /// Alert timestamp (utc).
        /// </summary>
        public DateTime TimeUtc { get; private set; }

        /// <summary>
        /// Interval set for the metric for which the alert is generated.
        /// </summary>
        public TimeSpan TriggerInterval { get; private set; }

        /// <summary>
        /// Level set for the alert.
        /// </summary>
        public double TriggerLevel { get; private set; }

        /// <summary>
        /// Time period set for the alert.
        /// </summary>
        public TimeSpan TriggerPeriod { get; private set; }

        /// <summary>
        /// Threshold value set for the alert.
        /// </summary>
        public double TriggerValue { get; private set; }
    }
}
