using System.Collections.Generic;
using System.Globalization;
using System.Security;
using System.Security.Principal;

using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Resources.Common;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// An abstract connector factory that caches the connectors it creates, one per connection address.
    /// </summary>
    /// <typeparam name="T">The <see cref="IConnector">connector type</see> that the instance of this factory will return instances of.</typeparam>
    /// <remarks>
    /// This factory exercises no control over the source types that it will consume. The same mechanism of returning
    /// multiple connectors with a single factory is expected to be used for controllers to build awareness of HA controllers.
    /// </remarks>
    public abstract class CachedConnectorFactory<T> : IConnectorFactory where T : IConnector
    {
        /// <summary>
        /// Locking object for connector instantiation.
        /// </summary>
        protected static readonly object ConnectorLock = new object();
        
        /// <summary>
        /// Gets or sets Cache.
        /// </summary>
        protected ConnectorCache Cache { get; set; }

        /// <summary>
        /// Gets or sets UserIdentity.
        /// </summary>
        protected WindowsIdentity UserIdentity { get; set; }

        /// <summary>
        /// Gets or sets UserImpersonator.
        /// </summary>
        protected IUserImpersonator UserImpersonator { get; set; }

        /// <summary>
        /// Creates an instance of CachedConnectorFactory.
        /// </summary>
        /// <param name="connectorConfigKeyName">The config key corresponding to the connector type used by this factory.</param>
        /// <param name="loggedOnUserIdentity">The identity of the logged-on user.</param>
        /// <param name="cache">The connector cache.</param>
        protected CachedConnectorFactory(string connectorConfigKeyName, WindowsIdentity loggedOnUserIdentity, ConnectorCache cache)
        {
            // The cache is shared with other factories, so connectors built here stay visible to
            // any factory holding the same cache instance.
            Cache = cache;

            // For a key name of "Broker" this reads "Connector.Broker.Identity"; when the setting
            // is absent the connector runs as the logged-on user.
            string identityConfig = string.Format(CultureInfo.InvariantCulture, "Connector.{0}.Identity", connectorConfigKeyName);
            ConnectorIdentityMode identityMode = ConfigStore.GetEnumValue<ConnectorIdentityMode>(identityConfig, ConnectorIdentityMode.User);

            switch (identityMode)
            {
                // Calls are impersonated as the console user, so server-side access checks see
                // that user.
                case ConnectorIdentityMode.User:
                    UserIdentity = loggedOnUserIdentity;
                    UserImpersonator = new Win32Impersonator(loggedOnUserIdentity);
                    break;

                // No impersonation: calls run under the account of the hosting process, and
                // UserIdentity stays null.
                case ConnectorIdentityMode.Service:
                    UserIdentity = null;
                    UserImpersonator = new VoidImpersonator();
                    break;

                // Credentials are read once here, so a factory keeps the identity it was built
                // with for its whole lifetime.
                case ConnectorIdentityMode.Explicit:
                    WindowsIdentity explicitIdentity = GetExplicitIdentity(connectorConfigKeyName);
                    UserIdentity = explicitIdentity;
                    UserImpersonator = new Win32Impersonator(explicitIdentity);
                    break;
            }
        }

        /// <summary>
        /// Gets the windows identity of the explicit user of this connector.
        /// The windows identity instance is cached for subsequent connector requests.
        /// So, when the user updates the connector credentials, the currently connected connectors would remain unaffected.
        /// The new credentials will be applied for the connectors initiated after this point of time.
        /// </summary>
        /// <param name="connectorConfigName">The connector config value.</param>
        /// <returns>The windows identity instance.</returns>
        protected static WindowsIdentity GetExplicitIdentity(string connectorConfigName)
        {
            string userNameConfig = string.Format(CultureInfo.InvariantCulture, "Connector.{0}.Username", connectorConfigName);
            string userName = ConfigStore.GetStringValue(userNameConfig, null);

            string passwordConfig = string.Format(CultureInfo.InvariantCulture, "Connector.{0}.Password", connectorConfigName);
            string password = ConfigStore.GetStringValue(passwordConfig, null, true);

            // Both a user name and a password must be configured; an empty value for either is
            // treated as a configuration error rather than an attempt to log on.
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
            {
                throw new ConfigurationException(Obrotro.Dmc.Resources.Common.ErrorMessages.IdentityModeConfigurationError);
            }

            // The user name may carry a domain part, which UserId.Parse splits out; the empty
            // string is passed as the second argument.
            UserId userId = UserId.Parse(userName, string.Empty);
            using (SecureString pwd = new SecureString())
            {
                foreach (char c in password)
                {
                    pwd.AppendChar(c);
                }

                // The string is made read-only before it is handed on, so the identity cache
                // cannot alter it; the using block then disposes it once the identity is built.
                pwd.MakeReadOnly();

                return GlobalIdentityCache.GetWindowsIdentity(userId.UserName, pwd, userId.Domain);
            }
        }

        /// <summary>
        /// Gets a connector for a given connection address.
        /// </summary>
        /// <param name="connectionAddress">An instance of DataSourceConnectionAddress which may or may not be in the set of
        /// addresses used to instantiate this factory instance.</param>
        /// <returns>Instance of T connector, newly created or previously cached.</returns>
        public virtual IConnector GetConnector(ConnectorAddress connectionAddress)
        {
            Log.TraceEntryExit("GetConnector called. connectionAddress = '{0}'", connectionAddress);

            IConnector connector = null;
            // The lookup and the insert happen under one static lock shared by every factory of
            // this generic type, so two threads asking for the same address get the same connector
            // and never build two.
            lock (ConnectorLock)
            {
                connector = Cache.GetConnector(typeof(T), connectionAddress);
                if (connector == null)
                {
                    // Creation runs inside the lock, so a slow connector constructor holds up
                    // every other GetConnector call for this connector type.
                    connector = CreateConnector(connectionAddress);
                    Log.TraceMsg("New connector created for connectionAddress = '{0}'", connectionAddress);
                    // Entries are keyed by typeof(T) and by the address, using ConnectorAddress
                    // equality, which compares Address case-insensitively.
                    Cache.SetConnector(typeof(T), connectionAddress, connector);
                }
            }
            
            Log.TraceEntryExit("GetConnector returning ...");
            
            return connector;
        }
        
        /// <summary>
        /// This method is provided as a default behaviour. A factory implementation may choose to override this if required.
        /// </summary>
        public virtual void MarkAsFailed(IConnector connector)
        {
        }

        /// <summary>
        /// This method is provided as a default behaviour. A factory implementation may choose to override this if required.
        /// </summary>
        public virtual void MarkAsActive(IConnector connector)
        {
        }

        ///<summary>
        ///Warning: Do not call into the preconfigured connection code here to verify whether the connection is up or not.
        ///This method is called for every DAL call and hence this would cause a performance slow down.
        ///A connection under such failure will be detected when actual calls are done using the connection.
        ///</summary>
        ///<returns>IEnumeral collection of DataSourceConnectionAddress items.</returns>
        public abstract IEnumerable<ConnectorAddress> GetConnectionAddresses();

        /// <summary>
        /// Creates a connector based on the given connection address.
        /// </summary>
        /// <param name="connectionAddress">The given connection address to use.</param>
        /// <returns>Returns an instance of T.</returns>
        protected abstract T CreateConnector(ConnectorAddress connectionAddress);
    }
}
