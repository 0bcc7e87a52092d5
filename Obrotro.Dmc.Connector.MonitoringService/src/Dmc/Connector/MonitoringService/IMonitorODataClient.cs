/*
 * Declares the query surface of a monitoring OData client: failure, session, log-on and load
 * trends, log-on breakdowns, dynamic searches with matching counts, application usage and
 * historical records. Every filter is a primitive. Failure types and session support are ints,
 * delivery groups, session support and connection states are strings, and searches take a
 * DynamicQueryInput. Results are WCF Data Services DataServiceCollection instances, typed
 * sequences, or untyped Collection<object> rows the caller must cast. The settable URI, version,
 * impersonator and fault-flag properties are the state an implementation exposes alongside these
 * queries.
 */
using System;
using System.Collections.Generic;
using System.Data.Services.Client;
using Obrotro.Dmc.Common;
using Obrotro.Monitoring.Repository;
using Obrotro.Monitoring.Repository.Methods;
using Obrotro.Dmc.Common.Utilities;

namespace Obrotro.Dmc.Connector.MonitoringService
{
    public interface IMonitorODataClient
    {
        /// <summary>
        /// Failure type and session support are plain ints here, so a value taken from
        /// MachineFaultStateCode goes in as its number; StuckOnBoot, for example, is passed as 3.
        /// </summary>
        System.Collections.Generic.IEnumerable<MachineFailureTrend> GetMachineFailuresByTypeLatest(int intervalLength, int numberOfIntervals, int machineFailureType, int sessionSupport);
        /// <summary>
        /// Both ends of the range are nullable here, unlike the connection-failure trend, whose
        /// start date is required.
        /// </summary>
        DataServiceCollection<TrendItem> GetMachineFailureTrend(DateTime? startDate, DateTime? endDate, int intervalLength, int machineFailureType, int sessionSupport);
        /// <summary>
        /// The Latest variants take a count of intervals instead of dates, and for the failure
        /// methods the interval length comes before that count.
        /// </summary>
        DataServiceCollection<TrendItem> GetMachineFailureTrendLatest(int intervalLength, int numberOfIntervals, int machineFailureType, int sessionSupport);
        DataServiceCollection<DesktopGroupBreakdown> GetMachineFailureDeliveryGroupBreakdown(DateTime? startDate, DateTime? endDate, int intervalLength, int machineFailureType, int sessionSupport);
        DataServiceCollection<DesktopGroupBreakdown> GetMachineFailureDeliveryGroupBreakdownLatest(int intervalLength, int numberOfIntervals, int machineFailureType, int sessionSupport);
        /// <summary>
        /// Connection failure type is an int; ConnectionFailureType.NoCapacityAvailable, for
        /// instance, is passed as 3.
        /// </summary>
        System.Collections.Generic.IEnumerable<ConnectionFailureTrend> GetConnectionFailuresByTypeLatest(int intervalLength, int numberOfIntervals, int connectionFailureType);
        /// <summary>
        /// startDate is a non-nullable DateTime, so every connection-failure trend call must supply
        /// a start, while endDate may be null.
        /// </summary>
        DataServiceCollection<TrendItem> GetConnectionFailureTrend(DateTime startDate, DateTime? endDate, int intervalLength, int connectionFailureType);
        DataServiceCollection<TrendItem> GetConnectionFailureTrendLatest(int intervalLength, int numberOfIntervals, int connectionFailureType);
        DataServiceCollection<DesktopGroupBreakdown> GetConnectionFailureDeliveryGroupBreakdownLatest(int intervalLength, int numberOfIntervals, int connectionFailureType);

        IEnumerable<TrendItem> GetConcurrentSessionsTrend(DateTime startDate, DateTime? endDate, int intervalLength);
        /// <summary>
        /// Unlike the failure methods above, numberOfIntervals comes before intervalLength here and
        /// in the other Latest trend methods of this group; both are ints, so swapped arguments
        /// still compile.
        /// </summary>
        IEnumerable<TrendItem> GetConcurrentSessionsTrendLatest(int numberOfIntervals, int intervalLength);
        IEnumerable<TrendItem> GetLogOnDurationTrend(DateTime startDate, DateTime? endDate, int intervalLength);
        IEnumerable<TrendItem> GetLogOnDurationTrendLatest(int numberOfIntervals, int intervalLength);
        IEnumerable<TrendItem> GetLogOnCountTrend(DateTime startDate, DateTime? endDate, int intervalLength);
        IEnumerable<TrendItem> GetLogOnCountTrendLatest(int numberOfIntervals, int intervalLength);
        /// <summary>
        /// The user is identified by a SID string and the delivery group by a Guid, and the window
        /// must have a start date.
        /// </summary>
        IEnumerable<LogOnBreakdown> GetAverageLogOnBreakdown(DateTime startDate, DateTime? endDate, string userSid, Guid deliveryGroupUid);
        /// <summary>
        /// Needs user SID, delivery group and machine SID, whereas GetSessionLogOnBreakdown needs
        /// only a session id; both return a sequence rather than a single breakdown.
        /// </summary>
        IEnumerable<LogOnBreakdown> GetLastSessionLogOnBreakdown(string userSid, Guid deliveryGroupUid, string machineSid);
        IEnumerable<LogOnBreakdown> GetSessionLogOnBreakdown(string sessionId);

        System.Collections.ObjectModel.Collection<object> SearchMachines(DynamicQueryInput dynamicQueryInput);
        /// <summary>
        /// Takes the same DynamicQueryInput type as SearchMachines, so one input can yield both a
        /// page of rows and a count.
        /// </summary>
        int GetNumberOfMatchingMachines(DynamicQueryInput dynamicQueryInput);

        System.Collections.ObjectModel.Collection<object> SearchSessions(DynamicQueryInput dynamicQueryInput);
        System.Collections.ObjectModel.Collection<object> GetAllDeliveryGroups();
        System.Collections.ObjectModel.Collection<object> GetMachinesInDeliveryGroup(Guid deliveryGroupId);
        /// <summary>
        /// Returns a single untyped object; the delivery group is named by string here, not by Guid
        /// as in GetMachinesInDeliveryGroup.
        /// </summary>
        object GetLatestSessionInfo(string userSid, string machineSid, string deliveryGroupName);
        int GetNumberOfMatchingSessions(DynamicQueryInput dynamicQueryInput);

        System.Collections.ObjectModel.Collection<object> SearchConnections(DynamicQueryInput dynamicQueryInput);
        int GetNumberOfMatchingConnections(DynamicQueryInput dynamicQueryInput);

        System.Collections.ObjectModel.Collection<object> GetMachineSidsFromMachines(DynamicQueryInput dynamicQueryInput);
        System.Collections.ObjectModel.Collection<object> GetMachineSidsFromConnections(DynamicQueryInput dynamicQueryInput);
        System.Collections.ObjectModel.Collection<object> GetSessionKeysFromSessions(DynamicQueryInput dynamicQueryInput);
        System.Collections.ObjectModel.Collection<object> GetSessionKeysFromConnections(DynamicQueryInput dynamicQueryInput);
        /// <summary>
        /// Paged by skip and take, with totalCount written through the out parameter, so one call
        /// hands back both the slice and a count.
        /// </summary>
        IEnumerable<SessionSummary> GetSessionSummary(DateTime startDate, DateTime? endDate, string deliveryGroupsFilter, string sessionSupportFilter, string connectionStateFilter, int skip, int take, string sortfield, bool ascending, out long totalCount);

        /// <summary>
        /// Filters arrive as strings and the interval is in minutes; the connector's method of the
        /// same name has no session-support or connection-state filter and splits its result into
        /// three trends.
        /// </summary>
        IEnumerable<TrendItem> GetSessionsTrend(string deliveryGroupsFilter, DateTime startDate, DateTime? endDate, int intervalInMin, string sessionSupportFilter, string connectionStateFilter);
        IEnumerable<TrendItem> GetConnectionFailuresTrendFiltered(string connectionFailureTypeFilter, string deliveryGroupsFilter, string sessionSupportFilter, DateTime startDate, DateTime? endDate, int intervalInMin);
        IEnumerable<TrendItem> GetMachineFailuresTrendFiltered(string machineFailureTypeFilter, string deliveryGroupsFilter, string sessionSupportFilter, DateTime startDate, DateTime? endDate, int intervalInMin);
        IEnumerable<LogOnDurationTrendItem> GetLogonDurationDetailsTrend(string deliveryGroupsFilter, DateTime startDate, DateTime? endDate, int intervalInMin);
        IEnumerable<GroupedLogOnDurationTrendItem> GetLogOnDurationAverageTrend(string deliveryGroupsFilter, DateTime startDate, DateTime? endDate, int groupByInterval);
        IEnumerable<TrendItem> GetLogonCountTrendFiltered(string deliveryGroupsFilter, DateTime startDate, DateTime? endDate, int intervalInMin);

        IEnumerable<LoadIndexTrendItem> GetEffectiveLoadIndexTrend(DateTime startDate, DateTime? endDate, int intervalInMin, string deliveryGroupsFilter, string machineSidFilter);
        IEnumerable<TrendItem> GetConnectedUsersTrend(DateTime startDate, DateTime? endDate, int intervalInMin, string deliveryGroupsFilter, string machineSidFilter, string sessionSupportFilter);

        double GetAverageLogOnDurationLatest(int intervalInMin, int numberOfIntervals);
        double GetAverageLogOnDuration(DateTime startDate, DateTime? endDate);

        /// <summary>
        /// The connector's hotfix methods take a machine SID, while this one takes a full
        /// DynamicQueryInput.
        /// </summary>
        System.Collections.ObjectModel.Collection<object> GetMachineHotfixesData(DynamicQueryInput dynamicQueryInput);

        // Methods for Applications (see 'hostedapp' Namespace in DBServices in sdk)
        IEnumerable<TrendItem> GetApplicationUsageCountTrend(DateTime startDate, DateTime endDate, string deliveryGroupsFilter, int intervalInMin);
        /// <summary>
        /// Both dates are required, and skip, take, sortfield and ascending page and order the
        /// result; no count comes back with it.
        /// </summary>
        IEnumerable<ApplicationUsage> GetHostedApplicationUsage(DateTime startDate, DateTime endDate, string deliveryGroupsFilter, int intervalInMin, int skip, int take, string sortfield, bool ascending);
        /// <summary>
        /// The summary accepts a nullable end date, whereas the trend and usage lists beside it
        /// require one.
        /// </summary>
        ApplicationUsageSummary GetApplicationUsageSummary(DateTime startDate, DateTime? endDate, string deliveryGroupsFilter, int intervalInMin);

        IEnumerable<TrendItem> GetUserApplicationUsageTrend(DateTime startDate, DateTime endDate, string deliveryGroupsFilter, string appId, int intervalInMin);
        IEnumerable<UserApplicationUsage> GetUserApplicationUsage(DateTime startDate, DateTime endDate, string deliveryGroupsFilter, string appId, int intervalInMin, int skip, int take, string sortfield, bool ascending);
        UserApplicationUsageSummary GetUserApplicationUsageSummary(DateTime startDate, DateTime? endDate, string deliveryGroupsFilter, string appId, int intervalInMin);

        IEnumerable<object> GetDeliveryGroupsHostingGivenAppId(string appId);
        IEnumerable<object> SearchHostedApps(string token);
        /// <summary>
        /// Returns a sequence of names for one id; the connector's method of the same name returns
        /// a single string.
        /// </summary>
        IEnumerable<string> SearchHostedAppNameWithGivenId(String appId);

        // ODataClient impl members
        System.Uri MethodsUri { get; set; }
        /// <summary>
        /// Like MethodsUri above, DataUri, Version, Impersonator and IsFaulted all have public
        /// setters, so any holder of this interface can repoint endpoints, swap the impersonator or
        /// change the fault flag.
        /// </summary>
        System.Uri DataUri { get; set; }
        System.Version Version { get; set; }
        IUserImpersonator Impersonator { get; set; }
        bool IsFaulted { get; set; }

        // Historical data operations
        System.Collections.ObjectModel.Collection<HistoricalSession> SearchHistoricalSessions(string userSid, string deliveryGroupId, DateTime startDate, DateTime endDate, int offset, int limit, string sortField, bool isAscending);
        /// <summary>
        /// Takes the filters of SearchHistoricalSessions without offset, limit or sort, so a count
        /// only lines up with a page when both calls get the same filters.
        /// </summary>
        int GetNumberOfMatchingHistoricalSessions(string userSid, string deliveryGroupId, DateTime startDate, DateTime endDate);
        /// <summary>
        /// Delivery group id, failure type and machine type are strings here, unlike the Guid and
        /// int filters used elsewhere in this interface.
        /// </summary>
        System.Collections.ObjectModel.Collection<HistoricalConnectionFailure> SearchHistoricalConnectionFailures(string userSid, string deliveryGroupId, DateTime startDate, DateTime endDate, string failureType, string machineType, int offset, int limit, string sortField, bool isAscending);
        int GetNumberOfMatchingHistoricalConnectionFailures(string userSid, string deliveryGroupId, DateTime startDate, DateTime endDate, string failureType, string machineType);
        System.Collections.ObjectModel.Collection<HistoricalMachineFailure> SearchHistoricalMachineFailures(string machineId, string deliveryGroupId, DateTime startDate, DateTime endDate, string failureType, string machineType, int offset, int limit, string sortField, bool isAscending);
        int GetNumberOfMatchingHistoricalMachineFailures(string machineId, string deliveryGroupId, DateTime startDate, DateTime endDate, string failureType, string machineType);
        /// <summary>
        /// Takes a limit but no offset, and unlike the other historical searches has no matching
        /// count method.
        /// </summary>
        System.Collections.ObjectModel.Collection<HistoricalMachine> SearchSiteMachines(int sessionSupportFilter, string token, int limit);
    }
}
