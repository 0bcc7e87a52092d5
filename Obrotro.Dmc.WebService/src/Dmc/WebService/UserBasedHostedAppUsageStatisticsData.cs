/*
 * Serializable per-user application usage statistics: instance and launch counts plus total and
 * average usage time in whole minutes. The constructors accept raw values or a detail or summary
 * record from the monitoring service, and convert hour durations to minutes.
 */
using Obrotro.Dmc.Connector.MonitoringService;
using System;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class UserBasedHostedAppUsageStatisticsData
    {
        #region construction

        public UserBasedHostedAppUsageStatisticsData()
        {
        }

        public UserBasedHostedAppUsageStatisticsData(string userId, string userName, int totalAppInstances, int totalAppLaunches,
            int totalAppUsageDurationInMinutes, int averageAppUsageDurationInMinutes)
        {
            UserId = userId;
            UserName = userName;
            TotalAppInstances = totalAppInstances;
            TotalAppLaunches = totalAppLaunches;
            TotalAppUsageDurationInMinutes = totalAppUsageDurationInMinutes;
            AverageAppUsageDurationInMinutes = averageAppUsageDurationInMinutes;
        }

        /// <summary>
        /// The detail record is the only source that supplies UserName. A null record throws.
        /// </summary>
        public UserBasedHostedAppUsageStatisticsData(UserApplicationUsageData userApplicationUsage)
        {
            UserId = userApplicationUsage.UserId;
            UserName = userApplicationUsage.UserName;
            TotalAppInstances = userApplicationUsage.TotalAppInstances;
            TotalAppLaunches = userApplicationUsage.TotalAppLaunches;
            // Hours become whole minutes. Convert.ToInt32 rounds to nearest with halves to even:
            // 1.75 h gives 105, and 0.0125 h gives 0.75, which becomes 1. Results outside the int
            // range throw OverflowException.
            TotalAppUsageDurationInMinutes = Convert.ToInt32(userApplicationUsage.TotalAppUsageDurationInHours * 60);
            // The average is converted the same way, so its rounding is independent of the
            // total's. An average of 0.005 h gives 0.3 minutes, which becomes 0.
            AverageAppUsageDurationInMinutes = Convert.ToInt32(userApplicationUsage.AverageAppUsageDurationInHours * 60);
        }

        /// <summary>
        /// The summary record carries no user name, so UserName stays null.
        /// </summary>
        public UserBasedHostedAppUsageStatisticsData(UserApplicationUsageSummaryData userApplicationUsageSummary)
        {
            UserId = userApplicationUsageSummary.UserId;
            TotalAppInstances = userApplicationUsageSummary.TotalAppInstances;
            TotalAppLaunches = userApplicationUsageSummary.TotalAppLaunches;
            TotalAppUsageDurationInMinutes = Convert.ToInt32(userApplicationUsageSummary.TotalAppUsageDurationInHours * 60);
            AverageAppUsageDurationInMinutes = Convert.ToInt32(userApplicationUsageSummary.AverageAppUsageDurationInHours * 60);
        }
        #endregion //construction

        #region properties

        [DataMember]
        public string UserId {get; set;}

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public int TotalAppInstances { get; set; }

        [DataMember]
        public int TotalAppLaunches { get; set; }

        [DataMember]
        public int TotalAppUsageDurationInMinutes { get; set; }

        [DataMember]
        public int AverageAppUsageDurationInMinutes { get; set; }

        #endregion //properties
    }
}
