/*
 * Declares column names for delivery group, desktop and hosted app usage statistics, plus a
 * DesktopsUsageType enum naming delivery group, user or machine.
 */
namespace Obrotro.Dmc.WebService
{
    public enum DeliveryGroupBasedDesktopsUsageStatisticsField
    {
        DeliveryGroupName,

        MaxConcurrentInstances,

        TotalInstances,

        TotalLaunches,

        TotalUsageDurationInMinutes,

        AverageDesktopsUsageDurationInMinutes,

        TotalDistinctUsers
    }

    public enum DeliveryGroupStatisticsField
    {
        Name,

        AverageNumberOfSessions,

        AverageNumberOfUsers,

        TotalNumberOfUniqueUsers,

        MaxNumberOfUsers,

        AverageNumberOfHoursPerUserPerDay
    }

    public enum DesktopOSVMUsageStatisticsField
    {
        DeliveryGroupName,

        Connected,

        Disconnected,

        Available,

        Unavailable,

        Unregistered,

        Preparing
    }

    /// <summary>
    /// Shares five column names with DeliveryGroupBasedDesktopsUsageStatisticsField, but four of
    /// them sit one value higher here, for example TotalInstances is 3 here and 2 there, so casting
    /// between the two enums by value does not keep the column.
    /// </summary>
    public enum HostedAppsUsageStatisticsField
    {
        AppName,

        FolderPath,

        MaxConcurrentInstances,

        TotalInstances,

        TotalLaunches,

        TotalUsageDurationInMinutes,

        TotalDistinctUsers
    }

    public enum DesktopsUsageType
    {
        DeliveryGroup,

        User,

        Machine
    }
}
