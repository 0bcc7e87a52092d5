namespace Obrotro.Dmc.Connector.MonitoringService
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data.Services.Client;
    using System.Globalization;
    using System.Linq;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Monitoring.Repository;
    using Obrotro.Monitoring.Repository.Enums;
    using Obrotro.Monitoring.Repository.Methods;
    using Unity;
    using Unity.Injection;

    /// <summary>
    /// Connector class to invoke the Monitoring Service calls.
    /// </summary>
    public class MonitoringServiceConnector : IMonitoringServiceConnector
    {
        /// <summary>
        /// Format of the connector URI.
        /// </summary>
        private const string DEFAULT_SERVICE_ADDRESS_FORMAT = "{0}/{1}";

        /// <summary>
        /// User impersonator
        /// </summary>
        private readonly IUserImpersonator impersonator;

        /// <summary>
        /// Store the connector address.
        /// </summary>
        private readonly ConnectorAddress serviceAddress;

        /// <summary>
        /// Store the methods name space for connector URI.
        /// </summary>
        private readonly Uri methodsUri;

        /// <summary>
        /// Store the data name space for connector URI.
        /// </summary>
        private readonly Uri dataUri;

        /// <summary>
        /// Store the odata client.
        /// </summary>
        private IMonitorODataClient oDataClient;

        /// <summary>
        /// Maximum number of search results, read from the configuration.
        /// </summary>
        private static int NumberOfRecords;

        /// <summary>
        /// This runs once, before the first instance is created or any static member is used. So
        /// the values read and registered here are fixed for the lifetime of the program, not per
        /// connector.
        /// </summary>
        static MonitoringServiceConnector()
        {
            // 20 is the default handed to GetIntValue together with the key.
            NumberOfRecords = ConfigStore.GetIntValue("UI.GlobalSearchMaxResults", 20);
            // This maps IMonitorODataClient to MonitoringServiceClient ahead of the Resolve call
            // in the constructor. The empty InjectionConstructor makes Unity build
            // MonitoringServiceClient with its parameterless constructor.
            Dependencies.Default.RegisterType<IMonitorODataClient, MonitoringServiceClient>(new InjectionConstructor());
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MonitoringServiceConnector"/> class.
        /// </summary>
        /// <param name="address">The service address.</param>
        /// <param name="impersonator">The user impersonator.</param>
        public MonitoringServiceConnector(ConnectorAddress address, IUserImpersonator impersonator)
        {
            this.impersonator = impersonator;

            this.serviceAddress = address;

            // Both endpoints hang off the same base address: an Address of X gives X/methods and
            // X/data. A trailing slash in Address is kept, which gives X//methods. new Uri throws
            // UriFormatException when the text is not an absolute URI, so a bad address fails
            // here, at construction. A null address fails on the read of Address.
            this.methodsUri = new Uri(string.Format(CultureInfo.InvariantCulture, DEFAULT_SERVICE_ADDRESS_FORMAT, this.serviceAddress.Address, "methods"));
            this.dataUri = new Uri(string.Format(CultureInfo.InvariantCulture, DEFAULT_SERVICE_ADDRESS_FORMAT, this.serviceAddress.Address, "data"));
            // The client is fully configured here, before any query method can run, and every
            // query in this class goes through it.
            this.oDataClient = Dependencies.Current.Resolve<IMonitorODataClient>();
            this.oDataClient.MethodsUri = this.methodsUri;
            this.oDataClient.DataUri = this.dataUri;
            // The version is handed on as well, so the client works with the same version that
            // this class tests with IsVersionBelowArthur.
            this.oDataClient.Version = this.serviceAddress.Version;
            this.oDataClient.Impersonator = this.impersonator;
        }

        /// <summary>
        /// Gets the average logon breakdown.
        /// </summary>
        /// <param name="userSID">userSID argument.</param>
        /// <param name="deliveryGroupUid">deliveryGroupUid argument.</param>
        /// <param name="startTime"> The start time.</param>
        /// <param name="endTime">The end time.</param>
        /// <param name="userAverageLogOnBreakdown">userAverageLogOnBreakdown argument.</param>
        public void GetAverageLogOnBreakdown(string userSID, Guid deliveryGroupUid, DateTime startTime, DateTime? endTime, out IEnumerable<LogOnBreakdown> userAverageLogOnBreakdown)
        {
            // The client takes the times first and the user and group after, unlike this method's
            // own parameter order. Match arguments by name when changing either side.
            userAverageLogOnBreakdown = this.oDataClient.GetAverageLogOnBreakdown(startTime, endTime, userSID, deliveryGroupUid);
        }

        /// <summary>
        /// Gets LogonBreakdown.
        /// </summary>
        /// <param name="sessionId">Session id argument.</param>
        /// <param name="userSID">userSID argument.</param>
        /// <param name="deliveryGroupUid">deliveryGroupUid argument.</param>
        /// <param name="machineSid">machineSID argument.</param>
        /// <param name="sessionLogOnBreakDown">sessionLogOnBreakDown argument.</param>
        public void GetSessionLogOnBreakdown(string sessionId, string userSID, Guid deliveryGroupUid, string machineSid, out LogOnBreakdown sessionLogOnBreakDown)
        {
            // Below Arthur, the breakdown is looked up by user, delivery group and machine, and is
            // taken from the last session; sessionId is not used on that path. From Arthur on,
            // only sessionId is sent and the other three arguments are not used.
            if (VersionUtil.IsVersionBelowArthur(this.serviceAddress.Version))
            {
                // FirstOrDefault leaves the out value null when the service returns no rows, so
                // callers must handle a null breakdown on either path.
                sessionLogOnBreakDown = this.oDataClient.GetLastSessionLogOnBreakdown(userSID, deliveryGroupUid, machineSid).FirstOrDefault();
            }
            else
            {
                sessionLogOnBreakDown = this.oDataClient.GetSessionLogOnBreakdown(sessionId).FirstOrDefault();
            }

            return;
        }

        /// <summary>
        /// Gets the top three machine failures by specified type.
        /// </summary>
        /// <param name="isVDA">isVDA argument.</param>
        /// <param name="intervalInMin">Interval in minutes attribute.</param>
        /// <param name="numberOfIntervals">Number of intervals attribute.</param>
        /// <param name="machineFailureType">Machine failure type argument.</param>
        /// <returns>Returns the top machine failures.</returns>
        public IEnumerable<MachineFailureTrend> GetMachineFailuresDataLatest(bool isVDA, int intervalInMin, int numberOfIntervals, MachineFaultStateCode machineFailureType)
        {
            // The bool becomes a SessionSupportCode, and that code, like the failure type, is sent
            // as its integer value through Convert.ToInt32.
            SessionSupportCode sessionSupportedCode = isVDA ? SessionSupportCode.SingleSession : SessionSupportCode.MultiSession;

            return this.oDataClient.GetMachineFailuresByTypeLatest(intervalInMin, numberOfIntervals, Convert.ToInt32(machineFailureType, CultureInfo.InvariantCulture), Convert.ToInt32(sessionSupportedCode, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Gets the machine failure trend.
        /// </summary>
        /// <param name="isVDA">isVDA argument.</param>
        /// <param name="startDate">Start date argument.</param>
        /// <param name="endDate">End date argument.</param>
        /// <param name="intervalInMin">Interval in minutes attribute.</param>
        /// <param name="failureType">Failure type argument.</param>
        /// <returns>Returns the machine failure trend.</returns>
        public DataServiceCollection<TrendItem> GetMachineFailureTrend(bool isVDA, DateTime? startDate, DateTime? endDate, int intervalInMin, MachineFaultStateCode failureType)
        {
            SessionSupportCode sessionSupportedCode = isVDA ? SessionSupportCode.SingleSession : SessionSupportCode.MultiSession;

            return this.oDataClient.GetMachineFailureTrend(startDate, endDate, intervalInMin, Convert.ToInt32(failureType, CultureInfo.InvariantCulture), Convert.ToInt32(sessionSupportedCode, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Gets the machine failure trend latest.
        /// </summary>
        /// <param name="isVDA">isVDA argument.</param>
        /// <param name="intervalInMin">Interval in minutes attribute.</param>
        /// <param name="numberOfIntervals">Number of intervals attribute.</param>
        /// <param name="failureType">Failure type argument.</param>
        /// <returns>Returns the machine failure trend.</returns>
        public DataServiceCollection<TrendItem> GetMachineFailureTrendLatest(bool isVDA, int intervalInMin, int numberOfIntervals, MachineFaultStateCode failureType)
        {
            SessionSupportCode sessionSupportedCode = isVDA ? SessionSupportCode.SingleSession : SessionSupportCode.MultiSession;

            return this.oDataClient.GetMachineFailureTrendLatest(intervalInMin, numberOfIntervals, Convert.ToInt32(failureType, CultureInfo.InvariantCulture), Convert.ToInt32(sessionSupportedCode, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Gets the machine failure delivery group breakdown.
        /// </summary>
        /// <param name="isVDA">isVDA argument.</param>
        /// <param name="startDate">Start date argument.</param>
        /// <param name="endDate">End date argument.</param>
        /// <param name="intervalInMin">Interval in minutes attribute.</param>
        /// <param name="failureType">Failure type argument.</param>
        /// <returns>Returns the machine failure delivery group breakdown.</returns>
        public DataServiceCollection<DesktopGroupBreakdown> GetMachineFailureDeliveryGroupBreakdown(bool isVDA, DateTime? startDate, DateTime? endDate, int intervalInMin, MachineFaultStateCode failureType)
        {
            SessionSupportCode sessionSupportedCode = isVDA ? SessionSupportCode.SingleSession : SessionSupportCode.MultiSession;

            return this.oDataClient.GetMachineFailureDeliveryGroupBreakdown(startDate, endDate, intervalInMin, Convert.ToInt32(failureType, CultureInfo.InvariantCulture), Convert.ToInt32(sessionSupportedCode, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Gets the machine failure delivery group breakdown latest.
        /// </summary>
        /// <param name="isVDA">isVDA argument.</param>
        /// <param name="intervalInMin">Interval in minutes attribute.</param>
        /// <param name="numberOfIntervals">Number of intervals attribute.</param>
        /// <param name="failureType">Failure type argument.</param>
        /// <returns>Returns the machine failure delivery group breakdown.</returns>
        public DataServiceCollection<DesktopGroupBreakdown> GetMachineFailureDeliveryGroupBreakdownLatest(bool isVDA, int intervalInMin, int numberOfIntervals, MachineFaultStateCode failureType)
        {
            SessionSupportCode sessionSupportedCode = isVDA ? SessionSupportCode.SingleSession : SessionSupportCode.MultiSession;

            return this.oDataClient.GetMachineFailureDeliveryGroupBreakdownLatest(intervalInMin, numberOfIntervals, Convert.ToInt32(failureType, CultureInfo.InvariantCulture), Convert.ToInt32(sessionSupportedCode, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Gets the top three connection failures by specified type.
        /// </summary>
        /// <param name="intervalInMin">Interval in minutes attribute.</param>
        /// <param name="numberOfIntervals">Number of intervals attribute.</param>
        /// <returns>Returns the top connection failures.</returns>
        public IEnumerable<ConnectionFailureTrend> GetConnectionFailuresDataLatest(int intervalInMin, int numberOfIntervals)
        {
            return this.oDataClient.GetConnectionFailuresByTypeLatest(intervalInMin, numberOfIntervals, 0);
        }

        /// <summary>
        /// Gets the connection failure trend.
        /// </summary>
        /// <param name="failureType">Failure type argument.</param>
        /// <param name="startTime">Start time argument.</param>
        /// <param name="endTime">End time argument.</param>
        /// <param name="intervalInMin">Interval in minutes attribute.</param>
        /// <returns>Returns the connection failure trend.</returns>
        public DataServiceCollection<TrendItem> GetConnectionFailuresTrend(ConnectionFailureType failureType, DateTime startTime, DateTime? endTime, int intervalInMin)
        {
            return this.oDataClient.GetConnectionFailureTrend(startTime, endTime, intervalInMin, Convert.ToInt32(failureType, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Gets the connection failure trend latest.
        /// </summary>
        /// <param name="failureType">Failure type argument.</param>
        /// <param name="intervalInMin">Interval in minutes attribute.</param>
        /// <param name="numberOfIntervals">Number of intervals attribute.</param>
        /// <returns>Returns the connection failure trend.</returns>
        public DataServiceCollection<TrendItem> GetConnectionFailuresTrendLatest(ConnectionFailureType failureType, int intervalInMin, int numberOfIntervals)
        {
            return this.oDataClient.GetConnectionFailureTrendLatest(intervalInMin, numberOfIntervals, Convert.ToInt32(failureType, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Gets the connection failure delivery group breakdown latest.
        /// </summary>
        /// <param name="failureType">Failure type argument.</param>
        /// <param name="intervalInMin">Interval in minutes attribute.</param>
        /// <param name="numberOfIntervals">Number of intervals attribute.</param>
        /// <returns>Returns the connection failure delivery group breakdown.</returns>
        public DataServiceCollection<DesktopGroupBreakdown> GetConnectionFailureDeliveryGroupBreakdownLatest(ConnectionFailureType failureType, int intervalInMin, int numberOfIntervals)
        {
            return this.oDataClient.GetConnectionFailureDeliveryGroupBreakdownLatest(intervalInMin, numberOfIntervals, Convert.ToInt32(failureType, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Gets the connected sessions data.
        /// </summary>
        /// <param name="startTime">Start time attribute.</param>
        /// <param name="endTime">End time attribute.</param>
        /// <param name="intervalInMin">Interval in minutes argument.</param>
        /// <returns>Returns the connected sessions data.</returns>
        public IEnumerable<TrendItem> GetConnectedSessionsData(DateTime startTime, DateTime? endTime, int intervalInMin)
        {
            return this.oDataClient.GetConcurrentSessionsTrend(startTime, endTime, intervalInMin);
        }

        /// <summary>
        /// Gets the connected sessions data latest.
        /// </summary>
        /// <param name="intervalInMin">Interval in minutes attribute.</param>
        /// <param name="numberOfIntervals">Number of intervals attribute.</param>
        /// <returns>Gets the connected sessions data.</returns>
        public IEnumerable<TrendItem> GetConnectedSessionsDataLatest(int intervalInMin, int numberOfIntervals)
        {
            return this.oDataClient.GetConcurrentSessionsTrendLatest(intervalInMin, numberOfIntervals);
        }

        /// <summary>
        /// Gets the machine failure list.
        /// </summary>
        /// <param name="dynamicQueryInput">DynamicQueryInput object.</param>
        /// <returns>Machine failure list.</returns>
        public Collection<object> SearchMachines(Common.Utilities.DynamicQueryInput dynamicQueryInput)
        {
            // Only services at Arthur or later get the MachineRole clause; older services receive
            // the filter unchanged. The clause begins with "and", so it reads as a continuation of
            // the filter already held in dynamicQueryInput.
            if (!VersionUtil.IsVersionBelowArthur(this.serviceAddress.Version))
            {
                // ToString("d") writes the enum's numeric value, so the service compares
                // MachineRole against a number rather than the name Vda. The caller's own object
                // is handed to AppendFilter, not a copy, so the caller sees whatever AppendFilter
                // does to it.
                dynamicQueryInput.AppendFilter("and MachineRole == " + MachineRole.Vda.ToString("d"));
            }

            return this.oDataClient.SearchMachines(dynamicQueryInput);
        }

        /// <summary>
        /// Gets the list of all delivery groups.
        /// </summary>
        /// <returns>Collection of delivery groups with ID and name.</returns>
        public Collection<object> GetAllDeliveryGroups()
        {
            return this.oDataClient.GetAllDeliveryGroups();
        }

        /// <summary>
        /// Gets the list of machines serving in a delivery group from delivery group id.
        /// </summary>
        /// <param name="deliveryGroupId">The delivery group id.</param>
        /// <returns>List of machines serving in a delivery group.</returns>
        public Collection<object> GetMachinesInDeliveryGroup(Guid deliveryGroupId)
        {
            return this.oDataClient.GetMachinesInDeliveryGroup(deliveryGroupId);
        }

        /// <summary>
        /// Gets latest session id, if any, based on sid of user, machine and delivery group.
        /// </summary>
        /// <param name="userSid">The sid of the user to whom the session belongs.</param>
        /// <param name="machineSid">The sid of the desktop to which the session is connected.</param>
        /// <param name="deliveryGroupName">The name of the delivery group of the desktop.</param>
        /// <returns>An object containing the session details.</returns>
        public object GetLatestSessionInfo(string userSid, string machineSid, string deliveryGroupName)
        {
            return this.oDataClient.GetLatestSessionInfo(userSid, machineSid, deliveryGroupName);
        }

        /// <summary>
        /// Gets number of matching machines.
        /// </summary>
        /// <param name="dynamicQueryInput">DynamicQueryInput object.</param>
        /// <returns>Total number of matching machines.</returns>
        public int GetNumberOfMatchingMachines(Common.Utilities.DynamicQueryInput dynamicQueryInput)
        {
            // This appends the same clause as SearchMachines, so for the same input the count
            // agrees with the rows that search returns.
            if (!VersionUtil.IsVersionBelowArthur(this.serviceAddress.Version))
            {
                dynamicQueryInput.AppendFilter("and MachineRole == " + MachineRole.Vda.ToString("d"));
            }

            return this.oDataClient.GetNumberOfMatchingMachines(dynamicQueryInput);
        }

        /// <summary>
        /// Gets the list of sessions.
        /// </summary>
        /// <param name="dynamicQueryInput">DynamicQueryInput object.</param>
        /// <returns>List of sessions.</returns>
        public Collection<object> SearchSessions(Common.Utilities.DynamicQueryInput dynamicQueryInput)
        {
            return this.oDataClient.SearchSessions(dynamicQueryInput);
        }

        /// <summary>
        /// Gets the number of matching session.
        /// </summary>
        /// <param name="dynamicQueryInput">DynamicQueryInput object.</param>
        /// <returns>Total number of matching sessions.</returns>
        public int GetNumberOfMatchingSessions(Common.Utilities.DynamicQueryInput dynamicQueryInput)
        {
            return this.oDataClient.GetNumberOfMatchingSessions(dynamicQueryInput);
        }

        /// <summary>
        /// Gets the list of connections.
        /// </summary>
        /// <param name="dynamicQueryInput">DynamicQueryInput object.</param>
        /// <returns>List of connections.</returns>
        public Collection<object> SearchConnections(Common.Utilities.DynamicQueryInput dynamicQueryInput)
        {
            return this.oDataClient.SearchConnections(dynamicQueryInput);
        }

        /// <summary>
        /// Gets the number of matching connection.
        /// </summary>
        /// <param name="dynamicQueryInput">DynamicQueryInput object.</param>
        /// <returns>Total number of matching connections.</returns>
        public int GetNumberOfMatchingConnections(Common.Utilities.DynamicQueryInput dynamicQueryInput)
        {
            return this.oDataClient.GetNumberOfMatchingConnections(dynamicQueryInput);
        }

        /// <summary>
        /// Gets the list of sids of machines.
        /// </summary>
        /// <param name="dynamicQueryInput">DynamicQueryInput object.</param>
        /// <returns>List of sids of machines.</returns>
        public Collection<object> GetMachineSidsFromMachines(Common.Utilities.DynamicQueryInput dynamicQueryInput)
        {
            // This appends the same clause as SearchMachines, so these sids stay in line with the
            // machine search.
            if (!VersionUtil.IsVersionBelowArthur(this.serviceAddress.Version))
            {
                dynamicQueryInput.AppendFilter("and MachineRole == " + MachineRole.Vda.ToString("d"));
            }

            return this.oDataClient.GetMachineSidsFromMachines(dynamicQueryInput);
        }

        /// <summary>
        /// Gets the list of sids of machines.
        /// </summary>
        /// <param name="dynamicQueryInput">DynamicQueryInput object.</param>
        /// <returns>List of sids of machines.</returns>
        public Collection<object> GetMachineSidsFromConnections(Common.Utilities.DynamicQueryInput dynamicQueryInput)
        {
            // Connections reach their machine through the session, so the role is tested on
            // Session.Machine.MachineRole rather than on a field of the connection itself.
            if (!VersionUtil.IsVersionBelowArthur(this.serviceAddress.Version))
            {
                dynamicQueryInput.AppendFilter("and Session.Machine.MachineRole == " + MachineRole.Vda.ToString("d"));
            }

            return this.oDataClient.GetMachineSidsFromConnections(dynamicQueryInput);
        }

        /// <summary>
        /// Gets the list of unique session keys from sessions.
        /// </summary>
        /// <param name="dynamicQueryInput">DynamicQueryInput object.</param>
        /// <returns>List of session keys from sessions.</returns>
        public Collection<object> GetSessionKeysFromSessions(Common.Utilities.DynamicQueryInput dynamicQueryInput)
        {
            return this.oDataClient.GetSessionKeysFromSessions(dynamicQueryInput);
        }

        /// <summary>
        /// Gets the list of unique session keys from connections.
        /// </summary>
        /// <param name="dynamicQueryInput">DynamicQueryInput object.</param>
        /// <returns>List of session keys from connections.</returns>
        public Collection<object> GetSessionKeysFromConnections(Common.Utilities.DynamicQueryInput dynamicQueryInput)
        {
            return this.oDataClient.GetSessionKeysFromConnections(dynamicQueryInput);
        }

        /// <summary>
        /// Gets the Logon Duration trend.
        /// </summary>
        /// <param name="startTime">Start time attribute.</param>
        /// <param name="endTime">End time attribute.</param>
        /// <param name="intervalInMin">Interval in minutes attribute.</param>
        /// <returns>Returns the Logon Duration trend.</returns>
        public IEnumerable<TrendItem> GetLogOnDurationTrend(DateTime startTime, DateTime? endTime, int intervalInMin)
        {
            return this.oDataClient.GetLogOnDurationTrend(startTime, endTime, intervalInMin);
        }

        /// <summary>
        /// Gets the Logon Duration trend latest.
        /// </summary>
        /// <param name="intervalInMin">Interval in minutes attribute.</param>
        /// <param name="numberOfIntervals">Number of intervals attribute.</param>
        /// <returns>Gets the Logon Duration trend.</returns>
        public IEnumerable<TrendItem> GetLogOnDurationTrendLatest(int intervalInMin, int numberOfIntervals)
        {
            return this.oDataClient.GetLogOnDurationTrendLatest(intervalInMin, numberOfIntervals);
        }

        /// <summary>
        /// Gets the Logon Count trend.
        /// </summary>
        /// <param name="startTime">Start time attribute.</param>
        /// <param name="endTime">End time attribute.</param>
        /// <param name="intervalInMin">Interval in minutes attribute.</param>
        /// <returns>Returns the Logon Count trend.</returns>
        public IEnumerable<TrendItem> GetLogOnCountTrend(DateTime startTime, DateTime? endTime, int intervalInMin)
        {
            return this.oDataClient.GetLogOnCountTrend(startTime, endTime, intervalInMin);
        }

        /// <summary>
        /// Gets the Logon Count trend latest.
        /// </summary>
        /// <param name="intervalInMin">Interval in minutes attribute.</param>
        /// <param name="numberOfIntervals">Number of intervals attribute.</param>
        /// <returns>Gets the Logon Count trend.</returns>
        public IEnumerable<TrendItem> GetLogOnCountTrendLatest(int intervalInMin, int numberOfIntervals)
        {
            return this.oDataClient.GetLogOnCountTrendLatest(intervalInMin, numberOfIntervals);
        }

        /// <summary>
        /// Gets a grid data for session summary.
        /// </summary>
        /// <param name="startDate"> The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="deliveryGroupsFilter">Filter delivery groups id separated with comma argument.</param>
        /// <param name="connectionStateFilter">Fetch the summary for a specific connection state.</param>
        /// <param name="sessionSupportFilter">VDA/Non VDA indicator.</param>
        /// <param name="skip">Returns the results after skipping this number.</param>
        /// <param name="take">Returns the number of results.</param>
        /// <param name="sortfield">Sortfield to sort on.</param>
        /// <param name="ascending">Determines the sort order of the result set.</param>
        /// <param name="totalCount">Total number  of records argument.</param>
        /// <returns>Session summary.</returns>
        public IEnumerable<SessionSummary> GetSessionSummary(DateTime startDate, DateTime? endDate, string deliveryGroupsFilter, string sessionSupportFilter, string connectionStateFilter, int skip, int take, string sortfield, bool ascending, out long totalCount)
        {
            // The filters go to the client in signature order, session support before connection
            // state, which is not the order the parameter docs list them in. totalCount is filled
            // by the client call.
            return this.oDataClient.GetSessionSummary(startDate, endDate, deliveryGroupsFilter, sessionSupportFilter, connectionStateFilter, skip, take, sortfield, ascending, out totalCount);
        }

        /// <summary>
        /// Gets the sessions trend.
        /// </summary>
        /// <param name="deliveryGroupsFilter">Filter delivery groups id separated with comma argument.</param>
        /// <param name="startDate">The start date argument.</param>
        /// <param name="endDate">The end date argument.</param>
        /// <param name="intervalInMin">The interval in minutes argument.</param>
        /// <param name="connectedTrend">Gets the connected trend result.</param>
        /// <param name="disconnectedTrend">Gets the disconnected trend result.</param>
        /// <param name="concurrentTrend">Gets the concurrent trend result.</param>
        public void GetSessionsTrend(string deliveryGroupsFilter, DateTime startDate, DateTime? endDate, int intervalInMin, out IEnumerable<TrendItem> connectedTrend, out IEnumerable<TrendItem>disconnectedTrend, out IEnumerable<TrendItem>concurrentTrend)
        {
            // These are three separate service calls, one per trend, sharing the group filter,
            // range and interval. The connection state is sent as the decimal text of the enum's
            // integer value. The third call differs from the first two only in its last argument.
            connectedTrend = this.oDataClient.GetSessionsTrend(deliveryGroupsFilter, startDate, endDate, intervalInMin, string.Empty, Convert.ToInt32(ConnectionState.Connected).ToString());
            disconnectedTrend = this.oDataClient.GetSessionsTrend(deliveryGroupsFilter, startDate, endDate, intervalInMin, string.Empty, Convert.ToInt32(ConnectionState.Disconnected).ToString());
            concurrentTrend = this.oDataClient.GetSessionsTrend(deliveryGroupsFilter, startDate, endDate, intervalInMin, string.Empty, string.Empty);
        }

        /// <summary>
        /// Gets the connection failures trend.
        /// </summary>
        /// <param name="connectionFailureTypeFilter">Filter connection failure type argument.</param>
        /// <param name="deliveryGroupsFilter">Filter delivery groups id separated with comma argument.</param>
        /// <param name="sessionSupportFilter">VDA/Non VDA indicator.</param>
        /// <param name="startDate">Start date argument.</param>
        /// <param name="endDate">End date argument.</param>
        /// <param name="intervalInMin">Interval in minutes argument.</param>
        /// <returns>Gets the connection failure trend result.</returns>
        public IEnumerable<TrendItem> GetConnectionFailuresTrendFiltered(string connectionFailureTypeFilter, string deliveryGroupsFilter, string sessionSupportFilter, DateTime startDate, DateTime? endDate, int intervalInMin)
        {
            return this.oDataClient.GetConnectionFailuresTrendFiltered(connectionFailureTypeFilter, deliveryGroupsFilter, sessionSupportFilter, startDate, endDate, intervalInMin);
        }

        /// <summary>
        /// Gets the trend of machine failures.
        /// </summary>
        /// <param name="machineFailureTypeFilter">Filter machine failure type id separated with comma argument.</param>
        /// <param name="deliveryGroupsFilter">Filter delivery groups id separated with comma argument.</param>
        /// <param name="sessionSupportFilter">VDA/Non VDA indicator.</param>
        /// <param name="startDate">Start date argument.</param>
        /// <param name="endDate">End date argument.</param>
        /// <param name="intervalInMin">Interval in minutes argument.</param>
        /// <returns>Gets the machine failure trend result.</returns>
        public IEnumerable<TrendItem> GetMachineFailuresTrendFiltered(string machineFailureTypeFilter, string deliveryGroupsFilter, string sessionSupportFilter, DateTime startDate, DateTime? endDate, int intervalInMin)
        {
            return this.oDataClient.GetMachineFailuresTrendFiltered(machineFailureTypeFilter, deliveryGroupsFilter, sessionSupportFilter, startDate, endDate, intervalInMin);
        }

        /// <summary>
        /// Gets the Logon duration details trend.
        /// </summary>
        /// <param name="deliveryGroupsFilter">Filter delivery groups id separated with comma argument.</param>
        /// <param name="startDate">Start date argument.</param>
        /// <param name="endDate">End date argument.</param>
        /// <param name="intervalInMin">Interval in minutes argument.</param>
        /// <returns>Gets the Logon duration details trend.</returns>
        public IEnumerable<LogOnDurationTrendItem> GetLogonDurationDetailsTrend(string deliveryGroupsFilter, DateTime startDate, DateTime? endDate, int intervalInMin)
        {
            return this.oDataClient.GetLogonDurationDetailsTrend(deliveryGroupsFilter, startDate, endDate, intervalInMin);
        }

        /// <summary>
        /// Gets the logon duration average trend.
        /// </summary>
        /// <param name="deliveryGroupsFilter">Filter delivery groups id separated with comma argument.</param>
        /// <param name="startDate">Start date argument.</param>
        /// <param name="endDate">End date argument.</param>
        /// <param name="groupByInterval">Group by interval argument.</param>
        /// <returns>Gets the logon duration average trend.</returns>
        public IEnumerable<GroupedLogOnDurationTrendItem> GetLogOnDurationAverageTrend(string deliveryGroupsFilter, DateTime startDate, DateTime? endDate, int groupByInterval)
        {
            return this.oDataClient.GetLogOnDurationAverageTrend(deliveryGroupsFilter, startDate, endDate, groupByInterval);
        }

        /// <summary>
        /// Gets the logon count trend filtered.
        /// </summary>
        /// <param name="deliveryGroupsFilter">Filter delivery groups id separated with comma argument.</param>
        /// <param name="startDate">Start date argument.</param>
        /// <param name="endDate">End date argument.</param>
        /// <param name="intervalInMin">Interval in minutes argument.</param>
        /// <returns>Get the logon count trend result.</returns>
        public IEnumerable<TrendItem> GetLogonCountTrendFiltered(string deliveryGroupsFilter, DateTime startDate, DateTime? endDate, int intervalInMin)
        {
            return this.oDataClient.GetLogonCountTrendFiltered(deliveryGroupsFilter, startDate, endDate, intervalInMin);
        }

        /// <summary>
        /// Gets the effective load index trend data.
        /// </summary>
        /// <param name="startDate">Start date argument.</param>
        /// <param name="endDate">End date argument.</param>
        /// <param name="intervalInMin">Interval in minutes argument.</param>
        /// <param name="deliveryGroupsFilter">Filter delivery groups id separated with comma argument.</param>
        /// <param name="machineSidFilter">Filter machine sid separated with comma argument.</param>
        /// <returns>Gets the effective load index trend data.</returns>
        public IEnumerable<LoadIndexTrendItem> GetEffectiveLoadIndexTrend(DateTime startDate, DateTime? endDate, int intervalInMin, string deliveryGroupsFilter, string machineSidFilter)
        {
            return this.oDataClient.GetEffectiveLoadIndexTrend(startDate, endDate, intervalInMin, deliveryGroupsFilter, machineSidFilter);
        }

        /// <summary>
        /// Gets the connected users trend.
        /// </summary>
        /// <param name="startDate">Start date argument.</param>
        /// <param name="endDate">End date argument.</param>
        /// <param name="intervalInMin">Interval in minutes argument.</param>
        /// <param name="deliveryGroupsFilter">Filter delivery groups id separated with comma argument.</param>
        /// <param name="machineSidFilter">Filter machine sid id separated with comma argument.</param>
        /// <param name="sessionSupportFilter">VDA/Non VDA indicator.</param>
        /// <returns>Gets the connected users trend.</returns>
        public IEnumerable<TrendItem> GetConnectedUsersTrend(DateTime startDate, DateTime? endDate, int intervalInMin, string deliveryGroupsFilter, string machineSidFilter, string sessionSupportFilter)
        {
            return this.oDataClient.GetConnectedUsersTrend(startDate, endDate, intervalInMin, deliveryGroupsFilter, machineSidFilter, sessionSupportFilter);
        }

        /// <summary>
        /// Gets the average log on duration.
        /// </summary>
        /// <param name="startDate">Start date.</param>
        /// <param name="endDate">End date.</param>
        /// <returns>The average log on duration.</returns>
        public double GetAverageLogOnDuration(DateTime startDate,  DateTime? endDate)
        {
            return this.oDataClient.GetAverageLogOnDuration(startDate, endDate);
        }

        /// <summary>
        /// Gets the average log on duration latest.
        /// </summary>
        /// <param name="intervalInMin">Interval in minutes attribute.</param>
        /// <param name="numberOfIntervals">Number of intervals attribute.</param>
        /// <returns>Returns the Logon Duration trend.</returns>
        public double GetAverageLogOnDurationLatest(int intervalInMin, int numberOfIntervals)
        {
            return this.oDataClient.GetAverageLogOnDurationLatest(intervalInMin, numberOfIntervals);
        }

        /// <summary>
        /// Gets the hotfixes for the machine.
        /// </summary>
        /// <param name="machineSid">The machine sid.</param>
        /// <returns>List of hotfixes on the machine.</returns>
        public Collection<object> GetMachineHotfixesData(string machineSid)
        {
            Collection<object> hotfixes = new Collection<object>();

            // Below Arthur, no query is sent and the empty collection created above is returned,
            // never null, so callers can enumerate the result directly.
            if (!VersionUtil.IsVersionBelowArthur(this.serviceAddress.Version))
            {
                // The sid sits inside double quotes in the filter text, so it goes through
                // SanitizeSid first. A raw quote in the sid would end the literal early and change
                // the rest of the expression. Only rows whose CurrentState is true are kept.
                string filterString = string.Format(CultureInfo.CurrentCulture, "Machine.Sid == \"{0}\" and Machine.MachineRole == 0 and CurrentState == true", SanitizeSid(machineSid));
                // The names after "as" become the property names of the returned rows, and callers
                // read them by those names. For example, the Hotfix.Article value arrives as
                // KBArticleURL.
                string selectString = string.Format(CultureInfo.CurrentCulture, "New(Hotfix.Id as HotfixId, Hotfix.ComponentName as ComponentName, Hotfix.ComponentVersion as ComponentVersion ,Hotfix.Name as HotfixName, Hotfix.Filename as HotfixFileName, Hotfix.Article as KBArticleURL,Hotfix.CreatedDate as EffectiveDate, Hotfix.ArticleName as KBArticleName)");
                // Rows come back sorted by hotfix name, ascending.
                string orderByString = string.Format(CultureInfo.CurrentCulture, "Hotfix.Name asc");

                DynamicQueryInput dynamicQueryInput = new DynamicQueryInput() { Filter = filterString, Select = selectString, Orderby = orderByString };
                hotfixes = this.oDataClient.GetMachineHotfixesData(dynamicQueryInput);
            }

            return hotfixes;
        }

        /// <summary>
        /// Gets the hotfix list for the machine.
        /// </summary>
        /// <param name="machineSid">The machine sid.</param>
        /// <returns>List of hotfix names on the machine.</returns>
        public Collection<object> GetMachineHotfixList(string machineSid)
        {
            Collection<object> hotfixes = new Collection<object>();

            // Below Arthur, no query is sent and the empty collection is returned, as in
            // GetMachineHotfixesData.
            if (!VersionUtil.IsVersionBelowArthur(this.serviceAddress.Version))
            {
                // This uses the same filter as GetMachineHotfixesData and only the projection
                // differs. Keep the two filters in step, or the list and the detail view will
                // disagree about which hotfixes a machine has.
                string filterString = string.Format(CultureInfo.CurrentCulture, "Machine.Sid == \"{0}\" and Machine.MachineRole == 0 and CurrentState == true", SanitizeSid(machineSid));
                string selectString = string.Format(CultureInfo.CurrentCulture, "New(Hotfix.Name as HotfixName)");
                string orderByString = string.Format(CultureInfo.CurrentCulture, "Hotfix.Name asc");

                DynamicQueryInput dynamicQueryInput = new DynamicQueryInput() { Filter = filterString, Select = selectString, Orderby = orderByString };
                hotfixes = this.oDataClient.GetMachineHotfixesData(dynamicQueryInput);
            }

            return hotfixes;
        }

        /// <summary>
        /// Enables or disables service features for hotfix based on connected site db version.
        /// </summary>
        /// <returns>Returns true if hotfix feature is supported and false otherwise.</returns>    
        public bool IsHotfixFeatureSupported()
        {
            // This is the same version test that gates the hotfix queries, so the feature is
            // reported as supported exactly when those methods send a query.
            if (!VersionUtil.IsVersionBelowArthur(this.serviceAddress.Version))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Access the anonymous field for the connected site db version and disables/hides other places where anonymous field is not supported.
        /// </summary>
        /// <returns>Returns true if anonymous field is supported for service database and false otherwise.</returns>
        public bool IsAnonymousFieldSupported()
        {
            // This returns true from Arthur on and false below it, using the same test as the
            // MachineRole and hotfix branches.
            if (!VersionUtil.IsVersionBelowArthur(this.serviceAddress.Version))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the session list based on the provided filters.
        /// </summary>
        /// <param name="userSid">The user SID.</param>
        /// <param name="deliveryGroupId">Specifies the delivery group ID.</param>
        /// <param name="startDate">Specifies the start date.</param>
        /// <param name="endDate">Specifies the end date.</param>
        /// <param name="offset">Specifies the record offset.</param>
        /// <param name="limit">Specifies the number of records.</param>
        /// <param name="sortField">Specifies the sort field name.</param>
        /// <param name="isAscending">Specifies the sort order.</param>
        /// <returns>
        /// Returns a list of seasson objects.
        /// </returns>
        public Collection<HistoricalSession> SearchHistoricalSessions(string userSid, string deliveryGroupId, DateTime startDate, DateTime endDate, int offset, int limit, string sortField, bool isAscending)
        {
            return this.oDataClient.SearchHistoricalSessions(userSid, deliveryGroupId, startDate, endDate, offset, limit, sortField, isAscending);
        }

        /// <summary>
        /// Gets the number of matching session based on the provided filters.
        /// </summary>
        /// <param name="userSid">The user SID.</param>
        /// <param name="deliveryGroupId">Specifies the delivery group ID.</param>
        /// <param name="startDate">Specifies the start date.</param>
        /// <param name="endDate">Specifies the end date.</param>
        /// <returns>
        /// Returns a the number of matiching sessions.
        /// </returns>
        public int GetNumberOfMatchingHistoricalSessions(string userSid, string deliveryGroupId, DateTime startDate, DateTime endDate)
        {
            return this.oDataClient.GetNumberOfMatchingHistoricalSessions(userSid, deliveryGroupId, startDate, endDate);
        }

        /// <summary>
        /// Gets the connection failure list based on the provided filters.
        /// </summary>
        /// <param name="userSid">The user SID.</param>
        /// <param name="deliveryGroupId">Specifies the delivery group ID.</param>
        /// <param name="startDate">Specifies the start date.</param>
            /// <param name="endDate">Specifies the end date.</param>
        /// <param name="failureType">Specifies the failure type.</param>
        /// <param name="machineType">Specifies the machine type.</param>
        /// <param name="offset">Specifies the record offset.</param>
        /// <param name="limit">Specifies the number of records.</param>
        /// <param name="sortField">Specifies the sort field name.</param>
        /// <param name="isAscending">Specifies the sort order.</param>
        /// <returns>
        /// Returns a list of connection failure objects.
        /// </returns>
        public Collection<HistoricalConnectionFailure> SearchHistoricalConnectionFailures(string userSid, string deliveryGroupId, DateTime startDate, DateTime endDate, string failureType, string machineType, int offset, int limit, string sortField, bool isAscending)
        {
            return this.oDataClient.SearchHistoricalConnectionFailures(userSid, deliveryGroupId, startDate, endDate, failureType, machineType, offset, limit, sortField, isAscending);
        }

        /// <summary>
        /// Gets the number of matching Connection Failures based on the provided filters.
        /// </summary>
        /// <param name="userSid">The user SID.</param>
        /// <param name="deliveryGroupId">Specifies the delivery group ID.</param>
        /// <param name="startDate">Specifies the start date.</param>
            /// <param name="endDate">Specifies the end date.</param>
        /// <param name="failureType">Specifies the failure type.</param>
        /// <param name="machineType">Specifies the machine type.</param>
        /// <returns>
        /// Returns a the number of matiching connection failures.
        /// </returns>
        public int GetNumberOfMatchingHistoricalConnectionFailures(string userSid, string deliveryGroupId, DateTime startDate, DateTime endDate, string failureType, string machineType)
        {
            return this.oDataClient.GetNumberOfMatchingHistoricalConnectionFailures(userSid, deliveryGroupId, startDate, endDate, failureType, machineType);
        }

        /// <summary>
        /// Gets the machine failure list based on the provided filters.
        /// </summary>
        /// <param name="machineId">The Machine ID.</param>
        /// <param name="deliveryGroupId">Specifies the delivery group ID.</param>
        /// <param name="startDate">Specifies the start date.</param>
            /// <param name="endDate">Specifies the end date.</param>
        /// <param name="failureType">Specifies the failure type.</param>
        /// <param name="machineType">Specifies the machine type.</param>
        /// <param name="offset">Specifies the record offset.</param>
        /// <param name="limit">Specifies the number of records.</param>
        /// <param name="sortField">Specifies the sort field name.</param>
        /// <param name="isAscending">Specifies the sort order.</param>
        /// <returns>
        /// Returns a list of machine failure objects.
        /// </returns>
        public Collection<HistoricalMachineFailure> SearchHistoricalMachineFailures(string machineId, string deliveryGroupId, DateTime startDate, DateTime endDate, string failureType, string machineType, int offset, int limit, string sortField, bool isAscending)
        {
            return this.oDataClient.SearchHistoricalMachineFailures(machineId, deliveryGroupId, startDate, endDate, failureType, machineType, offset, limit, sortField, isAscending);
        }

        /// <summary>
        /// Gets the number of matching machine failures based on the provided filters.
        /// </summary>
        /// <param name="machineId">The Machine ID.</param>
        /// <param name="deliveryGroupId">Specifies the delivery group ID.</param>
        /// <param name="startDate">Specifies the start date.</param>
            /// <param name="endDate">Specifies the end date.</param>
        /// <param name="failureType">Specifies the failure type.</param>
        /// <param name="machineType">Specifies the machine type.</param>
        /// <returns>
        /// Returns a the number of matiching machine failures.
        /// </returns>
        public int GetNumberOfMatchingHistoricalMachineFailures(string machineId, string deliveryGroupId, DateTime startDate, DateTime endDate, string failureType, string machineType)
        {
            return this.oDataClient.GetNumberOfMatchingHistoricalMachineFailures(machineId, deliveryGroupId, startDate, endDate, failureType, machineType);
        }

        /// <summary>
        /// Gets the list of a machines availability based on the token provided.
        /// </summary>
        /// <param name="sessionSupportFilter">Machine supported or not.</param>
        /// <param name="token">Characters with which the machine should start.</param>
        /// <param name="limit">Specifies the number of records.</param>
        /// <returns>
        /// Returns a list of HistoricalMachine objects..
        /// </returns>
        public Collection<HistoricalMachine> SearchSiteMachines(int sessionSupportFilter, string token, int limit)
        {
            return this.oDataClient.SearchSiteMachines(sessionSupportFilter, token, limit);
        }

        /// <summary>
        /// Get the count of applications used over peak period from start to end.
        /// </summary>
        /// <param name="startDate">The start of the period.</param>
        /// <param name="endDate">The end of the period.</param>
        /// <param name="deliveryGroupsFilter">Filter delivery groups id separated with comma argument.</param>
        /// <param name="intervalInMin">Interval in minutes argument.</param>
        /// <returns>Returns HostedAppsUsageTrendItemData.</returns>
        public IEnumerable<HostedAppsUsageTrendItemData> GetApplicationUsageCountTrend(DateTime startDate, DateTime endDate, string deliveryGroupsFilter, int intervalInMin)
        {
            // A null result from the client is passed on as null, not as an empty sequence, so
            // callers need a null check. The mapping is deferred and runs again each time the
            // result is enumerated.
            IEnumerable<TrendItem> applicationUsageCountTrend = this.oDataClient.GetApplicationUsageCountTrend(startDate, endDate, deliveryGroupsFilter, intervalInMin);
            if (applicationUsageCountTrend == null)
            {
                return null;
            }

            // Value is copied into MaxConcurrentAppsInstances as is, with no conversion or
            // rounding.
            return applicationUsageCountTrend.Select(trendItem => new HostedAppsUsageTrendItemData { Date = trendItem.Date, MaxConcurrentAppsInstances = trendItem.Value });
        }

        /// <summary>
        /// Get hosted application usage from start to end.
        /// </summary>
        /// <param name="startDate">The start of the period.</param>
        /// <param name="endDate">The end of the period.</param>
        /// <param name="deliveryGroupsFilter">Filter delivery groups id separated with comma argument.</param>
        /// <param name="intervalInMin">Interval in minutes argument.</param>
        /// <param name="skip">Returns the results after skipping this number.</param>
        /// <param name="take">Returns the number of results.</param>
        /// <param name="sortfield">Sortfield to sort on.</param>
        /// <param name="ascending">Determines the sort order of the result set.</param>
        /// <returns>Returns HostedApplicationUsageData.</returns>
        public IEnumerable<HostedApplicationUsageData> GetHostedApplicationUsage(DateTime startDate, DateTime endDate, string deliveryGroupsFilter, int intervalInMin, int skip, int take, string sortfield, bool ascending)
        {
            // A null result is passed on as null. skip, take and the sort settings go to the
            // client unchanged, and the mapping below is deferred.
            IEnumerable<ApplicationUsage> hostedApplicationUsage = this.oDataClient.GetHostedApplicationUsage(startDate, endDate, deliveryGroupsFilter, intervalInMin, skip, take, sortfield, ascending);
            if (hostedApplicationUsage == null)
            {
                return null;
            }

            // Here AppId is ApplicationId.ToString(). The summary and user methods below build
            // their ids from Id.Ticks instead, so ids from the two sources are not in the same
            // form.
            return hostedApplicationUsage.Select(appData => new HostedApplicationUsageData { AppId = appData.ApplicationId.ToString(), AppName = appData.ApplicationName, FolderPath = appData.ApplicationFolder, MaxConcurrentInstances = appData.PeakConcurrentApplicationInstances, TotalDistinctUsers = appData.DistinctUsers, TotalInstances = appData.TotalApplicationInstances, TotalLaunches = appData.TotalApplicationLaunches, TotalUsageDurationInHours = appData.ApplicationUsageDurationInHours });
        }

        /// <summary>
        /// Get HostedApplicationUsageSummaryData of a single application.
        /// </summary>
        /// <param name="startDate">The start of the period.</param>
        /// <param name="endDate">The end of the period.</param>
        /// <param name="deliveryGroupsFilter">Filter delivery groups id separated with comma argument.</param>
        /// <param name="intervalInMin">Interval in minutes argument.</param>
        /// <returns>Returns HostedApplicationUsageSummaryData.</returns>
        public HostedApplicationUsageSummaryData GetApplicationUsageSummary(DateTime startDate, DateTime? endDate, string deliveryGroupsFilter, int intervalInMin)
        {
            // This is a single summary object, and a null result is passed on as null.
            ApplicationUsageSummary applicationUsageSummary = this.oDataClient.GetApplicationUsageSummary(startDate, endDate, deliveryGroupsFilter, intervalInMin);
            if (applicationUsageSummary == null)
            {
                return null;
            }

            // AppId is Id.Ticks written as decimal text, a count of 100-nanosecond ticks, not Id's
            // own string form. For example, an Id one second past its zero point gives "10000000".
            return new HostedApplicationUsageSummaryData { AppId = applicationUsageSummary.Id.Ticks.ToString(), MaxConcurrentInstances = applicationUsageSummary.PeakConcurrentApplicationInstances, TotalDistinctUsers = applicationUsageSummary.DistinctUsers, TotalInstances = applicationUsageSummary.TotalApplicationInstances, TotalLaunches = applicationUsageSummary.TotalApplicationLaunches, TotalUsageDurationInHours = applicationUsageSummary.ApplicationUsageDurationInHours, ApplicationUsageCount = applicationUsageSummary.ApplicationUsageCount };
        }

        /// <summary>
        /// Get user application usage trend from start to end.
        /// </summary>
        /// <param name="startDate">The start of the period.</param>
        /// <param name="endDate">The end of the period.</param>
        /// <param name="deliveryGroupsFilter">Filter delivery groups id separated with comma argument.</param>
        /// <param name="appId">Id of the application.</param>
        /// <param name="intervalInMin">Interval in minutes argument.</param>
        /// <returns>Returns HostedAppUsageTrendItemData.</returns>
        public IEnumerable<HostedAppUsageTrendItemData> GetPeekAppUsageAndUsersTrend(DateTime startDate, DateTime endDate, string deliveryGroupsFilter, string appId, int intervalInMin)
        {
            // A null result is passed on as null; otherwise each item is mapped lazily below.
            IEnumerable<TrendItem> userApplicationUsageTrend = this.oDataClient.GetUserApplicationUsageTrend(startDate, endDate, deliveryGroupsFilter, appId, intervalInMin);
            if (userApplicationUsageTrend == null)
            {
                return null;
            }

            // If Value is a double or decimal, Convert.ToInt32 rounds half to even instead of
            // truncating: 2.5 gives 2, 3.5 gives 4 and 2.6 gives 3. A value outside the int range
            // throws OverflowException, and it does so while the caller enumerates, because Select
            // is deferred.
            return userApplicationUsageTrend.Select(trendItem => new HostedAppUsageTrendItemData { Date = trendItem.Date, MaxConcurrentAppInstances = Convert.ToInt32(trendItem.Value) });
        }

        /// <summary>
        /// Get list of users using a particular application.
        /// </summary>
        /// <param name="startDate">The start of the period.</param>
        /// <param name="endDate">The end of the period.</param>
        /// <param name="deliveryGroupsFilter">Filter delivery groups id separated with comma argument.</param>
        /// <param name="appId">Id of the application.</param>
        /// <param name="intervalInMin">Interval in minutes argument.</param>
        /// <param name="skip">Returns the results after skipping this number.</param>
        /// <param name="take">Returns the number of results.</param>
        /// <param name="sortfield">Sortfield to sort on.</param>
        /// <param name="ascending">Determines the sort order of the result set.</param>
        /// <returns>Returns UserApplicationUsageData.</returns>
        public IEnumerable<UserApplicationUsageData> GetUserApplicationUsage(DateTime startDate, DateTime endDate, string deliveryGroupsFilter, string appId, int intervalInMin, int skip, int take, string sortfield, bool ascending)
        {
            // A null result is passed on as null. Paging and sort settings go to the client
            // unchanged.
            IEnumerable<UserApplicationUsage> userApplicationUsage = this.oDataClient.GetUserApplicationUsage(startDate, endDate, deliveryGroupsFilter, appId, intervalInMin, skip, take, sortfield, ascending);
            if (userApplicationUsage == null)
            {
                return null;
            }

            // UserId is Id.Ticks as decimal text, the same form GetUserApplicationUsageSummary
            // uses, so ids from the list and the summary match for the same Id.
            return userApplicationUsage.Select(userAppUsageData => new UserApplicationUsageData { UserId = userAppUsageData.Id.Ticks.ToString(), UserName = userAppUsageData.UserName, AverageAppUsageDurationInHours = userAppUsageData.AverageApplicationUsageInHours, TotalAppUsageDurationInHours = userAppUsageData.ApplicationUsageDurationInHours, TotalAppInstances = userAppUsageData.TotalApplicationInstances, TotalAppLaunches = userAppUsageData.TotalApplicationLaunches });
        }

        /// <summary>
        /// Get UserApplicationUsageSummaryData of particular application and particular user.
        /// </summary>
        /// <param name="startDate">The start of the period.</param>
        /// <param name="endDate">The end of the period.</param>
        /// <param name="deliveryGroupsFilter">Filter delivery groups id separated with comma argument.</param>
        /// <param name="appId">Id of the application.</param>
        /// <param name="intervalInMin">Interval in minutes argument.</param>
        /// <returns>Returns UserApplicationUsageSummaryData.</returns>
        public UserApplicationUsageSummaryData GetUserApplicationUsageSummary(DateTime startDate, DateTime? endDate, string deliveryGroupsFilter, string appId, int intervalInMin)
        {
            // A null result is passed on as null.
            UserApplicationUsageSummary userApplicationUsageSummary = this.oDataClient.GetUserApplicationUsageSummary(startDate, endDate, deliveryGroupsFilter, appId, intervalInMin);
            if (userApplicationUsageSummary == null)
            {
                return null;
            }

            // UserId uses the same Ticks form as GetUserApplicationUsage.
            return new UserApplicationUsageSummaryData { UserId = userApplicationUsageSummary.Id.Ticks.ToString(), AverageAppUsageDurationInHours = userApplicationUsageSummary.AverageApplicationUsageInHours, TotalAppUsageDurationInHours = userApplicationUsageSummary.ApplicationUsageDurationInHours, TotalAppInstances = userApplicationUsageSummary.TotalApplicationInstances, TotalAppLaunches = userApplicationUsageSummary.TotalApplicationLaunches, UserApplicationUsageCount = userApplicationUsageSummary.UserApplicationUsageCount };
        }

        /// <summary>
        /// Get delivery groups hosting a hosted published application.
        /// </summary>
        /// <param name="appId">The hosted published application id.</param>
        /// <returns>Returns DeliveryGroupIdNameData.</returns>
        public IEnumerable<DeliveryGroupIdNameData> GetDeliveryGroupsHostingGivenAppId(string appId)
        {
            // The client returns untyped rows, so below, Id and Name are read by reflection and
            // not through a known type.
            IEnumerable<object> listOfDeliveryGroupsHostingGivenAppId = this.oDataClient.GetDeliveryGroupsHostingGivenAppId(appId);
            if (listOfDeliveryGroupsHostingGivenAppId == null)
            {
                return null;
            }

            // Each row must expose public Id and Name properties with non-null values, otherwise
            // GetProperty or ToString throws. Select is deferred, so that exception surfaces when
            // the caller enumerates the result, not during this call.
            return listOfDeliveryGroupsHostingGivenAppId.Select(dg => new DeliveryGroupIdNameData { Id = dg.GetType().GetProperty("Id").GetValue(dg, null).ToString(), Name = dg.GetType().GetProperty("Name").GetValue(dg, null).ToString() });
        }

        /// <summary>
        /// Searches hosted applications whose name starts with the given token.
        /// </summary>
        /// <param name="token">The starting token of the Name of Application.</param>
        /// <returns>Returns HostedAppSearchResultsData.</returns>
        public IEnumerable<HostedAppSearchResultsData> SearchHostedApps(string token)
        {
            // A null result is passed on as null; otherwise the rows are read by reflection below.
            IEnumerable<object> resultHostedAppSearchList = this.oDataClient.SearchHostedApps(token);

            if (resultHostedAppSearchList == null)
            {
                return null;
            }

            // The same rule applies here to Id, Name and AdminFolder. AdminFolder is the property
            // that fills FolderPath.
            return resultHostedAppSearchList.Select(hostedApp => new HostedAppSearchResultsData { Id = hostedApp.GetType().GetProperty("Id").GetValue(hostedApp, null).ToString(), Name = hostedApp.GetType().GetProperty("Name").GetValue(hostedApp, null).ToString(), FolderPath = hostedApp.GetType().GetProperty("AdminFolder").GetValue(hostedApp, null).ToString() });
        }

        /// <summary>
        /// Get hosted application name with given app id.
        /// </summary>
        /// <param name="appId">The hosted published application id.</param>
        /// <returns>Returns hosted application name.</returns>
        public string SearchHostedAppNameWithGivenId(string appId)
        {
            IEnumerable<string> appName = this.oDataClient.SearchHostedAppNameWithGivenId(appId);
            if (appName == null)
            {
                return null;
            }

            // ElementAtOrDefault(0) gives the first name, or null when the sequence is empty, so a
            // missing app and a null result both come back as null.
            return appName.ElementAtOrDefault(0);
        }

        /// <summary>
        /// Gets the service address.
        /// </summary>
        public ConnectorAddress ServiceAddress
        {
            get
            {
                return this.serviceAddress;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the connector is currently in faulted state.
        /// </summary>
        public bool IsFaulted
        {
            get
            {
                // This comes straight from the client; the connector keeps no fault state of its
                // own.
                return this.oDataClient.IsFaulted;
            }
        }

        /// <summary>
        /// Dispose the resources.
        /// </summary>
        public void Dispose()
        {
            // This follows the usual dispose pattern: Dispose(true) first, then SuppressFinalize,
            // so a finalizer added in a derived class does not run again after an explicit
            // Dispose.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose the resources.
        /// </summary>
        /// <param name="disposing">Indicates whether to clean the managed resources.</param>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Removes characters that could break out of a quoted query literal.
        /// </summary>
        /// <param name="value">The machine sid.</param>
        /// <returns>The sid without quote or backslash characters.</returns>
        private static string SanitizeSid(string value)
        {
            // A null sid comes back as null without throwing. Every double quote and backslash is
            // removed rather than escaped, so the value cannot close the quoted literal it is
            // placed in. For example, a"b\c becomes abc.
            return value == null ? null : value.Replace("\"", string.Empty).Replace("\\", string.Empty);
        }
    }
}
