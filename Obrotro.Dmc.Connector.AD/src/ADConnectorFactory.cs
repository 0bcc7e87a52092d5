using Obrotro.Dmc.Common;
using System;
using System.Security.Principal;

namespace Obrotro.Dmc.Connector
{
    /// <summary>
    /// Hands out IADConnector instances through the cache in the base class; each factory is bound
    /// to one domain address.
    /// </summary>
    public class ADConnectorFactory : CachedConnectorFactory<IADConnector>
    {
        // For sharing connections to given domain
        private ConnectorAddress address;

        // Whether or not to search the whole forest
        private bool searchForest;

        // Constructor
        public ADConnectorFactory(string domain, bool searchForest, WindowsIdentity loggedOnUserIdentity, ConnectorCache cache)
            : base("ActiveDirectory", loggedOnUserIdentity, cache)
        {
            // A relative Uri keeps the domain text exactly as given, so an empty domain still
            // yields an address with an empty OriginalString.
            this.address = new ConnectorAddress(new Uri(domain, UriKind.Relative));
            this.searchForest = searchForest;
        }

        // Creates a new connector
        // Only called when a new connection needs to be made or one with same cache key was not found
        protected override IADConnector CreateConnector(ConnectorAddress connectionAddress)
        {
            // Create new connection
            if (connectionAddress.Address.OriginalString.Length > 0)
            {
                // A non-empty address binds the connector to that domain.
                return new ADConnector(UserImpersonator, connectionAddress, this.searchForest);
            }
            else
            {
                // An empty address means no domain was configured, so the connector is built
                // without one.
                return new ADConnector(UserImpersonator, this.searchForest);
            }
        }

        // Provides the connection address (relative path) of the configured domain
        // Only called while searching for IConnector for a particular connection address
        public override System.Collections.Generic.IEnumerable<ConnectorAddress> GetConnectionAddresses()
        {
            // Always a single-item collection: this factory serves only the domain given to its
            // constructor.
            var linkedAddresses = new System.Collections.ObjectModel.Collection<ConnectorAddress>();
            linkedAddresses.Add(address);

            return linkedAddresses;
        }
    }
}
