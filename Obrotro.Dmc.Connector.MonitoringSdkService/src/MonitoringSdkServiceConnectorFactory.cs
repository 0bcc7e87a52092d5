using System.Collections.Generic;
using System.Security.Principal;
using Obrotro.Dmc.Common;

namespace Obrotro.Dmc.Connector.MonitoringSdkService
{
    /// <summary>
    /// Creator of monitoring SDK service connectors
    /// </summary>
    public class MonitoringSdkServiceConnectorFactory : ControllerConnectorFactory<IMonitoringSdkServiceConnector>
    {
        /// <summary>
        /// Passes "MonitoringSdkService" to the base class as this factory's name; the other
        /// arguments go through unchanged.
        /// </summary>
        /// <param name="loggedOnUserIdentity">The identity of currently logged on user. Needed for impersonation.</param>
        /// <param name="cache">Cache of already established connections</param>
        /// <param name="allConnectorAddress">Connector addresses of all monitoring SDK services</param>
        /// <param name="statuses">All Connection Statuses</param>
        public MonitoringSdkServiceConnectorFactory(WindowsIdentity loggedOnUserIdentity, ConnectorCache cache, ICollection<ConnectorAddress> allConnectorAddress, ConnectionStatusCache statuses)
            : base("MonitoringSdkService", loggedOnUserIdentity, cache, allConnectorAddress, statuses)
        {
        }

        /// <summary>
        /// Creates a connector for the supplied address, running as the factory's user.
        /// </summary>
        protected override IMonitoringSdkServiceConnector CreateConnector(ConnectorAddress connectionAddress)
        {
            return new MonitoringSdkServiceConnector(connectionAddress, this.UserImpersonator);
        }
    }
}
