/*
 * Builds connector wrappers, and the typed factories behind them, for one logged-on session. The
 * site-based getters look a site up by id in the session. They take that site's addresses for the
 * requested connector interface and hand them to a factory, together with the session's Windows
 * identity, connector cache and connection status cache. The non-site getters take an explicit
 * address or none at all. Active Directory search domains come from application settings.
 * GetADConnectors turns them into one connector per distinct domain name, and GetADConnectorForSid
 * probes those connectors in order for a SID.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using ConfigurationException = Obrotro.Dmc.Common.ConfigurationException;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Connector;
using Obrotro.Dmc.Connector.ADIdentityService;
using Obrotro.Dmc.Connector.Broker;
using Obrotro.Dmc.Connector.CentralConfiguration;
using Obrotro.Dmc.Connector.ConfigLogging;
using Obrotro.Dmc.Connector.DA;
using Obrotro.Dmc.Connector.HostingUnitService;
using Obrotro.Dmc.Connector.Licensing;
using Obrotro.Dmc.Connector.McsService;
using Obrotro.Dmc.Connector.MonitoringSdkService;
using Obrotro.Dmc.Connector.MonitoringService;
using Obrotro.Dmc.Resources.Service;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Holds no state of its own beyond the session. Every getter builds a new factory and wrapper
    /// on each call, and any reuse across calls comes only from the session's shared connector
    /// cache passed into each factory.
    /// </summary>
    public class SessionConnectorFactory
    {
        #region Private fields
        /// <summary>
        /// Supplies the identity, credentials, caches and site and farm tables that every factory
        /// here is built from. It is set once by the constructor and only read afterwards.
        /// </summary>
        private LogOnSession session;
        #endregion

        public SessionConnectorFactory(LogOnSession session)
        {
            this.session = session;
        }

        #region Site GetXXX Methods
        /// <summary>
        /// Wraps a fresh broker factory for the given site. The same pattern of one wrapper getter
        /// plus one factory getter repeats for every site-based connector type below.
        /// </summary>
        public ConnectorWrapper<IBrokerConnector> GetBroker(string siteId)
        {
            return new ConnectorWrapper<IBrokerConnector>(GetBrokerFactory(siteId));
        }

        /// <summary>
        /// The site id must be a key of session.SitesById. The site's broker addresses are read
        /// when the factory is built, so each call picks up whatever addresses the site reports at
        /// that moment.
        /// </summary>
        public BrokerConnectorFactory GetBrokerFactory(string siteId)
        {
            return new BrokerConnectorFactory(session.Win32Identity,
                                              session.ConnectorCache,
                                              session.SitesById[siteId].GetConnectorAddresses(typeof(IBrokerConnector)),
                session.ConnectionStatusCache);
        }

        public ConnectorWrapper<IAdIdentityServiceConnector> GetAdIdentityService(string siteId)
        {
            return new ConnectorWrapper<IAdIdentityServiceConnector>(GetAdIdentityServiceFactory(siteId));
        }

        /// <summary>
        /// Selects the site's addresses by the AD identity interface type. Passing a different
        /// interface type here would hand the factory endpoints meant for another service.
        /// </summary>
        public AdIdentityServiceConnectorFactory GetAdIdentityServiceFactory(string siteId)
        {
            return new AdIdentityServiceConnectorFactory(session.Win32Identity,
                                                         session.ConnectorCache,
                                                         session.SitesById[siteId].GetConnectorAddresses(typeof(IAdIdentityServiceConnector)),
                session.ConnectionStatusCache);
        }

        public ConnectorWrapper<IHostingUnitServiceConnector> GetHostService(string siteId)
        {
            return new ConnectorWrapper<IHostingUnitServiceConnector>(GetHostFactory(siteId));
        }

        /// <summary>
        /// Uses the hosting unit interface type as the address key. The factory receives the same
        /// identity and both caches as the broker factory.
        /// </summary>
        public HostingUnitServiceConnectorFactory GetHostFactory(string siteId)
        {
            return new HostingUnitServiceConnectorFactory(session.Win32Identity,
                                                          session.ConnectorCache,
                                                          session.SitesById[siteId].GetConnectorAddresses(typeof(IHostingUnitServiceConnector)),
                session.ConnectionStatusCache);
        }

        public ConnectorWrapper<IMachineCreationServiceConnector> GetMcsService(string siteId)
        {
            return new ConnectorWrapper<IMachineCreationServiceConnector>(GetMcsServiceFactory(siteId));
        }

        /// <summary>
        /// The machine creation factory is built with the same four arguments as the other site
        /// factories, with addresses keyed by its own interface.
        /// </summary>
        public MachineCreationServiceConnectorFactory GetMcsServiceFactory(string siteId)
        {
            return new MachineCreationServiceConnectorFactory(session.Win32Identity,
                                                              session.ConnectorCache,
                                                              session.SitesById[siteId].GetConnectorAddresses(typeof(IMachineCreationServiceConnector)),
                session.ConnectionStatusCache);
        }

        public ConnectorWrapper<ICentralConfigurationConnector> GetCentralConfig(string siteId)
        {
            return new ConnectorWrapper<ICentralConfigurationConnector>(GetCentralConfigFactory(siteId));
        }

        /// <summary>
        /// Returns the central configuration factory, which the wrapper getter above places in a
        /// ConnectorWrapper.
        /// </summary>
        public CentralConfigurationFactory GetCentralConfigFactory(string siteId)
        {
            return new CentralConfigurationFactory(session.Win32Identity,
                                                   session.ConnectorCache,
                                                   session.SitesById[siteId].GetConnectorAddresses(typeof(ICentralConfigurationConnector)),
                session.ConnectionStatusCache);
        }

        public ConnectorWrapper<IConfigLoggingConnector> GetConfigLogging(string siteId)
        {
            return new ConnectorWrapper<IConfigLoggingConnector>(GetConfigLoggingFactory(siteId));
        }

        /// <summary>
        /// Config logging addresses are looked up per call in the same way as the other site
        /// connectors.
        /// </summary>
        public ConfigLoggingConnectorFactory GetConfigLoggingFactory(string siteId)
        {
            return new ConfigLoggingConnectorFactory(session.Win32Identity,
                                                     session.ConnectorCache,
                                                     session.SitesById[siteId].GetConnectorAddresses(typeof(IConfigLoggingConnector)),
                session.ConnectionStatusCache);
        }

        public ConnectorWrapper<IDAConnector> GetDA(string siteId)
        {
            return new ConnectorWrapper<IDAConnector>(GetDAFactory(siteId));
        }

        /// <summary>
        /// Keys the site's addresses by the IDAConnector interface type.
        /// </summary>
        public DAConnectorFactory GetDAFactory(string siteId)
        {
            return new DAConnectorFactory(session.Win32Identity,
                                          session.ConnectorCache,
                                          session.SitesById[siteId].GetConnectorAddresses(typeof(IDAConnector)),
                session.ConnectionStatusCache);
        }

        public ConnectorWrapper<IMonitoringServiceConnector> GetMonitoringService(string siteId)
        {
            return new ConnectorWrapper<IMonitoringServiceConnector>(GetMonitoringServiceFactory(siteId));
        }

        /// <summary>
        /// The monitoring service and the monitoring SDK service below are separate interfaces, so
        /// each gets its own address list from the site.
        /// </summary>
        public MonitoringServiceConnectorFactory GetMonitoringServiceFactory(string siteId)
        {
            return new MonitoringServiceConnectorFactory(session.Win32Identity,
                                                         session.ConnectorCache,
                                                         session.SitesById[siteId].GetConnectorAddresses(typeof(IMonitoringServiceConnector)),
                session.ConnectionStatusCache);
        }

        public ConnectorWrapper<IMonitoringSdkServiceConnector> GetMonitoringSdkService(string siteId)
        {
            return new ConnectorWrapper<IMonitoringSdkServiceConnector>(GetMonitoringSdkServiceFactory(siteId));
        }

        /// <summary>
        /// Uses the monitoring SDK interface type as the address key, separate from the plain
        /// monitoring service above.
        /// </summary>
        public MonitoringSdkServiceConnectorFactory GetMonitoringSdkServiceFactory(string siteId)
        {
            return new MonitoringSdkServiceConnectorFactory(session.Win32Identity,
                                                            session.ConnectorCache,
                                                            session.SitesById[siteId].GetConnectorAddresses(typeof(IMonitoringSdkServiceConnector)),
                session.ConnectionStatusCache);
        }
		#endregion

		#region Non-site based connectors
		/// <summary>
		/// Unlike the site connectors, this factory is given the caller's address directly plus the
		/// session's user id, password and domain name, and it gets no connection status cache.
		/// </summary>
		public ConnectorWrapper<IWinRMConnector> GetWinRM(ConnectorAddress address)
		{
			return (new ConnectorWrapper<IWinRMConnector>(new WinRMConnectorFactory(address,
																					session.Win32Identity,
																					session.UserId, 
																					session.Password, 
																					session.DomainName,
																					session.ConnectorCache)));
		}
		/// <summary>
		/// Takes no address, only the session identity and connector cache.
		/// </summary>
		public ConnectorWrapper<IRAConnector> GetRA()
		{
			return (new ConnectorWrapper<IRAConnector>(new RAConnectorFactory(session.Win32Identity, 
																				session.ConnectorCache)));
		}
		/// <summary>
		/// Built like GetRA, with just the identity and connector cache.
		/// </summary>
		public ConnectorWrapper<ILicensingConnector> GetLC()
		{
			return (new ConnectorWrapper<ILicensingConnector>(new LicensingConnectorFactory(session.Win32Identity, 
																							session.ConnectorCache)));
		}
		/// <summary>
		/// Reads the forest search setting on every call rather than caching it.
		/// </summary>
		public ConnectorWrapper<IADConnector> GetAD(string address)
		{
			return GetAD(address, GetForestSearch());
		}
		/// <summary>
		/// The address is passed to the AD factory unchanged.
		/// </summary>
		public ConnectorWrapper<IADConnector> GetAD(string address, bool searchForest)
		{
			return (new ConnectorWrapper<IADConnector>(new ADConnectorFactory(address, searchForest,
																				session.Win32Identity, 
																				session.ConnectorCache)));
		}
		public ConnectorWrapper<IADConnector> GetAD(bool searchForest)
		{
			// Use DC = "" parameter to let the AD connector figure out the domain controller to connect to
			//      based on the machine domain name
			return (new ConnectorWrapper<IADConnector>(new ADConnectorFactory("",
																				searchForest,
																				session.Win32Identity, 
																				session.ConnectorCache)));
		}

		/// <summary>
		/// Static and independent of the session. The setting is split on commas, and each part is
		/// trimmed, with empty parts dropped. For example, " corp , (user),, dev" yields corp,
		/// (user), dev. If the setting is absent, an empty list is returned.
		/// </summary>
		public static ICollection<string> GetADSearchDomains()
		{
			List<string> domains = new List<string>();
			string searchDomains = ConfigurationManager.AppSettings["Connector.ActiveDirectory.Domains"];
			if (searchDomains != null)
			{
				string[] vals = searchDomains.Split(',');
				foreach (string val in vals)
				{
					string domain = val.Trim();
					if (domain.Length > 0)
						domains.Add(domain);
				}
			}
			return domains;
        }

	    /// <summary>
	    /// Passes true as the default for the forest search setting.
	    /// </summary>
	    public static bool GetForestSearch()
	    {
	        return ConfigStore.GetBooleanValue("Connector.ActiveDirectory.ForestSearch", true);
	    }

	    /// <summary>
	    /// Each configured entry becomes at most one connector, kept in configuration order.
	    /// "(user)" asks the default connector for its domain name, "(server)" uses the machine's
	    /// domain name, and anything else is used as given. The HashSet uses the default ordinal
	    /// comparer, so "Corp" and "corp" count as two domains. For example, "(server), corp" on a
	    /// machine in domain corp yields a single connector.
	    /// </summary>
	    public Collection<ConnectorWrapper<IADConnector>> GetADConnectors()
		{
			Collection<ConnectorWrapper<IADConnector>> connectorWrappers = new Collection<ConnectorWrapper<IADConnector>> { };
			ICollection<string> domains = GetADSearchDomains();
			bool searchForest = GetForestSearch();
            HashSet<string> set = new HashSet<string> { };
			foreach (string domain in domains)
			{
				// A failure for one domain is logged and skipped, so the remaining domains are
				// still tried.
				try
				{
					// The third argument makes the comparison case-insensitive, so "(USER)" also
					// matches.
					if (string.Compare(domain, "(user)", true) == 0)
					{
						ConnectorWrapper<IADConnector> defaultADConnectorWrapper = GetAD(searchForest);
						// This is a call through the connector, so it can fail remotely. The
						// exception lands in the catch below, and that domain is left out.
						string defaultDomainName = defaultADConnectorWrapper.Invoke(i => i.GetDefaultDomainName());
                        // set.Add returns false for a name already added, which drops duplicates.
                        // The default connector itself is kept, not a new one built for the
                        // returned name.
                        if (set.Add(defaultDomainName))
                        {
                            Log.TraceMsg("Adding " + defaultDomainName + " to AD Search Domains");
                            connectorWrappers.Add(defaultADConnectorWrapper);
                        }
					}
					else if (string.Compare(domain, "(server)", true) == 0)
					{
						// Resolved locally through ADConnector, without going through any session
						// connector.
						string domainName = ADConnector.GetMachineDomainName();
                        if (set.Add(domainName))
                        {
                            Log.TraceMsg("Adding " + domainName + " to AD Search Domains");
                            connectorWrappers.Add(GetAD(domainName, searchForest));
                        }
					}
                    else if (set.Add(domain))
                    {
                        // Literal domain entries reach this point only when set.Add has just
                        // recorded them as new.
                        Log.TraceMsg("Adding " + domain + " to AD Search Domains");
                        connectorWrappers.Add(GetAD(domain, searchForest));
                    }
				}
				catch (Exception e)
				{
					// Logs the raw configured entry, such as "(user)", rather than the resolved
					// domain name.
					Log.TraceErr("Failed to create connector for domain '{0}'. Exception = {1}", domain, e);
				}
			}

			// An empty or missing setting, or a case where every domain failed, leaves no
			// connectors. That ends in an exception rather than an empty collection.
			if (connectorWrappers.Count < 1)
			{
				throw new ConfigurationException(ErrorMessages.NoADConnectorsFound);
			}

			return connectorWrappers;
		}

        /// <summary>
        /// Searches through the list of ADConnectors to find the one that contains the specified sid
        /// </summary>
        public ConnectorWrapper<IADConnector> GetADConnectorForSid(string sid)
        {
            // Fetch all AD connectors (which connect to each search domain)
            // Search through all connectors to find the one that contains the sid
            Log.TraceEntryExit("ConsoleDao GetADConnectorForSid called. sid = {0}", sid);
            // Rebuilds every connector on each call, including the remote lookup for "(user)". It
            // can throw the configuration exception when none could be created.
            Collection<ConnectorWrapper<IADConnector>> connectors = GetADConnectors();
            foreach (ConnectorWrapper<IADConnector> connectWrap in connectors)
            {
                // The first connector that reports the SID as known wins, so the order of domains
                // in the setting decides between overlapping domains.
                if (connectWrap.Invoke(i => i.IsKnownSid(sid)))
                {
                    Log.TraceEntryExit("ConsoleDao GetADConnectorForSid returning AD connector");
                    return connectWrap;
                }
            }

            Log.TraceErr("AD Connector for SID not found");
            Log.TraceEntryExit("ConsoleDao GetADConnectorForSid returning default connector");
            // The fallback always uses forest search off and the machine-chosen domain controller,
            // regardless of the configured forest search setting.
            return GetAD(false);
        }
		/// <summary>
		/// Looks the id up in session.FarmsById instead of SitesById, keyed by the IXAConnector
		/// interface, and otherwise mirrors the site factories.
		/// </summary>
		public ConnectorWrapper<IXAConnector> GetXA(string farmId)
        {
            return new ConnectorWrapper<IXAConnector>(new XAConnectorFactory(session.Win32Identity,
                                                    session.ConnectorCache,
                                                    session.FarmsById[farmId].GetConnectorAddresses(typeof(IXAConnector)),
                session.ConnectionStatusCache));
        }
        #endregion
    }
}
