/*
 * Serves the trend pages of one site by reading its monitoring service, broker and
 * configuration-logging connectors, each taken from connectorFactory by site id. Most trend reads
 * share one shape: the interval goes through CheckInterval, the epoch-millisecond range through
 * GetTimeRange, and the connector's answer is mapped to points with epoch-millisecond dates and
 * whole-number counts; a null answer becomes an empty list. The Export methods build on this. Each
 * one calls its own Get method for the chart and, where IsTableExported says so, reads every row
 * of the matching Search method through ReadAllPages. It then builds a filter caption and hands a
 * chart delegate to StoreExport, which registers a new id in sessionData.TrendsChartCache before
 * the stream is made. GetReportDownloadUrl turns that id into a download URL only while the cache
 * still holds it, and the VM usage searches share sessionData.DeliveryGroupsCache.
 */
namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.Connector.Broker;
    using Obrotro.Dmc.Connector.ConfigLogging;
    using Obrotro.Dmc.Connector.MonitoringService;
    using Obrotro.Dmc.Resources.Service;
    using Obrotro.Dmc.WebService.SliceAndDice;
    using Obrotro.Dmc.WebService.Utilities;
    using ConfigLoggingWcf = Obrotro.Dmc.Connector.ConfigLogging.Wcf;
    using MonitorData = Obrotro.Monitoring.Repository.Data;
    using MonitorEnums = Obrotro.Monitoring.Repository.Enums;
    using MonitorRepository = Obrotro.Monitoring.Repository;

    /// <summary>
    /// Trends of a delivery-controller site: delivery groups, sessions, failures, logon performance,
    /// load evaluation, hosted-application and VM usage, their CSV, Excel and PDF exports, the
    /// configuration events drawn on the trends and the download URL of an export.
    /// </summary>
    public partial class XDConsoleDao
    {
        /// <summary>
        /// The download page that hands out a cached export by its id (the same page serves the
        /// remote-assistance tickets of the farm DAO).
        /// </summary>
        private const string reportDownloadUrlBase = "exportfile/exportfile.aspx?id=";

        #region Delivery groups

        /// <summary>
        /// Gets the delivery groups the site's monitoring service knows, sorted by name.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <returns>The site's delivery groups with their session support</returns>
        public SiteDeliveryGroupsData GetSiteDeliveryGroups(string siteId)
        {
            Log.TraceEntryExit("XDConsoleDao GetSiteDeliveryGroups({0}) called", siteId);

            // The connector is picked by site id, and each call below goes through the wrapper's
            // Invoke, so the lambda runs against this site's monitoring service.
            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            // The service hands back untyped objects. The Cast below expects every element to be a
            // MonitorData.DesktopGroup, and the groups are listed in the order the service returns
            // them.
            Collection<object> desktopGroups = monitoring.Invoke(i => i.GetAllDeliveryGroups());

            // Session support comes back from the monitoring service as a raw code. It is cast to
            // the repository's SessionSupportCode and translated through
            // Converters.SessionSupportEnumRev into the value the console uses, so a code missing
            // from that table fails the whole call.
            SiteDeliveryGroupsData data = new SiteDeliveryGroupsData
            {
                SiteId = siteId,
                DeliveryGroups = desktopGroups.Cast<MonitorData.DesktopGroup>().Select(group => new DeliveryGroupSelectionData
                {
                    Id = group.Id.ToString(),
                    Name = group.Name,
                    SessionSupport = Converters.SessionSupportEnumRev[(MonitorEnums.SessionSupportCode)group.SessionSupport]
                }).ToList()
            };

            // The logged count is that of the list built above, so an empty site logs 0 groups and
            // still returns a data object with its site id.
            Log.TraceEntryExit("XDConsoleDao GetSiteDeliveryGroups returning {0} groups", data.DeliveryGroups.Count);
            return data;
        }

        /// <summary>
        /// Gets the delivery groups the site's broker holds now.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <returns>The current delivery groups with their session support</returns>
        public SiteDeliveryGroupsData GetCurrentDeliveryGroups(string siteId)
        {
            Log.TraceEntryExit("XDConsoleDao GetCurrentDeliveryGroups({0}) called", siteId);

            // The broker, not the monitoring service, is the source here, so the list reflects the
            // groups configured now rather than those with recorded history.
            ConnectorWrapper<IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
            // Only the three properties the selection list needs are requested. The state counts
            // read by GetVMUsageDeliveryGroups are left out of this call.
            DeliveryGroupProperty[] properties = { DeliveryGroupProperty.DeliveryGroupName, DeliveryGroupProperty.Uuid, DeliveryGroupProperty.SessionSupport };
            Collection<DeliveryGroup> deliveryGroups = broker.Invoke(i => i.GetAllDeliveryGroups(properties));

            // The sort uses the current culture and ignores case, so "alpha" comes before "Beta".
            // OrderBy is stable, so names that differ only in case keep the broker's order.
            SiteDeliveryGroupsData data = new SiteDeliveryGroupsData
            {
                SiteId = siteId,
                DeliveryGroups = deliveryGroups.OrderBy(group => group.Name, StringComparer.CurrentCultureIgnoreCase).Select(group => new DeliveryGroupSelectionData
                {
                    Id = group.Uuid.ToString(),
                    Name = group.Name,
                    SessionSupport = group.SessionSupport
                }).ToList()
            };

            Log.TraceEntryExit("XDConsoleDao GetCurrentDeliveryGroups returning {0} groups", data.DeliveryGroups.Count);
            return data;
        }

        /// <summary>
        /// Gets the machines of a delivery group, for the load evaluation trend.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="deliveryGroupId">Delivery group id (a GUID)</param>
        /// <returns>The machines of the group; a machine's id is its SID</returns>
        public DeliveryGroupMachinesData GetMachinesInDeliveryGroup(string siteId, string deliveryGroupId)
        {
            // deliveryGroupId is logged as given, before it is parsed.
            Log.TraceEntryExit("XDConsoleDao GetMachinesInDeliveryGroup({0}, {1}) called", siteId, deliveryGroupId);

            // Guid.Parse throws ArgumentNullException or FormatException for a missing or malformed id.
            Guid groupId = Guid.Parse(deliveryGroupId);
            // The id is parsed before the connector is taken, so a malformed id fails without any
            // service call.
            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            Collection<object> machines = monitoring.Invoke(i => i.GetMachinesInDeliveryGroup(groupId));

            // Machine ids are SIDs. ExportRDSLoadEvaluationTrend later finds a machine's name in
            // this list by comparing SIDs ordinally and ignoring case.
            DeliveryGroupMachinesData data = new DeliveryGroupMachinesData
            {
                SiteId = siteId,
                DeliveryGroupId = deliveryGroupId,
                Machines = machines.Cast<MonitorData.Machine>().Select(machine => new IdNameData { Id = machine.Sid, Name = machine.Name }).ToList()
            };

            // An unknown group gives whatever the service returns; a null collection would fail at
            // the Cast above.
            Log.TraceEntryExit("XDConsoleDao GetMachinesInDeliveryGroup returning {0} machines", data.Machines.Count);
            return data;
        }

        /// <summary>
        /// Pages through the session statistics of the delivery groups over a time range.
        /// </summary>
        /// <param name="searchConfig">Site, delivery group, time range, paging and sort order</param>
        /// <returns>One page of delivery group statistics and the total number of groups</returns>
        public PagingResult<DeliveryGroupStatisticsData> SearchDeliveryGroupStatistics(DeliveryGroupStatisticsSearchConfig searchConfig)
        {
            // Unlike the trend reads, this search does not check an interval, because the session
            // summary takes none.
            Log.TraceEntryExit("XDConsoleDao SearchDeliveryGroupStatistics called");

            DateTime startDate, endDate;
            // GetTimeRange turns the epoch-millisecond bounds of the search into the DateTime pair
            // the service takes.
            GetTimeRange(searchConfig.StartTime, searchConfig.EndTime, out startDate, out endDate);
            // The console's sort field is translated to the column name the monitoring service
            // sorts by; a field missing from the mapping fails before any call.
            string sortField = EnumConverter.DeliveryGroupStatisticsFieldMapping[searchConfig.SortField];

            // totalCount is initialised because it is filled through an out argument inside the
            // lambda. The compiler cannot tell that the lambda ran, so reading it afterwards needs
            // a prior assignment.
            long totalCount = 0;
            // Delivery group, offset, limit, sort field and direction go to the service as given.
            // The two empty strings are passed as no filter for the remaining two parameters.
            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(searchConfig.SiteId);
            IEnumerable<MonitorRepository.SessionSummary> summaries = monitoring.Invoke(i => i.GetSessionSummary(startDate, endDate, ToFilter(searchConfig.DeliveryGroupId), string.Empty, string.Empty,
                searchConfig.Offset, searchConfig.Limit, sortField, searchConfig.Ascending, out totalCount));

            // Each summary becomes one row. When a summary has no DesktopGroup, the row takes the
            // summary's own Id and a null name, and Convert.ToInt32 turns the averaged values into
            // whole numbers. TotalLength is the service's total and not the page size. With 40
            // groups, offset 20 and limit 10, Items holds 10 rows and TotalLength is 40.
            PagingResult<DeliveryGroupStatisticsData> result = new PagingResult<DeliveryGroupStatisticsData>
            {
                SiteId = searchConfig.SiteId,
                Offset = searchConfig.Offset,
                TotalLength = (int)totalCount,
                Items = new Collection<DeliveryGroupStatisticsData>((summaries ?? Enumerable.Empty<MonitorRepository.SessionSummary>()).Select(summary => new DeliveryGroupStatisticsData
                {
                    Id = summary.DesktopGroup != null ? summary.DesktopGroup.Id.ToString() : summary.Id.ToString(),
                    Name = summary.DesktopGroup != null ? summary.DesktopGroup.Name : null,
                    AverageNumberOfSessions = Convert.ToInt32(summary.AverageSessionCount),
                    AverageNumberOfUsers = Convert.ToInt32(summary.AverageUserCount),
                    TotalNumberOfUniqueUsers = summary.UniqueUserCount,
                    MaxNumberOfUsers = summary.PeakUserCount,
                    AverageNumberOfHoursPerUserPerDay = Convert.ToInt32(summary.AverageHoursPerDay)
                }).ToList())
            };

            // The log shows the page size against the total, for example "returning 10 of 40".
            Log.TraceEntryExit("XDConsoleDao SearchDeliveryGroupStatistics returning {0} of {1}", result.Items.Count, result.TotalLength);
            return result;
        }

        #endregion

        #region Sessions trend

        /// <summary>
        /// Gets the connected, disconnected and concurrent sessions of the site or one delivery group.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="deliveryGroupId">Delivery group id; null or empty for all groups</param>
        /// <param name="startTime">Start, epoch milliseconds</param>
        /// <param name="endTime">End, epoch milliseconds</param>
        /// <param name="intervalInMin">Width of a trend point in minutes</param>
        /// <returns>One item per trend point</returns>
        public TrendData<SessionsTrendItem> GetSessionsTrend(string siteId, string deliveryGroupId, long startTime, long endTime, int intervalInMin)
        {
            // An empty deliveryGroupId is logged as given and is sent to the service as an empty
            // filter, which covers all groups.
            Log.TraceEntryExit("XDConsoleDao GetSessionsTrend({0}, {1}) called", siteId, deliveryGroupId);

            // The interval is checked before the range and before any service call.
            CheckInterval(intervalInMin);
            DateTime startDate, endDate;
            GetTimeRange(startTime, endTime, out startDate, out endDate);

            // The three sequences start as null for the same reason as totalCount: they are filled
            // by out arguments inside a lambda and read after it.
            IEnumerable<MonitorRepository.TrendItem> connected = null;
            IEnumerable<MonitorRepository.TrendItem> disconnected = null;
            IEnumerable<MonitorRepository.TrendItem> concurrent = null;
            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            // One call fills all three sequences. ToFilter turns a null group id into the empty
            // string the service reads as no filter.
            monitoring.Invoke(i => i.GetSessionsTrend(ToFilter(deliveryGroupId), startDate, endDate, intervalInMin, out connected, out disconnected, out concurrent));

            // A null sequence becomes an empty list. ToList also makes the sequences indexable for
            // the pairing below and gives the counts compared next.
            List<MonitorRepository.TrendItem> connectedItems = (connected ?? Enumerable.Empty<MonitorRepository.TrendItem>()).ToList();
            List<MonitorRepository.TrendItem> disconnectedItems = (disconnected ?? Enumerable.Empty<MonitorRepository.TrendItem>()).ToList();
            List<MonitorRepository.TrendItem> concurrentItems = (concurrent ?? Enumerable.Empty<MonitorRepository.TrendItem>()).ToList();

            // The three trends cover the same points; a point missing from one of them cannot be
            // paired with the others.
            if (connectedItems.Count != concurrentItems.Count || disconnectedItems.Count != concurrentItems.Count)
            {
                throw new InvalidOperationException(ErrorMessages.SessionTrendMismatch);
            }

            // Points are paired by position, and only the concurrent trend supplies the dates; the
            // dates of the other two are not compared. For example, concurrent [5.0], connected
            // [3.0] and disconnected [2.0] at the same point give one item with 3 connected, 2
            // disconnected and 5 concurrent sessions.
            TrendData<SessionsTrendItem> data = new TrendData<SessionsTrendItem>
            {
                SiteId = siteId,
                DeliveryGroupId = deliveryGroupId,
                TrendItems = concurrentItems.Select((item, index) => new SessionsTrendItem
                {
                    Date = ToEpochMilliseconds(item.Date),
                    NumberOfConnectedSessions = ToCount(connectedItems[index].Value),
                    NumberOfDisconnectedSessions = ToCount(disconnectedItems[index].Value),
                    NumberOfConcurrentSessions = ToCount(item.Value)
                }).ToList()
            };

            // Three empty trends pass the count check and give a result with no items.
            Log.TraceEntryExit("XDConsoleDao GetSessionsTrend returning {0} items", data.TrendItems.Count);
            return data;
        }

        /// <summary>
        /// Exports the sessions trend with the sessions of the time range.
        /// </summary>
        /// <returns>The id under which the export waits in the session's trends chart cache</returns>
        public string ExportSessionsTrend(string reportName, ExportFormat exportFormat, string siteId, string deliveryGroupId,
                                          long startTime, long endTime, int intervalInMin, HistoricalSessionField sortField,
                                          bool ascending, ExportTrendsCsvDataType exportTrendsDataType)
        {
            // Only the report name, format and site are logged; the rest of the arguments reach
            // the log through GetSessionsTrend.
            Log.TraceEntryExit("XDConsoleDao ExportSessionsTrend({0}, {1}, {2}) called", reportName, exportFormat, siteId);

            // The chart part is always read, even for a CSV that holds only the table, so interval
            // and range errors surface here first.
            TrendData<SessionsTrendItem> trend = this.GetSessionsTrend(siteId, deliveryGroupId, startTime, endTime, intervalInMin);

            // A CSV of the chart alone needs no session rows.
            Collection<HistoricalSessionData> sessions = IsTableExported(exportFormat, exportTrendsDataType)
                ? ReadAllPages(limit => this.SearchHistoricalSessions(new HistoricalSessionSearchConfig
                    {
                        SiteId = siteId,
                        DeliveryGroupId = deliveryGroupId,
                        StartTime = startTime,
                        EndTime = endTime,
                        Offset = 0,
                        Limit = limit,
                        SortField = sortField,
                        Ascending = ascending
                    }))
                : new Collection<HistoricalSessionData>();

            // With a group id this reads the site's groups from the monitoring service once more,
            // only to find the group's name for the caption.
            string filters = this.GetDeliveryGroupFilterText(siteId, deliveryGroupId);

            // StoreExport runs the delegate at once, on this thread. The chart is disposed after
            // PopulateChart returns its stream, and the trend, sessions and filters captured here
            // are used only within that call.
            string reportId = this.StoreExport(reportName, exportFormat, () =>
            {
                using (TrendsSessionChart chart = new TrendsSessionChart())
                {
                    // The chart receives the session's UTC offset and culture, so the same data
                    // can come out differently for two sessions.
                    return chart.PopulateChart(trend, sessions, exportFormat, endTime, intervalInMin, filters, this.sessionData.UtcOffset, exportTrendsDataType, this.sessionData.Culture);
                }
            });

            // The id is the string form of a Guid; GetReportDownloadUrl takes it back as a Guid.
            Log.TraceEntryExit("XDConsoleDao ExportSessionsTrend returning {0}", reportId);
            return reportId;
        }

        #endregion

        #region Failures trends

        /// <summary>
        /// Gets the connection failures of the site, a delivery group or a kind of machine.
        /// </summary>
        public ConnectionFailuresTrendData GetConnectionFailuresTrend(string siteId, MachineType machineType, ConnectionFailureType failureType, string deliveryGroupId, long startTime, long endTime, int intervalInMin)
        {
            // The machine type and failure type are logged as enum names, before they are mapped
            // to monitoring codes.
            Log.TraceEntryExit("XDConsoleDao GetConnectionFailuresTrend({0}, {1}, {2}, {3}) called", siteId, machineType, failureType, deliveryGroupId);

            // Same order as the other trends: the interval is checked, then the range is
            // converted, then the filters are built.
            CheckInterval(intervalInMin);
            DateTime startDate, endDate;
            GetTimeRange(startTime, endTime, out startDate, out endDate);
            // The failure type is mapped to a monitoring code, and ToFilter(int) makes the filter
            // text from it. Code 0 gives "" and code 3 gives "3".
            string failureTypeFilter = ToFilter((int)EnumConverter.ConnectionFailureMapping[failureType]);
            // The machine type filter is built the same way, through the session support code of
            // that machine type.
            string sessionSupportFilter = ToFilter((int)EnumConverter.MachineTypeMapping[machineType]);

            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            // The filters are passed in this order: failure type, delivery group, session support,
            // then the range and the interval.
            IEnumerable<MonitorRepository.TrendItem> trend = monitoring.Invoke(i => i.GetConnectionFailuresTrendFiltered(failureTypeFilter, ToFilter(deliveryGroupId), sessionSupportFilter, startDate, endDate, intervalInMin));

            // The request's machine type and failure type are echoed back with the points, so the
            // caller can tell which filters produced them.
            ConnectionFailuresTrendData data = new ConnectionFailuresTrendData
            {
                SiteId = siteId,
                DeliveryGroupId = deliveryGroupId,
                MachineType = machineType,
                FailureType = failureType,
                TrendItems = ToFailuresTrendItems(trend)
            };

            // An empty or null trend gives zero items.
            Log.TraceEntryExit("XDConsoleDao GetConnectionFailuresTrend returning {0} items", data.TrendItems.Count);
            return data;
        }

        /// <summary>
        /// Exports the connection failures trend with the failures of the time range.
        /// </summary>
        /// <returns>The id under which the export waits in the session's trends chart cache</returns>
        public string ExportConnectionFailuresTrend(string reportName, ExportFormat format, string siteId, MachineType machineType,
                                                    ConnectionFailureType failureType, string deliveryGroupId, long startTime, long endTime,
                                                    int intervalInMin, HistoricalConnectionFailureField sortField, bool ascending, ExportTrendsCsvDataType exportTrendsDataType)
        {
            Log.TraceEntryExit("XDConsoleDao ExportConnectionFailuresTrend({0}, {1}, {2}) called", reportName, format, siteId);

            // The chart data is read through the same Get method the page uses, so the export
            // shows the same points as the screen.
            ConnectionFailuresTrendData trend = this.GetConnectionFailuresTrend(siteId, machineType, failureType, deliveryGroupId, startTime, endTime, intervalInMin);

            // Only the first page is asked for with Offset 0. ReadAllPages sets the limit, first
            // to 1 and then to the total.
            Collection<HistoricalConnectionFailureData> failures = IsTableExported(format, exportTrendsDataType)
                ? ReadAllPages(limit => this.SearchHistoricalConnectionFailures(new HistoricalConnectionFailureSearchConfig
                    {
                        SiteId = siteId,
                        MachineType = machineType,
                        FailureType = failureType,
                        DeliveryGroupId = deliveryGroupId,
                        StartTime = startTime,
                        EndTime = endTime,
                        Offset = 0,
                        Limit = limit,
                        SortField = sortField,
                        Ascending = ascending
                    }))
                : new Collection<HistoricalConnectionFailureData>();

            // The caption joins three parts with ", ". For example, the group label, the text for
            // "MachineType_VDI" and the failure text give "<group label>: <name>, <machine text>,
            // <failure text>". When a resource key is missing, the enum member name stands in.
            string filters = string.Join(", ", this.GetDeliveryGroupFilterText(siteId, deliveryGroupId), GetEnumText("MachineType", machineType), GetEnumText("ConnectionFailureType", failureType));

            // Any failure in the chart, including one with no data, goes through StoreExport's
            // catch, which drops the registered id before rethrowing.
            string reportId = this.StoreExport(reportName, format, () =>
            {
                using (TrendsFailureChart<ConnectionFailureType> chart = new TrendsFailureChart<ConnectionFailureType>())
                {
                    // The resource string passed here is the chart's failure title; the machine
                    // failure exports pass their own titles.
                    return chart.PopulateChart(trend, failures, format, WebServiceStrings.FailureType_ConnectionFailures, endTime, intervalInMin, filters, this.sessionData.UtcOffset, exportTrendsDataType, this.sessionData.Culture);
                }
            });

            Log.TraceEntryExit("XDConsoleDao ExportConnectionFailuresTrend returning {0}", reportId);
            return reportId;
        }

        /// <summary>
        /// Gets the failures of desktop OS (single-session) machines.
        /// </summary>
        public FailuresTrendData<VDIMachineFailureType> GetFailedVDIMachinesTrend(string siteId, VDIMachineFailureType failureType, string deliveryGroupId, long startTime, long endTime, int intervalInMin)
        {
            // Each machine failures Get method takes one failure type and delegates the reading to
            // GetMachineFailuresTrendItems.
            Log.TraceEntryExit("XDConsoleDao GetFailedVDIMachinesTrend({0}, {1}, {2}) called", siteId, failureType, deliveryGroupId);

            // The console failure type goes through VDIMachineFailureMapping to a monitoring
            // fault-state code. The machine type is fixed to VDI, so only single-session machines
            // are counted.
            FailuresTrendData<VDIMachineFailureType> data = new FailuresTrendData<VDIMachineFailureType>
            {
                SiteId = siteId,
                DeliveryGroupId = deliveryGroupId,
                FailureType = failureType,
                TrendItems = this.GetMachineFailuresTrendItems(siteId, EnumConverter.VDIMachineFailureMapping[failureType], MachineType.VDI, deliveryGroupId, startTime, endTime, intervalInMin)
            };

            // The items come from ToFailuresTrendItems, so a null service answer gives 0 here.
            Log.TraceEntryExit("XDConsoleDao GetFailedVDIMachinesTrend returning {0} items", data.TrendItems.Count);
            return data;
        }

        /// <summary>
        /// Exports the desktop OS machine failures trend with the failures of the time range.
        /// </summary>
        /// <returns>The id under which the export waits in the session's trends chart cache</returns>
        public string ExportFailedVDIMachinesTrend(string reportName, ExportFormat format, string siteId, VDIMachineFailureType failureType, string deliveryGroupId, long startTime, long endTime, int intervalInMin, HistoricalMachineFailureField sortField, bool ascending, ExportTrendsCsvDataType exportTrendsDataType)
        {
            Log.TraceEntryExit("XDConsoleDao ExportFailedVDIMachinesTrend({0}, {1}, {2}) called", reportName, format, siteId);

            // The chart trend is read first, then the table rows when they are exported.
            FailuresTrendData<VDIMachineFailureType> trend = this.GetFailedVDIMachinesTrend(siteId, failureType, deliveryGroupId, startTime, endTime, intervalInMin);

            // The search config carries no machine type, because the VDI search method fixes it.
            Collection<HistoricalVDIMachineFailureData> failures = IsTableExported(format, exportTrendsDataType)
                ? ReadAllPages(limit => this.SearchHistoricalVDIMachineFailures(new HistoricalMachineFailureSearchConfig<VDIMachineFailureType>
                    {
                        SiteId = siteId,
                        DeliveryGroupId = deliveryGroupId,
                        FailureType = failureType,
                        StartTime = startTime,
                        EndTime = endTime,
                        Offset = 0,
                        Limit = limit,
                        SortField = sortField,
                        Ascending = ascending
                    }))
                : new Collection<HistoricalVDIMachineFailureData>();

            // The failure caption key is "MachineFailureType_" followed by the member name, and
            // the RDS export builds its caption the same way.
            string filters = string.Join(", ", this.GetDeliveryGroupFilterText(siteId, deliveryGroupId), GetEnumText("MachineFailureType", failureType));

            string reportId = this.StoreExport(reportName, format, () =>
            {
                using (TrendsFailureChart<VDIMachineFailureType> chart = new TrendsFailureChart<VDIMachineFailureType>())
                {
                    // The title resource marks this chart as the desktop OS machine failures.
                    return chart.PopulateChart(trend, failures, format, WebServiceStrings.FailureType_FailedDesktopOSMachines, endTime, intervalInMin, filters, this.sessionData.UtcOffset, exportTrendsDataType, this.sessionData.Culture);
                }
            });

            Log.TraceEntryExit("XDConsoleDao ExportFailedVDIMachinesTrend returning {0}", reportId);
            return reportId;
        }

        /// <summary>
        /// Gets the failures of server OS (multi-session) machines.
        /// </summary>
        public FailuresTrendData<RDSMachineFailureType> GetFailedRDSMachinesTrend(string siteId, RDSMachineFailureType failureType, string deliveryGroupId, long startTime, long endTime, int intervalInMin)
        {
            // This is the same as the VDI read but for server OS machines.
            Log.TraceEntryExit("XDConsoleDao GetFailedRDSMachinesTrend({0}, {1}, {2}) called", siteId, failureType, deliveryGroupId);

            // RDSMachineFailureMapping supplies the fault-state code and the machine type is fixed
            // to RDS, so only multi-session machines are counted.
            FailuresTrendData<RDSMachineFailureType> data = new FailuresTrendData<RDSMachineFailureType>
            {
                SiteId = siteId,
                DeliveryGroupId = deliveryGroupId,
                FailureType = failureType,
                TrendItems = this.GetMachineFailuresTrendItems(siteId, EnumConverter.RDSMachineFailureMapping[failureType], MachineType.RDS, deliveryGroupId, startTime, endTime, intervalInMin)
            };

            // The count logged is that of the mapped points.
            Log.TraceEntryExit("XDConsoleDao GetFailedRDSMachinesTrend returning {0} items", data.TrendItems.Count);
            return data;
        }

        /// <summary>
        /// Exports the server OS machine failures trend with the failures of the time range.
        /// </summary>
        /// <returns>The id under which the export waits in the session's trends chart cache</returns>
        public string ExportFailedRDSMachinesTrend(string reportName, ExportFormat format, string siteId, RDSMachineFailureType failureType, string deliveryGroupId, long startTime, long endTime, int intervalInMin, HistoricalMachineFailureField sortField, bool ascending, ExportTrendsCsvDataType exportTrendsDataType)
        {
            Log.TraceEntryExit("XDConsoleDao ExportFailedRDSMachinesTrend({0}, {1}, {2}) called", reportName, format, siteId);

            // This follows the VDI export step for step, with the RDS search, mapping and title.
            FailuresTrendData<RDSMachineFailureType> trend = this.GetFailedRDSMachinesTrend(siteId, failureType, deliveryGroupId, startTime, endTime, intervalInMin);

            // The sort field type is shared with the VDI export, and only the failure type
            // parameter differs.
            Collection<HistoricalRDSMachineFailureData> failures = IsTableExported(format, exportTrendsDataType)
                ? ReadAllPages(limit => this.SearchHistoricalRDSMachineFailures(new HistoricalMachineFailureSearchConfig<RDSMachineFailureType>
                    {
                        SiteId = siteId,
                        DeliveryGroupId = deliveryGroupId,
                        FailureType = failureType,
                        StartTime = startTime,
                        EndTime = endTime,
                        Offset = 0,
                        Limit = limit,
                        SortField = sortField,
                        Ascending = ascending
                    }))
                : new Collection<HistoricalRDSMachineFailureData>();

            // The caption has the same shape as the VDI export's.
            string filters = string.Join(", ", this.GetDeliveryGroupFilterText(siteId, deliveryGroupId), GetEnumText("MachineFailureType", failureType));

            string reportId = this.StoreExport(reportName, format, () =>
            {
                using (TrendsFailureChart<RDSMachineFailureType> chart = new TrendsFailureChart<RDSMachineFailureType>())
                {
                    // The title resource marks this chart as the server OS machine failures.
                    return chart.PopulateChart(trend, failures, format, WebServiceStrings.FailureType_FailedServerOSMachines, endTime, intervalInMin, filters, this.sessionData.UtcOffset, exportTrendsDataType, this.sessionData.Culture);
                }
            });

            Log.TraceEntryExit("XDConsoleDao ExportFailedRDSMachinesTrend returning {0}", reportId);
            return reportId;
        }

        #endregion

        #region Logon performance trend

        /// <summary>
        /// Gets the average logon duration, its steps and the number of logons per trend point,
        /// with the baseline average of the range before the trend when a baseline is asked for.
        /// </summary>
        public TrendData<LogonPerformanceTrendItem> GetLogonPerformanceTrend(string siteId, string deliveryGroupId, long startTime, long endTime, int intervalInMin, LogonPerformanceBaselineTimeRange? baselineTimeRange)
        {
            // A null baselineTimeRange appears as an empty value in the log.
            Log.TraceEntryExit("XDConsoleDao GetLogonPerformanceTrend({0}, {1}, {2}) called", siteId, deliveryGroupId, baselineTimeRange);

            // The interval and range are checked before any of the up to three service calls
            // below.
            CheckInterval(intervalInMin);
            DateTime startDate, endDate;
            GetTimeRange(startTime, endTime, out startDate, out endDate);
            // One filter string serves the duration, count and baseline calls alike.
            string deliveryGroupsFilter = ToFilter(deliveryGroupId);

            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            // Durations with their step breakdowns, and the logon counts, come from two separate
            // calls. A null answer from either becomes an empty list.
            List<MonitorRepository.LogOnDurationTrendItem> durations = (monitoring.Invoke(i => i.GetLogonDurationDetailsTrend(deliveryGroupsFilter, startDate, endDate, intervalInMin))
                ?? Enumerable.Empty<MonitorRepository.LogOnDurationTrendItem>()).ToList();
            List<MonitorRepository.TrendItem> counts = (monitoring.Invoke(i => i.GetLogonCountTrendFiltered(deliveryGroupsFilter, startDate, endDate, intervalInMin))
                ?? Enumerable.Empty<MonitorRepository.TrendItem>()).ToList();

            // Durations and counts are paired by position below, so any difference in length is
            // rejected rather than mis-paired.
            if (durations.Count != counts.Count)
            {
                throw new InvalidOperationException(ErrorMessages.LogonDurationAndCountMismatch);
            }

            // baselines stays null when no baseline is asked for, and every point then gets a
            // baseline of 0.
            List<MonitorRepository.GroupedLogOnDurationTrendItem> baselines = null;
            if (baselineTimeRange.HasValue)
            {
                // The baseline is read over the chosen range just before the trend, grouped as the
                // range asks; a range with no grouping of its own is averaged as a whole.
                MonitorEnums.GroupByInterval groupByInterval;
                if (!EnumConverter.BaselineTimeRangeMapping.Mapping.TryGetValue(baselineTimeRange.Value, out groupByInterval))
                {
                    groupByInterval = MonitorEnums.GroupByInterval.None;
                }

                // The baseline range ends where the trend starts. With Last7Days and a trend
                // starting at T, the baseline covers T minus 7 days up to T.
                DateTime baselineStartDate = GetBaselineStartDate(baselineTimeRange.Value, startDate);
                // The baseline points are sorted by GroupByDate, so that baseline i lines up with
                // trend point i.
                baselines = (monitoring.Invoke(i => i.GetLogOnDurationAverageTrend(deliveryGroupsFilter, baselineStartDate, startDate, (int)groupByInterval))
                    ?? Enumerable.Empty<MonitorRepository.GroupedLogOnDurationTrendItem>()).OrderBy(item => item.GroupByDate).ToList();

                // A baseline either spans the whole trend as one value or gives one value per point.
                if (baselines.Count > 1 && baselines.Count != durations.Count)
                {
                    throw new InvalidOperationException(ErrorMessages.LogonPerformanceDataEntriesCountMismatch);
                }
            }

            // Each trend point takes its date and average from the duration item, and its logon
            // count from counts at the same index.
            TrendData<LogonPerformanceTrendItem> data = new TrendData<LogonPerformanceTrendItem>
            {
                SiteId = siteId,
                DeliveryGroupId = deliveryGroupId,
                TrendItems = durations.Select((duration, index) =>
                {
                    // No baselines gives null, and one baseline is shared by every point;
                    // otherwise each point takes the baseline at its own index. With 24 points, a
                    // single baseline goes to all 24, while 24 baselines give point 5
                    // baselines[5].
                    MonitorRepository.GroupedLogOnDurationTrendItem baseline = (baselines == null || baselines.Count == 0) ? null : baselines[baselines.Count == 1 ? 0 : index];
                    return new LogonPerformanceTrendItem
                    {
                        Date = ToEpochMilliseconds(duration.Date),
                        AverageDurationInMS = ToCount(duration.Duration),
                        BaselineDurationInMS = baseline == null ? 0 : ToCount(baseline.Value),
                        NumberOfLogons = ToCount(counts[index].Value),
                        DurationBreakdownItems = ToDurationBreakdownItems(duration.Breakdown, baseline == null ? null : baseline.Breakdown)
                    };
                }).ToList()
            };

            // The count is that of the duration points, which the check above has tied to the
            // logon counts.
            Log.TraceEntryExit("XDConsoleDao GetLogonPerformanceTrend returning {0} items", data.TrendItems.Count);
            return data;
        }

        /// <summary>
        /// Exports the logon performance trend.
        /// </summary>
        /// <returns>The id under which the export waits in the session's trends chart cache</returns>
        public string ExportLogOnPerformanceTrend(string reportName, ExportFormat exportFormat, string siteId,
                                                  string deliveryGroupId, long startTime, long endTime, int intervalInMin,
                                                  LogonPerformanceBaselineTimeRange? baselineTimeRange)
        {
            // The logon export reads no table, so it takes no sort field and no CSV data type.
            Log.TraceEntryExit("XDConsoleDao ExportLogOnPerformanceTrend({0}, {1}, {2}) called", reportName, exportFormat, siteId);

            // The baseline choice is passed on unchanged, so a baseline range that
            // GetBaselineStartDate rejects fails the export before any chart work.
            TrendData<LogonPerformanceTrendItem> trend = this.GetLogonPerformanceTrend(siteId, deliveryGroupId, startTime, endTime, intervalInMin, baselineTimeRange);
            string filters = this.GetDeliveryGroupFilterText(siteId, deliveryGroupId);

            // Unlike the other trend exports, this chart receives no culture; it gets the baseline
            // range so it can label the baseline.
            string reportId = this.StoreExport(reportName, exportFormat, () =>
            {
                using (TrendsLogOnChart chart = new TrendsLogOnChart())
                {
                    return chart.PopulateChart(trend, exportFormat, endTime, intervalInMin, baselineTimeRange, filters, this.sessionData.UtcOffset);
                }
            });

            Log.TraceEntryExit("XDConsoleDao ExportLogOnPerformanceTrend returning {0}", reportId);
            return reportId;
        }

        #endregion

        #region Load evaluation trend

        /// <summary>
        /// Gets the load evaluator index of server OS machines, with its parts and the connected
        /// users, for the site, a delivery group or one machine.
        /// </summary>
        /// <param name="machineId">Machine SID; null or empty for all machines</param>
        public RDSLoadEvaluationTrendData GetRDSLoadEvaluationTrend(string siteId, string deliveryGroupId, string machineId, long startTime, long endTime, int intervalInMin)
        {
            // An empty machineId is logged as given and filters nothing.
            Log.TraceEntryExit("XDConsoleDao GetRDSLoadEvaluationTrend({0}, {1}, {2}) called", siteId, deliveryGroupId, machineId);

            // The interval and range are checked before the two service calls.
            CheckInterval(intervalInMin);
            DateTime startDate, endDate;
            GetTimeRange(startTime, endTime, out startDate, out endDate);
            string deliveryGroupsFilter = ToFilter(deliveryGroupId);
            string machineSidFilter = ToFilter(machineId);
            // The session support filter is fixed to the RDS code and applies only to the
            // connected users call below.
            string sessionSupportFilter = ToFilter((int)EnumConverter.MachineTypeMapping[MachineType.RDS]);

            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            // The load index trend is the driving series: there is one output item per load point,
            // in the service's order.
            List<MonitorRepository.LoadIndexTrendItem> loads = (monitoring.Invoke(i => i.GetEffectiveLoadIndexTrend(startDate, endDate, intervalInMin, deliveryGroupsFilter, machineSidFilter))
                ?? Enumerable.Empty<MonitorRepository.LoadIndexTrendItem>()).ToList();
            // Connected users are keyed by epoch milliseconds so that each load point can find its
            // own value. ToDictionary throws ArgumentException if two user items share a date.
            Dictionary<long, double?> connectedUsers = (monitoring.Invoke(i => i.GetConnectedUsersTrend(startDate, endDate, intervalInMin, deliveryGroupsFilter, machineSidFilter, sessionSupportFilter))
                ?? Enumerable.Empty<MonitorRepository.TrendItem>()).ToDictionary(item => ToEpochMilliseconds(item.Date), item => item.Value);

            RDSLoadEvaluationTrendData data = new RDSLoadEvaluationTrendData
            {
                SiteId = siteId,
                DeliveryGroupId = deliveryGroupId,
                MachineId = machineId,
                TrendItems = loads.Select(load =>
                {
                    // The load point's date in milliseconds is both the output date and the lookup
                    // key.
                    long date = ToEpochMilliseconds(load.Date);
                    double? users;
                    // A load point with no users entry leaves users null, and ToCount makes that
                    // 0.
                    connectedUsers.TryGetValue(date, out users);
                    // A null effective load index becomes 0. Each part (CPU, memory, disk, session
                    // count) is read from the breakdown by GetLoadIndex, and a missing part also
                    // becomes 0.
                    return new RDSLoadEvaluationTrendItem
                    {
                        Date = date,
                        NumberOfConnectedUsers = ToCount(users),
                        LoadEvaluatorData = new LoadEvaluatorData
                        {
                            TotalLoad = load.EffectiveLoadIndex.GetValueOrDefault(),
                            CPULoad = GetLoadIndex(load, MonitorEnums.LoadIndexType.Cpu),
                            MemoryLoad = GetLoadIndex(load, MonitorEnums.LoadIndexType.Memory),
                            DiskLoad = GetLoadIndex(load, MonitorEnums.LoadIndexType.Disk),
                            SessionCountLoad = GetLoadIndex(load, MonitorEnums.LoadIndexType.SessionCount)
                        }
                    };
                }).ToList()
            };

            // The item count equals the number of load points; extra user points with no load
            // point are dropped.
            Log.TraceEntryExit("XDConsoleDao GetRDSLoadEvaluationTrend returning {0} items", data.TrendItems.Count);
            return data;
        }

        /// <summary>
        /// Exports the load evaluation trend.
        /// </summary>
        /// <returns>The id under which the export waits in the session's trends chart cache</returns>
        public string ExportRDSLoadEvaluationTrend(string reportName, ExportFormat exportFormat, string siteId, string deliveryGroupId, string machineId, long startTime, long endTime, int intervalInMin)
        {
            // The machine id does not appear in this log line.
            Log.TraceEntryExit("XDConsoleDao ExportRDSLoadEvaluationTrend({0}, {1}, {2}) called", reportName, exportFormat, siteId);

            // The trend is read before the caption, so range and interval errors come before any
            // machine lookup.
            RDSLoadEvaluationTrendData trend = this.GetRDSLoadEvaluationTrend(siteId, deliveryGroupId, machineId, startTime, endTime, intervalInMin);

            string filters = this.GetDeliveryGroupFilterText(siteId, deliveryGroupId);
            // The machine caption reads the group's machines through GetMachinesInDeliveryGroup,
            // and that method parses the group id as a Guid. A machine filter therefore needs a
            // group id that Guid.Parse accepts, or the export throws here.
            if (!string.IsNullOrEmpty(machineId))
            {
                DeliveryGroupMachinesData machines = this.GetMachinesInDeliveryGroup(siteId, deliveryGroupId);
                // SIDs are compared ordinally and ignoring case. A SID not found in the group
                // gives a null name to ChartHelper.VerifyAndReturnString.
                IdNameData machine = machines.Machines.FirstOrDefault(m => string.Equals(m.Id, machineId, StringComparison.OrdinalIgnoreCase));
                // The machine part is appended after the group part. The result is "<group label>:
                // <group>, <machine label>: <machine>".
                filters = string.Join(", ", filters, WebServiceStrings.XDConsoleDao_ExportTrend_MachineName + ": " + ChartHelper.VerifyAndReturnString(machine == null ? null : machine.Name));
            }

            string reportId = this.StoreExport(reportName, exportFormat, () =>
            {
                using (TrendsRDSLoadChart chart = new TrendsRDSLoadChart())
                {
                    // Like the logon chart, this chart receives no culture and no CSV data type.
                    return chart.PopulateChart(trend, exportFormat, endTime, intervalInMin, filters, this.sessionData.UtcOffset);
                }
            });

            Log.TraceEntryExit("XDConsoleDao ExportRDSLoadEvaluationTrend returning {0}", reportId);
            return reportId;
        }

        #endregion

        #region Hosted applications usage

        /// <summary>
        /// Gets the peak concurrent instances of all hosted applications per trend point.
        /// </summary>
        public TrendData<HostedAppsUsageTrendItem> GetHostedAppsUsageTrend(string siteId, string deliveryGroupId, long startTime, long endTime, int intervalInMin)
        {
            // The hosted app trends take an interval of their own, which the service also uses for
            // its peaks.
            Log.TraceEntryExit("XDConsoleDao GetHostedAppsUsageTrend({0}, {1}) called", siteId, deliveryGroupId);

            CheckInterval(intervalInMin);
            DateTime startDate, endDate;
            GetTimeRange(startTime, endTime, out startDate, out endDate);

            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            // Note the argument order: the range comes first, then the group filter, then the
            // interval.
            IEnumerable<HostedAppsUsageTrendItemData> trend = monitoring.Invoke(i => i.GetApplicationUsageCountTrend(startDate, endDate, ToFilter(deliveryGroupId), intervalInMin));

            // Each item's peak of concurrent instances goes through ToCount, so a missing value
            // counts as 0.
            TrendData<HostedAppsUsageTrendItem> data = new TrendData<HostedAppsUsageTrendItem>
            {
                SiteId = siteId,
                DeliveryGroupId = deliveryGroupId,
                TrendItems = (trend ?? Enumerable.Empty<HostedAppsUsageTrendItemData>())
                    .Select(item => new HostedAppsUsageTrendItem(ToEpochMilliseconds(item.Date), ToCount(item.MaxConcurrentAppsInstances))).ToList()
            };

            // A null service answer gives zero items.
            Log.TraceEntryExit("XDConsoleDao GetHostedAppsUsageTrend returning {0} items", data.TrendItems.Count);
            return data;
        }

        /// <summary>
        /// Pages through the usage of each hosted application over a time range.
        /// </summary>
        public PagingResult<HostedAppsUsageStatisticsData> SearchHostedAppsUsageStatistics(HostedAppsUsageStatisticsSearchConfig searchConfig)
        {
            // The search checks the interval because both service calls below take it.
            Log.TraceEntryExit("XDConsoleDao SearchHostedAppsUsageStatistics called");

            CheckInterval(searchConfig.IntervalInMin);
            DateTime startDate, endDate;
            GetTimeRange(searchConfig.StartTime, searchConfig.EndTime, out startDate, out endDate);
            string deliveryGroupsFilter = ToFilter(searchConfig.DeliveryGroupId);
            // The sort field is mapped to the service's column name before any call is made.
            string sortField = EnumConverter.HostedAppsUsageStatisticsFieldMapping[searchConfig.SortField];

            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(searchConfig.SiteId);
            // The summary call supplies only the total number of applications. The page comes from
            // the second call, so the two can disagree if data changes in between.
            HostedApplicationUsageSummaryData summary = monitoring.Invoke(i => i.GetApplicationUsageSummary(startDate, endDate, deliveryGroupsFilter, searchConfig.IntervalInMin));
            IEnumerable<HostedApplicationUsageData> usage = monitoring.Invoke(i => i.GetHostedApplicationUsage(startDate, endDate, deliveryGroupsFilter, searchConfig.IntervalInMin,
                searchConfig.Offset, searchConfig.Limit, sortField, searchConfig.Ascending));

            // Each usage row is wrapped by HostedAppsUsageStatisticsData's constructor, and a null
            // page becomes an empty collection.
            Collection<HostedAppsUsageStatisticsData> items = new Collection<HostedAppsUsageStatisticsData>((usage ?? Enumerable.Empty<HostedApplicationUsageData>()).Select(app => new HostedAppsUsageStatisticsData(app)).ToList());
            // Without a summary, the total falls back to the size of this page. A later
            // ReadAllPages then sees a total of at most the limit it asked for.
            PagingResult<HostedAppsUsageStatisticsData> result = new PagingResult<HostedAppsUsageStatisticsData>
            {
                SiteId = searchConfig.SiteId,
                Offset = searchConfig.Offset,
                TotalLength = summary == null ? items.Count : summary.ApplicationUsageCount,
                Items = items
            };

            // The log compares the page size with the total, as the other searches do.
            Log.TraceEntryExit("XDConsoleDao SearchHostedAppsUsageStatistics returning {0} of {1}", result.Items.Count, result.TotalLength);
            return result;
        }

        /// <summary>
        /// Exports the usage trend of all hosted applications with the usage of each one.
        /// </summary>
        /// <returns>The id under which the export waits in the session's trends chart cache</returns>
        public string ExportHostedAppsUsageTrend(string reportName, ExportFormat format, string siteId, string deliveryGroupId,
                                                 long startTime, long endTime, int intervalInMin, HostedAppsUsageStatisticsField sortField,
                                                 bool ascending, ExportTrendsCsvDataType exportTrendsDataType)
        {
            Log.TraceEntryExit("XDConsoleDao ExportHostedAppsUsageTrend({0}, {1}, {2}) called", reportName, format, siteId);

            TrendData<HostedAppsUsageTrendItem> trend = this.GetHostedAppsUsageTrend(siteId, deliveryGroupId, startTime, endTime, intervalInMin);
            // The table is read with the same range and interval as the trend, starting at offset
            // 0. ReadAllPages supplies the limit.
            Collection<HostedAppsUsageStatisticsData> statistics = IsTableExported(format, exportTrendsDataType)
                ? ReadAllPages(limit => this.SearchHostedAppsUsageStatistics(new HostedAppsUsageStatisticsSearchConfig(siteId, deliveryGroupId, startTime, endTime, intervalInMin, 0, limit, sortField, ascending)))
                : new Collection<HostedAppsUsageStatisticsData>();
            // The caption holds only the delivery group part.
            string filters = this.GetDeliveryGroupFilterText(siteId, deliveryGroupId);

            string reportId = this.StoreExport(reportName, format, () =>
            {
                using (TrendsApplicationsUsageChart chart = new TrendsApplicationsUsageChart())
                {
                    // This chart also receives the report name and the start time, which the other
                    // chart calls leave out.
                    return chart.PopulateChart(reportName, trend.TrendItems, statistics, format, startTime, endTime, intervalInMin, filters, this.sessionData.UtcOffset, exportTrendsDataType, this.sessionData.Culture);
                }
            });

            Log.TraceEntryExit("XDConsoleDao ExportHostedAppsUsageTrend returning {0}", reportId);
            return reportId;
        }

        /// <summary>
        /// Finds the hosted applications whose name starts with the token.
        /// </summary>
        public Collection<HostedAppSearchResultData> SearchHostedApps(string siteId, string token)
        {
            // The token is logged and passed to the service unchanged; matching is left to the
            // service.
            Log.TraceEntryExit("XDConsoleDao SearchHostedApps({0}, {1}) called", siteId, token);

            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            IEnumerable<HostedAppSearchResultsData> apps = monitoring.Invoke(i => i.SearchHostedApps(token));

            // Each match keeps its folder path beside its id and name, and a null answer gives an
            // empty collection.
            Collection<HostedAppSearchResultData> result = new Collection<HostedAppSearchResultData>((apps ?? Enumerable.Empty<HostedAppSearchResultsData>())
                .Select(app => new HostedAppSearchResultData(app.FolderPath, new SearchResultData { Id = app.Id, Name = app.Name })).ToList());

            Log.TraceEntryExit("XDConsoleDao SearchHostedApps returning {0} applications", result.Count);
            return result;
        }

        /// <summary>
        /// Gets the delivery groups that publish a hosted application.
        /// </summary>
        public HostedAppDeliveryGroupsData GetHostedAppDeliveryGroups(string siteId, string appId)
        {
            // The app id is passed as it comes and is not parsed here.
            Log.TraceEntryExit("XDConsoleDao GetHostedAppDeliveryGroups({0}, {1}) called", siteId, appId);

            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            IEnumerable<DeliveryGroupIdNameData> groups = monitoring.Invoke(i => i.GetDeliveryGroupsHostingGivenAppId(appId));

            // Group ids and names are copied as the service gives them.
            HostedAppDeliveryGroupsData data = new HostedAppDeliveryGroupsData(siteId, appId,
                new Collection<IdNameData>((groups ?? Enumerable.Empty<DeliveryGroupIdNameData>()).Select(group => new IdNameData { Id = group.Id, Name = group.Name }).ToList()));

            Log.TraceEntryExit("XDConsoleDao GetHostedAppDeliveryGroups returning {0} groups", data.DeliveryGroups.Count);
            return data;
        }

        /// <summary>
        /// Gets the peak concurrent instances of one hosted application per trend point.
        /// </summary>
        public TrendData<HostedAppUsageTrendItem> GetHostedAppUsageTrend(string siteId, string appId, string deliveryGroupId, long startTime, long endTime, int intervalInMin)
        {
            // The app id is logged with the site and group.
            Log.TraceEntryExit("XDConsoleDao GetHostedAppUsageTrend({0}, {1}, {2}) called", siteId, appId, deliveryGroupId);

            CheckInterval(intervalInMin);
            DateTime startDate, endDate;
            GetTimeRange(startTime, endTime, out startDate, out endDate);

            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            // The app id goes to the service unchanged, together with the group filter, the range
            // and the interval.
            IEnumerable<HostedAppUsageTrendItemData> trend = monitoring.Invoke(i => i.GetPeekAppUsageAndUsersTrend(startDate, endDate, ToFilter(deliveryGroupId), appId, intervalInMin));

            // Unlike the other trends, the peak instance value is passed straight to the item,
            // without going through ToCount.
            TrendData<HostedAppUsageTrendItem> data = new TrendData<HostedAppUsageTrendItem>
            {
                SiteId = siteId,
                DeliveryGroupId = deliveryGroupId,
                TrendItems = (trend ?? Enumerable.Empty<HostedAppUsageTrendItemData>())
                    .Select(item => new HostedAppUsageTrendItem(ToEpochMilliseconds(item.Date), item.MaxConcurrentAppInstances)).ToList()
            };

            Log.TraceEntryExit("XDConsoleDao GetHostedAppUsageTrend returning {0} items", data.TrendItems.Count);
            return data;
        }

        /// <summary>
        /// Pages through the usage of one hosted application by each user over a time range.
        /// </summary>
        public PagingResult<UserBasedHostedAppUsageStatisticsData> SearchUserBasedHostedAppUsageStatistics(UserBasedHostedAppUsageStatisticsSearchConfig searchConfig)
        {
            // This follows SearchHostedAppsUsageStatistics, with the app id added to both service
            // calls.
            Log.TraceEntryExit("XDConsoleDao SearchUserBasedHostedAppUsageStatistics called");

            CheckInterval(searchConfig.IntervalInMin);
            DateTime startDate, endDate;
            GetTimeRange(searchConfig.StartTime, searchConfig.EndTime, out startDate, out endDate);
            string deliveryGroupsFilter = ToFilter(searchConfig.DeliveryGroupId);
            // The user-based field mapping gives the service's sort column.
            string sortField = EnumConverter.UserBasedHostedAppUsageStatisticsFieldMapping[searchConfig.SortField];

            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(searchConfig.SiteId);
            // The summary gives the total number of users for the app; the page is read by the
            // next call.
            UserApplicationUsageSummaryData summary = monitoring.Invoke(i => i.GetUserApplicationUsageSummary(startDate, endDate, deliveryGroupsFilter, searchConfig.AppId, searchConfig.IntervalInMin));
            IEnumerable<UserApplicationUsageData> usage = monitoring.Invoke(i => i.GetUserApplicationUsage(startDate, endDate, deliveryGroupsFilter, searchConfig.AppId, searchConfig.IntervalInMin,
                searchConfig.Offset, searchConfig.Limit, sortField, searchConfig.Ascending));

            // Each user row is wrapped by UserBasedHostedAppUsageStatisticsData's constructor.
            Collection<UserBasedHostedAppUsageStatisticsData> items = new Collection<UserBasedHostedAppUsageStatisticsData>((usage ?? Enumerable.Empty<UserApplicationUsageData>()).Select(user => new UserBasedHostedAppUsageStatisticsData(user)).ToList());
            // Without a summary the total is the page size, as in the all-applications search.
            PagingResult<UserBasedHostedAppUsageStatisticsData> result = new PagingResult<UserBasedHostedAppUsageStatisticsData>
            {
                SiteId = searchConfig.SiteId,
                Offset = searchConfig.Offset,
                TotalLength = summary == null ? items.Count : summary.UserApplicationUsageCount,
                Items = items
            };

            Log.TraceEntryExit("XDConsoleDao SearchUserBasedHostedAppUsageStatistics returning {0} of {1}", result.Items.Count, result.TotalLength);
            return result;
        }

        /// <summary>
        /// Exports the usage trend of one hosted application with its usage by each user.
        /// </summary>
        /// <returns>The id under which the export waits in the session's trends chart cache</returns>
        public string ExportHostedAppUsageTrend(string reportName, ExportFormat format, string siteId, string appId,
                                                string deliveryGroupId, long startTime, long endTime, int intervalInMin,
                                                UserBasedHostedAppUsageStatisticsField sortField, bool ascending, ExportTrendsCsvDataType exportTrendsDataType)
        {
            // The app id is logged with the other export arguments.
            Log.TraceEntryExit("XDConsoleDao ExportHostedAppUsageTrend({0}, {1}, {2}, {3}) called", reportName, format, siteId, appId);

            TrendData<HostedAppUsageTrendItem> trend = this.GetHostedAppUsageTrend(siteId, appId, deliveryGroupId, startTime, endTime, intervalInMin);
            // The table rows are read through the user-based search with offset 0 and the limit
            // from ReadAllPages.
            Collection<UserBasedHostedAppUsageStatisticsData> statistics = IsTableExported(format, exportTrendsDataType)
                ? ReadAllPages(limit => this.SearchUserBasedHostedAppUsageStatistics(new UserBasedHostedAppUsageStatisticsSearchConfig(siteId, appId, deliveryGroupId, startTime, endTime, intervalInMin, 0, limit, sortField, ascending)))
                : new Collection<UserBasedHostedAppUsageStatisticsData>();

            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            // The app's name is looked up with a separate call, only for the caption.
            string appName = monitoring.Invoke(i => i.SearchHostedAppNameWithGivenId(appId));
            // The app part comes before the delivery group part. For example "<app label>: <app
            // name>, <group label>: <group>".
            string filters = string.Join(", ", WebServiceStrings.XDConsoleDao_Export_AppName + ": " + ChartHelper.VerifyAndReturnString(appName), this.GetDeliveryGroupFilterText(siteId, deliveryGroupId));

            string reportId = this.StoreExport(reportName, format, () =>
            {
                using (TrendsUserApplicationUsageChart chart = new TrendsUserApplicationUsageChart())
                {
                    // Report name, start time and culture reach the chart as in the
                    // all-applications export.
                    return chart.PopulateChart(reportName, trend.TrendItems, statistics, format, startTime, endTime, intervalInMin, filters, this.sessionData.UtcOffset, exportTrendsDataType, this.sessionData.Culture);
                }
            });

            Log.TraceEntryExit("XDConsoleDao ExportHostedAppUsageTrend returning {0}", reportId);
            return reportId;
        }

        #endregion

        #region VM usage

        /// <summary>
        /// Pages through the desktop states of the desktop OS (single-session) delivery groups as
        /// the broker counts them now.
        /// </summary>
        public PagingResult<DesktopOSVMUsageStatisticsData> SearchDesktopOSVMUsageStatistics(DesktopOSVMUsageStatisticsSearchConfig searchConfig)
        {
            // Neither VM usage search checks an interval or range, because these counts are
            // current rather than historical.
            Log.TraceEntryExit("XDConsoleDao SearchDesktopOSVMUsageStatistics called");

            // false selects the single-session groups. RequireFreshData decides whether the broker
            // is asked again or the session's cache is reused.
            Collection<VMUsageDeliveryGroup> groups = this.GetVMUsageDeliveryGroups(searchConfig.SiteId, searchConfig.DeliveryGroupId, false, searchConfig.RequireFreshData);
            // TotalLength is the number of groups before paging. With 12 groups, offset 10 and
            // limit 5, Items holds 2 rows and TotalLength is 12.
            PagingResult<DesktopOSVMUsageStatisticsData> result = new PagingResult<DesktopOSVMUsageStatisticsData>
            {
                SiteId = searchConfig.SiteId,
                Offset = searchConfig.Offset,
                TotalLength = groups.Count,
                Items = new Collection<DesktopOSVMUsageStatisticsData>(SortAndPage(groups, EnumConverter.DesktopOSVMUsageStatisticsFieldMapping[searchConfig.SortField], searchConfig.Ascending, searchConfig.Offset, searchConfig.Limit)
                    .Select(group => new DesktopOSVMUsageStatisticsData(group)).ToList())
            };

            Log.TraceEntryExit("XDConsoleDao SearchDesktopOSVMUsageStatistics returning {0} of {1}", result.Items.Count, result.TotalLength);
            return result;
        }

        /// <summary>
        /// Pages through the machine states of the server OS (multi-session) delivery groups as the
        /// broker counts them now.
        /// </summary>
        public PagingResult<ServerOSVMUsageStatisticsData> SearchServerOSVMUsageStatistics(ServerOSVMUsageStatisticsSearchConfig searchConfig)
        {
            // This mirrors the desktop OS search, for multi-session groups.
            Log.TraceEntryExit("XDConsoleDao SearchServerOSVMUsageStatistics called");

            // true selects the multi-session groups, through the same cache.
            Collection<VMUsageDeliveryGroup> groups = this.GetVMUsageDeliveryGroups(searchConfig.SiteId, searchConfig.DeliveryGroupId, true, searchConfig.RequireFreshData);
            // The field mapping supplies the name of the VMUsageDeliveryGroup property that
            // SortAndPage sorts by.
            PagingResult<ServerOSVMUsageStatisticsData> result = new PagingResult<ServerOSVMUsageStatisticsData>
            {
                SiteId = searchConfig.SiteId,
                Offset = searchConfig.Offset,
                TotalLength = groups.Count,
                Items = new Collection<ServerOSVMUsageStatisticsData>(SortAndPage(groups, EnumConverter.ServerOSVMUsageStatisticsFieldMapping[searchConfig.SortField], searchConfig.Ascending, searchConfig.Offset, searchConfig.Limit)
                    .Select(group => new ServerOSVMUsageStatisticsData(group)).ToList())
            };

            Log.TraceEntryExit("XDConsoleDao SearchServerOSVMUsageStatistics returning {0} of {1}", result.Items.Count, result.TotalLength);
            return result;
        }

        /// <summary>
        /// Exports the desktop states of the desktop OS delivery groups, read fresh from the broker.
        /// </summary>
        /// <param name="sortField">Name of a DesktopOSVMUsageStatisticsField member</param>
        /// <returns>The id under which the export waits in the session's trends chart cache</returns>
        public string ExportDesktopOSVMUsageStatistics(string reportName, ExportFormat exportFormat, string siteId, string deliveryGroupId,
                                                       string sortField, bool ascending, ExportTrendsCsvDataType exportTrendsDataType)
        {
            // No range is logged because the export covers the current state only.
            Log.TraceEntryExit("XDConsoleDao ExportDesktopOSVMUsageStatistics({0}, {1}, {2}) called", reportName, exportFormat, siteId);

            // A limit of 0 takes every group in one read.
            PagingResult<DesktopOSVMUsageStatisticsData> statistics = this.SearchDesktopOSVMUsageStatistics(new DesktopOSVMUsageStatisticsSearchConfig(siteId, deliveryGroupId, 0, 0, sortField, ascending, true));
            // The caption comes from the broker's current groups, the same source as the counts.
            string filters = this.GetCurrentDeliveryGroupFilterText(siteId, deliveryGroupId);

            // The VM usage charts receive the whole PagingResult rather than a trend.
            string reportId = this.StoreExport(reportName, exportFormat, () =>
            {
                using (TrendsDesktopVMUsageChart chart = new TrendsDesktopVMUsageChart())
                {
                    return chart.PopulateChart(statistics, exportFormat, filters, exportTrendsDataType, this.sessionData.Culture);
                }
            });

            Log.TraceEntryExit("XDConsoleDao ExportDesktopOSVMUsageStatistics returning {0}", reportId);
            return reportId;
        }

        /// <summary>
        /// Exports the machine states of the server OS delivery groups, read fresh from the broker.
        /// </summary>
        /// <param name="sortField">Name of a ServerOSVMUsageStatisticsField member</param>
        /// <returns>The id under which the export waits in the session's trends chart cache</returns>
        public string ExportServerOSVMUsageStatistics(string reportName, ExportFormat exportFormat, string siteId, string deliveryGroupId,
                                                      string sortField, bool ascending, ExportTrendsCsvDataType exportTrendsDataType)
        {
            // This mirrors the desktop OS export.
            Log.TraceEntryExit("XDConsoleDao ExportServerOSVMUsageStatistics({0}, {1}, {2}) called", reportName, exportFormat, siteId);

            // A limit of 0 takes every group in one read.
            PagingResult<ServerOSVMUsageStatisticsData> statistics = this.SearchServerOSVMUsageStatistics(new ServerOSVMUsageStatisticsSearchConfig(siteId, deliveryGroupId, 0, 0, sortField, ascending, true));
            // The group name in the caption is found among the broker's current groups.
            string filters = this.GetCurrentDeliveryGroupFilterText(siteId, deliveryGroupId);

            string reportId = this.StoreExport(reportName, exportFormat, () =>
            {
                // Any exception from the chart drops the registered id in StoreExport before it
                // reaches the caller.
                using (TrendsServerVMUsageChart chart = new TrendsServerVMUsageChart())
                {
                    return chart.PopulateChart(statistics, exportFormat, filters, exportTrendsDataType, this.sessionData.Culture);
                }
            });

            Log.TraceEntryExit("XDConsoleDao ExportServerOSVMUsageStatistics returning {0}", reportId);
            return reportId;
        }

        #endregion

        #region Configuration events and report download

        /// <summary>
        /// Gets the configuration changes logged on the site over a time range, newest first.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="startTime">Start, epoch milliseconds</param>
        /// <param name="endTime">End, epoch milliseconds</param>
        /// <returns>The configuration changes of the range</returns>
        public ConfigurationEventsData GetConfigurationEvents(string siteId, long startTime, long endTime)
        {
            // The range is not logged, only the site.
            Log.TraceEntryExit("XDConsoleDao GetConfigurationEvents({0}) called", siteId);

            DateTime startDate, endDate;
            // The same epoch-millisecond conversion as the trends lets these events line up with a
            // trend's points.
            GetTimeRange(startTime, endTime, out startDate, out endDate);

            ConnectorWrapper<IConfigLoggingConnector> configLogging = this.connectorFactory.GetConfigLogging(siteId);
            // Only ConfigurationChange operations are asked for, by the enum member's name as a
            // string.
            ConfigLoggingWcf.HighLevelOperation[] operations = configLogging.Invoke(i => i.GetConfigurationEvents(startDate, endDate, ConfigLoggingWcf.OperationType.ConfigurationChange.ToString()));

            // StartDate and EndDate echo the caller's epoch-millisecond values rather than the
            // converted dates. Events keep the order the service returns. A null StartTime
            // conversion makes .Value throw InvalidOperationException.
            ConfigurationEventsData data = new ConfigurationEventsData
            {
                SiteId = siteId,
                StartDate = startTime,
                EndDate = endTime,
                Events = (operations ?? new ConfigLoggingWcf.HighLevelOperation[0]).Select(operation => new ConfigurationEventData
                {
                    Date = DateTimeHelper.ConvertToEpochMilliseconds(operation.StartTime).Value,
                    Admin = operation.User,
                    Description = operation.Text
                }).ToList()
            };

            // A null answer from the service gives zero events.
            Log.TraceEntryExit("XDConsoleDao GetConfigurationEvents returning {0} events", data.Events.Count);
            return data;
        }

        /// <summary>
        /// Maps the id of an export waiting in the session's trends chart cache to the URL of the
        /// download page that hands it out.
        /// </summary>
        /// <param name="reportId">The id an Export method returned</param>
        /// <returns>The download URL, relative to the site</returns>
        /// <exception cref="NotFoundException">No export waits under the id (unknown or already downloaded).</exception>
        public string GetReportDownloadUrl(Guid reportId)
        {
            // reportId is a Guid here; callers pass back the string an Export method returned.
            Log.TraceEntryExit("XDConsoleDao GetReportDownloadUrl({0}) called", reportId);

            // The check runs against this.sessionData's cache, so a URL is produced only for ids
            // that cache reports through ChartExists.
            if (!this.sessionData.TrendsChartCache.ChartExists(reportId))
            {
                throw new NotFoundException(string.Format(CultureInfo.InvariantCulture, "No report {0} waits for download.", reportId));
            }

            // Guid.ToString() uses the hyphenated 36-character form, so the URL is the base
            // followed by that text, for example "exportfile/exportfile.aspx?id=" plus an id of
            // 8-4-4-4-12 hex digits.
            string url = reportDownloadUrlBase + reportId.ToString();

            // The URL is relative; the caller resolves it against the site.
            Log.TraceEntryExit("XDConsoleDao GetReportDownloadUrl returning {0}", url);
            return url;
        }

        #endregion

        #region Private helpers

        /// <summary>
        /// Puts an export's stream in the session's trends chart cache under a new id. The id is
        /// registered first, so a download asked for while the stream is being made finds it
        /// pending; if making the stream fails the id is dropped again.
        /// </summary>
        private string StoreExport(string reportName, ExportFormat format, Func<MemoryStream> populateChart)
        {
            // A fresh Guid per export keeps two exports of the same report apart in the cache.
            Guid reportId = Guid.NewGuid();
            TrendsChartCache cache = this.sessionData.TrendsChartCache;
            // The key is added before the chart runs, which is the pending state the summary
            // describes.
            cache.AddKey(reportId);
            try
            {
                // The delegate runs inside the try, so exceptions from reading the chart's inputs
                // or from PopulateChart are all handled by the catch below.
                MemoryStream stream = populateChart();

                // A chart returns no stream when it has nothing to export (no rows); the download
                // page could not hand that out.
                if (stream == null)
                {
                    throw new NotFoundException(string.Format(CultureInfo.InvariantCulture, "Report {0} has no data to export.", reportName));
                }

                // The stream is stored with its format and report name, which the download side
                // uses to hand out the file.
                cache.AddStream(reportId, stream, format, reportName);
            }
            catch (Exception e)
            {
                // The exception is logged with the format and report name before it is passed on.
                Log.TraceErr("XDConsoleDao export {0} of {1} failed: {2}", format, reportName, e);
                // Removing the key here also covers the no-data case thrown just above, so no
                // empty entry stays behind.
                cache.Remove(reportId);
                // A bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }

            // The caller gets the id only once the stream is stored.
            return reportId.ToString();
        }

        /// <summary>
        /// A CSV holds either the chart or the table; the other formats hold both.
        /// </summary>
        private static bool IsTableExported(ExportFormat format, ExportTrendsCsvDataType exportTrendsDataType)
        {
            // CSV with Chart gives false, and CSV with Table gives true. Any other format gives
            // true whatever the data type.
            return format != ExportFormat.CSV || exportTrendsDataType == ExportTrendsCsvDataType.Table;
        }

        /// <summary>
        /// Reads every row of a paged search: a first page of one row gives the total, and a second
        /// read of that many rows is made when there are more.
        /// </summary>
        private static Collection<TItem> ReadAllPages<TItem>(Func<int, PagingResult<TItem>> search)
        {
            // The first read asks for one row only to learn TotalLength. With a total of 250, the
            // second call asks for 250 rows from offset 0.
            PagingResult<TItem> page = search(1);
            // A total of 0 or 1 needs no second read, because the first page already holds every
            // row.
            if (page.TotalLength > 1)
            {
                // The second read replaces the first page rather than adding to it. Rows are not
                // merged, so the first row is not counted twice.
                page = search(page.TotalLength);
            }

            // A page with null Items becomes an empty collection, so the charts always get a
            // collection.
            return page.Items ?? new Collection<TItem>();
        }

        /// <summary>
        /// The filter text of the monitoring service operations: empty means no filter.
        /// </summary>
        private static string ToFilter(string value)
        {
            // A null id becomes "" and an empty one stays "". Both mean no filter to the service.
            return value ?? string.Empty;
        }

        /// <summary>
        /// A monitoring code as filter text; code 0 (Unknown or None) means no filter.
        /// </summary>
        private static string ToFilter(int code)
        {
            // Invariant culture keeps the digits plain whatever the session's culture; code 7
            // becomes "7".
            return code == 0 ? string.Empty : code.ToString(CultureInfo.InvariantCulture);
        }

        private static long ToEpochMilliseconds(DateTime date)
        {
            // .Value throws InvalidOperationException if the helper returns null for a date.
            return DateTimeHelper.ConvertToEpochMilliseconds(date).Value;
        }

        /// <summary>
        /// A trend value as a whole number; a point without a value counts as 0.
        /// </summary>
        private static int ToCount(double? value)
        {
            // Convert.ToInt32 rounds to the nearest whole number with ties to even, so 2.5 gives
            // 2, 3.5 gives 4 and null gives 0. A value beyond the Int32 range throws
            // OverflowException.
            return Convert.ToInt32(value.GetValueOrDefault());
        }

        private static List<FailuresTrendItem> ToFailuresTrendItems(IEnumerable<MonitorRepository.TrendItem> trend)
        {
            // A null trend gives an empty list; each point keeps its date and its rounded failure
            // count.
            return (trend ?? Enumerable.Empty<MonitorRepository.TrendItem>())
                .Select(item => new FailuresTrendItem { Date = ToEpochMilliseconds(item.Date), NumberOfFailures = ToCount(item.Value) }).ToList();
        }

        /// <summary>
        /// Reads a machine failures trend for one kind of machine.
        /// </summary>
        private List<FailuresTrendItem> GetMachineFailuresTrendItems(string siteId, MonitorEnums.MachineFaultStateCode failureType, MachineType machineType, string deliveryGroupId, long startTime, long endTime, int intervalInMin)
        {
            // Both machine failure trends run through here, so interval and range are checked once
            // per call.
            CheckInterval(intervalInMin);
            DateTime startDate, endDate;
            GetTimeRange(startTime, endTime, out startDate, out endDate);
            // The fault-state code comes through ToFilter(int), so code 0 filters nothing.
            string failureTypeFilter = ToFilter((int)failureType);
            // The machine type chooses the session support code, which separates single-session
            // from multi-session machines.
            string sessionSupportFilter = ToFilter((int)EnumConverter.MachineTypeMapping[machineType]);

            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            // The filters are passed in this order: failure, delivery group, session support, then
            // range and interval; the result is mapped like the connection failures.
            return ToFailuresTrendItems(monitoring.Invoke(i => i.GetMachineFailuresTrendFiltered(failureTypeFilter, ToFilter(deliveryGroupId), sessionSupportFilter, startDate, endDate, intervalInMin)));
        }

        /// <summary>
        /// The start of the baseline range that ends where the trend starts.
        /// </summary>
        private static DateTime GetBaselineStartDate(LogonPerformanceBaselineTimeRange baselineTimeRange, DateTime trendStartDate)
        {
            switch (baselineTimeRange)
            {
                // Each range steps back from the trend's start. Four weeks is exactly 28 days.
                case LogonPerformanceBaselineTimeRange.Last24Hours:
                    return trendStartDate.AddDays(-1);
                case LogonPerformanceBaselineTimeRange.Last7Days:
                    return trendStartDate.AddDays(-7);
                case LogonPerformanceBaselineTimeRange.Last4Weeks:
                    return trendStartDate.AddDays(-28);
                // AddYears(-1) steps back one calendar year rather than a fixed number of days.
                case LogonPerformanceBaselineTimeRange.Last1Year:
                    return trendStartDate.AddYears(-1);
                default:
                    // A range without a case here throws ArgumentException, even if
                    // BaselineTimeRangeMapping would have grouped it.
                    throw new ArgumentException(ErrorMessages.UnrecognizedTimeRange, "baselineTimeRange");
            }
        }

        /// <summary>
        /// The logon steps of a trend point with their baseline; steps the console does not show
        /// (the total) are left out.
        /// </summary>
        private static List<DurationBreakdownItem> ToDurationBreakdownItems(IEnumerable<MonitorRepository.LogOnStepItem> steps, IEnumerable<MonitorRepository.LogOnStepItem> baselineSteps)
        {
            // The baseline is indexed by step code. If a step appears twice, the first duration is
            // kept.
            Dictionary<int, double?> baselineByStep = (baselineSteps ?? Enumerable.Empty<MonitorRepository.LogOnStepItem>())
                .GroupBy(step => step.LogOnStep).ToDictionary(group => group.Key, group => group.First().Duration);

            // Items follow the order of the trend point's steps.
            List<DurationBreakdownItem> items = new List<DurationBreakdownItem>();
            foreach (MonitorRepository.LogOnStepItem step in steps ?? Enumerable.Empty<MonitorRepository.LogOnStepItem>())
            {
                LogonStep logonStep;
                // Only steps with a console LogonStep are kept; the step code is cast to the
                // repository enum for the lookup.
                if (EnumConverter.LogOnStepReverseMapping.Mapping.TryGetValue((MonitorEnums.LogOnStep)step.LogOnStep, out logonStep))
                {
                    double? baseline;
                    // A step with no baseline leaves baseline null, which ToCount turns into 0.
                    baselineByStep.TryGetValue(step.LogOnStep, out baseline);
                    // Both durations are rounded by ToCount, so a 1234.5 ms step average becomes
                    // 1234.
                    items.Add(new DurationBreakdownItem { Step = logonStep, AverageDurationInMS = ToCount(step.Duration), BaselineDurationInMS = ToCount(baseline) });
                }
            }

            // A null step list gives an empty breakdown.
            return items;
        }

        /// <summary>
        /// One part of a load index breakdown; a part not reported counts as 0.
        /// </summary>
        private static double GetLoadIndex(MonitorRepository.LoadIndexTrendItem load, MonitorEnums.LoadIndexType loadIndexType)
        {
            // The first breakdown pair whose key equals the load type's code is used, and a null
            // breakdown gives null.
            MonitorRepository.KeyValuePair part = load.Breakdown == null ? null : load.Breakdown.FirstOrDefault(pair => pair.Key == (int)loadIndexType);
            // A missing part reads as 0 rather than null, so the load data always has four
            // numbers.
            return part == null ? 0 : part.Value;
        }

        /// <summary>
        /// The usage counts of the single- or multi-session delivery groups. The session's cache is
        /// read again unless fresh data is asked for or it is empty; the broker's answer refills it.
        /// </summary>
        private Collection<VMUsageDeliveryGroup> GetVMUsageDeliveryGroups(string siteId, string deliveryGroupId, bool multiSession, bool requireFreshData)
        {
            // A null array is passed when no group is chosen; otherwise the one id is wrapped in
            // an array.
            string[] deliveryGroupIds = string.IsNullOrEmpty(deliveryGroupId) ? null : new[] { deliveryGroupId };
            DeliveryGroupsCache cache = this.sessionData.DeliveryGroupsCache;
            // The broker is called only when fresh data is asked for or the cache is empty;
            // otherwise the cached groups are reused.
            if (requireFreshData || cache.IsEmpty)
            {
                // Besides name, id and session support, the six desktop counts are requested,
                // which the usage statistics read.
                DeliveryGroupProperty[] properties =
                {
                    DeliveryGroupProperty.DeliveryGroupName, DeliveryGroupProperty.Uuid, DeliveryGroupProperty.SessionSupport,
                    DeliveryGroupProperty.DesktopsAvailable, DeliveryGroupProperty.DesktopsInUse, DeliveryGroupProperty.DesktopsDisconnected,
                    DeliveryGroupProperty.DesktopsUnregistered, DeliveryGroupProperty.DesktopsPreparing, DeliveryGroupProperty.TotalDesktops
                };
                ConnectorWrapper<IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
                // The broker's answer replaces the cache's items through UpdateItems, so later
                // reads of this session see it.
                cache.UpdateItems(broker.Invoke(i => i.GetDeliveryGroups(null, multiSession, properties)));
            }

            // The requested group, or all groups when deliveryGroupIds is null, is read from the
            // cache whether or not it was just refreshed.
            return cache.GetItems(deliveryGroupIds);
        }

        /// <summary>
        /// Orders the groups by the named VMUsageDeliveryGroup property and takes one page; a limit
        /// of 0 or less takes the rest.
        /// </summary>
        private static IEnumerable<VMUsageDeliveryGroup> SortAndPage(IEnumerable<VMUsageDeliveryGroup> groups, string propertyName, bool ascending, int offset, int limit)
        {
            // propertyName must name a public instance property of VMUsageDeliveryGroup; the field
            // mappings supply it.
            PropertyInfo property = typeof(VMUsageDeliveryGroup).GetProperty(propertyName);
            // Values are read by reflection and compared as objects with the default comparer, so
            // each property's type must be comparable. Nothing is sorted until the caller
            // enumerates the result.
            IEnumerable<VMUsageDeliveryGroup> sorted = ascending ? groups.OrderBy(group => property.GetValue(group, null)) : groups.OrderByDescending(group => property.GetValue(group, null));
            // The offset is applied after sorting. With 12 groups, offset 10 leaves the last 2.
            IEnumerable<VMUsageDeliveryGroup> page = sorted.Skip(offset);
            // A limit of 5 over those 2 still yields 2, and a limit of 0 yields everything after
            // the offset.
            return limit > 0 ? page.Take(limit) : page;
        }

        /// <summary>
        /// The delivery-group part of an export's filter text, from the monitoring service's groups.
        /// </summary>
        private string GetDeliveryGroupFilterText(string siteId, string deliveryGroupId)
        {
            // The groups are passed as a delegate, so the monitoring service is asked only when a
            // group id is given.
            return FormatDeliveryGroupFilter(deliveryGroupId, () => this.GetSiteDeliveryGroups(siteId));
        }

        /// <summary>
        /// The delivery-group part of an export's filter text, from the broker's groups.
        /// </summary>
        private string GetCurrentDeliveryGroupFilterText(string siteId, string deliveryGroupId)
        {
            // The same caption is built from the broker's current groups, for the VM usage
            // exports.
            return FormatDeliveryGroupFilter(deliveryGroupId, () => this.GetCurrentDeliveryGroups(siteId));
        }

        private static string FormatDeliveryGroupFilter(string deliveryGroupId, Func<SiteDeliveryGroupsData> readGroups)
        {
            string name;
            // No group id gives the AllScope text without reading any groups.
            if (string.IsNullOrEmpty(deliveryGroupId))
            {
                name = WebServiceStrings.AllScope;
            }
            else
            {
                // Ids are compared ordinally and ignoring case. An id not among the groups gives a
                // null name to VerifyAndReturnString.
                DeliveryGroupSelectionData group = readGroups().DeliveryGroups.FirstOrDefault(g => string.Equals(g.Id, deliveryGroupId, StringComparison.OrdinalIgnoreCase));
                name = ChartHelper.VerifyAndReturnString(group == null ? null : group.Name);
            }

            // The result is the group label, ": " and the name, for example "<group label>:
            // <AllScope text>".
            return WebServiceStrings.XDConsoleDao_ExportTrend_DeliverGroup + ": " + name;
        }

        /// <summary>
        /// The display text of a filter value, kept in the strings as "EnumName_Member".
        /// </summary>
        private static string GetEnumText(string enumName, object value)
        {
            // The key joins the enum's name and the member's name; MachineType.VDI gives
            // "MachineType_VDI".
            string key = enumName + "_" + value;
            // The lookup uses WebServiceStrings.Culture. A missing key falls back to the member
            // name, so MachineType.VDI shows as "VDI".
            return WebServiceStrings.ResourceManager.GetString(key, WebServiceStrings.Culture) ?? value.ToString();
        }

        #endregion
    }
}
