/*
 * Plain data holders that the monitoring connector hands back to its callers: historical session,
 * connection-failure and machine-failure rows, machine lookups, and hosted-application usage
 * trends, summaries, per-user breakdowns and search results. Each class has only a parameterless
 * constructor and public auto-properties, with no validation, so every value is whatever the
 * filling code assigns. The connector builds the application-usage classes by copying fields out
 * of repository types inside LINQ Select projections. It returns the historical classes exactly as
 * its OData client produced them.
 */
namespace Obrotro.Dmc.Connector.MonitoringService
{
    /// <summary>
    /// One past session row as returned by the connector's SearchHistoricalSessions; both times are
    /// nullable, so a session with no recorded start or end keeps null rather than a default date.
    /// </summary>
    public class HistoricalSession
    {
        public HistoricalSession()
        {
        }
        public string Id
        {
            get;
            set;
        }
        public string AssociatedUserName
        {
            get;
            set;
        }
        public string MachineName
        {
            get;
            set;
        }
        public string DeliveryGroupName
        {
            get;
            set;
        }
        public System.DateTime? SessionStartTime
        {
            get;
            set;
        }
        public System.DateTime? SessionEndTime
        {
            get;
            set;
        }
    }
    /// <summary>
    /// One past connection-failure row from SearchHistoricalConnectionFailures; FailureType and
    /// FailureReason are kept as text, not as enum values.
    /// </summary>
    public class HistoricalConnectionFailure
    {
        public HistoricalConnectionFailure()
        {
        }
        public string Id
        {
            get;
            set;
        }
        public string AssociatedUserName
        {
            get;
            set;
        }
        public string MachineName
        {
            get;
            set;
        }
        public string DeliveryGroupName
        {
            get;
            set;
        }
        public System.DateTime? FailureTime
        {
            get;
            set;
        }
        public string FailureType
        {
            get;
            set;
        }
        public string FailureReason
        {
            get;
            set;
        }
    }
    /// <summary>
    /// One past machine-failure row from SearchHistoricalMachineFailures; it has the same shape as
    /// the connection failure but without a user name.
    /// </summary>
    public class HistoricalMachineFailure
    {
        public HistoricalMachineFailure()
        {
        }
        public string Id
        {
            get;
            set;
        }
        public string MachineName
        {
            get;
            set;
        }
        public string DeliveryGroupName
        {
            get;
            set;
        }
        public System.DateTime? FailureTime
        {
            get;
            set;
        }
        public string FailureType
        {
            get;
            set;
        }
        public string FailureReason
        {
            get;
            set;
        }
    }
    /// <summary>
    /// A SID and name pair, used as the result type of SearchSiteMachines.
    /// </summary>
    public class HistoricalMachine
    {
        public HistoricalMachine()
        {
        }
        public string Sid
        {
            get;
            set;
        }
        public string MachineName
        {
            get;
            set;
        }
    }
    /// <summary>
    /// One point of the application usage count trend; GetApplicationUsageCountTrend copies each
    /// TrendItem's Date and Value into it.
    /// </summary>
    public class HostedAppsUsageTrendItemData
    {
        public HostedAppsUsageTrendItemData()
        {
        }
        public System.DateTime Date
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable double, so the trend value is copied across without rounding.
        /// </summary>
        public double? MaxConcurrentAppsInstances
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Summary for one application over a period, built by GetApplicationUsageSummary from an
    /// ApplicationUsageSummary.
    /// </summary>
    public class HostedApplicationUsageSummaryData
    {
        public HostedApplicationUsageSummaryData()
        {
        }
        /// <summary>
        /// Filled from the summary Id's Ticks as a decimal string, not from an application id.
        /// </summary>
        public string AppId
        {
            get;
            set;
        }
        public int MaxConcurrentInstances
        {
            get;
            set;
        }
        public int TotalInstances
        {
            get;
            set;
        }
        public int TotalLaunches
        {
            get;
            set;
        }
        public double TotalUsageDurationInHours
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable because it is copied straight from the source's DistinctUsers.
        /// </summary>
        public int? TotalDistinctUsers
        {
            get;
            set;
        }
        public int ApplicationUsageCount
        {
            get;
            set;
        }
    }
    /// <summary>
    /// One row of the hosted application usage list, built by GetHostedApplicationUsage.
    /// </summary>
    public class HostedApplicationUsageData
    {
        public HostedApplicationUsageData()
        {
        }
        /// <summary>
        /// Set from ApplicationId.ToString(), so its text form differs from the tick string used in
        /// the summary's AppId.
        /// </summary>
        public string AppId
        {
            get;
            set;
        }
        public string AppName
        {
            get;
            set;
        }
        public string FolderPath
        {
            get;
            set;
        }
        public int MaxConcurrentInstances
        {
            get;
            set;
        }
        public int TotalInstances
        {
            get;
            set;
        }
        public int TotalLaunches
        {
            get;
            set;
        }
        public double TotalUsageDurationInHours
        {
            get;
            set;
        }
        public int? TotalDistinctUsers
        {
            get;
            set;
        }
    }
    /// <summary>
    /// One hosted application search hit; SearchHostedApps reads Id, Name and AdminFolder by
    /// reflection into Id, Name and FolderPath.
    /// </summary>
    public class HostedAppSearchResultsData
    {
        public HostedAppSearchResultsData()
        {
        }
        public string Id
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
        public string DeliveryGroupName
        {
            get;
            set;
        }
        public string FolderPath
        {
            get;
            set;
        }
    }
    /// <summary>
    /// One point of the per-application usage trend built by GetPeekAppUsageAndUsersTrend.
    /// </summary>
    public class HostedAppUsageTrendItemData
    {
        public HostedAppUsageTrendItemData()
        {
        }
        public System.DateTime Date
        {
            get;
            set;
        }
        /// <summary>
        /// Integer, so the double trend value is rounded by Convert.ToInt32 to the nearest whole
        /// number, with ties going to the even one, for example 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        public int MaxConcurrentAppInstances
        {
            get;
            set;
        }
        public int MaxUsers
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Totals for one user of one application, built by GetUserApplicationUsageSummary.
    /// </summary>
    public class UserApplicationUsageSummaryData
    {
        public UserApplicationUsageSummaryData()
        {
        }
        /// <summary>
        /// Like the application summary, holds the source Id's Ticks as a decimal string.
        /// </summary>
        public string UserId
        {
            get;
            set;
        }
        public int TotalAppInstances
        {
            get;
            set;
        }
        public int TotalAppLaunches
        {
            get;
            set;
        }
        public double TotalAppUsageDurationInHours
        {
            get;
            set;
        }
        public double AverageAppUsageDurationInHours
        {
            get;
            set;
        }
        public int UserApplicationUsageCount
        {
            get;
            set;
        }
    }
    /// <summary>
    /// One row of the users-of-an-application list, built by GetUserApplicationUsage.
    /// </summary>
    public class UserApplicationUsageData
    {
        public UserApplicationUsageData()
        {
        }
        public string UserId
        {
            get;
            set;
        }
        public string UserName
        {
            get;
            set;
        }
        public int TotalAppInstances
        {
            get;
            set;
        }
        public int TotalAppLaunches
        {
            get;
            set;
        }
        public double TotalAppUsageDurationInHours
        {
            get;
            set;
        }
        public double AverageAppUsageDurationInHours
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Id and name of a delivery group hosting an application, both read by reflection and turned
    /// to strings by GetDeliveryGroupsHostingGivenAppId.
    /// </summary>
    public class DeliveryGroupIdNameData
    {
        public DeliveryGroupIdNameData()
        {
        }
        public string Id
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
    }
}
