namespace Obrotro.Dmc.Connector
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Security.Principal;
    using Obrotro.Dmc.Common;

    /// <summary>
    /// Builds Remote Assistance connectors. The connector is not tied to an address: the host is
    /// given with each call, so the factory yields one empty address.
    /// </summary>
    public class RAConnectorFactory : CachedConnectorFactory<IRAConnector>
    {
        private readonly ConnectorAddress address = new ConnectorAddress(new Uri(string.Empty, UriKind.Relative));

        /// <summary>
        /// Initializes a new instance of the RAConnectorFactory class.
        /// </summary>
        /// <param name="loggedOnUserIdentity">Contains the logged on user's identity.</param>
        /// <param name="cache">The cache for the consuming endpoint.</param>
        public RAConnectorFactory(WindowsIdentity loggedOnUserIdentity, ConnectorCache cache)
            : base("RA", loggedOnUserIdentity, cache)
        {
        }

        protected override IRAConnector CreateConnector(ConnectorAddress connectionAddress)
        {
            return new RAConnector(this.UserImpersonator);
        }

        public override IEnumerable<ConnectorAddress> GetConnectionAddresses()
        {
            return new Collection<ConnectorAddress> { this.address };
        }
    }
}
