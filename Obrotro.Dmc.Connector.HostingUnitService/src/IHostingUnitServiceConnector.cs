using System;

using Obrotro.Dmc.Common;

namespace Obrotro.Dmc.Connector.HostingUnitService
{
    /// <summary>
    /// Definition for the HostingUnitServiceConnector interface
    /// </summary>
    public interface IHostingUnitServiceConnector : IConnector, IDisposable
    {
        /// <summary>
        /// Return ServiceStatus
        /// </summary>
        /// <returns>Enum - ServiceStatus</returns>
        ServiceStatus GetServiceStatus();
    }
}
