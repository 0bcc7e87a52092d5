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
    using Obrotro.Dmc.Connector.Broker;
    using Obrotro.Dmc.Connector.CentralConfiguration;

    /// <summary>
    /// A delivery site found through the configuration service of one of its controllers: its
    /// id, name, the addresses of every service the site registered, and its licensed features.
    /// </summary>
    public class Site : IDiscoveryInfo
    {
        /// <summary>
        /// Default configuration service address. Place holder: {0}-controller.
        /// </summary>
        private const string DefaultConfigServiceAddressFormat = "http://{0}:80/Obrotro/ConfigurationContract/v2";

        /// <summary>
        /// Initializes a new instance of the <see cref="Site"/> class.
        /// </summary>
        public Site()
        {
            this.ConfigServiceAddresses = new Collection<ConnectorAddress>();
            this.BrokerServiceAddresses = new Collection<ConnectorAddress>();
            this.HostingServiceAddresses = new Collection<ConnectorAddress>();
            this.DAAddresses = new Collection<ConnectorAddress>();
            this.MonitoringServiceAddresses = new Collection<ConnectorAddress>();
            this.MonitoringSdkServiceAddresses = new Collection<ConnectorAddress>();
            this.ConfigLoggingAddresses = new Collection<ConnectorAddress>();
            this.ADIdentityServiceAddresses = new Collection<ConnectorAddress>();
            this.MachineCreationServiceAddress = new Collection<ConnectorAddress>();
            this.EnabledFeatures = new HashSet<string>();
        }

        /// <summary>
        /// Gets the CacheFileName
        /// </summary>
        public string CacheFileName
        {
            get
            {
                return "sites.xml";
            }
        }

        /// <summary>
        /// Gets the controllers to discover sites from (the key the configuration tool writes).
        /// </summary>
        public string AutoDiscoveryAddresses
        {
            get
            {
                return ConfigStore.GetStringValue("Service.AutoDiscoveryAddresses", string.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the discovery address
        /// </summary>
        public string DiscoveryAddress { get; set; }

        /// <summary>
        /// Gets or sets the site id (the configuration service group uid).
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the site name, as the broker reports it.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the configuration service addresses.
        /// </summary>
        public Collection<ConnectorAddress> ConfigServiceAddresses { get; set; }

        /// <summary>
        /// Gets or sets the broker service addresses.
        /// </summary>
        public Collection<ConnectorAddress> BrokerServiceAddresses { get; set; }

        /// <summary>
        /// Gets or sets the hosting unit service addresses.
        /// </summary>
        public Collection<ConnectorAddress> HostingServiceAddresses { get; set; }

        /// <summary>
        /// Gets or sets the delegated administration service addresses.
        /// </summary>
        public Collection<ConnectorAddress> DAAddresses { get; set; }

        /// <summary>
        /// Gets or sets the monitoring (OData) service addresses.
        /// </summary>
        public Collection<ConnectorAddress> MonitoringServiceAddresses { get; set; }

        /// <summary>
        /// Gets or sets the monitoring SDK service addresses.
        /// </summary>
        public Collection<ConnectorAddress> MonitoringSdkServiceAddresses { get; set; }

        /// <summary>
        /// Gets or sets the configuration logging service addresses.
        /// </summary>
        public Collection<ConnectorAddress> ConfigLoggingAddresses { get; set; }

        /// <summary>
        /// Gets or sets the AD identity service addresses.
        /// </summary>
        public Collection<ConnectorAddress> ADIdentityServiceAddresses { get; set; }

        /// <summary>
        /// Gets or sets the machine creation service addresses.
        /// </summary>
        public Collection<ConnectorAddress> MachineCreationServiceAddress { get; set; }

        /// <summary>
        /// Gets or sets the features enabled in the site database.
        /// </summary>
        public HashSet<string> EnabledFeatures { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the site has a Platinum license.
        /// </summary>
        public bool IsPlatinumLicense { get; set; }

        /// <summary>
        /// Discovers the site from a controller.
        /// </summary>
        /// <param name="address">The controller named in the auto-discovery addresses.</param>
        /// <param name="userIdentity">Impersonation</param>
        /// <param name="cache">Connection cache</param>
        /// <param name="statuses">DataSource status</param>
        public void Initialize(string address, WindowsIdentity userIdentity, ConnectorCache cache, ConnectionStatusCache statuses)
        {
            Log.TraceMsg("Discovering site from address '{0}'", address);
            this.DiscoveryAddress = address;

            string addressFormat = ConfigStore.GetStringValue("Connector.CentralConfiguration.AddressFormat", DefaultConfigServiceAddressFormat);
            ConnectorAddress configAddress = new ConnectorAddress(new Uri(string.Format(CultureInfo.InvariantCulture, addressFormat, address)));
            configAddress.ServerName = configAddress.Address.Host.ToUpperInvariant();

            var discoveryConnector = new ConnectorWrapper<ICentralConfigurationConnector>(
                new CentralConfigurationFactory(userIdentity, cache, new Collection<ConnectorAddress> { configAddress }, statuses));
            CentralConfigurationData data = discoveryConnector.Invoke(i => i.DiscoverControllerAddresses());

            this.Id = data.SiteId;
            this.ConfigServiceAddresses = SortAddresses(data.CentralConfigAddresses);
            this.BrokerServiceAddresses = SortAddresses(data.BrokerAddresses);
            this.HostingServiceAddresses = SortAddresses(data.HusAddresses);
            this.DAAddresses = SortAddresses(data.DasAddresses);
            this.MonitoringServiceAddresses = SortAddresses(data.MonitoringServiceAddresses);
            this.MonitoringSdkServiceAddresses = SortAddresses(data.MonitoringSdkServiceAddresses);
            this.ConfigLoggingAddresses = SortAddresses(data.ConfigLoggingAddresses);
            this.ADIdentityServiceAddresses = SortAddresses(data.AdIdentityAddresses);
            this.MachineCreationServiceAddress = SortAddresses(data.McsAddresses);

            // Features and edition come from the site's own configuration services, the
            // configured controller first.
            var configConnector = new ConnectorWrapper<ICentralConfigurationConnector>(
                new CentralConfigurationFactory(userIdentity, cache, this.ConfigServiceAddresses, statuses));
            this.EnabledFeatures = configConnector.Invoke(i => i.GetEnabledFeature()) ?? new HashSet<string>();
            this.IsPlatinumLicense = configConnector.Invoke(i => i.GetPlatinumLicense());

            var broker = new ConnectorWrapper<IBrokerConnector>(
                new BrokerConnectorFactory(userIdentity, cache, this.BrokerServiceAddresses, statuses));
            this.Name = broker.Invoke(i => i.GetSiteName());

            // Each broker address carries the version of the broker behind it, which the version
            // checks read (licence status support, older brokers); one that does not answer keeps none.
            var brokerFactory = new BrokerConnectorFactory(userIdentity, cache, this.BrokerServiceAddresses, statuses);
            foreach (ConnectorAddress brokerAddress in this.BrokerServiceAddresses)
            {
                try
                {
                    int majorVersion;
                    Version version;
                    ((IBrokerConnector)brokerFactory.GetConnector(brokerAddress)).GetSdkDetails(out majorVersion, out version);
                    brokerAddress.Version = version;
                }
                catch (Exception ex)
                {
                    Log.TraceErr("The broker at {0} gave no version: {1}", brokerAddress.Address, ex.Message);
                }
            }

            Log.TraceMsg("Discovered site '{0}' ({1}) from address '{2}'", this.Name, this.Id, address);
        }

        /// <summary>
        /// Discovers the site again from its discovery address.
        /// </summary>
        /// <param name="userIdentity">Impersonation</param>
        /// <param name="cache">Connection cache</param>
        /// <param name="statuses">DataSource status</param>
        /// <returns>A fresh site; this one is left unchanged.</returns>
        public IDiscoveryInfo GetItem(WindowsIdentity userIdentity, ConnectorCache cache, ConnectionStatusCache statuses)
        {
            Site result = new Site();
            result.Initialize(this.DiscoveryAddress, userIdentity, cache, statuses);
            return result;
        }

        /// <summary>
        /// Determines if a site is the same as another one: same discovery address, id, name,
        /// service addresses and licensing.
        /// </summary>
        /// <param name="compare">A item to compare to</param>
        /// <returns>true if they are the same</returns>
        public bool IsEqual(IDiscoveryInfo compare)
        {
            Site site = compare as Site;
            if (site == null)
            {
                return false;
            }

            return string.Equals(this.DiscoveryAddress, site.DiscoveryAddress)
                && string.Equals(this.Id, site.Id)
                && string.Equals(this.Name, site.Name)
                && this.IsPlatinumLicense == site.IsPlatinumLicense
                && this.EnabledFeatures.SetEquals(site.EnabledFeatures)
                && this.ConfigServiceAddresses.SequenceEqual(site.ConfigServiceAddresses)
                && this.BrokerServiceAddresses.SequenceEqual(site.BrokerServiceAddresses)
                && this.HostingServiceAddresses.SequenceEqual(site.HostingServiceAddresses)
                && this.DAAddresses.SequenceEqual(site.DAAddresses)
                && this.MonitoringServiceAddresses.SequenceEqual(site.MonitoringServiceAddresses)
                && this.MonitoringSdkServiceAddresses.SequenceEqual(site.MonitoringSdkServiceAddresses)
                && this.ConfigLoggingAddresses.SequenceEqual(site.ConfigLoggingAddresses)
                && this.ADIdentityServiceAddresses.SequenceEqual(site.ADIdentityServiceAddresses)
                && this.MachineCreationServiceAddress.SequenceEqual(site.MachineCreationServiceAddress);
        }

        /// <summary>
        /// Orders the addresses of one service with the configured controllers first. The
        /// connector keys them by upper-cased host, as Sort expects.
        /// </summary>
        private static Collection<ConnectorAddress> SortAddresses(Dictionary<string, ConnectorAddress> addressesByHost)
        {
            if (addressesByHost == null)
            {
                return new Collection<ConnectorAddress>();
            }

            return Discovery<Site>.Sort(addressesByHost.Values, addressesByHost, null);
        }
    }
}
