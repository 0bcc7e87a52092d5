/*
 * Creates WinRM connectors for one configured address on top of the cached connector factory base,
 * which receives the name "WinRM", the logged-on identity and the cache. Each connector it creates
 * gets the base's user impersonator, the explicit credentials stored at construction (if any), and
 * a timeout read from configuration. Failure and activity marks are ignored, so this class keeps
 * no health state for its address.
 */
using System.Security;
using System.Security.Principal;
using Obrotro.Dmc.Common;
using System.Collections.Generic;
using Obrotro.Dmc.Common.Utilities;

namespace Obrotro.Dmc.Connector
{
    public class WinRMConnectorFactory : CachedConnectorFactory<IWinRMConnector>
    {
        private ConnectorAddress address;
        private string loggedOnUserId;
        private SecureString loggedOnUserPassword;
        private string loggedOnUserDomain;

        public WinRMConnectorFactory(
            ConnectorAddress address,
            WindowsIdentity loggedOnUserIdentity,
            ConnectorCache cache) : base("WinRM", loggedOnUserIdentity, cache)
        {
            this.address = address;
        }

        public WinRMConnectorFactory(
            ConnectorAddress address,
            WindowsIdentity loggedOnUserIdentity,
            string userId,
            SecureString password,
            string domain,
            ConnectorCache cache) : base("WinRM", loggedOnUserIdentity, cache)
        {
            this.address = address;
            // With the first constructor these three fields stay null, and those nulls are passed
            // to every connector this factory creates.
            this.loggedOnUserId = userId;
            this.loggedOnUserPassword = password;
            this.loggedOnUserDomain = domain;
        }

        protected override IWinRMConnector CreateConnector(ConnectorAddress connectionAddress)
        {
            // The fallback 10 * 1000 gives 10000 when the setting yields no value.
            int defaultTimeout = ConfigStore.GetIntValue("Connector.WinRM.Timeout", 10 * 1000);
            return new WinRMConnector(
                connectionAddress,
                this.UserImpersonator,
                loggedOnUserId,
                loggedOnUserPassword,
                loggedOnUserDomain,
                defaultTimeout);
        }
        
        /// <summary>
        /// Builds a new one-element list on each call, holding only the address given at
        /// construction.
        /// </summary>
        public override IEnumerable<ConnectorAddress> GetConnectionAddresses()
        {
            IList<ConnectorAddress> addresses = new List<ConnectorAddress>();
            addresses.Add(address);
            return addresses;
        }

        public override void MarkAsFailed(IConnector connector)
        {
            // do nothing
        }

        public override void MarkAsActive(IConnector connector)
        {
            // do nothing
        }
    }
}
