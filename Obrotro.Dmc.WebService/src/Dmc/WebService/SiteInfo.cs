/*
 * Discovers the sites visible to a Windows identity and builds one SiteInfo per distinct site id,
 * working through the sites in parallel. For each site it records connector addresses per
 * connector interface and checks broker versions for license alert support. It also asks the
 * delegated administration connector which pages and actions the user may use, and derives
 * licensed features and unavailable plugins from the site's enabled features. Results go into a
 * dictionary keyed by site id, guarded by a reader-writer lock. A failure on one site is logged
 * and that site is skipped; an UnauthorizedAccessException is raised only when an access failure
 * occurred and no site succeeded.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Connector.ADIdentityService;
using Obrotro.Dmc.Connector.Broker;
using Obrotro.Dmc.Connector.CentralConfiguration;
using Obrotro.Dmc.Connector.ConfigLogging;
using Obrotro.Dmc.Connector.DA;
using Obrotro.Dmc.Connector.DA.Wcf;
using Obrotro.Dmc.Connector.HostingUnitService;
using Obrotro.Dmc.Connector.MonitoringSdkService;
using Obrotro.Dmc.Connector.MonitoringService;
using Obrotro.Dmc.Connector.McsService;
using Obrotro.Dmc.Resources.Service;
using Obrotro.Dmc.WebService.Discovery;

namespace Obrotro.Dmc.WebService
{
    #region Controller Data
    /// <summary>
    /// Describes information to establish connections, determine authorizations, and degree of support for features of a controller.
    /// </summary>
    public class SiteInfo
    {
        /// <summary>
        /// Holds the address collections per connector interface type; SetConnectorAddresses fills
        /// it during Initialize and GetConnectorAddresses reads it.
        /// </summary>
        private Dictionary<Type, ICollection<ConnectorAddress>> connectorAddressesByType = new Dictionary<Type, ICollection<ConnectorAddress>>();
        /// <summary>
        /// Brokers reporting this version or higher turn on LicenseServerAlertsAvailable in
        /// InitializeBrokerData.
        /// </summary>
        private static Version LicenseStatusSupportedBrokerVersion = new Version("7.6.0");
        /// <summary>
        /// The authorization maps, LicenseAuthorizationData and UnavailablePlugins stay null until
        /// the private helpers called from Initialize assign them.
        /// </summary>
        public SiteInfo() { }

        #region Properties

        /// <summary>
        /// Serves as the key in the dictionary Initialize returns and in its duplicate check.
        /// </summary>
        public string Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Initialize sets this to true exactly when the discovered site does not have a Platinum
        /// license.
        /// </summary>
        public bool UpsellEnabled { get; set; }

        /// <summary>
        /// True if license server alerts are available for the site, false otherwise.
        /// </summary>
        public bool LicenseServerAlertsAvailable { get; set; }

        /// <summary>
        /// Action authorizations.
        /// </summary>
        public Map<AuthorizableAction, bool> AuthorizationData { get; private set; }

        /// <summary>
        /// Authorizations for views.
        /// </summary>
        public Map<AuthorizablePage, bool> PageAuthorizationData { get; private set; }

        /// <summary>
        /// Only meaningful after InitializeDelegatedAdministrationData has assigned
        /// PageAuthorizationData, which holds an entry for each of the eight pages
        /// CreatePageAuthorizationMap adds.
        /// </summary>
        public bool IsPageAuthorized(AuthorizablePage page)
        {
            return PageAuthorizationData[page];
        }

        /// <summary>
        /// Licensable feature availability.
        /// </summary>
        public Map<LicensableFeature, bool> LicenseAuthorizationData { get; private set; }


        /// <summary>
        /// Plugin ids whose license feature is missing from the site's enabled features, filled by
        /// InitializeEnabledFeatures.
        /// </summary>
        public Collection<string> UnavailablePlugins { get; set; }

        #endregion

        #region Connector Addresses

        /// <summary>
        /// Gets the connector addresses for a given connector.
        /// </summary>
        /// <param name="connectorType">Type belonging to the connector.</param>
        /// <returns>Collection containing connector addresses.</returns>
        public ICollection<ConnectorAddress> GetConnectorAddresses(Type connectorType)
        {
            ICollection<ConnectorAddress> addresses;
            // For a type that was never set, a new empty collection is returned and not stored, so
            // adding to it does not register any addresses.
            if (!this.connectorAddressesByType.TryGetValue(connectorType, out addresses))
            {
                addresses = new Collection<ConnectorAddress>();
            }
            return addresses;
        }

        /// <summary>
        /// Sets all of the connector addresses.
        /// </summary>
        /// <param name="discoveredSite">Site information.</param>
        private void SetConnectorAddresses(Site discoveredSite)
        {
            // Each assignment stores the discovered site's own collection object under its
            // connector interface, replacing any earlier entry for that type.
            this.connectorAddressesByType[typeof(ICentralConfigurationConnector)] = discoveredSite.ConfigServiceAddresses;
            this.connectorAddressesByType[typeof(IBrokerConnector)] = discoveredSite.BrokerServiceAddresses;
            this.connectorAddressesByType[typeof(IHostingUnitServiceConnector)] = discoveredSite.HostingServiceAddresses;
            this.connectorAddressesByType[typeof(IDAConnector)] = discoveredSite.DAAddresses;
            this.connectorAddressesByType[typeof(IMonitoringServiceConnector)] = discoveredSite.MonitoringServiceAddresses;
            this.connectorAddressesByType[typeof(IMonitoringSdkServiceConnector)] = discoveredSite.MonitoringSdkServiceAddresses;
            this.connectorAddressesByType[typeof(IConfigLoggingConnector)] = discoveredSite.ConfigLoggingAddresses;
            this.connectorAddressesByType[typeof(IAdIdentityServiceConnector)] = discoveredSite.ADIdentityServiceAddresses;
            this.connectorAddressesByType[typeof(IMachineCreationServiceConnector)] = discoveredSite.MachineCreationServiceAddress;
            
        }
        #endregion

        #region Site Information

        /// <summary>
        /// Returns sites keyed by id; throws UnauthorizedAccessException when the user was refused
        /// on at least one site and no site could be initialized.
        /// </summary>
        public static Dictionary<string, SiteInfo> Initialize(WindowsIdentity userIdentity,ConnectorCache cache, ConnectionStatusCache statuses)
        {
            Dictionary<string, SiteInfo> siteInfoById = new Dictionary<string, SiteInfo>();
            
            ICollection<Site> discoveredSites = Discovery<Site>.GetItems(userIdentity, cache, statuses);
            // Both flags are written from parallel iterations but only ever set to true, so
            // concurrent writes cannot turn one back to false.
            bool accessDenied = false;
            bool insufficientPriviledges = false;
            // The Dictionary is not thread-safe, so parallel iterations read it under the read
            // lock and add to it under the write lock.
            ReaderWriterLockSlim locker = new ReaderWriterLockSlim();

            Parallel.ForEach(discoveredSites, discoveredSite =>
            {
                try
                {
                    locker.EnterReadLock();
                    bool isDuplicate = false;
                    try
                    {
                        // The check and the later Add take separate locks; if two items with the
                        // same id both pass here, the second Add throws ArgumentException, which
                        // the general catch logs.
                        isDuplicate = siteInfoById.ContainsKey(discoveredSite.Id);
                    }
                    finally
                    {
                        locker.ExitReadLock();
                    }

                    if (!isDuplicate)
                    {
                        Log.TraceMsg("Intializing site ID:{0}", discoveredSite.Id);
                        // The connector calls below run outside any lock, so sites are queried
                        // concurrently; an exception in any of them leaves the site out of the
                        // result.
                        var newSite = new SiteInfo {Id = discoveredSite.Id, Name = discoveredSite.Name};
                        newSite.SetConnectorAddresses(discoveredSite);
                        InitializeBrokerData(newSite, discoveredSite.BrokerServiceAddresses);
                        InitializeDelegatedAdministrationData(newSite, userIdentity, cache, discoveredSite.DAAddresses, statuses);
                        InitializeEnabledFeatures(newSite, discoveredSite);

                        // The write lock is held only for the Add, keeping blocking on the shared
                        // dictionary short.
                        locker.EnterWriteLock();
                        try
                        {
                            siteInfoById.Add(newSite.Id, newSite);
                        }
                        finally
                        {
                            locker.ExitWriteLock();
                        }

                        Log.TraceMsg("Intialized site successfully for site ID:{0}", discoveredSite.Id);
                    }
                    else
                    {
                        Log.TraceMsg("Ignoring duplicate site ID {0}", discoveredSite.Id);
                    }
                }
                catch (ConnectorException exception)
                {
                    // GetType().Equals matches only an inner exception of exactly
                    // UnauthorizedAccessException, not a subclass.
                    if (exception.InnerException != null && exception.InnerException.GetType().Equals(typeof (UnauthorizedAccessException)))
                    {
                        accessDenied = true;
                        Log.TraceErr("UnauthorizedAccessException when initializing site: {0} ", exception.ToString());

                    }
                    else
                    {
                        Log.TraceErr("Exception when initializing site: {0} ", exception.ToString());
                    }
                }
                catch (UnauthorizedAccessException exception)
                {
                    insufficientPriviledges = true;
                    Log.TraceErr("Exception when initializing site: {0} ", exception.ToString());

                }
                catch (Exception ex)
                {
                    Log.TraceErr("Exception when initializing site: {0} ", ex.ToString());
                }
                
            });
            // Example: three sites where one is refused and two succeed returns the two sites
            // without throwing; only an empty result turns the flags into an exception.
            if (accessDenied || insufficientPriviledges)
            {
                if (siteInfoById.Count == 0)
                {
                    // When both flags are set, the not-privileged message is chosen over the
                    // not-authorized one.
                    string error = insufficientPriviledges ? ErrorMessages.UserNotPriviledged : ErrorMessages.UserNotAuthorized;
                    throw new UnauthorizedAccessException(error);
                }
            }

            return siteInfoById;
        }

        private static void InitializeBrokerData(SiteInfo newSite, ICollection<ConnectorAddress> brokerAddresses)
        {
            Log.TraceEntryExit("IntializeBrokerData called for Site ID = {0}", newSite.Id);

            // Any single broker at or above the threshold sets the flag; it is never reset, and
            // with no broker addresses it keeps its default of false. Example: versions 7.5.0 and
            // 7.6.1 give true.
            foreach (ConnectorAddress address in brokerAddresses)
            {
                if (address.Version >= LicenseStatusSupportedBrokerVersion)
                {
                    newSite.LicenseServerAlertsAvailable = true;
                }
            }

            Log.TraceEntryExit("IntializeBrokerData returned");
        }


        private static void InitializeDelegatedAdministrationData(SiteInfo newSite, WindowsIdentity win32Identity,
            ConnectorCache cache, ICollection<ConnectorAddress> daAddresses, Obrotro.Dmc.Common.ConnectionStatusCache statuses)
        {
            Log.TraceEntryExit("IntializeDelegatedAdministrationData called for Site ID = {0}", newSite.Id);

            // Both maps are queried through this one wrapper; the page map comes first, so if it
            // throws, the action map is never built and the exception reaches Initialize.
            var factory = new DAConnectorFactory(win32Identity, cache, daAddresses, statuses);
            var das = new ConnectorWrapper<IDAConnector>(factory);

            newSite.PageAuthorizationData = CreatePageAuthorizationMap(das);
            newSite.AuthorizationData = CreateAuthorizationMap(das);

            Log.TraceEntryExit("IntializeDelegatedAdministrationData returned");
        }

        static private Map<AuthorizableAction, bool> CreateAuthorizationMap(ConnectorWrapper<IDAConnector> das)
        {
            var authorizationMap = new Map<AuthorizableAction, bool>();
            // Every operation starts as false; GetAuthorization flips to true the ones the
            // connector reports as granted.
            var authorizedByOperation = new Dictionary<string, bool>
            {
                { "Broker:SendSessionMessage", false },
                { "Director:ShadowSession", false },
                { "Director:KillApplication", false },
                { "Director:KillProcess", false },
                { "Director:ResetVDisk", false },
                { "Broker:NewHostingPowerAction_vdi", false },
                { "Broker:NewHostingPowerAction_rds", false },
                { "Broker:DisconnectSession", false },
                { "Broker:StopSession", false },
                { "Broker:NewMachineCommand_UserprofilemanagerResetupmprofile", false },
                { "Broker:NewMachineCommand_UserprofilemanagerResetroamingprofile", false },
                { "Broker:SetMachineMaintenanceMode", false },
            };

            // Add throws ArgumentException if any of these names is already a key, so the assign
            // and unassign lists must not repeat each other or the names above.
            foreach (string op in DAOperationConstants.AssignUserToMachine)
            {
                authorizedByOperation.Add(op, false);
            }

            foreach (string op in DAOperationConstants.UnassignUserFromMachine)
            {
                authorizedByOperation.Add(op, false);
            }

            // The return value is ignored here, so a user with no action rights gets an all-false
            // map instead of an exception.
            GetAuthorization(das, authorizedByOperation);

            authorizationMap.Add(AuthorizableAction.SendingMessage, authorizedByOperation["Broker:SendSessionMessage"]);
            authorizationMap.Add(AuthorizableAction.Shadowing, authorizedByOperation["Director:ShadowSession"]);
            authorizationMap.Add(AuthorizableAction.EndingApplication, authorizedByOperation["Director:KillApplication"]);
            authorizationMap.Add(AuthorizableAction.EndingProcess, authorizedByOperation["Director:KillProcess"]);
            authorizationMap.Add(AuthorizableAction.VDiskReset, authorizedByOperation["Director:ResetVDisk"]);
            // A combined action is allowed when either of its two underlying operations is
            // allowed.
            authorizationMap.Add(AuthorizableAction.PowerControl, authorizedByOperation["Broker:NewHostingPowerAction_vdi"] ||
                                                          authorizedByOperation["Broker:NewHostingPowerAction_rds"]);
            authorizationMap.Add(AuthorizableAction.SessionControl, authorizedByOperation["Broker:DisconnectSession"] ||
                                                        authorizedByOperation["Broker:StopSession"]);
            authorizationMap.Add(AuthorizableAction.ProfileReset, authorizedByOperation["Broker:NewMachineCommand_UserprofilemanagerResetupmprofile"] ||
                                                    authorizedByOperation["Broker:NewMachineCommand_UserprofilemanagerResetroamingprofile"]);
            authorizationMap.Add(AuthorizableAction.MaintenanceMode, authorizedByOperation["Broker:SetMachineMaintenanceMode"]);

            // Both flags start true and are ANDed across their operation lists, so a flag stays
            // true only if every operation in its list is granted; an empty list leaves it true.
            bool isAssignOperationPermitted = true;
            bool isUnassignOperationPermitted = true;

            foreach (string op in DAOperationConstants.AssignUserToMachine)
            {
                isAssignOperationPermitted = isAssignOperationPermitted && authorizedByOperation[op];
            }

            foreach (string op in DAOperationConstants.UnassignUserFromMachine)
            {
                isUnassignOperationPermitted = isUnassignOperationPermitted && authorizedByOperation[op];
            }

            // This evaluates to assign OR unassign. Example: all assign operations granted and one
            // unassign operation refused gives true.
            authorizationMap.Add(AuthorizableAction.UserManagement,
                                    (isAssignOperationPermitted ? true : isUnassignOperationPermitted));
            return authorizationMap;
        }

        /// <summary>
        /// Sends every key in one TestAdminAccessMultiple call and returns true if at least one
        /// operation was granted.
        /// </summary>
        private static bool GetAuthorization(ConnectorWrapper<IDAConnector> das, Dictionary<string,bool> isAuthorizedDictionary)
        {

            string[] operations = new string[isAuthorizedDictionary.Count];
            // Copying the keys fixes their order for matching results by position, and lets the
            // loop below change dictionary values without enumerating the dictionary.
            isAuthorizedDictionary.Keys.CopyTo(operations, 0);

            ScopeReference[][] admitted = das.Invoke(i => i.TestAdminAccessMultiple(operations));

            int operationCounter = 0;
            bool supported = false;
            // The result arrays are taken to line up with operations by index; an operation counts
            // as granted when its array holds any scope reference. Example: operations [A, B, C]
            // with results [[], [s1], []] set only B and return true.
            foreach (ScopeReference[] scopeRefs in admitted)
            {
                if (scopeRefs.Length > 0)
                {
                    isAuthorizedDictionary[operations[operationCounter]] = true;
                    supported = true;
                }
                operationCounter++;
            }

            return supported;
        }

        static private Map<AuthorizablePage, bool> CreatePageAuthorizationMap(ConnectorWrapper<IDAConnector> das)
        {
            var authorizationMap = new Map<AuthorizablePage, bool>();

            var authorizedByOperation = new Dictionary<string, bool>
            {
                { "Director:GetDashboard", false },
                { "Director:GetSliceAndDice", false },
                { "Director:GetHelpDesk", false },
                { "Director:GetMachineDetails", false },
                { "Director:GetTrends", false },
                { "Director:GetUserDetails", false },
                { "Director:GetClientHelpDesk", false },
                { "Director:GetClientDetails", false }
            };
           
            // False means none of the eight page operations was granted to the user.
            bool supported = GetAuthorization(das, authorizedByOperation);

            // Now construct the authorized actions dictionary for these operations.
            authorizationMap.Add(AuthorizablePage.Dashboard, authorizedByOperation["Director:GetDashboard"]);
            authorizationMap.Add(AuthorizablePage.Filters, authorizedByOperation["Director:GetSliceAndDice"]);
            authorizationMap.Add(AuthorizablePage.HelpDesk, authorizedByOperation["Director:GetHelpDesk"]);
            authorizationMap.Add(AuthorizablePage.MachineDetails, authorizedByOperation["Director:GetMachineDetails"]);
            authorizationMap.Add(AuthorizablePage.Trends, authorizedByOperation["Director:GetTrends"]);
            authorizationMap.Add(AuthorizablePage.UserDetails, authorizedByOperation["Director:GetUserDetails"]);
            authorizationMap.Add(AuthorizablePage.EndpointHelpDesk, authorizedByOperation["Director:GetClientHelpDesk"]);
            authorizationMap.Add(AuthorizablePage.EndpointDetails, authorizedByOperation["Director:GetClientDetails"]);

            // The map is built before this check, but it is discarded when the exception is
            // thrown; Initialize catches the exception and sets its insufficient privileges flag.
            if (!supported)
            {
                throw new UnauthorizedAccessException("Logged on user does not have access to any Director functionality.");
            }

            return authorizationMap;
        }

        // Site Features
        static private Dictionary<string, LicensableFeature> featureNameMapping = new Dictionary<string, LicensableFeature>
        {
            { "HistoricalMonitorData", LicensableFeature.ExtendedTimeRange   },
            { "MultiSessionDesktops", LicensableFeature.RDSMachines          },
            { "MultiSessionApplications", LicensableFeature.RDSMachines      },
            { "SingleSessionDesktops", LicensableFeature.VDIMachines         },
            { "SingleSessionApplications", LicensableFeature.VDIMachines     },
            { "ApplicationMonitorData", LicensableFeature.HostedAppsUsage    }
        };

        /// <summary>
        /// Maps plugin panel ids to the license feature name they need; both HDX Insight plugins
        /// depend on the same feature.
        /// </summary>
        private static Dictionary<string, string> pluginFeatureMapping = new Dictionary<string, string>
        {
         { "hdxInsightUD", "HdxInsightIntegration" },
         { "hdxInsight", "HdxInsightIntegration" }
        };

        static private void InitializeEnabledFeatures(SiteInfo newSite, Site site)
        {
            Log.TraceEntryExit("InitializeEnabledFeatures called. Site ID = {0}", newSite.Id);

            // Every LicensableFeature value starts as false, so a lookup of any feature finds an
            // entry even when the site enables none.
            newSite.LicenseAuthorizationData = new Map<LicensableFeature, bool>();
            foreach (LicensableFeature feature in Enum.GetValues(typeof(LicensableFeature)))
            {
                newSite.LicenseAuthorizationData.Add(feature, false);
            }

            newSite.UpsellEnabled = !site.IsPlatinumLicense;

            // Several names map to the same feature, and any one of them enabled sets it. Example:
            // only MultiSessionApplications enabled gives RDSMachines true.
            foreach (string featureName in featureNameMapping.Keys)
            {
                if (site.EnabledFeatures.Contains(featureName)) // site.EnabledFeatures should contain features that are enabled at database level.
                {
                    newSite.LicenseAuthorizationData[featureNameMapping[featureName]] = true;
                }
            }
            
            newSite.UnavailablePlugins = new Collection<string>();
            // Example: when EnabledFeatures lacks HdxInsightIntegration, both hdxInsightUD and
            // hdxInsight are listed as unavailable.
            foreach (string featureName in pluginFeatureMapping.Keys)
            {
                if (!site.EnabledFeatures.Contains(pluginFeatureMapping[featureName])) // site.EnabledFeatures should contain features that are enabled at database level.
                {
                    newSite.UnavailablePlugins.Add(featureName);
                }
            }
            Log.TraceEntryExit("InitializeEnabledFeatures returned");
        }
        #endregion
    }
    #endregion
}
