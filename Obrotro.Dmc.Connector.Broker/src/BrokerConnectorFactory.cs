namespace Obrotro.Dmc.Connector.Broker
{
    using System.Collections.Generic;
    using Obrotro.Dmc.Common;
    using Unity;
    using System.Security.Principal;

    /// <summary>
    /// Broker connection manager.
    /// </summary>
    public class BrokerConnectorFactory : ControllerConnectorFactory<IBrokerConnector>
    {
        /// <summary>
        /// Creates new controller connection manager.
        /// </summary>
        /// <param name="loggedOnUserIdentity">The identity of logged in user.</param>
        /// <param name="cache">The connector cache to use.</param>
        /// <param name="allConnectorAddress">All connector address.</param>
        /// <param name="statuses">The connection statuses to fill in.</param>
        public BrokerConnectorFactory(WindowsIdentity loggedOnUserIdentity, ConnectorCache cache, ICollection<ConnectorAddress> allConnectorAddress, ConnectionStatusCache statuses)
            : base("Broker", loggedOnUserIdentity, cache, allConnectorAddress, statuses)
        {
        }

        /// <summary>
        /// Create a new controller connector.
        /// </summary>
        /// <param name="connectionAddress">The connection address to use.</param>
        /// <returns>The new connector.</returns>
        protected override IBrokerConnector CreateConnector(ConnectorAddress connectionAddress)
        {
            // Each connector is built with the factory's UserImpersonator, so calls to this broker
            // address are made under the logged-on user's identity rather than the console process
            // identity.
            return new BrokerConnector(connectionAddress, this.UserImpersonator);
        }
    }
}
