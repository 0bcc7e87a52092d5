namespace Obrotro.Dmc.Connector.Licensing
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Security.Principal;
    using Obrotro.Dmc.Common;

    /// <summary>
    /// Creator of licensing connectors. The connector is not tied to one licence server: the
    /// server's address is given with each request, so the factory hands out one connector under
    /// a single empty address.
    /// </summary>
    public class LicensingConnectorFactory : CachedConnectorFactory<ILicensingConnector>
    {
        /// <summary>
        /// The one address the connector is cached under.
        /// </summary>
        private readonly ConnectorAddress address = new ConnectorAddress(new Uri(string.Empty, UriKind.Relative));

        /// <summary>
        /// Passes "Licensing" to the base class as this factory's name.
        /// </summary>
        /// <param name="loggedOnUserIdentity">The identity of currently logged on user. Needed for impersonation.</param>
        /// <param name="cache">Cache of already established connections</param>
        public LicensingConnectorFactory(WindowsIdentity loggedOnUserIdentity, ConnectorCache cache)
            : base("Licensing", loggedOnUserIdentity, cache)
        {
        }

        /// <summary>
        /// Creates a connector that runs as the factory's user.
        /// </summary>
        protected override ILicensingConnector CreateConnector(ConnectorAddress connectionAddress)
        {
            return new LicensingConnector(this.UserImpersonator);
        }

        /// <summary>
        /// Gets the single address the connector is cached under.
        /// </summary>
        public override IEnumerable<ConnectorAddress> GetConnectionAddresses()
        {
            return new Collection<ConnectorAddress> { this.address };
        }
    }
}
