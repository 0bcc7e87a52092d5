using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Security.Principal;
using System.Threading.Tasks;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Connector;
using Obrotro.Dmc.Resources.Service;
using Obrotro.Dmc.WebService.Discovery;
using Obrotro.XenApp.Commands;
using Obrotro.XenApp.Service;

namespace Obrotro.Dmc.WebService
{
    #region Xen App Farm Data
    /// <summary>
    /// Class encapsulates all the data needed to Xen app farm that validates the user that logged in has access.
    /// </summary>
    public class FarmInfo
	{
        /// <summary>
        /// Addresses are keyed by connector interface type, and each key holds the collection set
        /// last for that type.
        /// </summary>
        private Dictionary<Type, ICollection<ConnectorAddress>> connectorAddressesByType = new Dictionary<Type, ICollection<ConnectorAddress>>();
        /// <summary>
        /// Plugin panel ids kept out of the feature map of a farm whose edition is not Platinum.
        /// </summary>
        private static HashSet<string> UnavailablePluginFeatureForNonPlatinum = new HashSet<string>() {"hdxInsightUD", "hdxInsight"};

        // If any of the "available" features are queried, we should return available. But only Platinum users have the platinum features
        // for HDX Insight. We filter out the platinum only features from and Platinum user lacking the "Platinum" feature.
    
        /// <summary>
        /// constructor that intializes a farm object based on the farm name and administrator information.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="administrator"> Farm Administrator XA object. This object is created using credentials and should be disposed after reading its privileges. </param>
        public FarmInfo(string name, XAAdministrator administrator, Discovery.Farm farm)
		{
            this.Name = name;
            this.Privilege = new XAUserPrivilege(administrator);
            this.FarmLicenseMap = GetAvailableFeatureMap(farm);
        }

        /// <summary>
        /// Given a user, returns the map of plugins enabled for a farm. 
        /// </summary>
        /// <param name="farm">Farm for which plugins map needs to be retrieved.</param>
        /// <returns>Map where the key is the plugin version and value is another map with plugin and its associated boolean(disabled or enabled).</returns>
        private static Dictionary<string, Map<string, bool>> GetAvailableFeatureMap(Discovery.Farm farm)
        {
            // Both maps are built once per call, and every non-Platinum farm of the same farm
            // shares the second map instance, so changing one entry changes it for all of them.
            Map<string, bool> pluginPreference = new Map<string, bool>();
            Map<string, bool> pluginPreferenceForNonPlatinum = new Map<string, bool>();


            // Every plugin panel id is marked available. The only thing that differs between
            // editions is whether the listed panels are present at all.
            Collection<string> pluginIds =  PageDefinitionManager.LoadPluginPanelIds(CultureInfo.InvariantCulture);
            foreach (var pluginId in pluginIds)
            {
                pluginPreference.Add(pluginId, true);
                // A non-Platinum map has no entry for "hdxInsightUD" or "hdxInsight", so a lookup
                // by those keys finds nothing rather than false.
                if (!UnavailablePluginFeatureForNonPlatinum.Contains(pluginId))
                {
                    pluginPreferenceForNonPlatinum.Add(pluginId, true);
                }
            }
           
            var featuresForEachFarm = new Dictionary<string, Map<string, bool>>();  // key -> productEdition, values <FeatureName, isAvailable Boolean>
            // One entry per key of the discovered farm's license map. For example, a map holding
            // one Platinum key and one other key yields the full map under the first key and the
            // filtered map under the second.
            foreach (var key in farm.FarmLicenseMap.Keys)
            {
                featuresForEachFarm.Add(key, ProductEdition.Platinum == farm.FarmLicenseMap[key] ? pluginPreference : pluginPreferenceForNonPlatinum);
            }
            return featuresForEachFarm;

        }

        /// <summary>
        /// Gets the map of usernames to and its features availability per farm.
        /// </summary>
        public Dictionary<string, Map<string, bool>> FarmLicenseMap { get; private set; }

        /// <summary>
		/// Name of the farm.
		/// </summary>
        public string Name {get; set;}
		/// <summary>
        /// XAUser privileges object.
		/// </summary>
        public XAUserPrivilege Privilege { get; set; }

        /// <summary>
        /// Gets the connector addresses for a given connector.
        /// </summary>
        /// <param name="connectorType">Type belonging to the connector.</param>
        /// <returns>Collection containing connector addresses.</returns>
        public ICollection<ConnectorAddress> GetConnectorAddresses(Type connectorType)
        {
            ICollection<ConnectorAddress> addresses;
            // A type that was never set gets a new empty collection, and that collection is not
            // stored, so adding to it does not register addresses.
            if (!this.connectorAddressesByType.TryGetValue(connectorType, out addresses))
            {
                addresses = new Collection<ConnectorAddress>();
            }
            return addresses;
        }

        /// <summary>
        /// Sets the connector addresses for a given connector.
        /// </summary>
        /// <param name="connectorType">Type belonging to the connector.</param>
        /// <param name="addresses">Collection containing connector addresses.</param>
        public void SetConnectorAddresses(Type connectorType, ICollection<ConnectorAddress> addresses)
        {
            // This replaces any earlier collection for the type and keeps the caller's collection
            // by reference rather than copying it.
            this.connectorAddressesByType[connectorType] = addresses;
        }

        /// <summary>
        /// Method discovers all the XenApp farms available on the network and verifies that the logged in user
        /// has a DDC admin scope on them.
        /// </summary>
        /// <param name="userIdentity"></param>
        public static Dictionary<string, FarmInfo> Initialize(WindowsIdentity userIdentity, ConnectorCache cache, ConnectionStatusCache statuses)
        {
            Dictionary<string, FarmInfo> farmInfoById = new Dictionary<string, FarmInfo>();
            
            // Each discovered farm is probed in parallel below. A farm that fails is logged and
            // skipped, so one bad farm does not stop the others.
            ICollection<Farm> discoveredFarms = Discovery.Discovery<Farm>.GetItems(userIdentity, cache, statuses);
            bool accessDenied = false;
            // Only the dictionary add is guarded by this lock. The accessDenied flag is only ever
            // set to true, so racing writes to it all store the same value.
            object syncObj = new object();
            
            Parallel.ForEach(discoveredFarms, farm =>
            {
                try
                {
                    XAConnectorFactory factory = new XAConnectorFactory(userIdentity, cache, farm.ServerAddresses, statuses);
                    ConnectorWrapper<IXAConnector> wrapperXAConntector = new ConnectorWrapper<IXAConnector>(factory);

                    GetFarmResults result = wrapperXAConntector.Invoke(i => i.GetFarm());
                    // With no farm result there is no farm name, so the farm is skipped without
                    // being counted as access denied.
                    if (result == null)
                    {
                        Log.TraceErr("No farm objects returned");
                        return;
                    }
                    GetAdministratorResults administratorResults = wrapperXAConntector.Invoke(i => i.GetAdministrators());
                    // The first returned administrator is taken as the signed-in user. When none
                    // are returned, null is passed to the privilege object.
                    XAAdministrator authenticatedUser = (administratorResults !=null && administratorResults.Administrators.Length > 0) ? administratorResults.Administrators[0] : null;
                    Log.TraceMsg("XA farm name {0} ", result.Farm.FarmName);
                    FarmInfo newFarm = new FarmInfo(result.Farm.FarmName, authenticatedUser, farm);
                    // Only the XA connector address set is recorded for a farm.
                    newFarm.SetConnectorAddresses(typeof(IXAConnector), farm.ServerAddresses);

                    if (newFarm.Privilege.HasDDPrivileges)
                    {
                        lock (syncObj)
                        {
                            // The key is a fresh GUID rather than a farm name, so two farms with
                            // the same name never collide, and keys differ on each Initialize
                            // call.
                            farmInfoById.Add(Guid.NewGuid().ToString(), newFarm);
                        }
                    }
                    else
                    {
                        accessDenied = true;
                        Log.TraceMsg("Ignoring XA farm {0} because of in-sufficient user privileges", result.Farm.FarmName);
                    }
                }
                    //Currently there are no insufficient priviledge exception thrown by XA SDK.
                catch (ConnectorException ce)
                {
                    // Only an UnauthorizedAccessException wrapped directly as the inner exception
                    // counts as a denial. Any other connector failure is treated as an ordinary
                    // error.
                    if (ce.InnerException != null && ce.InnerException.GetType().Equals(typeof(UnauthorizedAccessException)))
                    {
                        accessDenied = true;
                        Log.TraceErr("UnauthorizedAccessException when initializing farm: {0} ", ce.ToString());

                    }
                    else
                    {
                        Log.TraceErr("Exception when initializing farm: {0} ", ce.ToString());
                    }
                }
                catch (Exception ex)
                {
                    Log.TraceErr("Exception when initializing farm: {0} ", ex.ToString());
                }
            });
            // The call throws only when at least one farm denied access and no farm was usable. If
            // farms failed for other reasons with nothing found, the result is an empty dictionary
            // with no exception.
            if (accessDenied && farmInfoById.Count == 0)
            {
                throw new UnauthorizedAccessException(ErrorMessages.UserNotAuthorized);
            }
            return farmInfoById;
        }
    }
    #endregion
}
