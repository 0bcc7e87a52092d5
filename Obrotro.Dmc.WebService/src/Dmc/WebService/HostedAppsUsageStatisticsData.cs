/*
 * Serializable per-application usage statistics built from monitoring-service records. Callers
 * either pass every value directly or hand over a detail or summary record, which the constructors
 * copy field by field. Along the way, hour durations become whole minutes and a missing
 * distinct-user count becomes 0. Every value, AppId included, travels through the DataMember
 * properties.
 */
using Obrotro.Dmc.Connector.MonitoringService;
using System;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class HostedAppsUsageStatisticsData
    {
        #region construction

        public HostedAppsUsageStatisticsData()
        {
        }

        /// <summary>
        /// Stores the arguments exactly as given; nothing is checked or converted.
        /// </summary>
        public HostedAppsUsageStatisticsData(string appId, string appName, string folderPath, int maxConcurrentInstances, int totalInstances, int totalLaunches,
            int totalUsageDurationInMinutes, int totalDistinctUsers)
        {
            AppId = appId;
            AppName = appName;
            FolderPath = folderPath;
            MaxConcurrentInstances = maxConcurrentInstances;
            TotalInstances = totalInstances;
            TotalLaunches = totalLaunches;
            TotalUsageDurationInMinutes = totalUsageDurationInMinutes;
            TotalDistinctUsers = totalDistinctUsers;
        }

        /// <summary>
        /// The detail record is the only source that fills AppName and FolderPath. A null record
        /// throws before any property is set.
        /// </summary>
        public HostedAppsUsageStatisticsData(HostedApplicationUsageData hostedAppUsage)
        {
            AppId = hostedAppUsage.AppId;
            AppName = hostedAppUsage.AppName;
            FolderPath = hostedAppUsage.FolderPath;
            MaxConcurrentInstances = hostedAppUsage.MaxConcurrentInstances;
            TotalInstances = hostedAppUsage.TotalInstances;
            TotalLaunches = hostedAppUsage.TotalLaunches;
            // Converts hours to whole minutes. Convert.ToInt32 rounds to the nearest integer,
            // sending halves to the even neighbour: 2.5 h gives 150, and 0.0125 h gives 0.75,
            // which becomes 1. It throws OverflowException if the product does not fit in an int.
            TotalUsageDurationInMinutes = Convert.ToInt32(hostedAppUsage.TotalUsageDurationInHours * 60);
            // The nullable count falls back to 0, so a missing value and a true zero look the same
            // to the client.
            TotalDistinctUsers = hostedAppUsage.TotalDistinctUsers ?? default(int);
        }

        /// <summary>
        /// The summary record has no name or folder, so AppName and FolderPath stay null here.
        /// </summary>
        public HostedAppsUsageStatisticsData(HostedApplicationUsageSummaryData hostedAppUsageSummary)
        {
            AppId = hostedAppUsageSummary.AppId;
            MaxConcurrentInstances = hostedAppUsageSummary.MaxConcurrentInstances;
            TotalInstances = hostedAppUsageSummary.TotalInstances;
            TotalLaunches = hostedAppUsageSummary.TotalLaunches;
            TotalUsageDurationInMinutes = Convert.ToInt32(hostedAppUsageSummary.TotalUsageDurationInHours * 60);
            TotalDistinctUsers = hostedAppUsageSummary.TotalDistinctUsers ?? default(int);
        }

        #endregion //construction

        #region properties

        [DataMember]
        public string AppId { get; set; }

        [DataMember]
        public string AppName { get; set; }

        [DataMember]
        public string FolderPath { get; set; }

        [DataMember]
        public int MaxConcurrentInstances { get; set; }

        [DataMember]
        public int TotalInstances { get; set; }

        [DataMember]
        public int TotalLaunches { get; set; }

        [DataMember]
        public int TotalUsageDurationInMinutes { get; set; }

        [DataMember]
        public int TotalDistinctUsers { get; set; }

        #endregion //properties
    }
}
