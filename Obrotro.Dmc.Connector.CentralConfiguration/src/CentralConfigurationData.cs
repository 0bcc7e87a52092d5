/*
 * Carries one site's identifier and name together with separate string-keyed tables of
 * ConnectorAddress values, one table per service kind.
 */
using System.Collections.Generic;
using Obrotro.Dmc.Common;

namespace Obrotro.Dmc.Connector.CentralConfiguration
{
    public class CentralConfigurationData
    {
        /// <summary>
        /// SiteId and SiteName can be set by any caller, unlike the address tables below.
        /// </summary>
        public string SiteId { get; set; }

        public string SiteName { get; set; }

        /// <summary>
        /// Only code in this assembly can assign these tables, but any caller can still add or
        /// remove entries in the returned dictionaries.
        /// </summary>
        public Dictionary<string, ConnectorAddress> CentralConfigAddresses { get; internal set; }

        public Dictionary<string, ConnectorAddress> BrokerAddresses { get; internal set; }

        public Dictionary<string, ConnectorAddress> HusAddresses { get; internal set; }

        public Dictionary<string, ConnectorAddress> McsAddresses { get; internal set; }

        public Dictionary<string, ConnectorAddress> DasAddresses { get; internal set; }

        public Dictionary<string, ConnectorAddress> MonitoringServiceAddresses { get; internal set; }

        public Dictionary<string, ConnectorAddress> MonitoringSdkServiceAddresses { get; internal set; }

        public Dictionary<string, ConnectorAddress> ConfigLoggingAddresses { get; internal set; }

        public Dictionary<string, ConnectorAddress> AdIdentityAddresses { get; internal set; }
    }
}
