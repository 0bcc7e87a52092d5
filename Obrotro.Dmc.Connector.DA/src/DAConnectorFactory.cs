using System.Collections.Generic;
using System.Security.Principal;
using Obrotro.Dmc.Common;

namespace Obrotro.Dmc.Connector.DA
{
    /// <summary>
    /// Creator of delegated administration connectors
    /// </summary>
    public class DAConnectorFactory : ControllerConnectorFactory<IDAConnector>
    {
        /// <summary>
        /// Passes "DelegatedAdmin" to the base class as this factory's name; the other arguments
        /// go through unchanged.
        /// </summary>
        /// <param name="loggedOnUserIdentity">The identity of currently logged on user. Needed for impersonation.</param>
        /// <param name="cache">Cache of already established connections</param>
        /// <param name="allConnectorAddress">Connector addresses of all delegated administration services</param>
        /// <param name="statuses">All Connection Statuses</param>
        public DAConnectorFactory(WindowsIdentity loggedOnUserIdentity, ConnectorCache cache, ICollection<ConnectorAddress> allConnectorAddress, ConnectionStatusCache statuses)
            : base("DelegatedAdmin", loggedOnUserIdentity, cache, allConnectorAddress, statuses)
        {
        }

        /// <summary>
        /// Creates a connector for the supplied address, running as the factory's user.
        /// </summary>
        protected override IDAConnector CreateConnector(ConnectorAddress connectionAddress)
        {
            return new DAConnector(connectionAddress, this.UserImpersonator);
        }
    }
}
