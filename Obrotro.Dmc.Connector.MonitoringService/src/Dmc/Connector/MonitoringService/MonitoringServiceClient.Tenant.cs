/*
 * Reads machine failure history from the monitoring database through an OData context and checks
 * whether the monitoring service can be reached. Both query methods first switch to the
 * service-level OData connection provider when no tenant id is given (null, empty or equal to
 * Guid.Empty). Each then builds an Action over a DatabaseContext and passes it to TryRunODataCall.
 * The Action writes its result into a local variable that the method returns afterwards. The list
 * and count methods apply the same filter, so a count matches the rows the list pages through. The
 * connection test uses a proxy client that is created only when first needed.
 */
using Obrotro.BrokerProxy;
using Obrotro.Dmc.Common.Security;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Logging.Obrotro_DesktopStudio_Cmdlets.SuperSDK.StartStop;
using Obrotro.Logging.XD7_1.SuperSDK.Broker;
using Obrotro.Logging.XenDesktop7.MonitorSDK;
using Obrotro.Monitoring.BrokerProxy;
using Obrotro.Monitoring.Repository.Data;
using Obrotro.Monitoring.Repository.Exceptions;
using Obrotro.Monitoring.RepositoryProxy;
using Unity;
using System;
using System.Collections.ObjectModel;
using System.Data.Services.Client;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Linq;

namespace Obrotro.Dmc.Connector.MonitoringService
{
    /// <summary>
    /// MonitoringServiceClient communicates with the Monitoring Database through OData.
    /// </summary>
    internal partial class MonitoringServiceClient : IMonitorODataClient
    {
        #region Constructor

        /// <summary>
        /// Created by GetMonitorProxyClient the first time Value is read, which here happens only
        /// in TestMonitoringServiceConnection.
        /// </summary>
        private readonly Lazy<MonitorProxyClient> _monitorProxyClient;
        /// <summary>
        /// Supplies the ODataConnectProviders map, keyed by provider type, that both the queries
        /// and the connection test read from.
        /// </summary>
        private readonly IConnectorThreadContext _connectorThreadContext;

        [InjectionConstructor]
        public MonitoringServiceClient([Dependency(ConnectorContainer.ConnectorSingleton)]IConnectorThreadContext connectorThreadContext)
        {
            _connectorThreadContext = connectorThreadContext;
            _monitorProxyClient = new Lazy<MonitorProxyClient>(GetMonitorProxyClient);
        }
        #endregion

        #region Public API

        /// <summary>
        /// It gets historical machines failures for given input.
        /// </summary>
        /// <param name="internalTenantId"></param>
        /// <param name="iMachineType"></param>
        /// <param name="machineId"></param>
        /// <param name="deliveryGroupId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="failureType"></param>
        /// <param name="machineType"></param>
        /// <param name="offset"></param>
        /// <param name="limit"></param>
        /// <param name="sortField"></param>
        /// <param name="isAscending"></param>
        /// <returns></returns>
        public Collection<HistoricalMachineFailure> GetHistoricalMachineFailures(string internalTenantId, int iMachineType, string machineId, string deliveryGroupId, DateTime startDate, DateTime endDate, string failureType, string machineType, int offset, int limit, string sortField, bool isAscending)
        {
            // check if it is service level or tenant level, then create context based on it.
            if (string.IsNullOrEmpty(internalTenantId) || string.Equals(internalTenantId, Guid.Empty.ToString()))
            {
                Log.TraceMsg($"{nameof(GetHistoricalMachineFailures)} called for MachineType: {iMachineType} ", null);
                // Runs before the Action is built, so the query uses the service provider. When a
                // tenant id is present, the provider that is already set is left unchanged.
                ODataContextProvider.SetConnectionProvider(_connectorThreadContext.ODataConnectProviders[ODataClientContainer.ODataConnectionProviderType.ServiceODataConnectionProvider]);
            }

            Collection<HistoricalMachineFailure> machineFailuressData = null;
            Guid desktopGroupGuid = Guid.Empty;
            if (!string.IsNullOrEmpty(deliveryGroupId))
            {
                // Parsed outside the query so the filter compares against a captured Guid. A
                // non-empty string that is not a Guid throws FormatException here, before any
                // query runs. An empty string leaves Guid.Empty, and the group filter still
                // applies because the string is not null.
                desktopGroupGuid = Guid.Parse(deliveryGroupId);
            }

            // The returned collection stays null unless this lambda reaches the assignment near
            // its end.
            var procMachineFailures = new Action<DatabaseContext>(context =>
            {
                // A null machineId, deliveryGroupId or machineType turns off that filter.
                // machineType only acts as a switch, while the comparison uses iMachineType. With
                // no failureType, only fault states 2, 3, 4 and 5 pass; otherwise only the state
                // equal to failureType converted to int passes. The dates test for overlap: a
                // failure on days 1–5 matches a window of days 4–10, and an open failure (null
                // end) matches if it started by endDate.
                IQueryable<MachineFailureLog> machineFailures = context.MachineFailureLogs
                                 .Where(m => (machineId == null || m.Machine.Sid.Equals(machineId))
                                 && (deliveryGroupId == null || m.Machine.DesktopGroup.Id.Equals(desktopGroupGuid))
                                 && ((failureType != null) || m.FaultState == 2
                                 || m.FaultState == 5
                                 || m.FaultState == 3
                                 || m.FaultState == 4)
                                 && (failureType == null || m.FaultState == Convert.ToInt32(failureType))
                                 && (machineType == null || m.Machine.DesktopGroup.SessionSupport.Equals(iMachineType))
                                 && (m.FailureStartDate <= endDate && (m.FailureEndDate == null || m.FailureEndDate >= startDate)));

                // A null or unrecognised sortField falls to default, so the rows keep the order
                // the data source returns.
                switch (sortField)
                {
                    case "MachineName":
                        machineFailures = isAscending ? machineFailures.OrderBy(x => x.Machine.Name) : machineFailures.OrderByDescending(x => x.Machine.Name);
                        break;
                    case "DeliveryGroupName":
                        machineFailures = isAscending ? machineFailures.OrderBy(x => x.Machine.DesktopGroup.Name) : machineFailures.OrderByDescending(x => x.Machine.DesktopGroup.Name);
                        break;
                    case "FailureTime":
                        machineFailures = isAscending ? machineFailures.OrderBy(x => x.FailureStartDate) : machineFailures.OrderByDescending(x => x.FailureStartDate);
                        break;
                    case "FailureType":
                        machineFailures = isAscending ? machineFailures.OrderBy(x => x.FaultState) : machineFailures.OrderByDescending(x => x.FaultState);
                        break;
                    case "FailureReason":
                        // Sorts by the numeric code, although FailureReason is later turned into a
                        // string.
                        machineFailures = isAscending ? machineFailures.OrderBy(x => x.LastDeregisteredCode) : machineFailures.OrderByDescending(x => x.LastDeregisteredCode);
                        break;
                    default:
                        break;
                }

                // The null checks let a log row with no machine or group still project, giving
                // null names instead of failing.
                IQueryable<HistoricalMachineFailure> machineFailure = from m in machineFailures
                                        select new HistoricalMachineFailure
                                        {
                                            Id = m.Id.ToString(),
                                            MachineName = (m.Machine == null ? null : m.Machine.Name),
                                            DeliveryGroupName = (m.Machine == null ? null : (m.Machine.DesktopGroup == null ? null : m.Machine.DesktopGroup.Name)),
                                            FailureTime = m.FailureStartDate,
                                            FailureType = m.FaultState.ToString(),
                                            FailureReason = m.LastDeregisteredCode.ToString()
                                        };
                // A negative limit returns every matching row and ignores offset. For example,
                // offset 20 with limit 10 returns rows 21 to 30 of the sorted set.
                if (limit >= 0)
                {
                    machineFailure = machineFailure.Skip(offset).Take(limit);
                }

                // Log OData query here to troubleshoot SQL timeout in the future
                Log.TraceMsg("Odata query executed : " + machineFailures.ToString());

                // ToList is where the query actually executes against the service.
                machineFailuressData = new Collection<HistoricalMachineFailure>(machineFailure.ToList());
                Log.TraceMsg("Total number of historical machines failures returned : " + machineFailuressData.Count);
            });
            TryRunODataCall(procMachineFailures);
            return machineFailuressData;
        }

        public int GetHistoricalFailureCounts(string internalTenantId, int iMachineType, string machineId, string deliveryGroupId, DateTime startDate, DateTime endDate, string failureType, string machineType)
        {
            // check if it is service level or tenant level, then create context based on it.
            if (string.IsNullOrEmpty(internalTenantId) || string.Equals(internalTenantId, Guid.Empty.ToString()))
            {
                ODataContextProvider.SetConnectionProvider(_connectorThreadContext.ODataConnectProviders[ODataClientContainer.ODataConnectionProviderType.ServiceODataConnectionProvider]);
            }

            // Returned unchanged if the lambda never reaches Count.
            int count = BrokerODataConstants.DEF_VALUE_COUNT;
            Guid desktopGroupGuid = Guid.Empty;
            if (!string.IsNullOrEmpty(deliveryGroupId))
            {
                desktopGroupGuid = Guid.Parse(deliveryGroupId);
            }
            var procMachineFailuresCount = new Action<DatabaseContext>(context =>
            {
                // Keep this filter identical to the one in GetHistoricalMachineFailures so the
                // totals agree with the paged list.
                var failures = context.MachineFailureLogs
                                 .Where(m => (machineId == null || m.Machine.Sid.Equals(machineId))
                                 && (deliveryGroupId == null || m.Machine.DesktopGroup.Id.Equals(desktopGroupGuid))
                                 && ((failureType != null) || m.FaultState == 2
                                 || m.FaultState == 5
                                 || m.FaultState == 3
                                 || m.FaultState == 4)
                                && (failureType == null || m.FaultState == Convert.ToInt32(failureType))
                                && (machineType == null || m.Machine.DesktopGroup.SessionSupport.Equals(iMachineType))
                                && (m.FailureStartDate <= endDate && (m.FailureEndDate == null || m.FailureEndDate >= startDate)));

                // Counts every matching row on the server side, with no sorting or paging.
                count = failures.Count();
                Log.TraceMsg("Total number of version-7 machines failures counts returned : " + count, null);
            });

            TryRunODataCall(procMachineFailuresCount);

            return count;
        }

        public bool TestMonitoringServiceConnection()
        {
            // Always uses the service-level provider, whatever tenant is involved.
            var odataClient = _connectorThreadContext.ODataConnectProviders[ODataClientContainer.ODataConnectionProviderType.ServiceODataConnectionProvider];
            string localServiceUri;
            bool result;

            try
            {
                localServiceUri = new Uri(odataClient.GetBaseAddress()).GetLeftPart(UriPartial.Authority);
                // The first call here creates the proxy client through the Lazy field.
                _monitorProxyClient.Value.TestConnection(new Uri(localServiceUri));
                result = true;
            }
            catch (Exception exception)
            {
                // Any exception, including a bad base address or a failure to create the proxy, is
                // logged and reported as false rather than passed up to the caller.
                Log.TraceException(exception);
                result = false;
            }
            return result;
        }

        #endregion
    }
}
