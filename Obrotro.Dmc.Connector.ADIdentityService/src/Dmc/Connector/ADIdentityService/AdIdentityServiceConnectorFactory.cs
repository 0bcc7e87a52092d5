using System.Collections.Generic;
using System.Security.Principal;

using Obrotro.Dmc.Common;

namespace Obrotro.Dmc.Connector.ADIdentityService
{
    /// <summary>
    /// Builds AD identity service connectors through the shared controller connector factory,
    /// passing the service name "ADIdentityService" and the logged-on identity to the base.
    /// </summary>
    public class AdIdentityServiceConnectorFactory : ControllerConnectorFactory<IAdIdentityServiceConnector>
    {
        public AdIdentityServiceConnectorFactory(WindowsIdentity loggedOnUserIdentity, ConnectorCache cache, ICollection<ConnectorAddress> allConnectorAddress, ConnectionStatusCache statuses)
            : base("ADIdentityService", loggedOnUserIdentity, cache, allConnectorAddress, statuses)
        {
        }

        protected override IAdIdentityServiceConnector CreateConnector(ConnectorAddress connectionAddress)
        {
            // Each connector receives the factory's UserImpersonator, so its calls run as the
            // logged-on user.
            return new AdIdentityServiceConnector(connectionAddress, UserImpersonator);
        }
    }
}
