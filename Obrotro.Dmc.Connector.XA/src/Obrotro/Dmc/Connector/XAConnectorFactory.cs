namespace Obrotro.Dmc.Connector
{    
    using Obrotro.Dmc.Common;
    using System.Collections.Generic;
    using System.Security.Principal;

    /// <summary>
    /// A factory class for the XA connector.
    /// </summary>
    public class XAConnectorFactory : ControllerConnectorFactory<IXAConnector>
    {
        /// <summary>
        /// Initializes a new instance of the XAConnectorFactory class.
        /// </summary>
        /// <param name="loggedOnUserIdentity">Contains the logged on user's identity.</param>
        /// <param name="cache">The cache for the consuming endpoint.</param>
        /// <param name="allConnectorAddress">Contains all addresses.</param>
        /// <param name="statuses">The cache contains all connection statuses information.</param>
        public XAConnectorFactory(WindowsIdentity loggedOnUserIdentity, ConnectorCache cache, ICollection<ConnectorAddress> allConnectorAddress, ConnectionStatusCache statuses) 
            : base("XA", loggedOnUserIdentity, cache, allConnectorAddress, statuses)
        {
        }

        /// <summary>
        /// Creates an XA connector instance based on the given address.
        /// </summary>
        /// <param name="connectionAddress">Contains connector address information.</param>
        /// <returns>The XA connector.</returns>
        protected override IXAConnector CreateConnector(ConnectorAddress connectionAddress)
        {
            // Each connector receives the factory's UserImpersonator, so every connector built
            // here acts as the logged-on Windows identity passed to the constructor rather than
            // the process account. The base class, keyed by "XA", decides when this runs, using
            // the shared connector cache and status cache.
            return new XAConnector(connectionAddress, this.UserImpersonator);
        }
    }
}
