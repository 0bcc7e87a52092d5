/*
 * Collects the reads and actions for delivery-controller sites, grouped by page. They cover live
 * machine, session and user details; failure, connection and logon counts over time intervals;
 * paged searches; bulk actions; trend charts with their exports; and usage statistics. Most calls
 * name the site by siteId. XDConsoleDao implements this interface for one LogOnSession and builds
 * a SessionConnectorFactory from it. Its private helpers check delegated admin access, throwing
 * UnauthorizedAccessException when the access test returns no scopes. They also cache broker
 * machine records in the session under a siteId/machineSid key.
 */
using System;
using System.Collections.ObjectModel;

namespace Obrotro.Dmc.WebService
{
    // This is the main interface presented to the Monitor site, containing all of the methods and properties that are exposed to it.
    public interface IXDConsoleDao
    {
        #region Sessions Details Web Methods

        /// <summary>
        /// Addressed by site and machine id. The changing part of the same machine is read
        /// separately through GetMachineDynamicData.
        /// </summary>
        MachineCompleteData GetMachineCompleteData(string siteId, string machineId);

        MachineDynamicData GetMachineDynamicData(string siteId, string machineId);

        /// <summary>
        /// Here a session is addressed by a session key within the site. Other members take a
        /// machine id plus a session id instead.
        /// </summary>
        FMASessionData GetSessionData(string siteId, string sessionKey);

        #endregion

        #region Users Details Web Methods

        /// <summary>
        /// Scoped by tenant rather than site and matched against the given token. Results come back
        /// as a plain collection, not a PagingResult.
        /// </summary>
        Collection<MachineSearchResultData> SearchMachines(string tenantId, string token);

        #endregion

        #region Active Sessions Trend Web Methods

        /// <summary>
        /// Takes no arguments, so what it returns depends on no value supplied by the caller.
        /// </summary>
        InitializationData GetInitializationData();

        #endregion       
        
        #region SliceNDice Web Methods

        /// <summary>
        /// Acts on an array of session keys within one site, and the site is given once for the
        /// whole batch.
        /// </summary>
        void SendMessageToSessions(string[] unqualifiedSessionKeys, string subject, string message, string siteId);

        /// <summary>
        /// One bool value applies to the listed machines in a single call, rather than the Off/On
        /// MaintenanceMode enum.
        /// </summary>
        void SetMaintenanceModeOnMachines(bool inMaintenanceMode, string[] unqualifiedMachineIds, string siteId);

        /// <summary>
        /// Assigning and unassigning take the same site, machine and user ids, in the same order.
        /// </summary>
        void AssignUserToDesktop(string siteId, string machineId, string userId);

        void UnassignUserFromDesktop(string siteId, string machineId, string userId);

        /// <summary>
        /// operation is LogOff or Disconnect, the two values of SessionControlOperation.
        /// </summary>
        void PerformSessionControlOperationOnSessions(string[] unqualifiedSessionIds, SessionControlOperation operation, string siteId);

        /// <summary>
        /// operation is one of the seven PowerControlOperation values, ranging from Restart and
        /// ForcedRestart to Suspend, Resume and Start.
        /// </summary>
        void PerformPowerControlOperationOnMachines(string[] unqualifiedMachineIds, PowerControlOperation operation, string siteId);
        
        FMAMachineHardwareData GetMachineHardwareData(string siteId, string machineId);

        #endregion

        #region UserOv Plugin Web Methods

        /// <summary>
        /// The user reads take only a user id and no site.
        /// </summary>
        UserData GetUser(string userId);

        UserADDetailsData GetUserDetails(string userId);

        #endregion UserOv Plugin Web Methods


        string ShadowSession(string siteId, string sessionKey);

        PoliciesData GetPolicies(string siteId, string sessionKey);

        
        SiteInfrastructureData GetSiteInfrastructureData(string siteId);

        #region SingleSession Desktop Personalization Web Methods
        DesktopPersonalizationData GetDesktopPersonalizationData(string userId, string siteId, string machineId, string sessionKey);

        #endregion SingleSession Desktop Personalization Web Methods

        /// <summary>
        /// Takes only a site and a machine and has no return value to report an outcome.
        /// </summary>
        void ResetVDisk(string siteId, string machineId);

        #region SingleSession Logon Duration Web Methods
        /// <summary>
        /// Logon duration can be read for a user or for an endpoint, each within a site and
        /// session.
        /// </summary>
        UserLogonDurationData GetUserLogOnDurationData(string userId, string siteId, string sessionId);

        EndpointLogonDurationData GetEndpointLogOnDurationData(string endpointId, string siteId, string sessionId);
        #endregion SingleSession Logon Duration Web Methods

        #region Reset Profile On Desktop Web Methods

        /// <summary>
        /// profileType is ObrotroRoamingProfile, MicrosoftRoamingProfile or Other.
        /// </summary>
        void ResetUserProfile(string userId, string siteId, string machineId, ProfileType profileType);
        #endregion Reset Profile On Desktop Web Methods

        #region SingleMachine Web Methods

        /// <summary>
        /// RDS machines have their own complete and dynamic data types, parallel to
        /// GetMachineCompleteData and GetMachineDynamicData.
        /// </summary>
        RDSMachineCompleteData GetRDSMachineCompleteData(string siteId, string machineId);

        RDSMachineDynamicData GetRDSMachineDynamicData(string siteId, string machineId);

        /// <summary>
        /// The detailed flag is the only way this call's parameters differ from
        /// GetRunningProcessesData.
        /// </summary>
        RunningApplicationsData GetRunningApplicationsData(string siteId, string machineId, string sessionKey, bool detailed);

        RunningProcessesData GetRunningProcessesData(string siteId, string machineId, string sessionKey);

        /// <summary>
        /// Ending an application or a process passes its name alongside its id.
        /// </summary>
        void EndApplication(string siteId, string machineId, string sessionKey, string applicationId, string applicationName);

        void EndProcess(string siteId, string machineId, string sessionKey, string processId, string processName);

        /// <summary>
        /// Icons come back as raw bytes. RDS application icons have a separate lookup by numeric
        /// icon id in GetRdsApplicationIcon.
        /// </summary>
        byte[] GetApplicationIcon(string siteId, string machineId, string sessionKey, string applicationId);
        #endregion SingleMachine Web Methods

        #region SingleSession Latency Web Methods

        /// <summary>
        /// Addressed by delivery group and machine rather than by session.
        /// </summary>
        ConnectionData GetUserLastConnectionData(string userId, string siteId, string machineId, string deliveryGroupId);

        /// <summary>
        /// Session actions have two views: availability alone, and availability together with
        /// authorization. Both take the same site, machine, delivery group and session ids.
        /// </summary>
        FMAResourceActionAvailabilityData GetFMAResourceActionAvailabilityData(string siteId, string machineId, string deliveryGroupId, string sessionId);

        FMAResourceActionAuthorizationAndAvailabilityData GetFMAResourceActionAuthorizationAndAvailabilityData(string siteId, string machineId, string deliveryGroupId, string sessionId);

        LatencyData GetLatency(string siteId, string sessionKey);
        #endregion

        #region DesktopTaskManager Web Methods
        /// <summary>
        /// Unlike the session action checks above, this one takes only a site and a machine.
        /// </summary>
        FMAResourceTaskManagerActionAuthorizationData GetFMAResourceTaskManagerActionAuthorizationData(string siteId, string machineId);

        #endregion DesktopTaskManager Web Methods

        FMAMachineHardwareDynamicData GetMachineHardwareDynamicData(string siteId, string machineId);

        #region Failures Web Method

        /// <summary>
        /// Failure data is generic over a failure-type enum. VDI uses Any, FailedToStart,
        /// StuckOnBoot and Unregistered, and the RDS calls below add MaxLoad.
        /// </summary>
        FailuresData<VDIMachineFailureType> GetFailedVDIMachinesData(string siteId);

        /// <summary>
        /// The by-type details come in two forms. One takes an explicit startTime with an interval
        /// length in minutes. The Latest variant takes a count of intervals instead of a start
        /// time.
        /// </summary>
        FailuresDetailsByTypeData<VDIMachineFailureType> GetFailedVDIMachinesDetailsByType(string siteId, VDIMachineFailureType failureType, long startTime, int intervalInMin);

        FailuresDetailsByTypeData<VDIMachineFailureType> GetFailedVDIMachinesDetailsByTypeLatest(string siteId, VDIMachineFailureType failureType, int intervalInMin, int numberOfIntervals);

        FailuresData<RDSMachineFailureType> GetFailedRDSMachinesData(string siteId);

        FailuresDetailsByTypeData<RDSMachineFailureType> GetFailedRDSMachinesDetailsByType(string siteId, RDSMachineFailureType failureType, long startTime, int intervalInMin);

        FailuresDetailsByTypeData<RDSMachineFailureType> GetFailedRDSMachinesDetailsByTypeLatest(string siteId, RDSMachineFailureType failureType, int intervalInMin, int numberOfIntervals);

        /// <summary>
        /// Unlike the machine failure summaries, the connection failure summary takes
        /// numberOfIntervals.
        /// </summary>
        FailuresData<ConnectionFailureType> GetConnectionFailuresData(string siteId, int numberOfIntervals);

        FailuresDetailsByTypeData<ConnectionFailureType> GetConnectionFailuresDetailsByType(string siteId, ConnectionFailureType failureType, long startTime, int intervalInMin);

        FailuresDetailsByTypeData<ConnectionFailureType> GetConnectionFailuresDetailsByTypeLatest(string siteId, ConnectionFailureType failureType, int intervalInMin, int numberOfIntervals);
        
        /// <summary>
        /// Connected sessions and average logon duration follow the same startTime-plus-interval
        /// versus Latest pattern as the failure details.
        /// </summary>
        ConnectedSessionsData GetConnectedSessionsData(string siteId, long startTime, int intervalInMin);

        ConnectedSessionsData GetConnectedSessionsDataLatest(string siteId, int intervalInMin, int numberOfIntervals);

        AverageLogonDurationData GetAverageLogonDurationData(string siteId, long startTime, int intervalInMin);

        AverageLogonDurationData GetAverageLogonDurationDataLatest(string siteId, int intervalInMin, int numberOfIntervals);
        #endregion

        #region Desktop Details Web Methods

        /// <summary>
        /// A paged search driven by a SearchConfig over the field enum. The matching count comes
        /// from a separate call that takes the site and the filter criteria directly.
        /// </summary>
        PagingResult<VDIMachineDetailsData> SearchVDIMachines(SearchConfig<VDIMachineField> searchConfig);

        int GetNumberOfMatchingVDIMachines(string siteId, Collection<SearchCriterion<VDIMachineField>> filters);

        #endregion

        #region RDS Servers Details Web Methods

        PagingResult<RDSMachineDetailsData> SearchRDSMachines(SearchConfig<RDSMachineField> searchConfig);

        int GetNumberOfMatchingRDSMachines(string siteId, Collection<SearchCriterion<RDSMachineField>> filters);

        #endregion

        #region Sessions Details Web Methods

        /// <summary>
        /// Sessions follow the same paged search and separate count pattern as the VDI and RDS
        /// machines above.
        /// </summary>
        PagingResult<SessionDetailsData> SearchSessions(SearchConfig<SessionField> searchConfig);

        int GetNumberOfMatchingSessions(string siteId, Collection<SearchCriterion<SessionField>> filters);

        #endregion

        #region Slice N Dice Web Methods

        /// <summary>
        /// The bulk actions below take filter criteria plus a collection of ids to leave out,
        /// rather than an array of ids.
        /// </summary>
        void PerformPowerControlOperationOnAllVdiMachines(PowerControlOperation operation, string siteId, Collection<SearchCriterion<VDIMachineField>> filters, Collection<string> excludedMachineIds);

        void PerformPowerControlOperationOnAllRdsMachines(PowerControlOperation operation, string siteId, Collection<SearchCriterion<RDSMachineField>> filters, Collection<string> excludedMachineIds);

        /// <summary>
        /// Actions on connections also take a HistoricalSearchTimeRange. Power control and
        /// maintenance mode on connections exclude by machine id, even though the targets are
        /// connections.
        /// </summary>
        void PerformPowerControlOperationOnAllConnections(PowerControlOperation operation,string siteId, HistoricalSearchTimeRange timeRange, 
                                                Collection<SearchCriterion<ConnectionField>> filters, Collection<string> excludedMachineIds);


        void SetMaintenanceModeOnAllRdsMachines(bool inMaintenanceMode, string siteId, Collection<SearchCriterion<RDSMachineField>> filters, Collection<string> excludedMachineIds);

        void SetMaintenanceModeOnAllVdiMachines(bool inMaintenanceMode, string siteId, Collection<SearchCriterion<VDIMachineField>> filters, Collection<string> excludedMachineIds);

        void SetMaintenanceModeOnAllConnections(bool inMaintenanceMode, string siteId, HistoricalSearchTimeRange timeRange,Collection<SearchCriterion<ConnectionField>> filters, Collection<string> excludedMachineIds);

        /// <summary>
        /// Session control and messaging on connections exclude by connection id instead.
        /// </summary>
        void PerformSessionControlOperationOnAllConnections(SessionControlOperation operation, string siteId, HistoricalSearchTimeRange timeRange, Collection<SearchCriterion<ConnectionField>> filters, Collection<string> excludedConnectionIds);

        void PerformSessionControlOperationOnAllSessions(SessionControlOperation operation, string siteId, Collection<SearchCriterion<SessionField>> filters, Collection<string> excludedSessionIds);

        void SendMessageToAllConnections(string subject, string message, string siteId, HistoricalSearchTimeRange timeRange, Collection<SearchCriterion<ConnectionField>> filters, Collection<string> excludedConnectionIds);

        void SendMessageToAllRdsMachines(string subject, string message, string siteId, Collection<SearchCriterion<RDSMachineField>> filters, Collection<string> excludedMachineIds);

        void SendMessageToAllSessions(string subject, string message, string siteId, Collection<SearchCriterion<SessionField>> filters, Collection<string> excludedSessionIds);

        void SendMessageToAllVdiMachines(string subject, string message, string siteId, Collection<SearchCriterion<VDIMachineField>> filters, Collection<string> excludedMachineIds);
        #endregion


        #region Connection Details Web Methods

        /// <summary>
        /// Connection search has its own config type rather than a SearchConfig over a field enum,
        /// and no count call sits alongside it.
        /// </summary>
        PagingResult<ConnectionDetailsData> SearchConnections(ConnectionSearchConfig searchConfig);

        #endregion

        #region Trends Web Methods

        /// <summary>
        /// The trend calls below take a deliveryGroupId alongside the site.
        /// </summary>
        SiteDeliveryGroupsData GetSiteDeliveryGroups(string siteId);

        PagingResult<DeliveryGroupStatisticsData> SearchDeliveryGroupStatistics(DeliveryGroupStatisticsSearchConfig searchConfig);

        /// <summary>
        /// Trend reads take a startTime to endTime window as long values, plus an interval length
        /// in minutes.
        /// </summary>
        TrendData<SessionsTrendItem> GetSessionsTrend(string siteId, string deliveryGroupId, long startTime, long endTime, int intervalInMin);

        /// <summary>
        /// Each export mirrors a trend read and adds a report name, an ExportFormat, a sort field
        /// and direction, and an ExportTrendsCsvDataType. It returns a string rather than the data.
        /// </summary>
        string ExportSessionsTrend(string reportName, ExportFormat exportFormat, string siteId, string deliveryGroupId,
                                   long startTime, long endTime, int intervalInMin, HistoricalSessionField sortField,
                                   bool ascending, ExportTrendsCsvDataType exportTrendsDataType);

        /// <summary>
        /// machineType is All, VDI or RDS.
        /// </summary>
        ConnectionFailuresTrendData GetConnectionFailuresTrend(string siteId, MachineType machineType, ConnectionFailureType failureType, string deliveryGroupId, long startTime, long endTime, int intervalInMin);

        string ExportConnectionFailuresTrend(string reportName, ExportFormat format, string siteId, MachineType machineType,
                                             ConnectionFailureType failureType, string deliveryGroupId, long startTime, long endTime,
                                             int intervalInMin, HistoricalConnectionFailureField sortField, bool ascending, ExportTrendsCsvDataType exportTrendsDataType);

        FailuresTrendData<VDIMachineFailureType> GetFailedVDIMachinesTrend(string siteId, VDIMachineFailureType failureType, string deliveryGroupId, long startTime, long endTime, int intervalInMin);
        
        string ExportFailedVDIMachinesTrend(string reportName, ExportFormat format, string siteId, VDIMachineFailureType failureType, string deliveryGroupId, long startTime, long endTime, int intervalInMin, HistoricalMachineFailureField sortField, bool ascending, ExportTrendsCsvDataType exportTrendsDataType);

        FailuresTrendData<RDSMachineFailureType> GetFailedRDSMachinesTrend(string siteId, RDSMachineFailureType failureType, string deliveryGroupId, long startTime, long endTime, int intervalInMin);

        string ExportFailedRDSMachinesTrend(string reportName, ExportFormat format, string siteId, RDSMachineFailureType failureType, string deliveryGroupId, long startTime, long endTime, int intervalInMin, HistoricalMachineFailureField sortField, bool ascending, ExportTrendsCsvDataType exportTrendsDataType);

        /// <summary>
        /// baselineTimeRange is nullable. When it is set, it is Last24Hours, Last7Days, Last4Weeks
        /// or Last1Year.
        /// </summary>
        TrendData<LogonPerformanceTrendItem> GetLogonPerformanceTrend(string siteId, string deliveryGroupId, long startTime, long endTime, int intervalInMin, LogonPerformanceBaselineTimeRange? baselineTimeRange);

        /// <summary>
        /// Unlike the other trends, this one can narrow the result to one machine through
        /// machineId.
        /// </summary>
        RDSLoadEvaluationTrendData GetRDSLoadEvaluationTrend(string siteId, string deliveryGroupId, string machineId, long startTime, long endTime, int intervalInMin);

        DeliveryGroupMachinesData GetMachinesInDeliveryGroup(string siteId, string deliveryGroupId);

        /// <summary>
        /// This export and the RDS load export take no sort field and no ExportTrendsCsvDataType,
        /// unlike the session and failure exports.
        /// </summary>
        string ExportLogOnPerformanceTrend(string reportName, ExportFormat exportFormat, string siteId,
                                           string deliveryGroupId, long startTime, long endTime, int intervalInMin,
                                           LogonPerformanceBaselineTimeRange? baselineTimeRange);

        string ExportRDSLoadEvaluationTrend(string reportName, ExportFormat exportFormat, string siteId, string deliveryGroupId, string machineId, long startTime, long endTime, int intervalInMin);

        /// <summary>
        /// Both license reads are per site.
        /// </summary>
        LicenseServerAlertData GetLicenseServerAlertData(string siteId);

        BrokerLicenseStatusesData GetBrokerLicenseStatusesData(string siteId);

        #endregion

        /// <summary>
        /// Addressed by user, site, delivery group, machine and session ids together.
        /// </summary>
        UserFMAVirtualResourceData GetUserFMAVirtualResource(string userId, string siteId, string deliveryGroupId, string machineId, string sessionId);

        /// <summary>
        /// Takes machineId before siteId, the reverse of most members here. Both are strings, so
        /// swapped arguments still compile.
        /// </summary>
        MachineHotfixesData GetMachineHotfixesData(string machineId, string siteId);

        #region Endpoint Details WebMethods

        /// <summary>
        /// Like SearchMachines, this is scoped by tenant and token and returns a plain collection.
        /// </summary>
        Collection<SearchResultData> SearchEndpoints(string tenantId, string token);

        #endregion Endpoint Details WebMethods

        #region EndpointSessions Details WebMethods

        /// <summary>
        /// Endpoint session reads are keyed by endpointId. The single-session reads add site,
        /// machine and session ids.
        /// </summary>
        EndpointSessionsData GetEndpointSessions(string endpointId);

        EndpointSessionData GetEndpointSession(string endpointId, string siteId, string machineId, string sessionId);

        EndpointAdditionalSessionsAvailability GetEndpointAdditionalSessionsAvailability(string endpointId, string siteId, string machineId, string sessionId);

        /// <summary>
        /// Takes only the endpoint id, with no site or session.
        /// </summary>
        void AbortEndpointSessionsRetrieval(string endpointId);

        #endregion EndpointSessionsDetails WebMethods
       
        /// <summary>
        /// Reports are identified here by a Guid.
        /// </summary>
        string GetReportDownloadUrl(Guid reportId);

        #region HostedAppsUsage Trend WebMethods
        /// <summary>
        /// The hosted app usage group has a site-wide trend with paged statistics and an export.
        /// The per-app calls below are keyed by appId.
        /// </summary>
        TrendData<HostedAppsUsageTrendItem> GetHostedAppsUsageTrend(string siteId, string deliveryGroupId, long startTime, long endTime, int intervalInMin);

        PagingResult<HostedAppsUsageStatisticsData> SearchHostedAppsUsageStatistics(HostedAppsUsageStatisticsSearchConfig searchConfig);

        string ExportHostedAppsUsageTrend(string reportName, ExportFormat format, string siteId, string deliveryGroupId,
                                   long startTime, long endTime, int intervalInMin, HostedAppsUsageStatisticsField sortField,
                                   bool ascending, ExportTrendsCsvDataType exportTrendsDataType);

        Collection<HostedAppSearchResultData> SearchHostedApps(string siteId, string token);

        HostedAppDeliveryGroupsData GetHostedAppDeliveryGroups(string siteId, string appId);

        TrendData<HostedAppUsageTrendItem> GetHostedAppUsageTrend(string siteId, string appId, string deliveryGroupId, long startTime, long endTime, int intervalInMin);

        PagingResult<UserBasedHostedAppUsageStatisticsData> SearchUserBasedHostedAppUsageStatistics(UserBasedHostedAppUsageStatisticsSearchConfig searchConfig);

        string ExportHostedAppUsageTrend(string reportName, ExportFormat format, string siteId, string appId, 
                                        string deliveryGroupId, long startTime, long endTime, int intervalInMin, 
                                        UserBasedHostedAppUsageStatisticsField sortField, bool ascending, ExportTrendsCsvDataType exportTrendsDataType);
        #endregion HostedAppsUsage Trend WebMethods

        #region InfrastructurTrend WebMethods
        /// <summary>
        /// Desktop and server OS usage statistics each have their own search config type.
        /// </summary>
        PagingResult<DesktopOSVMUsageStatisticsData> SearchDesktopOSVMUsageStatistics(DesktopOSVMUsageStatisticsSearchConfig searchConfig);

        PagingResult<ServerOSVMUsageStatisticsData> SearchServerOSVMUsageStatistics(ServerOSVMUsageStatisticsSearchConfig searchConfig);

        /// <summary>
        /// These exports take sortField as a string rather than a field enum, and they take no time
        /// window.
        /// </summary>
        string ExportServerOSVMUsageStatistics(string reportName, ExportFormat exportFormat, string siteId, string deliveryGroupId,
                                                string sortField, bool ascending, ExportTrendsCsvDataType exportTrendsDataType);

        string ExportDesktopOSVMUsageStatistics(string reportName, ExportFormat exportFormat, string siteId, string deliveryGroupId,
                                                string sortField, bool ascending, ExportTrendsCsvDataType exportTrendsDataType);

        /// <summary>
        /// Returns the same SiteDeliveryGroupsData type as GetSiteDeliveryGroups.
        /// </summary>
        SiteDeliveryGroupsData GetCurrentDeliveryGroups(string siteId);

        /// <summary>
        /// Reads configuration events over a startTime to endTime window, with no interval length.
        /// </summary>
        ConfigurationEventsData GetConfigurationEvents(string siteId, long startTime, long endTime);

        #endregion

        #region Machine Details and Historical Web Methods

        /// <summary>
        /// machineType narrows the search to All, VDI or RDS. Like the other token searches, it
        /// returns a plain collection.
        /// </summary>
        Collection<SearchResultData> SearchSiteMachines(string siteId, MachineType machineType, string token);

        /// <summary>
        /// These machine detail reads take machineId before siteId, the reverse of most members
        /// above. Since both are strings, swapped arguments still compile.
        /// </summary>
        MachineDetailsPrimaryData GetMachineDetailsPrimaryData(string machineId, string siteId);

        MachineUtilizationData GetMachineUtilizationData(string machineId, string siteId);

        MachineSessionsCountData GetMachineSessionsCountData(string machineId, string siteId);

        MachineInfrastructureData GetMachineInfrastructureData(string machineId, string siteId);

        /// <summary>
        /// Back to the siteId-then-machineId order.
        /// </summary>
        UsersAssignedToDesktopData GetUsersAssignedToDesktop(string siteId, string machineId);

        void SendMessageToMachines(string[] unqualifiedMachineIds, string subject, string message, string siteId);

        RoundTripData GetRoundtripTime(string siteId, string sessionKey);

        /// <summary>
        /// RDS icons are looked up by an int id, unlike GetApplicationIcon, which takes machine,
        /// session and application ids.
        /// </summary>
        byte[] GetRdsApplicationIcon(string siteId, int iconId);

        /// <summary>
        /// Each historical search takes its own config type. The two machine failure searches share
        /// a config that is generic over the VDI or RDS failure type.
        /// </summary>
        PagingResult<HistoricalSessionData> SearchHistoricalSessions(HistoricalSessionSearchConfig searchConfig);

        PagingResult<HistoricalConnectionFailureData> SearchHistoricalConnectionFailures(HistoricalConnectionFailureSearchConfig searchConfig);

        PagingResult<HistoricalVDIMachineFailureData> SearchHistoricalVDIMachineFailures(HistoricalMachineFailureSearchConfig<VDIMachineFailureType> searchConfig);

        PagingResult<HistoricalRDSMachineFailureData> SearchHistoricalRDSMachineFailures(HistoricalMachineFailureSearchConfig<RDSMachineFailureType> searchConfig);

        #endregion
    }
}
