/*
 * Serves the console's delivery-controller dashboard, filter lists, bulk actions and history lists
 * by turning console requests into calls on a site's monitoring service, broker, central
 * configuration, configuration logging and licensing connectors. Every public method first
 * resolves the site id against the session's sites through GetKnownSite, then checks its other
 * input. Dashboard methods map the monitoring service's trend rows into console data through
 * shared helpers. Bulk actions check the administrator's right, resolve the target SIDs or session
 * keys from the monitoring service, drop the excluded ones, and only then call the broker inside a
 * configuration log operation. Empty target lists end a bulk action before any broker or log call.
 */
namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.Connector.Broker;
    using Obrotro.Dmc.Connector.CentralConfiguration;
    using Obrotro.Dmc.Connector.ConfigLogging;
    using Obrotro.Dmc.Connector.ConfigLogging.Wcf;
    using Obrotro.Dmc.Connector.Licensing;
    using Obrotro.Dmc.Connector.MonitoringService;
    using Obrotro.Dmc.Resources.Service;
    using Obrotro.Dmc.WebService.SliceAndDice;
    using Obrotro.Dmc.WebService.Utilities;
    using Obrotro.Monitoring.Repository;
    using Broker = Obrotro.Dmc.Connector.Broker;
    using ServiceStatus = Obrotro.Dmc.Connector.Broker.ServiceStatus;
    using Repository = Obrotro.Monitoring.Repository.Enums;

    /// <summary>
    /// Director Console Data Access Object for delivery-controller sites: the dashboard (current
    /// failures, counters, infrastructure and licensing alerts), the filters with their bulk
    /// actions, and the historical lists.
    /// </summary>
    public partial class XDConsoleDao
    {
        /// <summary>
        /// Number of intervals a time-window dashboard query covers from its start time; the same
        /// count ConsoleService validates the time range with.
        /// </summary>
        private const int DashboardHistoryIntervals = 60;

        /// <summary>
        /// Interval length of the current failure counts: the failures of the latest minutes.
        /// </summary>
        private const int CurrentFailuresIntervalInMin = 1;

        /// <summary>
        /// The monitoring service's code of the row that sums every machine failure type.
        /// </summary>
        private const int AllMachineFailureTypes = -1;

        #region Failures Web Methods

        /// <summary>
        /// Gets the number of desktop OS machines currently failed, by failure type.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <returns>Failures by type</returns>
        public FailuresData<VDIMachineFailureType> GetFailedVDIMachinesData(string siteId)
        {
            Log.TraceEntryExit("XDConsoleDao GetFailedVDIMachinesData({0}) called", siteId);

            // Passes true for desktop OS machines, the reverse mapping from monitoring fault codes
            // to the console's desktop types, and Any as the type that receives the row summing
            // every failure type.
            FailuresData<VDIMachineFailureType> data = this.GetFailedMachinesData(siteId, true, EnumConverter.VDIMachineFailureReverseMapping, VDIMachineFailureType.Any);

            Log.TraceEntryExit("XDConsoleDao GetFailedVDIMachinesData returning");
            return data;
        }

        /// <summary>
        /// Gets the number of server OS machines currently failed, by failure type.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <returns>Failures by type</returns>
        public FailuresData<RDSMachineFailureType> GetFailedRDSMachinesData(string siteId)
        {
            Log.TraceEntryExit("XDConsoleDao GetFailedRDSMachinesData({0}) called", siteId);

            // Same as the desktop OS query but with false, so the monitoring service counts server
            // OS machines, and with the server OS mapping and its Any.
            FailuresData<RDSMachineFailureType> data = this.GetFailedMachinesData(siteId, false, EnumConverter.RDSMachineFailureReverseMapping, RDSMachineFailureType.Any);

            Log.TraceEntryExit("XDConsoleDao GetFailedRDSMachinesData returning");
            return data;
        }

        /// <summary>
        /// Gets the failures of one desktop OS failure type from startTime, by interval and by delivery group.
        /// </summary>
        public FailuresDetailsByTypeData<VDIMachineFailureType> GetFailedVDIMachinesDetailsByType(string siteId, VDIMachineFailureType failureType, long startTime, int intervalInMin)
        {
            Log.TraceEntryExit("XDConsoleDao GetFailedVDIMachinesDetailsByType({0}, {1}, {2}, {3}) called", siteId, failureType, startTime, intervalInMin);

            // The console type is translated to the monitoring service's fault state code before
            // the query; a null numberOfIntervals selects the time window that starts at
            // startTime.
            FailuresDetailsByTypeData<VDIMachineFailureType> data = this.GetFailedMachinesDetails<VDIMachineFailureType>(siteId, true, EnumConverter.VDIMachineFailureMapping[failureType], startTime, intervalInMin, null);
            // The shared helper builds details without knowing the console enum, so the requested
            // type is stamped on afterwards.
            data.FailureType = failureType;

            Log.TraceEntryExit("XDConsoleDao GetFailedVDIMachinesDetailsByType returning");
            return data;
        }

        /// <summary>
        /// Gets the failures of one desktop OS failure type over the latest intervals, by interval and by delivery group.
        /// </summary>
        public FailuresDetailsByTypeData<VDIMachineFailureType> GetFailedVDIMachinesDetailsByTypeLatest(string siteId, VDIMachineFailureType failureType, int intervalInMin, int numberOfIntervals)
        {
            Log.TraceEntryExit("XDConsoleDao GetFailedVDIMachinesDetailsByTypeLatest({0}, {1}, {2}, {3}) called", siteId, failureType, intervalInMin, numberOfIntervals);

            // A start time of zero is passed only to fill the parameter: because numberOfIntervals
            // has a value, the helper asks for the latest intervals and never reads startTime.
            FailuresDetailsByTypeData<VDIMachineFailureType> data = this.GetFailedMachinesDetails<VDIMachineFailureType>(siteId, true, EnumConverter.VDIMachineFailureMapping[failureType], 0, intervalInMin, numberOfIntervals);
            data.FailureType = failureType;

            Log.TraceEntryExit("XDConsoleDao GetFailedVDIMachinesDetailsByTypeLatest returning");
            return data;
        }

        /// <summary>
        /// Gets the failures of one server OS failure type from startTime, by interval and by delivery group.
        /// </summary>
        public FailuresDetailsByTypeData<RDSMachineFailureType> GetFailedRDSMachinesDetailsByType(string siteId, RDSMachineFailureType failureType, long startTime, int intervalInMin)
        {
            Log.TraceEntryExit("XDConsoleDao GetFailedRDSMachinesDetailsByType({0}, {1}, {2}, {3}) called", siteId, failureType, startTime, intervalInMin);

            // Server OS counterpart of the desktop time-window query: false selects server OS
            // machines, and the start time opens a window of sixty intervals.
            FailuresDetailsByTypeData<RDSMachineFailureType> data = this.GetFailedMachinesDetails<RDSMachineFailureType>(siteId, false, EnumConverter.RDSMachineFailureMapping[failureType], startTime, intervalInMin, null);
            // As with the desktop types, the helper leaves FailureType unset, so it is copied from
            // the request.
            data.FailureType = failureType;

            Log.TraceEntryExit("XDConsoleDao GetFailedRDSMachinesDetailsByType returning");
            return data;
        }

        /// <summary>
        /// Gets the failures of one server OS failure type over the latest intervals, by interval and by delivery group.
        /// </summary>
        public FailuresDetailsByTypeData<RDSMachineFailureType> GetFailedRDSMachinesDetailsByTypeLatest(string siteId, RDSMachineFailureType failureType, int intervalInMin, int numberOfIntervals)
        {
            Log.TraceEntryExit("XDConsoleDao GetFailedRDSMachinesDetailsByTypeLatest({0}, {1}, {2}, {3}) called", siteId, failureType, intervalInMin, numberOfIntervals);

            // Latest-interval form for server OS machines; zero stands in the startTime slot and
            // is ignored because numberOfIntervals is given.
            FailuresDetailsByTypeData<RDSMachineFailureType> data = this.GetFailedMachinesDetails<RDSMachineFailureType>(siteId, false, EnumConverter.RDSMachineFailureMapping[failureType], 0, intervalInMin, numberOfIntervals);
            data.FailureType = failureType;

            Log.TraceEntryExit("XDConsoleDao GetFailedRDSMachinesDetailsByTypeLatest returning");
            return data;
        }

        /// <summary>
        /// Gets the number of connection failures of the latest intervals, by failure type.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="numberOfIntervals">Number of one-minute intervals counted back from now</param>
        /// <returns>Failures by type</returns>
        public FailuresData<ConnectionFailureType> GetConnectionFailuresData(string siteId, int numberOfIntervals)
        {
            Log.TraceEntryExit("XDConsoleDao GetConnectionFailuresData({0}, {1}) called", siteId, numberOfIntervals);
            // Throws ArgumentException before any connector is created when the id is empty or not
            // one of the session's sites.
            this.GetKnownSite(siteId);

            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            // Intervals are one minute long, so numberOfIntervals counts minutes back from now;
            // for example 5 asks for the failures of the last five minutes.
            IEnumerable<ConnectionFailureTrend> trends = monitoring.Invoke(i => i.GetConnectionFailuresDataLatest(CurrentFailuresIntervalInMin, numberOfIntervals));

            FailuresData<ConnectionFailureType> data = new FailuresData<ConnectionFailureType>();
            data.SiteId = siteId;
            // The time of the answer is stamped in epoch milliseconds UTC so the console can show
            // when the counts were taken.
            data.CurrentTime = DateTimeHelper.ConvertToEpochMilliseconds(DateTime.UtcNow).Value;
            data.FailuresByType = new Map<ConnectionFailureType, int>();
            // A null answer is read as no rows, which leaves an empty map rather than failing.
            foreach (ConnectionFailureTrend trend in trends ?? Enumerable.Empty<ConnectionFailureTrend>())
            {
                // The row without a failure category sums every type, which the console calls Any.
                Repository.ConnectionFailureType code = (Repository.ConnectionFailureType)trend.ConnectionFailureCode;
                // The code -1 shared with machine failures and the code None both mean the summed
                // row, so either lands on Any; every other code goes through the reverse mapping
                // to a console type.
                ConnectionFailureType type = (trend.ConnectionFailureCode == AllMachineFailureTypes || code == Repository.ConnectionFailureType.None)
                    ? ConnectionFailureType.Any
                    : EnumConverter.ConnectionFailureReverseMapping[code];
                // Counts are added, not stored, because two rows can land on the same console
                // type; a -1 row of 4 and a None row of 2 give Any the count 6.
                AddFailureCount(data.FailuresByType, type, trend.TotalFailureCount);
            }

            Log.TraceEntryExit("XDConsoleDao GetConnectionFailuresData returning");
            return data;
        }

        /// <summary>
        /// Gets the connection failures of one type from startTime, by interval.
        /// </summary>
        public FailuresDetailsByTypeData<ConnectionFailureType> GetConnectionFailuresDetailsByType(string siteId, ConnectionFailureType failureType, long startTime, int intervalInMin)
        {
            Log.TraceEntryExit("XDConsoleDao GetConnectionFailuresDetailsByType({0}, {1}, {2}, {3}) called", siteId, failureType, startTime, intervalInMin);
            this.GetKnownSite(siteId);
            // The interval is checked before it is used to compute the window's end.
            CheckInterval(intervalInMin);

            // The console type is mapped to the repository's connection failure code that the
            // monitoring service filters on.
            Repository.ConnectionFailureType code = EnumConverter.ConnectionFailureMapping[failureType];
            DateTime start = DateTimeHelper.ConvertEpochMillisecondsToDateTime(startTime);
            // The window spans sixty intervals from the start: with intervals of 5 minutes and a
            // start at 10:00 UTC, the end is 15:00 UTC.
            DateTime end = start.AddMinutes((double)intervalInMin * DashboardHistoryIntervals);

            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            IEnumerable<TrendItem> trend = monitoring.Invoke(i => i.GetConnectionFailuresTrend(code, start, end, intervalInMin));

            // The monitoring service offers the delivery group breakdown of connection failures
            // only for the latest intervals, so a time window carries no breakdown.
            FailuresDetailsByTypeData<ConnectionFailureType> data = CreateFailuresDetails<ConnectionFailureType>(siteId, trend, null);
            // CreateFailuresDetails does not know the console enum, so the requested type is set
            // here.
            data.FailureType = failureType;

            Log.TraceEntryExit("XDConsoleDao GetConnectionFailuresDetailsByType returning");
            return data;
        }

        /// <summary>
        /// Gets the connection failures of one type over the latest intervals, by interval and by delivery group.
        /// </summary>
        public FailuresDetailsByTypeData<ConnectionFailureType> GetConnectionFailuresDetailsByTypeLatest(string siteId, ConnectionFailureType failureType, int intervalInMin, int numberOfIntervals)
        {
            Log.TraceEntryExit("XDConsoleDao GetConnectionFailuresDetailsByTypeLatest({0}, {1}, {2}, {3}) called", siteId, failureType, intervalInMin, numberOfIntervals);
            this.GetKnownSite(siteId);
            // A zero or negative interval length is refused with ArgumentException.
            CheckInterval(intervalInMin);

            Repository.ConnectionFailureType code = EnumConverter.ConnectionFailureMapping[failureType];
            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            // The trend and the breakdown come from two separate calls on the same connector, each
            // with the same code, interval and count.
            IEnumerable<TrendItem> trend = monitoring.Invoke(i => i.GetConnectionFailuresTrendLatest(code, intervalInMin, numberOfIntervals));
            IEnumerable<DesktopGroupBreakdown> breakdown = monitoring.Invoke(i => i.GetConnectionFailureDeliveryGroupBreakdownLatest(code, intervalInMin, numberOfIntervals));

            // Here the breakdown is passed, so the details carry one entry per delivery group.
            FailuresDetailsByTypeData<ConnectionFailureType> data = CreateFailuresDetails<ConnectionFailureType>(siteId, trend, breakdown);
            data.FailureType = failureType;

            Log.TraceEntryExit("XDConsoleDao GetConnectionFailuresDetailsByTypeLatest returning");
            return data;
        }

        #endregion

        #region Counters Web Methods

        /// <summary>
        /// Gets the number of connected sessions from startTime, by interval.
        /// </summary>
        public ConnectedSessionsData GetConnectedSessionsData(string siteId, long startTime, int intervalInMin)
        {
            Log.TraceEntryExit("XDConsoleDao GetConnectedSessionsData({0}, {1}, {2}) called", siteId, startTime, intervalInMin);
            this.GetKnownSite(siteId);
            // The interval must be positive before the window end is computed from it.
            CheckInterval(intervalInMin);

            DateTime start = DateTimeHelper.ConvertEpochMillisecondsToDateTime(startTime);
            // Sixty intervals from the start; an interval of one minute gives a one-hour window.
            DateTime end = start.AddMinutes((double)intervalInMin * DashboardHistoryIntervals);
            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            IEnumerable<TrendItem> trend = monitoring.Invoke(i => i.GetConnectedSessionsData(start, end, intervalInMin));

            // The property keeps its by-minute name, yet each point covers one interval of
            // intervalInMin minutes; null trend values become zero in ToDateNumbers.
            ConnectedSessionsData data = new ConnectedSessionsData { SiteId = siteId, NumberOfConnectedSessionsByMinute = ToDateNumbers(trend) };

            Log.TraceEntryExit("XDConsoleDao GetConnectedSessionsData returning");
            return data;
        }

        /// <summary>
        /// Gets the number of connected sessions over the latest intervals, by interval.
        /// </summary>
        public ConnectedSessionsData GetConnectedSessionsDataLatest(string siteId, int intervalInMin, int numberOfIntervals)
        {
            Log.TraceEntryExit("XDConsoleDao GetConnectedSessionsDataLatest({0}, {1}, {2}) called", siteId, intervalInMin, numberOfIntervals);
            this.GetKnownSite(siteId);
            // Rejects a non-positive interval length before the monitoring service is called.
            CheckInterval(intervalInMin);

            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            IEnumerable<TrendItem> trend = monitoring.Invoke(i => i.GetConnectedSessionsDataLatest(intervalInMin, numberOfIntervals));

            // Same mapping as the time-window form, so both forms return data shaped alike.
            ConnectedSessionsData data = new ConnectedSessionsData { SiteId = siteId, NumberOfConnectedSessionsByMinute = ToDateNumbers(trend) };

            Log.TraceEntryExit("XDConsoleDao GetConnectedSessionsDataLatest returning");
            return data;
        }

        /// <summary>
        /// Gets the logon durations and counts from startTime by interval, and the average logon
        /// duration of the window's last hour.
        /// </summary>
        public AverageLogonDurationData GetAverageLogonDurationData(string siteId, long startTime, int intervalInMin)
        {
            Log.TraceEntryExit("XDConsoleDao GetAverageLogonDurationData({0}, {1}, {2}) called", siteId, startTime, intervalInMin);
            this.GetKnownSite(siteId);
            // The interval length must be positive; it also sets the window length below.
            CheckInterval(intervalInMin);

            DateTime start = DateTimeHelper.ConvertEpochMillisecondsToDateTime(startTime);
            // The window end is sixty intervals after the start.
            DateTime end = start.AddMinutes((double)intervalInMin * DashboardHistoryIntervals);
            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            IEnumerable<TrendItem> durations = monitoring.Invoke(i => i.GetLogOnDurationTrend(start, end, intervalInMin));
            IEnumerable<TrendItem> counts = monitoring.Invoke(i => i.GetLogOnCountTrend(start, end, intervalInMin));
            // The average covers the last hour up to the window's end; with one-minute intervals
            // that is the whole window, with five-minute intervals only the last 60 of its 300
            // minutes.
            double lastHourAverage = monitoring.Invoke(i => i.GetAverageLogOnDuration(end.AddHours(-1), end));

            // Durations and counts are joined interval by interval; the helper throws
            // DataSourceException when their lengths or dates differ.
            AverageLogonDurationData data = CreateAverageLogonDurationData(siteId, durations, counts, lastHourAverage);

            Log.TraceEntryExit("XDConsoleDao GetAverageLogonDurationData returning");
            return data;
        }

        /// <summary>
        /// Gets the logon durations and counts over the latest intervals, and the average logon
        /// duration of the last hour.
        /// </summary>
        public AverageLogonDurationData GetAverageLogonDurationDataLatest(string siteId, int intervalInMin, int numberOfIntervals)
        {
            Log.TraceEntryExit("XDConsoleDao GetAverageLogonDurationDataLatest({0}, {1}, {2}) called", siteId, intervalInMin, numberOfIntervals);
            this.GetKnownSite(siteId);
            // The interval length is checked before the three monitoring calls.
            CheckInterval(intervalInMin);

            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            IEnumerable<TrendItem> durations = monitoring.Invoke(i => i.GetLogOnDurationTrendLatest(intervalInMin, numberOfIntervals));
            // Counts are fetched with the same interval and count as the durations so that the
            // join in CreateAverageLogonDurationData finds matching dates.
            IEnumerable<TrendItem> counts = monitoring.Invoke(i => i.GetLogOnCountTrendLatest(intervalInMin, numberOfIntervals));

            // The last hour as one interval of sixty minutes.
            double lastHourAverage = monitoring.Invoke(i => i.GetAverageLogOnDurationLatest((int)TimeSpan.FromHours(1).TotalMinutes, 1));

            // The join fails with DataSourceException if the monitoring service returns trends of
            // different lengths or dates.
            AverageLogonDurationData data = CreateAverageLogonDurationData(siteId, durations, counts, lastHourAverage);

            Log.TraceEntryExit("XDConsoleDao GetAverageLogonDurationDataLatest returning");
            return data;
        }

        #endregion

        #region Infrastructure and Licensing Web Methods

        /// <summary>
        /// Gets the hypervisor connections that raise alerts and the brokers whose service is not
        /// healthy.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <returns>Site infrastructure data</returns>
        public SiteInfrastructureData GetSiteInfrastructureData(string siteId)
        {
            Log.TraceEntryExit("XDConsoleDao GetSiteInfrastructureData({0}) called", siteId);
            // The site must be one of the session's sites before the broker is contacted.
            this.GetKnownSite(siteId);

            ConnectorWrapper<IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
            // Connections and alerts come from two calls on the site's broker wrapper; either may
            // be null and is then read as empty.
            ICollection<HypervisorConnection> connections = broker.Invoke(i => i.GetHypervisorConnections());
            ICollection<HypervisorAlert> alerts = broker.Invoke(i => i.GetHypervisorAlerts());

            Collection<HypervisorStatusData> hypervisorStatuses = new Collection<HypervisorStatusData>();
            foreach (HypervisorConnection connection in connections ?? new Collection<HypervisorConnection>())
            {
                Collection<HypervisorAlertData> connectionAlerts = new Collection<HypervisorAlertData>();
                // Alerts are matched to a connection by its id and listed newest first; an alert
                // whose connection is not in the list is not shown.
                foreach (HypervisorAlert alert in (alerts ?? new Collection<HypervisorAlert>()).Where(a => a.HypervisorConnectionUid == connection.Id).OrderByDescending(a => a.TimeUtc))
                {
                    connectionAlerts.Add(new HypervisorAlertData
                    {
                        Time = DateTimeHelper.ConvertToEpochMilliseconds(alert.TimeUtc).Value,
                        Title = ErrorMessages.HypervisorAlert,
                        Description = GetHypervisorAlertDescription(alert.Metric),
                    });
                }

                // A connection without alerts is left out, so the list holds only connections that
                // need attention.
                if (connectionAlerts.Count > 0)
                {
                    hypervisorStatuses.Add(new HypervisorStatusData(connection.Id, connection.Name, connectionAlerts));
                }
            }

            // Each controller of the site is asked for its own service status.
            Collection<BrokerStatusData> brokerStatuses = new Collection<BrokerStatusData>();
            // The broker factory is used directly so that every controller address of the site can
            // be asked on its own, rather than through one wrapper.
            BrokerConnectorFactory brokerFactory = this.connectorFactory.GetBrokerFactory(siteId);
            foreach (ConnectorAddress address in brokerFactory.GetConnectionAddresses())
            {
                ServiceStatus? status = null;
                // The status stays null when the call throws, which marks the controller as not
                // answering.
                try
                {
                    // The connector of this one address is cast to the broker interface to read
                    // that controller's service status.
                    status = ((IBrokerConnector)brokerFactory.GetConnector(address)).GetServiceStatus();
                }
                catch (Exception ex)
                {
                    // The failure is traced and the loop goes on, so one silent controller does
                    // not hide the others.
                    Log.TraceErr("XDConsoleDao GetSiteInfrastructureData: the broker at {0} did not answer: {1}", address.Address, ex.Message);
                }

                // The lifted comparison is true for null too, so a controller that did not answer
                // is reported as well as one with a non-Ok status.
                if (status != ServiceStatus.Ok)
                {
                    // Each reported controller gets the time at which it was checked.
                    long now = DateTimeHelper.ConvertToEpochMilliseconds(DateTime.UtcNow).Value;
                    // The && is evaluated before the ||: the fault counts as a database fault when
                    // the status name begins with "DB", or when the status is InvalidDBConfigured.
                    bool databaseFault = status.HasValue && status.Value.ToString().StartsWith("DB", StringComparison.Ordinal) || status == ServiceStatus.InvalidDBConfigured;
                    BrokerStatusData brokerStatus = new BrokerStatusData
                    {
                        Id = address.ServerName,
                        Name = address.ServerName,
                        OnlineStatus = status.HasValue && databaseFault ? BrokerStatus.Ok : BrokerStatus.Failed,
                        DBAccessStatus = databaseFault ? BrokerStatus.Failed : (status.HasValue ? BrokerStatus.Ok : (BrokerStatus?)null),
                        ServiceAlerts = new Collection<BrokerServiceAlertData> { new BrokerServiceAlertData(now, status.HasValue ? status.Value.ToString() : ServiceStatus.Unknown.ToString(), address.Address.OriginalString) },
                    };
                    brokerStatuses.Add(brokerStatus);
                }
            }

            // Both lists may be empty, meaning no alerting hypervisor connection and no unhealthy
            // controller.
            SiteInfrastructureData data = new SiteInfrastructureData(siteId, hypervisorStatuses, brokerStatuses);

            Log.TraceEntryExit("XDConsoleDao GetSiteInfrastructureData returning");
            return data;
        }

        /// <summary>
        /// Gets the licence server's alert for the site's product, edition and licensing model.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <returns>License server alert data</returns>
        public LicenseServerAlertData GetLicenseServerAlertData(string siteId)
        {
            Log.TraceEntryExit("XDConsoleDao GetLicenseServerAlertData({0}) called", siteId);
            // The site record is kept here because its licence alert flag decides the first exit.
            SiteInfo site = this.GetKnownSite(siteId);
            LicenseServerAlertData data = new LicenseServerAlertData(siteId);

            // Brokers older than the licence status support cannot report licence alerts.
            if (!site.LicenseServerAlertsAvailable)
            {
                // Only the flag is set; type, summary and description stay empty, and no connector
                // is called.
                data.LegacyBrokers = true;
                Log.TraceEntryExit("XDConsoleDao GetLicenseServerAlertData returning (legacy brokers)");
                return data;
            }

            ConnectorWrapper<ICentralConfigurationConnector> centralConfig = this.connectorFactory.GetCentralConfig(siteId);

            // A site that does not know its licence server's address has an older licence server.
            if (!centralConfig.Invoke(i => i.IsLicensingServerUriAvailable()))
            {
                data.LegacyLicenseServer = true;
                Log.TraceEntryExit("XDConsoleDao GetLicenseServerAlertData returning (legacy licence server)");
                return data;
            }

            LicenseInfo licenseInfo = centralConfig.Invoke(i => i.GetLicenseInfo());
            Uri licenseServerUri;
            // Missing information or an address that is not an absolute URI stops the request with
            // DataSourceException.
            if (licenseInfo == null || !Uri.TryCreate(licenseInfo.WebServerAddress, UriKind.Absolute, out licenseServerUri))
            {
                throw new DataSourceException(ErrorMessages.InvalidLicenseInfo);
            }

            // The address of the licence server is taken from the site's configuration rather than
            // from a fixed setting.
            ConnectorAddress licenseServer = new ConnectorAddress(licenseServerUri);
            // The session's culture name, or the current culture's when the session has none, asks
            // the licence server for alerts in that language, such as "en-US".
            string locale = (this.sessionData.Culture ?? CultureInfo.CurrentCulture).Name;
            ConnectorWrapper<ILicensingConnector> licensing = this.connectorFactory.GetLC();
            Alerts alerts;
            try
            {
                // The product code, edition, licensing model, burn-in date, certificate hash and
                // alert threshold all come from the site's licence information.
                alerts = licensing.Invoke(i => i.GetAlerts(licenseServer, locale, licenseInfo.ProductCode, licenseInfo.ProductEdition, licenseInfo.LicensingModel,
                    licenseInfo.LicenseBurnInDate, licenseInfo.CertificateHash, licenseInfo.LicensingAlertThreshold));
            }
            catch (ConnectorException ex)
            {
                // Only a connector failure wrapping a DataSourceException is turned into an alarm;
                // any other failure is rethrown unchanged by throw, which keeps its stack.
                DataSourceException refusal = ex.InnerException as DataSourceException;
                if (refusal == null)
                {
                    throw;
                }

                // The licence server answered with an error code instead of its alerts: that
                // refusal is the alarm shown for the site.
                Log.TraceErr("XDConsoleDao GetLicenseServerAlertData: the licence server {0} refused the alerts request: {1}", licenseServerUri, refusal.StatusName);
                data.AlertType = LicenseServerAlertType.Alarm;
                data.AlertSummary = refusal.StatusName;
                // The description shows the licence server's address so the console can say which
                // server refused.
                data.AlertDescription = licenseServerUri.OriginalString;
                Log.TraceEntryExit("XDConsoleDao GetLicenseServerAlertData returning (refused)");
                return data;
            }

            // The most severe alert is shown: any Alarm before any Alert.
            Obrotro.Dmc.Connector.Licensing.Wcf.TypeMessage shown = null;
            // Null until a message with a recognised level is seen, so the first such message
            // always wins the first comparison.
            LicenseServerAlertType? shownType = null;
            foreach (Obrotro.Dmc.Connector.Licensing.Wcf.TypeMessage message in alerts.AlertList)
            {
                LicenseServerAlertType type;
                // Null messages and levels that do not parse as a LicenseServerAlertType, case
                // ignored, are skipped.
                if (message == null || !Enum.TryParse(message.level, true, out type))
                {
                    continue;
                }

                // The enum's numeric order decides severity; the strict comparison keeps the first
                // of several messages of equal level.
                if (shownType == null || type > shownType.Value)
                {
                    shown = message;
                    shownType = type;
                }
            }

            // With no recognised level the data leaves the alert fields empty, which the console
            // reads as no alert.
            if (shown != null)
            {
                data.AlertType = shownType;
                data.AlertSummary = shown.details;
                // The description joins the details of every non-null message, of any level, one
                // per line, while the summary and action come from the most severe one.
                data.AlertDescription = string.Join(Environment.NewLine, alerts.AlertList.Where(m => m != null && !string.IsNullOrEmpty(m.details)).Select(m => m.details).ToArray());
                data.AlertAction = shown.action;
            }

            Log.TraceEntryExit("XDConsoleDao GetLicenseServerAlertData returning");
            return data;
        }

        /// <summary>
        /// Gets the licensing state each broker of the site reports.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <returns>Broker license statuses</returns>
        public BrokerLicenseStatusesData GetBrokerLicenseStatusesData(string siteId)
        {
            Log.TraceEntryExit("XDConsoleDao GetBrokerLicenseStatusesData({0}) called", siteId);
            // Unknown or empty site ids are refused before the broker is contacted.
            this.GetKnownSite(siteId);

            ConnectorWrapper<IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
            // Null is passed as the argument of the controller query; a null answer is read as no
            // controllers.
            ICollection<Controller> controllers = broker.Invoke(i => i.GetAllControllers(null));

            BrokerLicenseStatusesData data = new BrokerLicenseStatusesData(siteId);
            data.LicenseStatuses = new Collection<BrokerLicenseStatusData>();
            foreach (Controller controller in controllers ?? new Collection<Controller>())
            {
                BrokerLicenseStatusData status = new BrokerLicenseStatusData();
                // The controller's SID is its id in the console, its DNS name its display name.
                status.BrokerId = controller.Sid;
                status.BrokerName = controller.DnsName;

                // A broker that reports no licence server state predates licence status reporting.
                status.LegacyBroker = !controller.LicenseServerState.HasValue;
                // ServerState is set only when the controller reports it; otherwise it keeps its
                // default and LegacyBroker is true.
                if (controller.LicenseServerState.HasValue)
                {
                    status.ServerState = controller.LicenseServerState.Value;
                }

                // Grace state and reason are combined; a missing state or a reason that does not
                // fit gives Unknown.
                status.GraceState = GetGraceState(controller.LicenseGraceState, controller.LicenseGracePeriodReason);
                // Hours are truncated: one day, five hours and fifty minutes remaining give 29; no
                // remaining time gives 0.
                status.HoursUntilGracePeriodExpires = controller.LicensingGracePeriodTimeRemaining.HasValue ? (int)controller.LicensingGracePeriodTimeRemaining.Value.TotalHours : 0;
                // The overall rating is Alarm, Alert or Ok by the rules of GetLicensesStatus.
                status.LicensesStatus = GetLicensesStatus(controller);
                status.LastLicenseServerEvent = controller.LastLicenseServerEvent;
                // The event time becomes epoch milliseconds, or 0 when no value comes out of the
                // conversion.
                status.LastLicenseServerEventTime = DateTimeHelper.ConvertToEpochMilliseconds(controller.LastLicenseServerEventTime) ?? 0;
                status.LastLicenseServerEventDetails = new Collection<LicenseServerEventDetail>();
                // Details are copied one name and value at a time; a null dictionary leaves an
                // empty collection.
                if (controller.LastLicenseServerEventDetails != null)
                {
                    foreach (KeyValuePair<string, string> detail in controller.LastLicenseServerEventDetails)
                    {
                        status.LastLicenseServerEventDetails.Add(new LicenseServerEventDetail { Name = detail.Key, Value = detail.Value });
                    }
                }

                data.LicenseStatuses.Add(status);
            }

            Log.TraceEntryExit("XDConsoleDao GetBrokerLicenseStatusesData returning");
            return data;
        }

        #endregion

        #region Filters Web Methods

        /// <summary>
        /// Searches the desktop OS machines matching the search configuration, one page.
        /// </summary>
        public PagingResult<VDIMachineDetailsData> SearchVDIMachines(SearchConfig<VDIMachineField> searchConfig)
        {
            Log.TraceEntryExit("XDConsoleDao SearchVDIMachines called");
            // A null configuration throws ArgumentNullException before its site id is read.
            CheckSearchConfig(searchConfig);
            this.GetKnownSite(searchConfig.SiteId);

            // The helper turns the configuration's criteria, sort and page into a dynamic query;
            // the session's UTC offset is passed for the time criteria.
            DynamicQueryInput query = VDIViewDynamicLinqHelper.ConvertToDynamicLinqQuery(searchConfig, this.sessionData.UtcOffset);
            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(searchConfig.SiteId);
            Collection<object> rows = monitoring.Invoke(i => i.SearchMachines(query));
            // The total is counted with the filter only, so it spans every page and not just the
            // rows returned.
            int total = monitoring.Invoke(i => i.GetNumberOfMatchingMachines(new DynamicQueryInput { Filter = query.Filter }));

            // The helper maps the projected rows into machine details and sets the total for
            // paging.
            PagingResult<VDIMachineDetailsData> data = VDIViewDynamicLinqHelper.GetVDIMachineDetails(searchConfig, rows, total);
            data.SiteId = searchConfig.SiteId;

            Log.TraceEntryExit("XDConsoleDao SearchVDIMachines returning");
            return data;
        }

        /// <summary>
        /// Counts the desktop OS machines matching the filters.
        /// </summary>
        public int GetNumberOfMatchingVDIMachines(string siteId, Collection<SearchCriterion<VDIMachineField>> filters)
        {
            Log.TraceEntryExit("XDConsoleDao GetNumberOfMatchingVDIMachines({0}) called", siteId);
            this.GetKnownSite(siteId);

            // Null filters are replaced by an empty list, so the count then covers every desktop
            // OS machine the monitoring service matches.
            string filter = VDIViewDynamicLinqHelper.GetFilterString(filters ?? new Collection<SearchCriterion<VDIMachineField>>(), this.sessionData.UtcOffset);
            // Only the filter is sent; no select, sort or page applies to a count.
            int count = this.connectorFactory.GetMonitoringService(siteId).Invoke(i => i.GetNumberOfMatchingMachines(new DynamicQueryInput { Filter = filter }));

            Log.TraceEntryExit("XDConsoleDao GetNumberOfMatchingVDIMachines returning {0}", count);
            return count;
        }

        /// <summary>
        /// Searches the server OS machines matching the search configuration, one page.
        /// </summary>
        public PagingResult<RDSMachineDetailsData> SearchRDSMachines(SearchConfig<RDSMachineField> searchConfig)
        {
            Log.TraceEntryExit("XDConsoleDao SearchRDSMachines called");
            // The configuration must be given before its site id is used.
            CheckSearchConfig(searchConfig);
            this.GetKnownSite(searchConfig.SiteId);

            // The server OS helper builds the query, but the same SearchMachines call is used as
            // for desktop OS machines.
            DynamicQueryInput query = RDSViewDynamicLinqHelper.ConvertToDynamicLinqQuery(searchConfig, this.sessionData.UtcOffset);
            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(searchConfig.SiteId);
            Collection<object> rows = monitoring.Invoke(i => i.SearchMachines(query));
            // The total ignores paging so the console can show the full number of matches.
            int total = monitoring.Invoke(i => i.GetNumberOfMatchingMachines(new DynamicQueryInput { Filter = query.Filter }));

            PagingResult<RDSMachineDetailsData> data = RDSViewDynamicLinqHelper.GetRDSMachineDetails(searchConfig, rows, total);
            data.SiteId = searchConfig.SiteId;

            Log.TraceEntryExit("XDConsoleDao SearchRDSMachines returning");
            return data;
        }

        /// <summary>
        /// Counts the server OS machines matching the filters.
        /// </summary>
        public int GetNumberOfMatchingRDSMachines(string siteId, Collection<SearchCriterion<RDSMachineField>> filters)
        {
            Log.TraceEntryExit("XDConsoleDao GetNumberOfMatchingRDSMachines({0}) called", siteId);
            this.GetKnownSite(siteId);

            // Null filters become an empty list before the filter string is built.
            string filter = RDSViewDynamicLinqHelper.GetFilterString(filters ?? new Collection<SearchCriterion<RDSMachineField>>(), this.sessionData.UtcOffset);
            int count = this.connectorFactory.GetMonitoringService(siteId).Invoke(i => i.GetNumberOfMatchingMachines(new DynamicQueryInput { Filter = filter }));

            Log.TraceEntryExit("XDConsoleDao GetNumberOfMatchingRDSMachines returning {0}", count);
            return count;
        }

        /// <summary>
        /// Searches the sessions matching the search configuration, one page.
        /// </summary>
        public PagingResult<SessionDetailsData> SearchSessions(SearchConfig<SessionField> searchConfig)
        {
            Log.TraceEntryExit("XDConsoleDao SearchSessions called");
            // A missing configuration is refused with ArgumentNullException.
            CheckSearchConfig(searchConfig);
            this.GetKnownSite(searchConfig.SiteId);

            // The session helper turns criteria, sort and page into the dynamic query, applying
            // the session's UTC offset.
            DynamicQueryInput query = SessionViewDynamicLinqHelper.ConvertToDynamicLinqQuery(searchConfig, this.sessionData.UtcOffset);
            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(searchConfig.SiteId);
            Collection<object> rows = monitoring.Invoke(i => i.SearchSessions(query));
            // A second call counts all matching sessions with the same filter.
            int total = monitoring.Invoke(i => i.GetNumberOfMatchingSessions(new DynamicQueryInput { Filter = query.Filter }));

            PagingResult<SessionDetailsData> data = SessionViewDynamicLinqHelper.GetPagingSessionDetailsData(searchConfig, rows, total);
            data.SiteId = searchConfig.SiteId;

            Log.TraceEntryExit("XDConsoleDao SearchSessions returning");
            return data;
        }

        /// <summary>
        /// Counts the sessions matching the filters.
        /// </summary>
        public int GetNumberOfMatchingSessions(string siteId, Collection<SearchCriterion<SessionField>> filters)
        {
            Log.TraceEntryExit("XDConsoleDao GetNumberOfMatchingSessions({0}) called", siteId);
            this.GetKnownSite(siteId);

            // Null filters count every session the monitoring service matches.
            string filter = SessionViewDynamicLinqHelper.GetFilterString(filters ?? new Collection<SearchCriterion<SessionField>>(), this.sessionData.UtcOffset);
            int count = this.connectorFactory.GetMonitoringService(siteId).Invoke(i => i.GetNumberOfMatchingSessions(new DynamicQueryInput { Filter = filter }));

            Log.TraceEntryExit("XDConsoleDao GetNumberOfMatchingSessions returning {0}", count);
            return count;
        }

        /// <summary>
        /// Searches the connections of the configuration's time range matching its filters, one page.
        /// </summary>
        public PagingResult<ConnectionDetailsData> SearchConnections(ConnectionSearchConfig searchConfig)
        {
            Log.TraceEntryExit("XDConsoleDao SearchConnections called");
            // The configuration must be given before its site or time range are read.
            CheckSearchConfig(searchConfig);
            this.GetKnownSite(searchConfig.SiteId);

            // The connection helper builds the query from the configuration, which includes its
            // time range, and the session's UTC offset.
            DynamicQueryInput query = ConnectionViewDynamicLinqHelper.ConvertToDynamicLinqQuery(searchConfig, this.sessionData.UtcOffset);
            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(searchConfig.SiteId);
            Collection<object> rows = monitoring.Invoke(i => i.SearchConnections(query));
            // The count reuses the query's filter only, so the total spans every page.
            int total = monitoring.Invoke(i => i.GetNumberOfMatchingConnections(new DynamicQueryInput { Filter = query.Filter }));

            PagingResult<ConnectionDetailsData> data = ConnectionViewDynamicLinqHelper.GetPagingConnectionDetailsData(searchConfig, rows, total);
            data.SiteId = searchConfig.SiteId;

            Log.TraceEntryExit("XDConsoleDao SearchConnections returning");
            return data;
        }

        #endregion

        #region Bulk Actions Web Methods

        /// <summary>
        /// Runs a power action on every desktop OS machine matching the filters but the excluded ones.
        /// </summary>
        public void PerformPowerControlOperationOnAllVdiMachines(PowerControlOperation operation, string siteId, Collection<SearchCriterion<VDIMachineField>> filters, Collection<string> excludedMachineIds)
        {
            Log.TraceEntryExit("XDConsoleDao PerformPowerControlOperationOnAllVdiMachines({0}, {1}) called", operation, siteId);
            this.GetKnownSite(siteId);
            // The administrator's right to power desktop OS machines is asserted before any
            // machine is resolved.
            this.AssertAdminAccess(siteId, DAOperationConstants.PowerControlVDI);

            // Resolves the SIDs matching the filters, less the excluded ones, case ignored.
            string[] machineIds = this.GetAllMatchingVdiMachineIds(siteId, filters, excludedMachineIds);
            // An empty list ends here with a trace message and no broker or log call.
            this.InitiateBulkPowerAction(siteId, machineIds, operation);

            Log.TraceEntryExit("XDConsoleDao PerformPowerControlOperationOnAllVdiMachines returning");
        }

        /// <summary>
        /// Runs a power action on every server OS machine matching the filters but the excluded ones.
        /// </summary>
        public void PerformPowerControlOperationOnAllRdsMachines(PowerControlOperation operation, string siteId, Collection<SearchCriterion<RDSMachineField>> filters, Collection<string> excludedMachineIds)
        {
            Log.TraceEntryExit("XDConsoleDao PerformPowerControlOperationOnAllRdsMachines({0}, {1}) called", operation, siteId);
            this.GetKnownSite(siteId);
            // Server OS machines need their own power control right.
            this.AssertAdminAccess(siteId, DAOperationConstants.PowerControlRDS);

            // The same exclusion and deduplication rules apply as for desktop OS machines.
            string[] machineIds = this.GetAllMatchingRdsMachineIds(siteId, filters, excludedMachineIds);
            this.InitiateBulkPowerAction(siteId, machineIds, operation);

            Log.TraceEntryExit("XDConsoleDao PerformPowerControlOperationOnAllRdsMachines returning");
        }

        /// <summary>
        /// Runs a power action on the machines of every connection of the time range matching the
        /// filters but the excluded machines.
        /// </summary>
        public void PerformPowerControlOperationOnAllConnections(PowerControlOperation operation, string siteId, HistoricalSearchTimeRange timeRange, Collection<SearchCriterion<ConnectionField>> filters, Collection<string> excludedMachineIds)
        {
            Log.TraceEntryExit("XDConsoleDao PerformPowerControlOperationOnAllConnections({0}, {1}, {2}) called", operation, siteId, timeRange);
            this.GetKnownSite(siteId);

            // Rows carry each machine's SID and session support; rows without a SID are already
            // dropped.
            Collection<object> rows = this.GetConnectionMachines(siteId, timeRange, filters);

            // The right to act depends on the kind of each machine reached: desktop or server OS.
            string[] machineIds = ExcludeIds(CommonDynamicLinqHelper.GetObjectDetails(rows, "Sid"), excludedMachineIds);
            // A case-insensitive set of the kept SIDs lets the rows be matched back to the
            // machines that will actually be acted on.
            HashSet<string> selected = new HashSet<string>(machineIds, StringComparer.OrdinalIgnoreCase);
            IEnumerable<object> selectedRows = rows.Where(r => selected.Contains(GetRowValue(r, "Sid")));
            // A row whose session support equals the multi-session code, written as invariant text
            // to match GetRowValue, needs the server OS right.
            if (selectedRows.Any(r => GetRowValue(r, "SessionSupport") == ((int)Repository.SessionSupportCode.MultiSession).ToString(CultureInfo.InvariantCulture)))
            {
                this.AssertAdminAccess(siteId, DAOperationConstants.PowerControlRDS);
            }

            // Every other row, including one whose session support is null, needs the desktop OS
            // right; a mix of both kinds needs both rights.
            if (selectedRows.Any(r => GetRowValue(r, "SessionSupport") != ((int)Repository.SessionSupportCode.MultiSession).ToString(CultureInfo.InvariantCulture)))
            {
                this.AssertAdminAccess(siteId, DAOperationConstants.PowerControlVDI);
            }

            // Runs only after both checks above, so the action starts only when every kind of
            // machine reached is allowed.
            this.InitiateBulkPowerAction(siteId, machineIds, operation);

            Log.TraceEntryExit("XDConsoleDao PerformPowerControlOperationOnAllConnections returning");
        }

        /// <summary>
        /// Turns maintenance mode on or off on every server OS machine matching the filters but the excluded ones.
        /// </summary>
        public void SetMaintenanceModeOnAllRdsMachines(bool inMaintenanceMode, string siteId, Collection<SearchCriterion<RDSMachineField>> filters, Collection<string> excludedMachineIds)
        {
            Log.TraceEntryExit("XDConsoleDao SetMaintenanceModeOnAllRdsMachines({0}, {1}) called", inMaintenanceMode, siteId);
            this.GetKnownSite(siteId);
            // One maintenance mode right covers both machine kinds.
            this.AssertAdminAccess(siteId, DAOperationConstants.MaintenanceMode);

            string[] machineIds = this.GetAllMatchingRdsMachineIds(siteId, filters, excludedMachineIds);
            // An empty id list leaves maintenance mode as it is and calls neither the broker nor
            // the log.
            this.SetBulkMaintenanceMode(siteId, machineIds, inMaintenanceMode);

            Log.TraceEntryExit("XDConsoleDao SetMaintenanceModeOnAllRdsMachines returning");
        }

        /// <summary>
        /// Turns maintenance mode on or off on every desktop OS machine matching the filters but the excluded ones.
        /// </summary>
        public void SetMaintenanceModeOnAllVdiMachines(bool inMaintenanceMode, string siteId, Collection<SearchCriterion<VDIMachineField>> filters, Collection<string> excludedMachineIds)
        {
            Log.TraceEntryExit("XDConsoleDao SetMaintenanceModeOnAllVdiMachines({0}, {1}) called", inMaintenanceMode, siteId);
            this.GetKnownSite(siteId);
            // The maintenance mode right is checked before the machines are resolved.
            this.AssertAdminAccess(siteId, DAOperationConstants.MaintenanceMode);

            string[] machineIds = this.GetAllMatchingVdiMachineIds(siteId, filters, excludedMachineIds);
            this.SetBulkMaintenanceMode(siteId, machineIds, inMaintenanceMode);

            Log.TraceEntryExit("XDConsoleDao SetMaintenanceModeOnAllVdiMachines returning");
        }

        /// <summary>
        /// Turns maintenance mode on or off on the machines of every connection of the time range
        /// matching the filters but the excluded machines.
        /// </summary>
        public void SetMaintenanceModeOnAllConnections(bool inMaintenanceMode, string siteId, HistoricalSearchTimeRange timeRange, Collection<SearchCriterion<ConnectionField>> filters, Collection<string> excludedMachineIds)
        {
            Log.TraceEntryExit("XDConsoleDao SetMaintenanceModeOnAllConnections({0}, {1}, {2}) called", inMaintenanceMode, siteId, timeRange);
            this.GetKnownSite(siteId);
            // Unlike the power action on connections, maintenance mode needs one right whatever
            // the machine kind, so it is checked first.
            this.AssertAdminAccess(siteId, DAOperationConstants.MaintenanceMode);

            Collection<object> rows = this.GetConnectionMachines(siteId, timeRange, filters);
            // SIDs of machines reached by the connections, less the excluded machines and repeats.
            string[] machineIds = ExcludeIds(CommonDynamicLinqHelper.GetObjectDetails(rows, "Sid"), excludedMachineIds);
            this.SetBulkMaintenanceMode(siteId, machineIds, inMaintenanceMode);

            Log.TraceEntryExit("XDConsoleDao SetMaintenanceModeOnAllConnections returning");
        }

        /// <summary>
        /// Logs off or disconnects the sessions of every connection of the time range matching the
        /// filters but the excluded connections.
        /// </summary>
        public void PerformSessionControlOperationOnAllConnections(SessionControlOperation operation, string siteId, HistoricalSearchTimeRange timeRange, Collection<SearchCriterion<ConnectionField>> filters, Collection<string> excludedConnectionIds)
        {
            Log.TraceEntryExit("XDConsoleDao PerformSessionControlOperationOnAllConnections({0}, {1}, {2}) called", operation, siteId, timeRange);
            this.GetKnownSite(siteId);
            // The operation is mapped to its delegated administration operation; an operation
            // other than LogOff or Disconnect throws ArgumentException before any query.
            this.AssertAdminAccess(siteId, GetSessionControlOperationId(operation));

            // Exclusions here are connection ids, not session keys; the keys of the kept
            // connections are then deduplicated.
            string[] sessionKeys = this.GetConnectionSessionKeys(siteId, timeRange, filters, excludedConnectionIds);
            // The session control goes through the broker by keys and uids inside a logged
            // operation.
            this.PerformBulkSessionControl(siteId, sessionKeys, operation);

            Log.TraceEntryExit("XDConsoleDao PerformSessionControlOperationOnAllConnections returning");
        }

        /// <summary>
        /// Logs off or disconnects every session matching the filters but the excluded ones.
        /// </summary>
        public void PerformSessionControlOperationOnAllSessions(SessionControlOperation operation, string siteId, Collection<SearchCriterion<SessionField>> filters, Collection<string> excludedSessionIds)
        {
            Log.TraceEntryExit("XDConsoleDao PerformSessionControlOperationOnAllSessions({0}, {1}) called", operation, siteId);
            this.GetKnownSite(siteId);
            // Log off and disconnect are checked against different rights.
            this.AssertAdminAccess(siteId, GetSessionControlOperationId(operation));

            // Resolves the session keys matching the filters, less the excluded session ids.
            string[] sessionKeys = this.GetAllMatchingSessionKeys(siteId, filters, excludedSessionIds);
            this.PerformBulkSessionControl(siteId, sessionKeys, operation);

            Log.TraceEntryExit("XDConsoleDao PerformSessionControlOperationOnAllSessions returning");
        }

        /// <summary>
        /// Sends a message to the sessions of every connection of the time range matching the
        /// filters but the excluded connections.
        /// </summary>
        public void SendMessageToAllConnections(string subject, string message, string siteId, HistoricalSearchTimeRange timeRange, Collection<SearchCriterion<ConnectionField>> filters, Collection<string> excludedConnectionIds)
        {
            Log.TraceEntryExit("XDConsoleDao SendMessageToAllConnections({0}, {1}) called", siteId, timeRange);
            // The message check comes first, so a request with neither subject nor text fails
            // before the site is checked.
            CheckMessage(subject, message);
            this.GetKnownSite(siteId);
            // One right covers messages to every kind of target.
            this.AssertAdminAccess(siteId, DAOperationConstants.SendSessionMessage);

            string[] sessionKeys = this.GetConnectionSessionKeys(siteId, timeRange, filters, excludedConnectionIds);
            // The log entry key names sessions as the message's target.
            this.SendBulkMessage(siteId, sessionKeys, subject, message, "logSendMessageToSessions");

            Log.TraceEntryExit("XDConsoleDao SendMessageToAllConnections returning");
        }

        /// <summary>
        /// Sends a message to the sessions of every server OS machine matching the filters but the excluded ones.
        /// </summary>
        public void SendMessageToAllRdsMachines(string subject, string message, string siteId, Collection<SearchCriterion<RDSMachineField>> filters, Collection<string> excludedMachineIds)
        {
            Log.TraceEntryExit("XDConsoleDao SendMessageToAllRdsMachines({0}) called", siteId);
            CheckMessage(subject, message);
            this.GetKnownSite(siteId);
            this.AssertAdminAccess(siteId, DAOperationConstants.SendSessionMessage);

            // Machines are resolved first, then their sessions: the message goes to sessions, not
            // machines.
            string[] machineIds = this.GetAllMatchingRdsMachineIds(siteId, filters, excludedMachineIds);
            // GetMachinesSessionKeys asks the broker for the sessions on these machines; an empty
            // id list skips that call.
            this.SendBulkMessage(siteId, this.GetMachinesSessionKeys(siteId, machineIds), subject, message, "logSendMessageToMachines");

            Log.TraceEntryExit("XDConsoleDao SendMessageToAllRdsMachines returning");
        }

        /// <summary>
        /// Sends a message to every session matching the filters but the excluded ones.
        /// </summary>
        public void SendMessageToAllSessions(string subject, string message, string siteId, Collection<SearchCriterion<SessionField>> filters, Collection<string> excludedSessionIds)
        {
            Log.TraceEntryExit("XDConsoleDao SendMessageToAllSessions({0}) called", siteId);
            // At least one of subject and message must be non-empty.
            CheckMessage(subject, message);
            this.GetKnownSite(siteId);
            this.AssertAdminAccess(siteId, DAOperationConstants.SendSessionMessage);

            string[] sessionKeys = this.GetAllMatchingSessionKeys(siteId, filters, excludedSessionIds);
            // Sent with the same log key as messages to the sessions of connections.
            this.SendBulkMessage(siteId, sessionKeys, subject, message, "logSendMessageToSessions");

            Log.TraceEntryExit("XDConsoleDao SendMessageToAllSessions returning");
        }

        /// <summary>
        /// Sends a message to the sessions of every desktop OS machine matching the filters but the excluded ones.
        /// </summary>
        public void SendMessageToAllVdiMachines(string subject, string message, string siteId, Collection<SearchCriterion<VDIMachineField>> filters, Collection<string> excludedMachineIds)
        {
            Log.TraceEntryExit("XDConsoleDao SendMessageToAllVdiMachines({0}) called", siteId);
            CheckMessage(subject, message);
            this.GetKnownSite(siteId);
            this.AssertAdminAccess(siteId, DAOperationConstants.SendSessionMessage);

            string[] machineIds = this.GetAllMatchingVdiMachineIds(siteId, filters, excludedMachineIds);
            // Logged as a message to machines even though the targets handed to the broker are
            // session keys.
            this.SendBulkMessage(siteId, this.GetMachinesSessionKeys(siteId, machineIds), subject, message, "logSendMessageToMachines");

            Log.TraceEntryExit("XDConsoleDao SendMessageToAllVdiMachines returning");
        }

        #endregion

        #region Historical Web Methods

        /// <summary>
        /// Searches the sessions of a time range, one page.
        /// </summary>
        public PagingResult<HistoricalSessionData> SearchHistoricalSessions(HistoricalSessionSearchConfig searchConfig)
        {
            Log.TraceEntryExit("XDConsoleDao SearchHistoricalSessions called");
            // The configuration is read for the site, times and paging, so null is refused first.
            if (searchConfig == null)
            {
                throw new ArgumentNullException("searchConfig");
            }

            this.GetKnownSite(searchConfig.SiteId);
            DateTime start, end;
            // Throws ArgumentException for a negative start or an end not after the start.
            GetTimeRange(searchConfig.StartTime, searchConfig.EndTime, out start, out end);

            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(searchConfig.SiteId);
            // An empty delivery group id is sent as null; the sort field is sent by its enum name.
            Collection<HistoricalSession> sessions = monitoring.Invoke(i => i.SearchHistoricalSessions(searchConfig.AssociatedUserId, EmptyToNull(searchConfig.DeliveryGroupId), start, end, searchConfig.Offset, searchConfig.Limit, searchConfig.SortField.ToString(), searchConfig.Ascending));
            // The total uses the same user, group and time filters without paging.
            int total = monitoring.Invoke(i => i.GetNumberOfMatchingHistoricalSessions(searchConfig.AssociatedUserId, EmptyToNull(searchConfig.DeliveryGroupId), start, end));

            // Offset and total are copied so the console can page; Items starts empty and stays
            // empty when the service returns null.
            PagingResult<HistoricalSessionData> data = new PagingResult<HistoricalSessionData> { SiteId = searchConfig.SiteId, Offset = searchConfig.Offset, TotalLength = total, Items = new Collection<HistoricalSessionData>() };
            foreach (HistoricalSession session in sessions ?? new Collection<HistoricalSession>())
            {
                // A session still running has the end time -1 and lasts until now.
                DateTime? sessionStart = DateTimeHelper.GetUtcDateTime(session.SessionStartTime);
                // A running session has no end time here, so the duration below is measured up to
                // now.
                DateTime? sessionEnd = DateTimeHelper.GetUtcDateTime(session.SessionEndTime);
                data.Items.Add(new HistoricalSessionData
                {
                    Id = session.Id,
                    AssociatedUserName = session.AssociatedUserName,
                    MachineName = session.MachineName,
                    DeliveryGroupName = session.DeliveryGroupName,
                    SessionStartTime = DateTimeHelper.ConvertToEpochMilliseconds(sessionStart) ?? 0,
                    SessionEndTime = DateTimeHelper.ConvertToEpochMilliseconds(sessionEnd) ?? -1,
                    SessionDurationInMin = sessionStart.HasValue ? (int)((sessionEnd ?? DateTime.UtcNow) - sessionStart.Value).TotalMinutes : 0,
                });
            }

            Log.TraceEntryExit("XDConsoleDao SearchHistoricalSessions returning");
            return data;
        }

        /// <summary>
        /// Searches the connection failures of a time range, one page.
        /// </summary>
        public PagingResult<HistoricalConnectionFailureData> SearchHistoricalConnectionFailures(HistoricalConnectionFailureSearchConfig searchConfig)
        {
            Log.TraceEntryExit("XDConsoleDao SearchHistoricalConnectionFailures called");
            if (searchConfig == null)
            {
                throw new ArgumentNullException("searchConfig");
            }

            // The site is checked only after the configuration is known to be non-null.
            this.GetKnownSite(searchConfig.SiteId);
            DateTime start, end;
            // The time range is validated and converted to UTC before any monitoring call.
            GetTimeRange(searchConfig.StartTime, searchConfig.EndTime, out start, out end);

            // Any failure type and all machine types mean no filter.
            string failureType = searchConfig.FailureType == null || searchConfig.FailureType == ConnectionFailureType.Any ? null : searchConfig.FailureType.ToString();
            // Machine type is sent by enum name, or null for All or none given.
            string machineType = searchConfig.MachineType == null || searchConfig.MachineType == MachineType.All ? null : searchConfig.MachineType.ToString();

            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(searchConfig.SiteId);
            // The failure and machine type filters are text, null meaning any, and empty delivery
            // group ids become null.
            Collection<HistoricalConnectionFailure> failures = monitoring.Invoke(i => i.SearchHistoricalConnectionFailures(searchConfig.AssociatedUserId, EmptyToNull(searchConfig.DeliveryGroupId), start, end, failureType, machineType, searchConfig.Offset, searchConfig.Limit, searchConfig.SortField.ToString(), searchConfig.Ascending));
            // Counted with the same filters, without paging, for the total.
            int total = monitoring.Invoke(i => i.GetNumberOfMatchingHistoricalConnectionFailures(searchConfig.AssociatedUserId, EmptyToNull(searchConfig.DeliveryGroupId), start, end, failureType, machineType));

            PagingResult<HistoricalConnectionFailureData> data = new PagingResult<HistoricalConnectionFailureData> { SiteId = searchConfig.SiteId, Offset = searchConfig.Offset, TotalLength = total, Items = new Collection<HistoricalConnectionFailureData>() };
            foreach (HistoricalConnectionFailure failure in failures ?? new Collection<HistoricalConnectionFailure>())
            {
                HistoricalConnectionFailureData item = new HistoricalConnectionFailureData
                {
                    Id = failure.Id,
                    AssociatedUserName = failure.AssociatedUserName,
                    MachineName = failure.MachineName,
                    DeliveryGroupName = failure.DeliveryGroupName,
                    FailureTime = DateTimeHelper.ConvertToEpochMilliseconds(DateTimeHelper.GetUtcDateTime(failure.FailureTime)) ?? 0,
                };
                ConnectionFailureType type;
                // Types and reasons are parsed case-insensitively by name; text that does not
                // parse leaves the item's default.
                if (Enum.TryParse(failure.FailureType, true, out type))
                {
                    item.FailureType = type;
                }

                ConnectionFailureReason reason;
                if (Enum.TryParse(failure.FailureReason, true, out reason))
                {
                    item.FailureReason = reason;
                }

                data.Items.Add(item);
            }

            Log.TraceEntryExit("XDConsoleDao SearchHistoricalConnectionFailures returning");
            return data;
        }

        /// <summary>
        /// Searches the desktop OS machine failures of a time range, one page.
        /// </summary>
        public PagingResult<HistoricalVDIMachineFailureData> SearchHistoricalVDIMachineFailures(HistoricalMachineFailureSearchConfig<VDIMachineFailureType> searchConfig)
        {
            Log.TraceEntryExit("XDConsoleDao SearchHistoricalVDIMachineFailures called");
            if (searchConfig == null)
            {
                throw new ArgumentNullException("searchConfig");
            }

            // Desktop OS types are sent by their console names; Any sends null, meaning every
            // type.
            string failureType = searchConfig.FailureType == VDIMachineFailureType.Any ? null : searchConfig.FailureType.ToString();
            int total;
            // The shared search checks the site and time range and returns an empty collection for
            // a null answer, so the loop below needs no null check.
            Collection<HistoricalMachineFailure> failures = this.SearchHistoricalMachineFailures(searchConfig.SiteId, searchConfig.MachineId, searchConfig.DeliveryGroupId, searchConfig.StartTime, searchConfig.EndTime, failureType, MachineType.VDI,
                searchConfig.Offset, searchConfig.Limit, searchConfig.SortField, searchConfig.Ascending, out total);

            PagingResult<HistoricalVDIMachineFailureData> data = new PagingResult<HistoricalVDIMachineFailureData> { SiteId = searchConfig.SiteId, Offset = searchConfig.Offset, TotalLength = total, Items = new Collection<HistoricalVDIMachineFailureData>() };
            foreach (HistoricalMachineFailure failure in failures)
            {
                HistoricalVDIMachineFailureData item = new HistoricalVDIMachineFailureData();
                // Id, names, failure time and reason are copied by the shared helper.
                FillHistoricalMachineFailure(item, failure);
                VDIMachineFailureType type;
                // The failure type is parsed by name into the desktop OS enum, case ignored; an
                // unknown name keeps the default.
                if (Enum.TryParse(failure.FailureType, true, out type))
                {
                    item.FailureType = type;
                }

                data.Items.Add(item);
            }

            Log.TraceEntryExit("XDConsoleDao SearchHistoricalVDIMachineFailures returning");
            return data;
        }

        /// <summary>
        /// Searches the server OS machine failures of a time range, one page.
        /// </summary>
        public PagingResult<HistoricalRDSMachineFailureData> SearchHistoricalRDSMachineFailures(HistoricalMachineFailureSearchConfig<RDSMachineFailureType> searchConfig)
        {
            Log.TraceEntryExit("XDConsoleDao SearchHistoricalRDSMachineFailures called");
            if (searchConfig == null)
            {
                throw new ArgumentNullException("searchConfig");
            }

            // The monitoring service names failure types by its fault states (MaxLoad is its MaxCapacity).
            string failureType = searchConfig.FailureType == RDSMachineFailureType.Any ? null : Converters.MachineFailureTypeEnum[(MachineFailureType)(int)searchConfig.FailureType].ToString();
            int total;
            // Same shared search as for desktop OS machines, with MachineType.RDS.
            Collection<HistoricalMachineFailure> failures = this.SearchHistoricalMachineFailures(searchConfig.SiteId, searchConfig.MachineId, searchConfig.DeliveryGroupId, searchConfig.StartTime, searchConfig.EndTime, failureType, MachineType.RDS,
                searchConfig.Offset, searchConfig.Limit, searchConfig.SortField, searchConfig.Ascending, out total);

            PagingResult<HistoricalRDSMachineFailureData> data = new PagingResult<HistoricalRDSMachineFailureData> { SiteId = searchConfig.SiteId, Offset = searchConfig.Offset, TotalLength = total, Items = new Collection<HistoricalRDSMachineFailureData>() };
            foreach (HistoricalMachineFailure failure in failures)
            {
                HistoricalRDSMachineFailureData item = new HistoricalRDSMachineFailureData();
                FillHistoricalMachineFailure(item, failure);
                Repository.MachineFaultStateCode code;
                // The answer names fault states, so the text is parsed as a fault state code and
                // mapped back; a code with no console type leaves the default.
                if (Enum.TryParse(failure.FailureType, true, out code) && Converters.MachineFailureTypeEnumRev[code].HasValue)
                {
                    // The mapped value is cast through int to the server OS enum, the reverse of
                    // the cast used for the request.
                    item.FailureType = (RDSMachineFailureType)(int)Converters.MachineFailureTypeEnumRev[code].Value;
                }

                data.Items.Add(item);
            }

            Log.TraceEntryExit("XDConsoleDao SearchHistoricalRDSMachineFailures returning");
            return data;
        }

        #endregion

        #region Dashboard helpers

        /// <summary>
        /// Gets the session's site of the given id.
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <returns>The site</returns>
        /// <exception cref="ArgumentException">The id is empty or names no site of the session.</exception>
        private SiteInfo GetKnownSite(string siteId)
        {
            SiteInfo site;
            // An empty id, a session with no site table, or an id missing from it all fail the
            // same way.
            if (string.IsNullOrEmpty(siteId) || this.sessionData.SitesById == null || !this.sessionData.SitesById.TryGetValue(siteId, out site))
            {
                // The exception names siteId as its parameter whichever of the three checks
                // failed.
                throw new ArgumentException(ErrorMessages.InvalidSiteId, "siteId");
            }

            return site;
        }

        /// <summary>
        /// Checks that an interval length is a positive number of minutes.
        /// </summary>
        private static void CheckInterval(int intervalInMin)
        {
            // Zero is refused along with negatives, so a window of sixty intervals always moves
            // forward in time.
            if (intervalInMin <= 0)
            {
                throw new ArgumentException(ErrorMessages.InvalidTimeRange, "intervalInMin");
            }
        }

        /// <summary>
        /// Checks that a search configuration is given.
        /// </summary>
        private static void CheckSearchConfig<T>(SearchConfig<T> searchConfig)
        {
            // Only the configuration itself is checked; its fields are left to the query helpers.
            if (searchConfig == null)
            {
                throw new ArgumentNullException("searchConfig");
            }
        }

        /// <summary>
        /// Checks that a message has a text to send.
        /// </summary>
        private static void CheckMessage(string subject, string message)
        {
            // The check fails only when both are null or empty; a subject alone or a text alone is
            // enough.
            if (string.IsNullOrEmpty(subject) && string.IsNullOrEmpty(message))
            {
                throw new ArgumentException(ErrorMessages.InvalidMessageOperationInput, "message");
            }
        }

        /// <summary>
        /// Converts an epoch-millisecond time range to UTC dates; the end must follow the start.
        /// </summary>
        private static void GetTimeRange(long startTime, long endTime, out DateTime start, out DateTime end)
        {
            // A negative start or an end not after the start is refused: start 1000 with end 1000
            // throws, start 1000 with end 1001 passes.
            if (startTime < 0 || endTime <= startTime)
            {
                throw new ArgumentException(ErrorMessages.InvalidTimeRange);
            }

            // Both ends are converted only after the check, so start is always earlier than end.
            start = DateTimeHelper.ConvertEpochMillisecondsToDateTime(startTime);
            end = DateTimeHelper.ConvertEpochMillisecondsToDateTime(endTime);
        }

        /// <summary>
        /// Gives null for an empty string.
        /// </summary>
        private static string EmptyToNull(string value)
        {
            // Lets the monitoring filters read no value as no filter.
            return string.IsNullOrEmpty(value) ? null : value;
        }

        /// <summary>
        /// Reads the current failure counts of one machine kind into the console's failure types.
        /// </summary>
        private FailuresData<T> GetFailedMachinesData<T>(string siteId, bool isVDA, SdkValueConverter<Repository.MachineFaultStateCode, T> reverseMapping, T allTypes)
        {
            // The site is checked for the two public failure count methods that call this helper.
            this.GetKnownSite(siteId);

            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            // One interval of one minute, the current failures, for the machine kind chosen by
            // isVDA; the Unknown fault state code is passed as the type argument.
            IEnumerable<MachineFailureTrend> trends = monitoring.Invoke(i => i.GetMachineFailuresDataLatest(isVDA, CurrentFailuresIntervalInMin, 1, Repository.MachineFaultStateCode.Unknown));

            FailuresData<T> data = new FailuresData<T>();
            data.SiteId = siteId;
            // The time of the answer in epoch milliseconds UTC.
            data.CurrentTime = DateTimeHelper.ConvertToEpochMilliseconds(DateTime.UtcNow).Value;
            data.FailuresByType = new Map<T, int>();
            // A null answer leaves the map empty.
            foreach (MachineFailureTrend trend in trends ?? Enumerable.Empty<MachineFailureTrend>())
            {
                // The row with the code -1 sums every type and is stored under allTypes; any other
                // code goes through the given reverse mapping.
                T type = trend.MachineFailureType == AllMachineFailureTypes ? allTypes : reverseMapping[(Repository.MachineFaultStateCode)trend.MachineFailureType];
                // Summed, because more than one code can map to the same console type.
                AddFailureCount(data.FailuresByType, type, trend.TotalFailureCount);
            }

            return data;
        }

        /// <summary>
        /// Reads the failures of one machine failure type by interval and by delivery group, over
        /// a time window from startTime or, when numberOfIntervals is given, the latest intervals.
        /// </summary>
        private FailuresDetailsByTypeData<T> GetFailedMachinesDetails<T>(string siteId, bool isVDA, Repository.MachineFaultStateCode code, long startTime, int intervalInMin, int? numberOfIntervals)
        {
            this.GetKnownSite(siteId);
            // The interval must be positive in both modes.
            CheckInterval(intervalInMin);

            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            IEnumerable<TrendItem> trend;
            IEnumerable<DesktopGroupBreakdown> breakdown;
            // A given count selects the latest intervals and startTime is not read; otherwise a
            // window of sixty intervals from startTime is queried.
            if (numberOfIntervals.HasValue)
            {
                trend = monitoring.Invoke(i => i.GetMachineFailureTrendLatest(isVDA, intervalInMin, numberOfIntervals.Value, code));
                breakdown = monitoring.Invoke(i => i.GetMachineFailureDeliveryGroupBreakdownLatest(isVDA, intervalInMin, numberOfIntervals.Value, code));
            }
            else
            {
                DateTime start = DateTimeHelper.ConvertEpochMillisecondsToDateTime(startTime);
                // The window end: with 15-minute intervals and a start at noon, it is 15:00.
                DateTime end = start.AddMinutes((double)intervalInMin * DashboardHistoryIntervals);
                trend = monitoring.Invoke(i => i.GetMachineFailureTrend(isVDA, start, end, intervalInMin, code));
                breakdown = monitoring.Invoke(i => i.GetMachineFailureDeliveryGroupBreakdown(isVDA, start, end, intervalInMin, code));
            }

            // Both modes feed the same builder, so the result is shaped alike.
            return CreateFailuresDetails<T>(siteId, trend, breakdown);
        }

        /// <summary>
        /// Builds the failure details of a trend and a delivery group breakdown.
        /// </summary>
        private static FailuresDetailsByTypeData<T> CreateFailuresDetails<T>(string siteId, IEnumerable<TrendItem> trend, IEnumerable<DesktopGroupBreakdown> breakdown)
        {
            FailuresDetailsByTypeData<T> data = new FailuresDetailsByTypeData<T>();
            data.SiteId = siteId;
            // The property keeps its by-minute name even for longer intervals.
            data.NumberOfFailuresByMinute = ToDateNumbers(trend);
            data.DeliveryGroupsFailuresData = new Collection<DeliveryGroupFailuresData>();
            // A null breakdown, as passed for connection failure time windows, leaves an empty
            // list.
            foreach (DesktopGroupBreakdown group in breakdown ?? Enumerable.Empty<DesktopGroupBreakdown>())
            {
                data.DeliveryGroupsFailuresData.Add(new DeliveryGroupFailuresData
                {
                    DeliveryGroupId = (group.DesktopGroup != null ? group.DesktopGroup.Id : group.Id).ToString(),
                    DeliveryGroupName = group.DesktopGroup != null ? group.DesktopGroup.Name : null,
                    NumberOfFailures = group.Count,
                });
            }

            return data;
        }

        /// <summary>
        /// Adds a failure count to the count already held for its type.
        /// </summary>
        private static void AddFailureCount<T>(Map<T, int> failuresByType, T type, int count)
        {
            int held;
            // When the type already has a count, the old entry is removed and its count added: 3
            // held plus 4 new stores 7.
            if (failuresByType.TryGetValue(type, out held))
            {
                failuresByType.Remove(type);
                count += held;
            }

            // The Add runs once per call, after any removal, so the type is never added twice.
            failuresByType.Add(type, count);
        }

        /// <summary>
        /// Converts trend items to dated numbers; a missing value counts as zero.
        /// </summary>
        private static Collection<DateNumberData> ToDateNumbers(IEnumerable<TrendItem> trend)
        {
            Collection<DateNumberData> numbers = new Collection<DateNumberData>();
            // A null trend gives an empty collection.
            foreach (TrendItem item in trend ?? Enumerable.Empty<TrendItem>())
            {
                numbers.Add(new DateNumberData
                {
                    Date = DateTimeHelper.ConvertToEpochMilliseconds(DateTimeHelper.GetUtcDateTime(item.Date)).Value,
                    Number = (int)(item.Value ?? 0),
                });
            }

            return numbers;
        }

        /// <summary>
        /// Joins the logon durations and counts of the same intervals.
        /// </summary>
        /// <exception cref="DataSourceException">The two trends do not cover the same intervals.</exception>
        private static AverageLogonDurationData CreateAverageLogonDurationData(string siteId, IEnumerable<TrendItem> durations, IEnumerable<TrendItem> counts, double lastHourAverage)
        {
            // Both trends are materialised so they can be compared by count and read by index.
            List<TrendItem> durationList = (durations ?? Enumerable.Empty<TrendItem>()).ToList();
            List<TrendItem> countList = (counts ?? Enumerable.Empty<TrendItem>()).ToList();
            // A different number of items means the two trends do not cover the same intervals.
            if (durationList.Count != countList.Count)
            {
                throw new DataSourceException(ErrorMessages.LogonDurationAndCountMismatch);
            }

            AverageLogonDurationData data = new AverageLogonDurationData { SiteId = siteId, LastHourAverageLogonDurationInMS = lastHourAverage, LogonDataByMinute = new Collection<LogonData>() };
            for (int index = 0; index < durationList.Count; index++)
            {
                // Items are paired by position, so their dates must be equal at each index; one
                // mismatch fails the whole answer.
                if (durationList[index].Date != countList[index].Date)
                {
                    throw new DataSourceException(ErrorMessages.LogonDurationAndCountMismatch);
                }

                data.LogonDataByMinute.Add(new LogonData
                {
                    Date = DateTimeHelper.ConvertToEpochMilliseconds(DateTimeHelper.GetUtcDateTime(durationList[index].Date)).Value,
                    AverageDurationInMS = durationList[index].Value ?? 0,
                    NumberOfLogons = (int)(countList[index].Value ?? 0),
                });
            }

            return data;
        }

        /// <summary>
        /// Gives the text of a hypervisor alert's metric.
        /// </summary>
        private static string GetHypervisorAlertDescription(AlertMetric metric)
        {
            // Each known metric has its own text; any other metric shows the generic hypervisor
            // alert text.
            switch (metric)
            {
                case AlertMetric.Cpu:
                    return ErrorMessages.CpuUsageAlarm;
                case AlertMetric.Memory:
                    return ErrorMessages.MemoryUsageAlarm;
                case AlertMetric.Network:
                    return ErrorMessages.NetworkUsageAlarm;
                case AlertMetric.Disk:
                    return ErrorMessages.DiskUsageAlarm;
                default:
                    return ErrorMessages.HypervisorAlert;
            }
        }

        /// <summary>
        /// Combines a broker's grace state and grace reason into the console's grace state.
        /// </summary>
        private static LicenseGraceState GetGraceState(Broker.LicenseGraceState? state, LicensingGracePeriodReason? reason)
        {
            // A controller that reports no grace state gets Unknown.
            if (!state.HasValue)
            {
                return LicenseGraceState.Unknown;
            }

            switch (state.Value)
            {
                case Broker.LicenseGraceState.NotActive:
                    return LicenseGraceState.NotActive;
                case Broker.LicenseGraceState.Active:
                    // An active grace period is named by its reason: out of box, licences
                    // exhausted or licence server unavailable.
                    switch (reason)
                    {
                        case LicensingGracePeriodReason.OutOfBox:
                            return LicenseGraceState.InOutOfBoxGracePeriod;
                        case LicensingGracePeriodReason.LicensesExhausted:
                            return LicenseGraceState.InSupplementalGracePeriod;
                        case LicensingGracePeriodReason.ServerUnavailable:
                            return LicenseGraceState.InEmergencyGracePeriod;
                        // A null reason or any other reason gives Unknown.
                        default:
                            return LicenseGraceState.Unknown;
                    }

                case Broker.LicenseGraceState.Expired:
                    // An expired grace period is named the same way with its expired state.
                    switch (reason)
                    {
                        case LicensingGracePeriodReason.OutOfBox:
                            return LicenseGraceState.OutOfBoxGracePeriodExpired;
                        case LicensingGracePeriodReason.LicensesExhausted:
                            return LicenseGraceState.SupplementalGracePeriodExpired;
                        case LicensingGracePeriodReason.ServerUnavailable:
                            return LicenseGraceState.EmergencyGracePeriodExpired;
                        default:
                            return LicenseGraceState.Unknown;
                    }

                // Any other broker grace state, such as Unlicensed, gives Unknown here;
                // GetLicensesStatus rates it separately.
                default:
                    return LicenseGraceState.Unknown;
            }
        }

        /// <summary>
        /// Rates a broker's licensing: an alarm when it is unlicensed, its grace period has expired
        /// or its licence server is not working; an alert while a grace period runs.
        /// </summary>
        private static BrokerLicensesStatus GetLicensesStatus(Controller controller)
        {
            // The alarm checks come first, so an expired grace period with a failing licence
            // server is an Alarm, not an Alert; a missing server state does not raise an alarm.
            if (controller.LicenseGraceState == Broker.LicenseGraceState.Unlicensed || controller.LicenseGraceState == Broker.LicenseGraceState.Expired
                || (controller.LicenseServerState.HasValue && controller.LicenseServerState.Value != LicenseServerState.Ok))
            {
                return BrokerLicensesStatus.Alarm;
            }

            // An active grace period is an Alert only when nothing above made it an Alarm.
            if (controller.LicenseGraceState == Broker.LicenseGraceState.Active)
            {
                return BrokerLicensesStatus.Alert;
            }

            // Also the result for a controller with no grace state and no server state.
            return BrokerLicensesStatus.Ok;
        }

        /// <summary>
        /// Gives the delegated administration operation of a session control operation.
        /// </summary>
        private static string GetSessionControlOperationId(SessionControlOperation operation)
        {
            // Only log off and disconnect have a delegated administration operation.
            switch (operation)
            {
                case SessionControlOperation.LogOff:
                    return DAOperationConstants.StopSession;
                case SessionControlOperation.Disconnect:
                    return DAOperationConstants.DisconnectSession;
                default:
                    throw new ArgumentException(ErrorMessages.InvalidSessionOperationInput, "operation");
            }
        }

        /// <summary>
        /// Reads a property of a projected row as text; null when absent.
        /// </summary>
        private static string GetRowValue(object row, string property)
        {
            // The rows are projected by the dynamic query, so their properties are read through
            // reflection on each row's runtime type.
            System.Reflection.PropertyInfo info = row.GetType().GetProperty(property);
            object value = info == null ? null : info.GetValue(row, null);
            // Invariant culture keeps numbers as plain digits, which the session support
            // comparisons rely on.
            return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Removes the excluded ids (ignoring case) and repeats from a list of ids.
        /// </summary>
        private static string[] ExcludeIds(IEnumerable<string> ids, Collection<string> excludedIds)
        {
            // A null exclusion list excludes nothing; matching ignores case.
            HashSet<string> excluded = new HashSet<string>(excludedIds ?? new Collection<string>(), StringComparer.OrdinalIgnoreCase);
            // Null and empty ids are dropped, then excluded ids, then repeats ignoring case,
            // keeping the first spelling: "S-1", "s-1" and "S-2" less "S-2" give "S-1".
            return ids.Where(id => !string.IsNullOrEmpty(id) && !excluded.Contains(id)).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
        }

        /// <summary>
        /// Resolves the SIDs of the desktop OS machines matching the filters, less the excluded ones.
        /// </summary>
        private string[] GetAllMatchingVdiMachineIds(string siteId, Collection<SearchCriterion<VDIMachineField>> filters, Collection<string> excludedMachineIds)
        {
            // Null filters become an empty list, so the query then covers every desktop OS machine
            // the service matches.
            string filter = VDIViewDynamicLinqHelper.GetFilterString(filters ?? new Collection<SearchCriterion<VDIMachineField>>(), this.sessionData.UtcOffset);
            // The select projects only the SID, which GetObjectDetails reads back by name.
            Collection<object> rows = this.connectorFactory.GetMonitoringService(siteId).Invoke(i => i.GetMachineSidsFromMachines(new DynamicQueryInput { Filter = filter, Select = "New(Sid as Sid)" }));
            return ExcludeIds(CommonDynamicLinqHelper.GetObjectDetails(rows, "Sid"), excludedMachineIds);
        }

        /// <summary>
        /// Resolves the SIDs of the server OS machines matching the filters, less the excluded ones.
        /// </summary>
        private string[] GetAllMatchingRdsMachineIds(string siteId, Collection<SearchCriterion<RDSMachineField>> filters, Collection<string> excludedMachineIds)
        {
            // Null filters are replaced before the filter string is built.
            string filter = RDSViewDynamicLinqHelper.GetFilterString(filters ?? new Collection<SearchCriterion<RDSMachineField>>(), this.sessionData.UtcOffset);
            // Same projection as the desktop OS lookup; only the filter helper differs.
            Collection<object> rows = this.connectorFactory.GetMonitoringService(siteId).Invoke(i => i.GetMachineSidsFromMachines(new DynamicQueryInput { Filter = filter, Select = "New(Sid as Sid)" }));
            return ExcludeIds(CommonDynamicLinqHelper.GetObjectDetails(rows, "Sid"), excludedMachineIds);
        }

        /// <summary>
        /// Resolves the keys of the sessions matching the filters, less the excluded ones.
        /// </summary>
        private string[] GetAllMatchingSessionKeys(string siteId, Collection<SearchCriterion<SessionField>> filters, Collection<string> excludedSessionIds)
        {
            string filter = SessionViewDynamicLinqHelper.GetFilterString(filters ?? new Collection<SearchCriterion<SessionField>>(), this.sessionData.UtcOffset);
            // The select projects only the session key, read back below by the same name.
            Collection<object> rows = this.connectorFactory.GetMonitoringService(siteId).Invoke(i => i.GetSessionKeysFromSessions(new DynamicQueryInput { Filter = filter, Select = "New(SessionKey as SessionKey)" }));
            // Excluded session ids are compared with the keys case-insensitively.
            return ExcludeIds(CommonDynamicLinqHelper.GetObjectDetails(rows, "SessionKey"), excludedSessionIds);
        }

        /// <summary>
        /// Resolves the machines (SID and session support) of the connections of a time range
        /// matching the filters.
        /// </summary>
        private Collection<object> GetConnectionMachines(string siteId, HistoricalSearchTimeRange timeRange, Collection<SearchCriterion<ConnectionField>> filters)
        {
            // The filter includes the time range as well as the criteria.
            string filter = ConnectionViewDynamicLinqHelper.GetFilterString(filters ?? new Collection<SearchCriterion<ConnectionField>>(), timeRange, this.sessionData.UtcOffset);
            // The select reaches through each connection's session to its machine's SID and its
            // delivery group's session support, typed as String and Int32?.
            string select = "New(" + CommonDynamicLinqHelper.GetFullExpressionForFieldName(new FieldAndTypeData { FieldName = "Session.Machine.Sid", TypeName = "String" }) + " as Sid, "
                + CommonDynamicLinqHelper.GetFullExpressionForFieldName(new FieldAndTypeData { FieldName = "Session.Machine.DesktopGroup.SessionSupport", TypeName = "Int32?" }) + " as SessionSupport)";
            // Both projected values are read back later by their alias names Sid and
            // SessionSupport.
            Collection<object> rows = this.connectorFactory.GetMonitoringService(siteId).Invoke(i => i.GetMachineSidsFromConnections(new DynamicQueryInput { Filter = filter, Select = select }));

            // A connection whose session has no machine any more reaches nothing.
            return new Collection<object>(rows.Where(r => GetRowValue(r, "Sid") != null).ToList());
        }

        /// <summary>
        /// Resolves the session keys of the connections of a time range matching the filters, less
        /// the excluded connections.
        /// </summary>
        private string[] GetConnectionSessionKeys(string siteId, HistoricalSearchTimeRange timeRange, Collection<SearchCriterion<ConnectionField>> filters, Collection<string> excludedConnectionIds)
        {
            string filter = ConnectionViewDynamicLinqHelper.GetFilterString(filters ?? new Collection<SearchCriterion<ConnectionField>>(), timeRange, this.sessionData.UtcOffset);
            // The select keeps each connection's id, for the exclusions, and its session key.
            string select = "New(Id as Id, " + CommonDynamicLinqHelper.GetFullExpressionForFieldName(new FieldAndTypeData { FieldName = "Session.SessionKey", TypeName = "Guid?" }) + " as SessionKey)";
            Collection<object> rows = this.connectorFactory.GetMonitoringService(siteId).Invoke(i => i.GetSessionKeysFromConnections(new DynamicQueryInput { Filter = filter, Select = select }));

            // A null exclusion list excludes nothing; ids match ignoring case.
            HashSet<string> excluded = new HashSet<string>(excludedConnectionIds ?? new Collection<string>(), StringComparer.OrdinalIgnoreCase);
            // Connections are excluded by their own id, then mapped to their session keys; a row
            // without an id is compared as an empty string.
            IEnumerable<string> keys = rows.Where(r => !excluded.Contains(GetRowValue(r, "Id") ?? string.Empty)).Select(r => GetRowValue(r, "SessionKey"));
            // No further exclusions: this call drops empty keys and collapses the repeated keys of
            // connections that share a session.
            return ExcludeIds(keys, null);
        }

        /// <summary>
        /// Resolves the keys of the sessions running on the given machines.
        /// </summary>
        private string[] GetMachinesSessionKeys(string siteId, string[] machineIds)
        {
            // An empty list is returned as is, without a broker call.
            if (machineIds.Length == 0)
            {
                return machineIds;
            }

            // The broker maps machine SIDs to the keys of their sessions; a null answer becomes an
            // empty array.
            string[] keys = this.connectorFactory.GetBroker(siteId).Invoke(i => i.GetSessionsKeysFromMachineSids(machineIds));
            return keys ?? new string[0];
        }

        /// <summary>
        /// Starts a power action on the machines through the broker, within a configuration log operation.
        /// </summary>
        private void InitiateBulkPowerAction(string siteId, string[] machineIds, PowerControlOperation operation)
        {
            // Nothing is logged or sent when no machine matches.
            if (machineIds.Length == 0)
            {
                Log.TraceMsg("XDConsoleDao: no machine matches, no power action {0} sent", operation);
                return;
            }

            // The broker action is found by the operation's name; Enum.Parse throws when
            // PowerAction has no member of that name.
            PowerAction action = (PowerAction)Enum.Parse(typeof(PowerAction), operation.ToString());
            string logKey;
            // Each operation picks its configuration log resource key; an operation with no key
            // throws ArgumentException.
            switch (operation)
            {
                case PowerControlOperation.Restart:
                    logKey = "logResetDesktop";
                    break;
                case PowerControlOperation.ForcedRestart:
                    logKey = "logForceRestartDesktop";
                    break;
                case PowerControlOperation.Shutdown:
                    logKey = "logShutdownDesktop";
                    break;
                case PowerControlOperation.ForcedShutdown:
                    logKey = "logForceShutdownDesktop";
                    break;
                case PowerControlOperation.Suspend:
                    logKey = "logSuspendDesktop";
                    break;
                case PowerControlOperation.Resume:
                    logKey = "logResumeDesktop";
                    break;
                case PowerControlOperation.Start:
                    logKey = "logStartDesktop";
                    break;
                default:
                    throw new ArgumentException(ErrorMessages.InvalidPowerOperationInput, "operation");
            }

            ConnectorWrapper<IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
            // The machines and action are captured by the lambda, which receives the logged
            // operation's id and passes it to the broker.
            this.RunLoggedOperation(siteId, logKey, "Machine", machineIds, loggingId => broker.Invoke(i => i.InitiatePowerAction(machineIds, action, loggingId)));
        }

        /// <summary>
        /// Sets the maintenance mode of the machines through the broker, within a configuration log operation.
        /// </summary>
        private void SetBulkMaintenanceMode(string siteId, string[] machineIds, bool inMaintenanceMode)
        {
            // An empty list changes nothing and writes no log entry.
            if (machineIds.Length == 0)
            {
                Log.TraceMsg("XDConsoleDao: no machine matches, maintenance mode left as it is");
                return;
            }

            ConnectorWrapper<IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
            // The log resource key follows the requested mode.
            string logKey = inMaintenanceMode ? "logEnableMaintenanceModeOnDesktops" : "logDisableMaintenanceModeOnDesktops";
            // The id of the logged operation is handed to the broker so its change is recorded
            // under it.
            this.RunLoggedOperation(siteId, logKey, "Machine", machineIds, loggingId => broker.Invoke(i => i.SetMaintenanceMode(machineIds, inMaintenanceMode, loggingId)));
        }

        /// <summary>
        /// Logs off or disconnects the sessions through the broker, within a configuration log operation.
        /// </summary>
        private void PerformBulkSessionControl(string siteId, string[] sessionKeys, SessionControlOperation operation)
        {
            // No session key means no broker call and no log entry.
            if (sessionKeys.Length == 0)
            {
                Log.TraceMsg("XDConsoleDao: no session matches, no {0} sent", operation);
                return;
            }

            ConnectorWrapper<IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);

            // Older brokers act on session uids, newer ones on keys: both are handed over.
            Broker.Session[] sessions = broker.Invoke(i => i.GetSessionsBySessionKeys(sessionKeys, new[] { "Uid", "SessionKey" }));
            // A null answer gives an empty uid array while the keys are still sent.
            long[] uids = (sessions ?? new Broker.Session[0]).Select(s => s.Uid).ToArray();

            // Unsupported operations were already refused by GetSessionControlOperationId in the
            // public methods; this switch refuses them again for any other caller.
            switch (operation)
            {
                case SessionControlOperation.LogOff:
                    this.RunLoggedOperation(siteId, "logLogOffUsersForSessions", "Session", sessionKeys, loggingId => broker.Invoke(i => i.LogOffSessions(sessionKeys, uids, loggingId)));
                    break;
                case SessionControlOperation.Disconnect:
                    this.RunLoggedOperation(siteId, "logDisconnectUsersForSessions", "Session", sessionKeys, loggingId => broker.Invoke(i => i.DisconnectSessions(sessionKeys, uids, loggingId)));
                    break;
                default:
                    throw new ArgumentException(ErrorMessages.InvalidSessionOperationInput, "operation");
            }
        }

        /// <summary>
        /// Sends a message to the sessions through the broker, within a configuration log operation.
        /// </summary>
        private void SendBulkMessage(string siteId, string[] sessionKeys, string subject, string message, string logKey)
        {
            // Nothing is sent or logged for an empty list.
            if (sessionKeys.Length == 0)
            {
                Log.TraceMsg("XDConsoleDao: no session matches, no message sent");
                return;
            }

            ConnectorWrapper<IBrokerConnector> broker = this.connectorFactory.GetBroker(siteId);
            // The log resource key is chosen by the caller, so the entry says whether sessions or
            // machines were targeted.
            this.RunLoggedOperation(siteId, logKey, "Session", sessionKeys, loggingId => broker.Invoke(i => i.SendMessageToSessions(sessionKeys, subject, message, loggingId)));
        }

        /// <summary>
        /// Runs an administrator action inside a high-level operation of the site's configuration
        /// log, handing the action the operation's id; the action is refused when the log is
        /// mandatory and the operation could not be started.
        /// </summary>
        private void RunLoggedOperation(string siteId, string resourceKey, string targetType, string[] targets, Action<Guid> action)
        {
            // The tracker opens the high-level operation on the site's configuration log, naming
            // the target type and the targets joined by commas; the using block disposes it on
            // every path.
            using (ConfigLoggingHighLevelOperationTracker tracker = new ConfigLoggingHighLevelOperationTracker(this.connectorFactory.GetConfigLogging(siteId), resourceKey, OperationType.AdminActivity, new[] { targetType }, null, string.Join(", ", targets)))
            {
                // When the operation could not be started and the tracker says not to continue,
                // the action is refused with the operation's text read in invariant culture.
                if (!tracker.ContinueOperation)
                {
                    throw new SourceUnavailableException(DataSource.CL, Properties.ConfigLoggingEventMessages.ResourceManager.GetString(resourceKey, CultureInfo.InvariantCulture));
                }

                // The action receives the id of the high-level operation.
                action(tracker.HighLevelOperation);
                // Set only after the action returns, so an action that throws leaves the operation
                // marked unsuccessful when the tracker is disposed.
                tracker.IsSuccessful = true;
            }
        }

        /// <summary>
        /// Searches the machine failures of one machine kind and counts all of them.
        /// </summary>
        private Collection<HistoricalMachineFailure> SearchHistoricalMachineFailures(string siteId, string machineId, string deliveryGroupId, long startTime, long endTime, string failureType, MachineType machineType,
            int offset, int limit, HistoricalMachineFailureField sortField, bool ascending, out int total)
        {
            // The site is checked for both public machine failure searches.
            this.GetKnownSite(siteId);
            DateTime start, end;
            // The time range must be non-negative and increasing.
            GetTimeRange(startTime, endTime, out start, out end);

            ConnectorWrapper<IMonitoringServiceConnector> monitoring = this.connectorFactory.GetMonitoringService(siteId);
            // Empty machine and delivery group ids are sent as null; the machine kind and sort
            // field are sent by enum name.
            Collection<HistoricalMachineFailure> failures = monitoring.Invoke(i => i.SearchHistoricalMachineFailures(EmptyToNull(machineId), EmptyToNull(deliveryGroupId), start, end, failureType, machineType.ToString(), offset, limit, sortField.ToString(), ascending));
            // The total uses the same filters without paging and is handed back through the out
            // parameter.
            total = monitoring.Invoke(i => i.GetNumberOfMatchingHistoricalMachineFailures(EmptyToNull(machineId), EmptyToNull(deliveryGroupId), start, end, failureType, machineType.ToString()));
            // A null answer becomes an empty collection, which the callers iterate without a null
            // check.
            return failures ?? new Collection<HistoricalMachineFailure>();
        }

        /// <summary>
        /// Copies the fields every machine failure has.
        /// </summary>
        private static void FillHistoricalMachineFailure(HistoricalMachineFailureData item, HistoricalMachineFailure failure)
        {
            item.Id = failure.Id;
            item.MachineName = failure.MachineName;
            item.DeliveryGroupName = failure.DeliveryGroupName;
            // A failure time that does not convert is stored as 0.
            item.FailureTime = DateTimeHelper.ConvertToEpochMilliseconds(DateTimeHelper.GetUtcDateTime(failure.FailureTime)) ?? 0;
            MachineFailureReason reason;
            // The reason is parsed by name, case ignored; text that does not parse leaves the
            // default.
            if (Enum.TryParse(failure.FailureReason, true, out reason))
            {
                item.FailureReason = reason;
            }
        }

        #endregion
    }
}
