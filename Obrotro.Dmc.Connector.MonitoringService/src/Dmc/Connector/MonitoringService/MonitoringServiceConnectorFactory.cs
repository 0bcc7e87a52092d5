/*
 * Creates monitoring connectors. The constructor hands a fixed string plus the identity, cache,
 * addresses and status cache to the generic base factory, and CreateConnector builds each
 * MonitoringServiceConnector from one address and the base's UserImpersonator.
 */
using System.Collections.Generic;
using System.Security.Principal;
using Obrotro.Dmc.Common;

namespace Obrotro.Dmc.Connector.MonitoringService
{
    /// <summary>
    /// Factory for connecting with MonitoringService Connector.
    /// </summary>
    public class MonitoringServiceConnectorFactory : ControllerConnectorFactory<IMonitoringServiceConnector>
    {
        public MonitoringServiceConnectorFactory(WindowsIdentity loggedOnUserIdentity, ConnectorCache cache, ICollection<ConnectorAddress> allConnectorAddress, ConnectionStatusCache statuses)
            : base("DAS", loggedOnUserIdentity, cache, allConnectorAddress, statuses)
        {
        }

        protected override IMonitoringServiceConnector CreateConnector(ConnectorAddress connectionAddress)
        {
            return new MonitoringServiceConnector(connectionAddress, UserImpersonator);
        }
    }
}
