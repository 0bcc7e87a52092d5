/*
 * Declares the connector that yields monitoring data, covering most of the OData client's queries
 * but with typed inputs and reshaped outputs. Failure queries take MachineFaultStateCode or
 * ConnectionFailureType enums and a bool isVDA where the client takes ints. Log-on breakdowns and
 * the sessions trend are delivered through out parameters, and application-usage results use *Data
 * types. Two parameterless checks report hotfix and anonymous-field support. As an IConnector that
 * is also IDisposable, each instance is meant to be disposed by its owner.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Services.Client;
using Obrotro.Dmc.Common;
using Obrotro.Monitoring.Repository;
using Obrotro.Monitoring.Repository.Enums;
using Obrotro.Monitoring.Repository.Methods;
using Obrotro.Dmc.Common.Utilities;


namespace Obrotro.Dmc.Connector.MonitoringService
{
    /// <summary>
    /// Interface for MonitoringService connector in DMC.
    /// </summary>
    public interface IMonitoringServiceConnector : IConnector, IDisposable
    {
        /// <summary>
        /// Takes both a sessionId and the user SID, delivery-group Guid and machine SID, which
        /// together cover the inputs of the client's session and last-session breakdown calls, and
        /// yields one LogOnBreakdown through the out parameter rather than a sequence.
        /// </summary>
        void GetSessionLogOnBreakdown(string sessionId, string userSID, Guid deliveryGroupUid, string machineSid, out LogOnBreakdown sessionLogOnBreakDown);
        /// <summary>
        /// Identity comes first and the time range after, the reverse of the client's
        /// GetAverageLogOnBreakdown; the result is delivered as an out sequence.
        /// </summary>
        void GetAverageLogOnBreakdown(string userSID, Guid desktopGroupUid, DateTime startTime, DateTime? endTime, out IEnumerable<LogOnBreakdown> userAverageLogOnBreakdown);
        /// <summary>
        /// Session support is a bool isVDA instead of the client's int sessionSupport, and the
        /// failure type is the MachineFaultStateCode enum, for example FailedToStart.
        /// </summary>
        IEnumerable<MachineFailureTrend> GetMachineFailuresDataLatest(bool isVDA, int intervalInMin, int numberOfIntervals, MachineFaultStateCode machineFailureType);
        DataServiceCollection<TrendItem> GetMachineFailureTrend(bool isVDA, DateTime? startDate, DateTime? endDate, int intervalLength, MachineFaultStateCode machineFailureType);
        /// <summary>
        /// Interval length precedes the interval count, the same order as the client's
        /// machine-failure Latest methods.
        /// </summary>
        DataServiceCollection<TrendItem> GetMachineFailureTrendLatest(bool isVDA, int intervalLength, int numberOfIntervals, MachineFaultStateCode machineFailureType);
        DataServiceCollection<DesktopGroupBreakdown> GetMachineFailureDeliveryGroupBreakdown(bool isVDA, DateTime? startDate, DateTime? endDate, int intervalLength, MachineFaultStateCode machineFailureType);
        DataServiceCollection<DesktopGroupBreakdown> GetMachineFailureDeliveryGroupBreakdownLatest(bool isVDA, int intervalLength, int numberOfIntervals, MachineFaultStateCode machineFailureType);

        /// <summary>
        /// Takes no failure type, unlike the client's GetConnectionFailuresByTypeLatest, which
        /// requires one as an int.
        /// </summary>
        IEnumerable<ConnectionFailureTrend> GetConnectionFailuresDataLatest(int intervalInMin, int numberOfIntervals);
        /// <summary>
        /// The failure type moves to the first argument; the start time is required while the end
        /// time may be null.
        /// </summary>
        DataServiceCollection<TrendItem> GetConnectionFailuresTrend(ConnectionFailureType failureType, DateTime startTime, DateTime? endTime, int intervalInMin);
        DataServiceCollection<TrendItem> GetConnectionFailuresTrendLatest(ConnectionFailureType failureType, int intervalInMin, int numberOfIntervals);
        DataServiceCollection<DesktopGroupBreakdown> GetConnectionFailureDeliveryGroupBreakdownLatest(ConnectionFailureType failureType, int intervalInMin, int numberOfIntervals);
                
        IEnumerable<TrendItem> GetConnectedSessionsData(DateTime startTime, DateTime? endTime, int intervalInMin);
        /// <summary>
        /// The interval in minutes comes before the count, the reverse of the client's
        /// GetConcurrentSessionsTrendLatest; both are ints, so swapped arguments compile without
        /// complaint.
        /// </summary>
        IEnumerable<TrendItem> GetConnectedSessionsDataLatest(int intervalInMin, int numberOfIntervals);

        IEnumerable<TrendItem> GetLogOnDurationTrend(DateTime startTime, DateTime? endTime, int intervalInMin);
        IEnumerable<TrendItem> GetLogOnDurationTrendLatest(int intervalInMin, int numberOfIntervals);
        IEnumerable<TrendItem> GetLogOnCountTrend(DateTime startTime, DateTime? endTime, int intervalInMin);
        IEnumerable<TrendItem> GetLogOnCountTrendLatest(int intervalInMin, int numberOfIntervals);

        /// <summary>
        /// Search and count methods take the same DynamicQueryInput type, so a page of untyped rows
        /// and its count can come from one input; each row must be cast by the caller.
        /// </summary>
        System.Collections.ObjectModel.Collection<object> SearchMachines(DynamicQueryInput dynamicQueryInput);
        int GetNumberOfMatchingMachines(DynamicQueryInput dynamicQueryInput);
        System.Collections.ObjectModel.Collection<object> SearchSessions(DynamicQueryInput dynamicQueryInput);
        int GetNumberOfMatchingSessions(DynamicQueryInput dynamicQueryInput);
        
        System.Collections.ObjectModel.Collection<object> SearchConnections(DynamicQueryInput dynamicQueryInput);
        int GetNumberOfMatchingConnections(DynamicQueryInput dynamicQueryInput);
        
        System.Collections.ObjectModel.Collection<object> GetMachineSidsFromMachines(DynamicQueryInput dynamicQueryInput);
        System.Collections.ObjectModel.Collection<object> GetMachineSidsFromConnections(DynamicQueryInput dynamicQueryInput);
        System.Collections.ObjectModel.Collection<object> GetSessionKeysFromSessions(DynamicQueryInput dynamicQueryInput);
        System.Collections.ObjectModel.Collection<object> GetSessionKeysFromConnections(DynamicQueryInput dynamicQueryInput);

        /// <summary>
        /// Paged by skip and take, with the count returned through the out parameter in the same
        /// call.
        /// </summary>
        IEnumerable<SessionSummary> GetSessionSummary(DateTime startDate, DateTime? endDate, string deliveryGroupsFilter, string sessionSupportFilter, string connectionStateFilter, int skip, int take, string sortfield, bool ascending, out long totalCount);
        /// <summary>
        /// Unlike the client's call, this one has no session-support or connection-state filter and
        /// fills three separate trend sequences through out parameters.
        /// </summary>
        void GetSessionsTrend(string deliveryGroupsFilter, DateTime startDate, DateTime? endDate, int intervalInMin, out IEnumerable<TrendItem> connectedTrend, out IEnumerable<TrendItem> disconnectedTrend, out IEnumerable<TrendItem> concurrentTrend);

        IEnumerable<TrendItem> GetConnectionFailuresTrendFiltered(string connectionFailureTypeFilter, string deliveryGroupsFilter, string sessionSupportFilter, DateTime startDate, DateTime? endDate, int intervalInMin);
        IEnumerable<TrendItem> GetMachineFailuresTrendFiltered(string machineFailureTypeFilter, string deliveryGroupsFilter, string sessionSupportFilter, DateTime startDate, DateTime? endDate, int intervalInMin);
        IEnumerable<LogOnDurationTrendItem> GetLogonDurationDetailsTrend(string deliveryGroupsFilter, DateTime startDate, DateTime? endDate, int intervalInMin);
        IEnumerable<GroupedLogOnDurationTrendItem> GetLogOnDurationAverageTrend(string deliveryGroupsFilter, DateTime startDate, DateTime? endDate, int groupByInterval);
        IEnumerable<TrendItem> GetLogonCountTrendFiltered(string deliveryGroupsFilter, DateTime startDate, DateTime? endDate, int intervalInMin);

        /// <summary>
        /// Delivery groups and machine SIDs are passed as filter strings, not as typed lists.
        /// </summary>
        IEnumerable<LoadIndexTrendItem> GetEffectiveLoadIndexTrend(DateTime startDate, DateTime? endDate, int intervalInMin, string deliveryGroupsFilter, string machineSidFilter);
        IEnumerable<TrendItem> GetConnectedUsersTrend(DateTime startDate, DateTime? endDate, int intervalInMin, string deliveryGroupsFilter, string machineSidFilter, string sessionSupportFilter);

        double GetAverageLogOnDurationLatest(int intervalInMin, int numberOfIntervals);
        double GetAverageLogOnDuration(DateTime startDate, DateTime? endDate);

        Collection<object> GetAllDeliveryGroups();
        /// <summary>
        /// The delivery group is a Guid here, while GetLatestSessionInfo names it by string.
        /// </summary>
        Collection<object> GetMachinesInDeliveryGroup(Guid deliveryGroupId);
        object GetLatestSessionInfo(string userSid, string machineSid, string deliveryGroupName);

        // Hotfix report
        Collection<object> GetMachineHotfixesData(string machineSid);
        /// <summary>
        /// Both hotfix methods take only a machine SID, where the client's hotfix query takes a
        /// full DynamicQueryInput.
        /// </summary>
        Collection<object> GetMachineHotfixList(string machineSid);
        /// <summary>
        /// These checks take no arguments and return a bool, so a caller can ask once per connector
        /// before calling the matching queries.
        /// </summary>
        bool IsHotfixFeatureSupported();
        bool IsAnonymousFieldSupported();

        // Methods for Applications (see 'hostedapp' Namespace in DBServices in sdk)
        IEnumerable<HostedAppsUsageTrendItemData> GetApplicationUsageCountTrend(DateTime startDate, DateTime endDate, string deliveryGroupsFilter, int intervalInMin);
        /// <summary>
        /// Results use *Data types in place of the client's ApplicationUsage and TrendItem
        /// entities; both dates are required, and skip, take, sortfield and ascending page the
        /// list.
        /// </summary>
        IEnumerable<HostedApplicationUsageData> GetHostedApplicationUsage(DateTime startDate, DateTime endDate, string deliveryGroupsFilter, int intervalInMin, int skip, int take, string sortfield, bool ascending);
        /// <summary>
        /// Only the summary allows a null end date.
        /// </summary>
        HostedApplicationUsageSummaryData GetApplicationUsageSummary(DateTime startDate, DateTime? endDate, string deliveryGroupsFilter, int intervalInMin);

        /// <summary>
        /// Takes the same argument list as the client's GetUserApplicationUsageTrend but returns
        /// HostedAppUsageTrendItemData items.
        /// </summary>
        IEnumerable<HostedAppUsageTrendItemData> GetPeekAppUsageAndUsersTrend(DateTime startDate, DateTime endDate, string deliveryGroupsFilter, string appId, int intervalInMin);
        /// <summary>
        /// The interval parameter is named intervalLength here but sits in the same position as
        /// intervalInMin in the client's GetUserApplicationUsage.
        /// </summary>
        IEnumerable<UserApplicationUsageData> GetUserApplicationUsage(DateTime startDate, DateTime endDate, string deliveryGroupsFilter, string appId, int intervalLength, int skip, int take, string sortfield, bool ascending);
        UserApplicationUsageSummaryData GetUserApplicationUsageSummary(DateTime startDate, DateTime? endDate, string deliveryGroupsFilter, string appId, int intervalInMin);

        IEnumerable<DeliveryGroupIdNameData> GetDeliveryGroupsHostingGivenAppId(string appId);
        IEnumerable<HostedAppSearchResultsData> SearchHostedApps(string token);
        /// <summary>
        /// Returns a single string, whereas the client's method of the same name returns a sequence
        /// of strings.
        /// </summary>
        string SearchHostedAppNameWithGivenId(String appId);

        // Historical Services and Insight UI specific APIs
        System.Collections.ObjectModel.Collection<HistoricalSession> SearchHistoricalSessions(string userSid, string deliveryGroupId, DateTime startDate, DateTime endDate, int offset, int limit, string sortField, bool isAscending);
        /// <summary>
        /// Like SearchHistoricalSessions above, this and the remaining historical methods keep the
        /// client's signatures; each count method takes its search's filters without offset, limit
        /// or sort.
        /// </summary>
        int GetNumberOfMatchingHistoricalSessions(string userSid, string deliveryGroupId, DateTime startDate, DateTime endDate);
        System.Collections.ObjectModel.Collection<HistoricalConnectionFailure> SearchHistoricalConnectionFailures(string userSid, string deliveryGroupId, DateTime startDate, DateTime endDate, string failureType, string machineType, int offset, int limit, string sortField, bool isAscending);
        int GetNumberOfMatchingHistoricalConnectionFailures(string userSid, string deliveryGroupId, DateTime startDate, DateTime endDate, string failureType, string machineType);
        System.Collections.ObjectModel.Collection<HistoricalMachineFailure> SearchHistoricalMachineFailures(string machineId, string deliveryGroupId, DateTime startDate, DateTime endDate, string failureType, string machineType, int offset, int limit, string sortField, bool isAscending);
        int GetNumberOfMatchingHistoricalMachineFailures(string machineId, string deliveryGroupId, DateTime startDate, DateTime endDate, string failureType, string machineType);
        /// <summary>
        /// Has a limit but no offset, and no count counterpart.
        /// </summary>
        System.Collections.ObjectModel.Collection<HistoricalMachine> SearchSiteMachines(int sessionSupportFilter, string token, int limit);
    }
}
