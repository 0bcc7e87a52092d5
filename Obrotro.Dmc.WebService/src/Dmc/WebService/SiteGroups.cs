/*
 * Loads site groups from an XML configuration file once, matches each group's configured hosts to
 * site IDs, and keeps the result in a static field for later calls. For each host in a group, a
 * connector to the central configuration service is built and asked for its site. The returned
 * site ID is added to the group only when that site is among the discovered sites passed in. Hosts
 * that cannot be contacted are logged and skipped. When the file is missing or unreadable, null is
 * returned and nothing is kept, so the next call repeats the load.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Principal;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Connector;
using System.Xml.Serialization;
using Obrotro.Dmc.Connector.CentralConfiguration;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Class of supporting functions used to manage data in SiteGroups
    /// </summary>
    public static class SiteGroups
    {
        private const string supportXmlPath = @"..\Config\SiteGroups.xml";

        /// <summary>
        /// Shared by all callers. Once set, it is returned as is, so the identity, cache and
        /// discovered sites passed to later calls have no effect on it.
        /// </summary>
        private static Collection<SiteGroupsData> searchGroupData;

        /// <summary>
        /// Read from configuration when the class is first used. If no value is set, it falls back
        /// to the default format, whose {0} placeholder takes a host.
        /// </summary>
        private static string ConfigServiceAddressFormat = ConfigStore.GetStringValue("Connector.CentralConfiguration.AddressFormat", CCSDefaultAddressFormat);
        private const string CentralConfigurationServiceAddressFormat = "Connector.CentralConfiguration.AddressFormat";
        private const string CCSDefaultAddressFormat = "http://{0}:80/Obrotro/ConfigurationContract/v2";

        public static Collection<SiteGroupsData> GetSiteGroupData(WindowsIdentity userIdentity, ConnectorCache cache, ConnectionStatusCache statuses, Dictionary<string, SiteInfo> sitesDiscovered)
        {
            // Only a call that finds nothing stored does the loading below. Later calls return the
            // stored collection.
            if (searchGroupData == null)
            {
            string filePath = XmlHelper.GetXmlFilePath(supportXmlPath);
            Collection<SiteGroupsData> loadedData;
            if (!File.Exists(filePath))
            {
                Log.TraceErr("SiteGroups.xml is not present in config folder. Endpoint search will fail to search the endpoint ID.");
                return null;
            }

            try
            {
                loadedData = XmlHelper.GetDataFromXml<Collection<SiteGroupsData>>(filePath);
            }
            catch (Exception ex)
            {
                Log.TraceErr("Failed to read SiteGroups.xml file. Please verify whether the file has right data. Exception={0}", ex.Message);
                return null;
            }

            if (loadedData != null)
            {
                foreach (SiteGroupsData groupData in loadedData)
                {
                    if (groupData.SiteAddresses != null)
                    {
                        foreach (var ccsAddress in groupData.SiteAddresses)
                        {
                            // The group's host is put into the {0} slot of the format, using
                            // invariant culture, to build that host's service URI.
                            var uri = String.Format(CultureInfo.InvariantCulture, ConfigServiceAddressFormat, ccsAddress);
                            // Each host gets its own factory with a one-address list, so the
                            // connector talks only to that host.
                            var factory = new CentralConfigurationFactory(userIdentity, cache, new Collection<ConnectorAddress> { new ConnectorAddress(new Uri(uri)) }, statuses);
                            var ccsWrapper = new ConnectorWrapper<ICentralConfigurationConnector>(factory);
                            ConfigSite site =null;
                            try
                            {
                                site = ccsWrapper.Invoke(i => i.GetSite());
                            }
                            catch (Exception ex)
                            {
                                Log.TraceErr("GetSiteGroupData: Ignoring failure to contact Central configuration Service. Exception={0}", ex.Message);
                                // Moves on to the next host. The group keeps any site IDs that
                                // other hosts produced.
                                continue;
                            }

                            // Created here so that groups whose XML listed no site IDs can still
                            // collect them.
                            if (groupData.SiteIds == null)
                            {
                                groupData.SiteIds = new Collection<String>();
                            }
                            // Keeps only sites known to the caller, and skips duplicates when two
                            // hosts report the same site.
                            if (sitesDiscovered.ContainsKey(site.SiteId) && !groupData.SiteIds.Contains(site.SiteId))
                            {
                                groupData.SiteIds.Add(site.SiteId);
                            }
                          }
                       }
                    }
               }
            // Stored even if some hosts failed, so those hosts are not asked again on later calls.
            searchGroupData = loadedData;
            }
                return searchGroupData;
            }
    
        }
    }
