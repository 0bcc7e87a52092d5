using System.Collections.Generic;
using System.Security.Principal;
using Obrotro.Dmc.Common;

namespace Obrotro.Dmc.Connector.ConfigLogging
{
    /// <summary>
    /// Creator of Config Logging Connectors
    /// </summary>
    public class ConfigLoggingConnectorFactory : ControllerConnectorFactory<IConfigLoggingConnector>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="loggedOnUserIdentity">The identity of currently logged on user. Needed for impersonation.
        /// Can be null</param>
        /// <param name="cache">Cache of already established connections</param>
        /// <param name="allConnectorAddress"> List of Connector Address of all available options</param>
        /// <param name="statuses">All Connection Statuses</param>
        public ConfigLoggingConnectorFactory(WindowsIdentity loggedOnUserIdentity, ConnectorCache cache, ICollection<ConnectorAddress> allConnectorAddress, ConnectionStatusCache statuses)
            : base("ConfigurationLogging", loggedOnUserIdentity, cache, allConnectorAddress, statuses)
        {
        }

        /// <summary>
        /// Creates a Connector for the supplied address.
        /// </summary>
        protected override IConfigLoggingConnector CreateConnector(ConnectorAddress connectionAddress)
        {
            // Every call returns a new connector and nothing here consults the connection cache.
            // The connector gets the factory's UserImpersonator rather than the logged-on
            // identity, and the constructor allows that identity to be null.
            return new ConfigLoggingConnector(connectionAddress, UserImpersonator);
        }
    }
}
