namespace Obrotro.Dmc.WebService.Discovery
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Security.Principal;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.Connector;
    using Obrotro.Dmc.Resources.Service;
    using Obrotro.XenApp.Commands;
    using Obrotro.XenApp.Service;

    /// <summary>
    /// farm details
    /// </summary>
    public class Farm : IDiscoveryInfo
    {
        /// <summary>
        /// Default WCF servive address.Place holders: {0}-DataCollector;{1}-WCF port             
        /// </summary>
        private const string DEFAULT_SERVICE_ADDRESS_FORMAT = @"net.tcp://{0}:{1}/Obrotro/XenAppCommands";
        private const string DEFAULT_WCF_PORT = "2513";

        /// <summary>
        /// Initializes a new instance of the <see cref="Farm"/> class.
        /// </summary>
        public Farm()
        {
            this.ServerAddresses = new Collection<ConnectorAddress>();
            this.FarmLicenseMap = new Dictionary<string, ProductEdition>();
        }

        /// <summary>
        /// Maps XenApp ServerName to Farm License edition, this is used in licensing. 
        /// XenApp agent is installed on a server without any elective role which is part of XenApp farm license. 
        /// When we first fetch licensing information, we want to be able to associate XenApp server name with Farm license.
        /// </summary>
        public Dictionary<string, ProductEdition> FarmLicenseMap
        {
            get; 
            private set;
        }

        /// <summary>
        /// Gets the CacheFileName
        /// </summary>
        public string CacheFileName
        {
            get
            {
                return "farms.xml";
            }
        }

        public string AutoDiscoveryAddresses
        {
            get
            {
                return ConfigStore.GetStringValue("Service.AutoDiscoveryAddressesXA", string.Empty);
            }
        }

        /// <summary>
        /// Determines if a Farm is actually a different instance to another farm
        /// </summary>
        /// <param name="compare">
        /// A farm to compare to
        /// </param>
        /// <returns>
        /// true if this is a different instance than the given farm, false otherwise
        /// </returns>
        public bool IsEqual(Farm compare)
        {
            // Compare farms with the following precedence:
            // --> a) Different Discovery addresses  (high)
            // --> b) Different server addresses
            // Note: If both match it indicates that they are the same farm object
            
            // Compare to null
            if (compare == null)
            {
                return false;
            }

            // Compare Discovery addresses
            if (!this.DiscoveryAddress.Equals(compare.DiscoveryAddress))
            {
                return false;
            }

            // Compare Server addresses
            if (!this.ServerAddresses.SequenceEqual(compare.ServerAddresses))
            {
                return false;
            }

            // Dicovery and Service addresses are identical
            return true;
        }

        /// <summary>
        /// Determines if an item is actually a different instance to another farm
        /// </summary>
        /// <param name="compare">
        /// A item to compare to
        /// </param>
        /// <returns>
        /// true if this is a different instance than the given item, false otherwise
        /// </returns>
        public bool IsEqual(IDiscoveryInfo compare)
        {
            Farm farmToCompare = compare as Farm;
            if (farmToCompare == null)
            {
                return false;
            }
            
            return this.IsEqual(farmToCompare);
        }

        /// <summary>
        /// Gets or sets the discovery address
        /// </summary>
        public string DiscoveryAddress { get; set; }

        /// <summary>
        /// Gets or sets the server addresses
        /// </summary>
        public Collection<ConnectorAddress> ServerAddresses { get; set; }

        private static Version LastKnownCompatibleXenAppVersion = new Version("6.1.0000");
        private static Version CompatibleTillVersion = new Version("7.0.0.0");
        
        /// <summary>
        /// This method returns the fully qualified domain name of a machine.
        /// If it is unable to convert the given string into a FQDN, it just returns the given string.
        /// </summary>
        /// <param name="address">name of the machine to be converted to FQDN</param>
        /// <returns>FQDN of the machine</returns>
        private static string ConvertToFqdn(string address)
        {
            string convertedName = address;
            if (address != null)
            {
                try
                {
                    convertedName = System.Net.Dns.GetHostEntry(address).HostName;
                    Log.TraceMsg("Converted configured address {0} to DNS hostname {1}", address, convertedName);
                }
                catch (System.ArgumentException ex)
                {
                    Log.TraceErr("Failed to lookup DNS hostname for {0}. Exception = {1}", address, ex.ToString());
                }
                catch (Exception ex)
                {
                    Log.TraceErr("Failed to lookup DNS hostname for {0}. Exception = {1}", address, ex.ToString());
                }
            }

            return convertedName;
        }
        
        /// <summary>
        /// Initialize Farm details
        /// </summary>
        /// <param name="serverAddresses">
        /// Server address
        /// </param>
        /// <param name="userIdentity">
        /// User Identity used for impersonation
        /// </param>
        /// <param name="cache">Connection cache</param>
        /// <param name="statuses">DataSource status</param>
        public void Initialize(Collection<ConnectorAddress> serverAddresses, WindowsIdentity userIdentity, ConnectorCache cache, ConnectionStatusCache statuses)
        {
            XAConnectorFactory factory = new XAConnectorFactory(userIdentity, cache, serverAddresses, statuses);

            ConnectorWrapper<IXAConnector> helper = new ConnectorWrapper<IXAConnector>(factory);
            GetServerResults results = helper.Invoke(i => i.GetOnlineServers(false));
            if (results != null && results.Servers != null)
            {
                // There is a potential Race Condition here
                // If the Client sends request (commands such as XAServerCommands) to the servers which have not yet been added to the ServerAddresses and the FarmLicenseMap, then the server will return "InternalServerError" and the client will never see these servers
                // This could happen as ServerAddress are populated only after the Farm initialization completes. In a Huge environment, the Farm initialization might take more time causing this issue
                Collection<ConnectorAddress> addresses = new Collection<ConnectorAddress>();
                bool ignoredIncompatibleServices = false;

                foreach (XAServer server in results.Servers)
                {
                    // Resolve the FQDN from the first IP address when the server does not report one
                    if (string.IsNullOrEmpty(server.ServerFqdn))
                    {
                        // Only the first reported IP is used, and an empty IPAddresses list throws
                        // here and aborts the whole farm initialization. If the lookup fails, the
                        // IP string itself becomes the FQDN.
                        server.ServerFqdn = ConvertToFqdn(server.IPAddresses[0]);
                    }

                    // add license node to the magic farm node.
                    FarmLicenseMap.Add(server.ServerName, server.ObrotroEdition.HasValue ? server.ObrotroEdition.Value : ProductEdition.Unknown);

                    // Worker-mode servers count toward licensing but are never used as service
                    // endpoints.
                    if (server.ElectionPreference != null && server.ElectionPreference == ZoneElectionPreference.WorkerMode)
                    {
                        // In the case of WorkerMode, add it to the FarmLicenseMap but do not add it to the ServerAddresses
                        continue;
                    }

                    // The accepted range includes 6.1.0000 and excludes 7.0.0.0. A version 7.0 or
                    // higher, or one below 6.1, is logged and skipped.
                    if (server.ObrotroVersion < LastKnownCompatibleXenAppVersion ||
                        server.ObrotroVersion >= CompatibleTillVersion)
                    {
                        // Records that a skip happened, so an empty endpoint list caused by
                        // skipped servers can be told apart from a farm that returned no servers.
                        ignoredIncompatibleServices = true;

                        // Create a dataSourceIncompatibleException for logging purpose. 
                        string error = string.Format(CultureInfo.CurrentCulture, ErrorMessages.IgnoringIncompatibleDataSource, "XenApp Server : " + server.ServerName, server.ObrotroVersion.ToString());
                        EventLogger.RecordEvent(EventLogEntry.IgnoringDataSourceError, " XenApp Server : " + server.ServerName, error);
                        Log.TraceMsg(error);
                    }
                    else
                    {
                        // add the entry to the list of server addresses.
                        // If the server fqdn is not available, atleast default to the server name, in worst case
                        addresses.Add(ConstructXAServerAddress(string.IsNullOrEmpty(server.ServerFqdn) ? server.ServerName : server.ServerFqdn));
                    }
                }

                // If all XenApp Servers are ignored due to version incompatibility, raise an error,
                // note: It is possible that we cannot get XenApp server version during bulk communication though the individual calls to each servers may succeed.
                // We should consider this data sources version is compatible. 
                if (ignoredIncompatibleServices && addresses.Count == 0)
                {
                    // XenApp Servers cannot be handled further
                    string message = string.Format(CultureInfo.CurrentCulture, ErrorMessages.DataSourceIncompatible, "XenApp Servers");
                    // Wrapped in a ConnectorException so Discovery's handlers can unwrap the inner
                    // exception and report incompatibility instead of "not found".
                    DataSourceIncompatibleException dataSourceIncompatibleException =
                        new DataSourceIncompatibleException(DataSource.XenApp, message);
                    throw new ConnectorException(dataSourceIncompatibleException.Message,
                                                  dataSourceIncompatibleException);
                }

                // The name-keyed map comes from ConstructXAServerAddress, which upper-cases
                // ServerName, and that matches the upper-cased FQDN lookup in Sort. Two servers
                // that resolve to the same host would make ToDictionary throw.
                this.ServerAddresses = Discovery<Farm>.Sort(addresses, addresses.ToDictionary(address => address.ServerName), null);
            }
        }

        /// <summary>
        /// Searches for a particular Farm
        /// </summary>
        /// <param name="address">Name of the server to be searched </param>
        /// <param name="userIdentity">Impersonation</param>
        /// <param name="cache">Cache - used to improve query performance</param>
        /// <param name="statuses">DataSource status</param>
        public void Initialize(string address, WindowsIdentity userIdentity, ConnectorCache cache, ConnectionStatusCache statuses)
        {
            Log.TraceMsg("Discovering farm from address '{0}'", address);
            // Set before Initialize so the farm keeps its discovery key even when server lookup
            // later throws.
            this.DiscoveryAddress = address;
            // The discovery address itself is the only initial endpoint, and the endpoint list is
            // replaced afterwards by the farm's online servers.
            this.Initialize(new Collection<ConnectorAddress> { ConstructXAServerAddress(address) }, userIdentity, cache, statuses);
        }

        /// <summary>
        /// Constructs XenApp server address
        /// </summary>
        /// <param name="address">Machine name</param>
        /// <returns>Server address.</returns>
        private static ConnectorAddress ConstructXAServerAddress(string address)
        {
            string wcfAddressFormat = ConfigStore.GetStringValue("Connector.XA.AddressFormat", DEFAULT_SERVICE_ADDRESS_FORMAT);
            string wcfPort = ConfigStore.GetStringValue("Connector.XA.WCFPort", DEFAULT_WCF_PORT);
            string wcfAddress = string.Format(CultureInfo.InvariantCulture, wcfAddressFormat, address, wcfPort);
            ConnectorAddress serverAddress = new ConnectorAddress(new Uri(wcfAddress));
            // Uri.Host is already lower-cased, so this upper-casing gives the key form that Sort
            // compares against.
            serverAddress.ServerName = serverAddress.Address.Host.ToUpperInvariant();
            return serverAddress;
        }

        /// <summary>
        /// Searches for the Data Source instance
        /// </summary>
        /// <param name="userIdentity">
        /// Impersonate the credentials of the user 
        /// </param>
        /// <param name="cache">
        /// connection cache
        /// </param>
        /// <param name="statuses">
        /// DataSource status
        /// </param>
        /// <returns>
        /// Returns interface to call Farm specific functions.
        /// </returns>
        public IDiscoveryInfo GetItem(WindowsIdentity userIdentity, ConnectorCache cache, ConnectionStatusCache statuses)
        {
            // A fresh instance is returned so the cached farm is never mutated and can still serve
            // as the fallback when this refresh fails.
            Farm result = new Farm();
            result.DiscoveryAddress = this.DiscoveryAddress;
            // Discovery restarts from the original discovery address instead of the cached server
            // list, so server membership is always re-read.
            result.Initialize(new Collection<ConnectorAddress> { ConstructXAServerAddress(this.DiscoveryAddress) }, userIdentity, cache, statuses);
            return result;
        }
    }
}
