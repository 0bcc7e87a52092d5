/*
 * Builds hosting unit service connectors for the generic controller connector factory. The
 * constructor hands the fixed service name, user identity, cache, address list and status cache to
 * the base, and the override creates a connector for a given address.
 */
using System.Collections.Generic;
using System.Security.Principal;

using Obrotro.Dmc.Common;

namespace Obrotro.Dmc.Connector.HostingUnitService
{
    public class HostingUnitServiceConnectorFactory : ControllerConnectorFactory<IHostingUnitServiceConnector>
    {
        public HostingUnitServiceConnectorFactory(WindowsIdentity loggedOnUserIdentity, ConnectorCache cache, ICollection<ConnectorAddress> allConnectorAddress, ConnectionStatusCache statuses)
            : base("HostingUnitService", loggedOnUserIdentity, cache, allConnectorAddress, statuses)
        {

        }

        protected override IHostingUnitServiceConnector CreateConnector(ConnectorAddress connectionAddress)
        {
            // A new connector object is made on every call, and each one shares the factory's
            // UserImpersonator.
            return new HostingUnitServiceConnector(connectionAddress, UserImpersonator);
        }
    }
}
