using System;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Connector.MonitoringService.Wcf;

namespace Obrotro.Dmc.Connector.MonitoringSdkService
{
    /// <summary>
    /// Connector to the SDK interface of the monitoring service.
    /// </summary>
    public interface IMonitoringSdkServiceConnector : IConnector, IDisposable
    {
        /// <summary>
        /// Gets the data stores of the monitoring service.
        /// </summary>
        DataStoreConfiguration[] GetDataStore();

        /// <summary>
        /// Gets the status of the monitoring service.
        /// </summary>
        ServiceStatus GetServiceStatus();
    }
}
