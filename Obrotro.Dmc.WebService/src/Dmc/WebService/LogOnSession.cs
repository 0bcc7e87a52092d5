using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Security;
using System.Security.Principal;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Common.Utilities;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// One instance per signed-in administrator; it holds that user's credentials, caches and
    /// plugin sign-out list until Dispose.
    /// </summary>
    public class LogOnSession
    {
        private readonly object pageDefinitionLock = new object();
        private Map<string, Map<string, PageDefinitionData>> PageDefinitionsByLocale = new Map<string, Map<string, PageDefinitionData>>();

        /// <summary>
        /// The collection containing the list of plugins to perform log off to.
        /// There is no dictionary in the session with the list of plugin log off information as this is a.
        /// write only list in the login session. There is no scope of having a dictionary
        /// which would require quick access of this collection during the lifetime of the login session.
        /// </summary>
        private Collection<SSOInformation> pluginLogOffInformationList = new Collection<SSOInformation>();

        public LogOnSession()
        {
            ConnectorCache = new ConnectorCache();
            ConnectionStatusCache = new ConnectionStatusCache();
            RATicketCache = new RATicketCache();
            TrendsChartCache = new TrendsChartCache();
            DesktopDataCache = new DictionaryCache();
            SearchCache = new ConcurrentDictionary<string,List<AsyncObjectSearch>>();
            EndpointSessionsSearchCache = new ConcurrentDictionary<string,List<AsyncEndpointSessionsSearch>>();
			ImplementationByType = new SafeCache<Type, object>();
            DeliveryGroupsCache = new DeliveryGroupsCache();
        }

        public ConcurrentDictionary<string, List<AsyncObjectSearch>> SearchCache { get; set; }
        public ConcurrentDictionary<string, List<AsyncEndpointSessionsSearch>> EndpointSessionsSearchCache { get; set; }
        /// <summary>
        /// These stay null until assigned after construction, unlike the caches built in the
        /// constructor.
        /// </summary>
        public Dictionary<string, SiteInfo> SitesById { get; set; }
        public Dictionary<string, FarmInfo> FarmsById { get; set; }
        public ConnectionStatusCache ConnectionStatusCache { get; set; }
        public ConnectorCache ConnectorCache { get; set; }
        public WindowsIdentity Win32Identity { get; set; }
        public string UserId { get; set; }
        public string DomainName { get; set; }
        public SecureString Password { get; set; }
        public string SiteName { get; set; }
        public string SessionId { get; set; }
        public CultureInfo Culture { get; set; }
        public int UtcOffset { get; set; }
        public RATicketCache RATicketCache { get; private set; }
        public TrendsChartCache TrendsChartCache { get; private set; }
        public ICache<String, CacheMachineData> DesktopDataCache { get; private set; }
        internal DeliveryGroupsCache DeliveryGroupsCache { get; set; }
		public SafeCache<Type, Object> ImplementationByType { get; private set; }
        public string WmiProxyConfigFilePath { get; set; }
        public string AdminName { get; set; }

        public Map<string, PageDefinitionData> GetPageDefinitions(CultureInfo culture, Collection<string> unavailablePluginsList)
        {
            // Entries are keyed by culture.Name, so "en-US" and "en-GB" are cached apart; a null
            // culture throws here before any lock-free work.
            lock (pageDefinitionLock)
            {
                // The cache that is populated here is server locale specific and not user locale specific.
                // This is because in case of MAP+Director deployments, all panels for both the sites will be retrieved,
                // even though Director will then show only the panels relevant to a site along with the common panels
                // in the context of the site currently being shown.
                if (PageDefinitionsByLocale.ContainsKey(culture.Name))
                {
                    Log.TraceMsg("culture {0} found in the cache", culture.Name);
                    return PageDefinitionsByLocale[culture.Name];
                }
                Log.TraceMsg("culture {0} not found in cache, will be populated now", culture.Name);
            }

            // If an entry for this culture does not exist, load it.
            Map<string, PanelDefinitionData> loadedPanelDefinitions = PageDefinitionManager.LoadPluginPanelDefinitions(culture, this.pluginLogOffInformationList, unavailablePluginsList);
            Map<string, PageDefinitionData> loadedPageDefinitions = PageDefinitionManager.LoadPageDefinitions(loadedPanelDefinitions, culture);
            lock (pageDefinitionLock)
            {
                // Checked again because another caller may have stored this culture while the load
                // ran unlocked; the first stored map wins and later loads are not cached.
                if (!PageDefinitionsByLocale.ContainsKey(culture.Name))
                {
                    PageDefinitionsByLocale[culture.Name] = loadedPageDefinitions;
                }
            }
            return loadedPageDefinitions;
        }

        public void PerformLogOffOnPlugins()
        {
            // Uses the list filled while page definitions were loaded, so only plugins loaded in
            // this session are signed out of; if no page definitions were ever requested, the list
            // is empty.
            PageDefinitionManager.PerformLogOffOnPlugins(this.pluginLogOffInformationList);
        }

        /// <summary>
        /// Releases cached implementations and connectors first, then the Windows identity handle
        /// and password; fields are set to null so a second call skips what is already released.
        /// </summary>
        public void Dispose()
        {
			ImplementationByType.DisposeAll();
			ConnectorCache.DisposeAll();

            if (Win32Identity != null)
            {
                // The identity is closed through NativeMethods rather than disposed directly.
                NativeMethods.Instance.Close(Win32Identity);
                Win32Identity = null;
            }

            if (Password != null)
            {
                Password.Dispose();
                Password = null;
            }
        }
    }
}
