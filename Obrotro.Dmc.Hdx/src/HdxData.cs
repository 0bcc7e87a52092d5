/*
 * Wraps one monitor data manager and its dependency-injection container for a single machine and
 * session, and turns what its data providers collect into channel summaries, per-channel detail
 * sections and an exported report. The constructor copies the caller's session context into the
 * container's singleton context, selects the session by key or id, shortens provider collection
 * intervals and starts collection. Every summary or details request first goes through LoadData,
 * which starts a background performance-counter collection (at most one at a time, guarded by a
 * flag and a manual-reset event under one lock) and pushes the manager through its loading states
 * toward Collecting. Summary requests also replace the shared channel status list that
 * OrderedChannelStatus sorts and returns under its own lock. Dispose waits for any running
 * collection before closing the event, finalizing the manager and disposing the container.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Web;
using Obrotro.Console.HDXMonitor.Models;
using Obrotro.Console.HDXMonitor.Models.CSharp;
using Obrotro.Console.HDXMonitor.Models.Providers;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.WebService;
using Obrotro.Dmc.Resources.Hdx;
using Unity;
using Unity.Lifetime;
using Obrotro.Console.HDXMonitor.Models.DataAccess;
using Obrotro.Console.HDXMonitor.Models.Helper;

namespace Obrotro.Dmc.Hdx
{
    /// <summary>
    /// HdxData
    /// </summary>
    public class HdxData : IDisposable
    {
        /// <summary>
        /// The unity container
        /// </summary>
        private IUnityContainer container;

        /// <summary>
        /// The HDX monitor data manager
        /// </summary>
        private MonitorDataManager manager;
        /// <summary>
        /// The channel status
        /// </summary>
        private List<ChannelStatusInfo> channelStatus;

        /// <summary>
        /// channelStatus lock object
        /// </summary>
        private readonly object channelStatusLock = new object();

        /// <summary>
        /// Signals when the data has been collected
        /// </summary>
        private ManualResetEvent performanceCounterWaitHandle;

        /// <summary>
        /// performanceData lock object
        /// </summary>
        private readonly object performanceDataLock = new object();

        /// <summary>
        /// True while a thread is collecting perfomance counter data 
        /// </summary>
        private bool ongoingCollection;

        /// <summary>
        /// Static constructor.
        /// </summary>
        static HdxData()
        {
            // Builds a separate container holding only a singleton logger and hands it to
            // LogHelper, so logging is configured once per type before any instance exists;
            // instances create their own containers in Initialize and do not use this one.
            IUnityContainer container = new UnityContainer();
            container.RegisterType<IMonitorLog, HdxLogger>(new ContainerControlledLifetimeManager());
            LogHelper.SetContainer(container);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HdxData" /> class.
        /// </summary>
        /// <param name="machineName">Name of the machine.</param>
        /// <param name="sessionContext">The session context.</param>
        /// <param name="sessionId">The session id.</param>
        /// <param name="sessionKey">The session key</param>
        public HdxData(string machineName, SessionContext sessionContext, uint? sessionId, Guid? sessionKey)
        {
            // The event starts signaled so that a WaitOne in LoadData or Dispose returns at once
            // when no collection has been started yet; InitiatePerformanceDataCollection resets it
            // only while a collection thread is running.
            performanceCounterWaitHandle = new ManualResetEvent(true);
            // Initialize must run first: it creates the container and registers the singletons
            // that the Resolve calls below depend on. Because ISessionContext is registered with a
            // container-controlled lifetime, the context filled in here is the same instance any
            // other component resolving it from this container receives.
            Initialize();
            ISessionContext context = container.Resolve<ISessionContext>();
            context.UserIdentity = sessionContext.UserIdentity;
            context.UserId = sessionContext.UserId;
            context.Password = sessionContext.Password;
            context.DomainName = sessionContext.DomainName;
            context.ConnectorCache = sessionContext.ConnectorCache;
            context.OSVersion = sessionContext.OSVersion;
            context.ConnectorFactory = sessionContext.ConnectorFactory;
            context.SiteId = sessionContext.SiteId;
            context.MachineData = sessionContext.MachineData;
            // MonitorDataManager is also a container singleton, so this is the same instance
            // Initialize already resolved and attached the merge-data-points handler to.
            manager = container.Resolve<MonitorDataManager>();
            manager.MachineName = machineName;
            // The session key takes precedence: when both a key and an id are passed only the key
            // is set, and when neither is passed the manager keeps whatever session selection it
            // starts with.
            if (sessionKey.HasValue)
            {
                manager.CurrentSessionKey = sessionKey.Value;
            }
            else if (sessionId.HasValue)
            {
                manager.CurrentSessionID = sessionId.Value;
            }

            //Don't allow manager to hang when loading inprocess therefore use these maximum values
            manager.TimeoutRequiredProviderLoad = 9000;
            // Both provider-load timeouts are capped at the same value of 9000, in the units the
            // manager uses, so loading inside this process cannot wait indefinitely on a provider.
            manager.TimeoutProviderLoad = 9000;

            // The manager is initialized before its Providers list is read, so the interval
            // adjustment below sees the providers it created.
            manager.Initialize();
            manager.UsePerformanceCounters = true;
            List<BaseDataProvider> providers = manager.Providers;
            foreach (var provider in providers)
            {
                // Remaps every provider's collection interval to one of two values: anything from
                // 0 to 5 becomes 1 and anything larger becomes 2. For example an interval of 3
                // becomes 1 and an interval of 10 becomes 2.
                provider.CollectDataInterval = (uint)((provider.CollectDataInterval <= 5) ? 1 : 2);
            }
            // This first CollectData call starts the manager off from its initial state; LoadData
            // later keeps calling CollectData to move it on toward Collecting.
            manager.CollectData();
        }

        /// <summary>
        /// Gets the ordered channel status.
        /// </summary>
        /// <value>The ordered channel status.</value>
        public List<ChannelStatusInfo> OrderedChannelStatus
        {
            // The list is sorted in place inside the lock, so a summary request cannot replace it
            // part way through the sort; the returned reference is the shared field itself, not a
            // copy.
            get
            {
                lock (channelStatusLock)
                {
                    // The field stays null until the first summary request completes, and then
                    // null is returned unchanged.
                    if (channelStatus != null)
                    {
                        // Orders by Status descending (b is compared with a), so a channel whose
                        // status compares greater comes first; channels with equal status are
                        // ordered by name ascending using the current culture.
                        channelStatus.Sort((a, b) =>
                        {
                            var result = b.Status.CompareTo(a.Status);
                            if (result == 0)
                            {
                                result = string.Compare(a.ChannelName, b.ChannelName, StringComparison.CurrentCulture);
                            }
                            return result;
                        });
                    }
                    return channelStatus;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is active.
        /// </summary>
        /// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
        public bool IsActive
        {
            // Counts the manager as active while it is collecting or in any of the four
            // initializing or loading states; failed states and any other state count as inactive.
            get { return (manager.State == DataManagerState.Collecting || manager.State == DataManagerState.Loading || manager.State == DataManagerState.LoadingRequired || manager.State == DataManagerState.ReInitialize || manager.State == DataManagerState.Initialize); }
        }

        /// <summary>
        /// Gets the summary data for XenDesktop
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <param name="siteId">The site id.</param>
        /// <param name="machineId">The machine id.</param>
        /// <param name="sessionType">Type of the session.</param>
        /// <param name="sessionKey">The session key for rds.</param>
        /// <param name="vdaAgentVersion">The VDA Version</param>
        /// <returns>SummaryData.</returns>
        public SummaryData GetXDProviderSummaryData(string sessionId, string siteId, string machineId, SessionType sessionType, Guid? sessionKey, Version vdaAgentVersion)
        {
            // VDI sessions pick their provider set and metadata by agent version and leave the
            // manager's session key untouched.
            if (sessionType == SessionType.VDI)
            {
                var vdiProviders = ProviderInfo.GetVdiChannelProviders(vdaAgentVersion);
                return GetProviderSummaryData(vdiProviders, ProviderInfo.VdiChannelMetadata, sessionId, siteId, machineId);
            }

            // The manager's session is switched only when a key is supplied and differs from the
            // current one; with no key the previously selected session stays in effect for the
            // data that follows.
            if (sessionKey.HasValue && (manager.CurrentSessionKey == null || manager.CurrentSessionKey != sessionKey.Value))
            {
                manager.CurrentSessionKey = sessionKey.Value;
            }
            // Non-VDI sessions use the fixed RDS channel set and metadata.
            return GetProviderSummaryData(ProviderInfo.RdsChannels, ProviderInfo.RdsChannelMetadata, sessionId, siteId, machineId);
        }

        /// <summary>
        /// Gets the summary data for XenApp
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <param name="siteId">The site id.</param>
        /// <param name="machineId">The machine id.</param>
        /// <param name="sessionUid">The session UID</param>
        /// <returns>SummaryData.</returns>
        public SummaryData GetXAProviderSummaryData(string sessionId, string siteId, string machineId, uint? sessionUid)
        {
            // Same rule as for session keys: the session id is only reassigned when a value is
            // supplied and differs from the manager's current id.
            if (sessionUid.HasValue && (manager.CurrentSessionID == null || manager.CurrentSessionID.Value != sessionUid.Value))
            {
                manager.CurrentSessionID = sessionUid.Value;
            }
            return GetProviderSummaryData(ProviderInfo.XAChannels, ProviderInfo.XAChannelMetadata, sessionId, siteId, machineId);
        }

        /// <summary>
        /// Gets the provider summary data.
        /// </summary>
        /// <param name="providers">The providers.</param>
        /// <param name="providerInfo">The provider information.</param>
        /// <param name="sessionId">The session id.</param>
        /// <param name="siteId">The site id.</param>
        /// <param name="machineId">The machine id.</param>
        /// <returns>SummaryData.</returns>
        private SummaryData GetProviderSummaryData(Dictionary<string, Type> providers, Collection<ChannelMetaData> providerInfo, string sessionId, string siteId, string machineId)
        {
            //Get data
            bool updateInProgress = false;
            // Passing true makes LoadData always start a collection and, once collecting, wait up
            // to one second for it; when LoadData reports the manager is not collecting, no
            // summary is produced and null is returned.
            if (!LoadData(true, out updateInProgress))
            {
                return null;
            }

            //Update channel status information
            List<ChannelStatusInfo> newChannelStatus = new List<ChannelStatusInfo>();
            Collection<ChannelData> channels = new Collection<ChannelData>();
            ChannelData status;
            // The session id is read once after LoadData and used for every channel, so all
            // entries in this summary describe the same session.
            var sessionUid = manager.CurrentSessionID;
            // Produces exactly one ChannelData and one ChannelStatusInfo per metadata entry, in
            // metadata order. Metadata ids with no matching provider type are reported as
            // Incompatible with an empty summary array instead of being skipped.
            foreach (ChannelMetaData metaData in providerInfo)
            {
                NameValueData[] summaryInfo = new NameValueData[] { };
                Type typeValue;
                AlertStatus alertInfo;
                if (providers.TryGetValue(metaData.Id, out typeValue))
                {
                    // Attributes and summary are computed once per channel and reused both for the
                    // displayed name/value pairs and for deriving the channel's alert status.
                    BaseDataProvider provider = manager.GetProvider(typeValue);
                    var attributes = GetAttributes(provider, sessionUid);
                    var summary = GetSummary(provider, sessionUid);
                    summaryInfo = GetState(summary);
                    alertInfo = GetStatus(typeValue, attributes, summary);
                }
                else
                {
                    alertInfo = AlertStatus.Incompatible;
                }

                status = new ChannelData(metaData.Id, alertInfo, summaryInfo);
                channels.Add(status);
                newChannelStatus.Add(new ChannelStatusInfo(alertInfo, metaData.Name, metaData.Id));
            }

            // The whole list is swapped under the lock instead of being edited in place, so
            // OrderedChannelStatus always sees either the previous complete list or the new
            // complete list.
            lock (channelStatusLock)
            {
                channelStatus = newChannelStatus;
            }

            // updateInProgress tells the caller whether the collection wait timed out or providers
            // were still loading, so the data returned may not yet reflect the latest collection.
            return new SummaryData(sessionId, siteId, machineId, updateInProgress, channels);
        }

        /// <summary>
        /// Gets details information about the given XenDesktop channel.
        /// </summary>
        /// <param name="siteId">The site id.</param>
        /// <param name="machineId">The machine id.</param>
        /// <param name="channelId">The channel id.</param>
        /// <param name="sessionType">Type of the session.</param>
        /// <param name="sessionKey">The session key.</param>
        /// <param name="vdaAgentVersion">The VDA Version</param>
        /// <returns>ChannelDetailsData.</returns>
        public ChannelDetailsData GetXDChannelDetails(string siteId, string machineId, string channelId, SessionType sessionType, Guid? sessionKey, Version vdaAgentVersion)
        {
            // VDI channel details depend on the agent version; if either the metadata or the
            // provider type cannot be found for this channel id and version, null is returned.
            if (sessionType == SessionType.VDI)
            {
                var metaData = DetailedProviderInfo.GetVdiChannelMetadata(channelId, vdaAgentVersion);
                var vdiProviders = ProviderInfo.GetVdiChannelProviderType(channelId, vdaAgentVersion);
                if (vdiProviders == null || metaData == null)
                {
                    return null;
                }
                return GetChannelDetails(siteId, machineId, channelId, vdiProviders, metaData);
            }

            if (sessionKey.HasValue && (manager.CurrentSessionKey == null || manager.CurrentSessionKey != sessionKey.Value))
            {
                manager.CurrentSessionKey = sessionKey.Value;
            }
            // ProviderInfo.RdsChannels is a Dictionary, so its indexer throws KeyNotFoundException
            // for a channel id it does not contain rather than returning null.
            return GetChannelDetails(siteId, machineId, channelId, ProviderInfo.RdsChannels[channelId], DetailedProviderInfo.RdsChannelDetailedMetadata[channelId]);
        }

        /// <summary>
        /// Gets details information about the given XenApp channel.
        /// </summary>
        /// <param name="siteId">The site id.</param>
        /// <param name="machineId">The machine id.</param>
        /// <param name="channelId">The channel id.</param>
        /// <param name="sessionUid">The session UID</param>
        /// <returns>ChannelDetailsData.</returns>
        public ChannelDetailsData GetXAChannelDetails(string siteId, string machineId, string channelId, uint? sessionUid)
        {
            // The detailed metadata is looked up before the session is switched, so if this lookup
            // throws, the manager's selected session is left as it was.
            var metaData = DetailedProviderInfo.XAChannelDetailedMetadata[channelId];
            if (sessionUid.HasValue && (manager.CurrentSessionID == null || manager.CurrentSessionID.Value != sessionUid.Value))
            {
                manager.CurrentSessionID = sessionUid.Value;
            }
            return GetChannelDetails(siteId, machineId, channelId, ProviderInfo.XAChannels[channelId], metaData);
        }

        /// <summary>
        /// Gets the channel details.
        /// </summary>
        /// <param name="siteId">The site id.</param>
        /// <param name="machineId">The machine id.</param>
        /// <param name="channelId">The channel id.</param>
        /// <param name="provider">The provider.</param>
        /// <param name="channelMetadata">The channel meta data.</param>
        /// <returns>ChannelDetailsData.</returns>
        private ChannelDetailsData GetChannelDetails(string siteId, string machineId, string channelId, Type provider, ChannelDetailedMetaData channelMetadata)
        {
            //Get data
            bool updateInProgress = false;
            // Passing false means a collection is only started when the manager is not yet
            // collecting, and no one-second wait happens in the Collecting state, so details
            // reflect the most recently collected data.
            if (!LoadData(false, out updateInProgress))
            {
                return null;
            }

            BaseDataProvider baseProvider = manager.GetProvider(provider);
            // A channel whose provider has not finished loading yields null instead of a partially
            // filled details object.
            if (!baseProvider.Loaded)
            {
                Log.TraceMsg("Details are not available because the {0} channel is not loaded.", channelMetadata.Name);
                return null;
            }

            // Each section flag in the metadata decides whether that section is produced; sections
            // that are switched off are simply absent from the map rather than present and empty.
            var sectionAvailability = channelMetadata.SectionAvailability;
            Map<HdxInfoSection, object> sectionData = new Map<HdxInfoSection, object>();
            // May be null when no session id is selected; the null is passed on to the section
            // builders and, through Nullable ToString, becomes an empty string in the result.
            var sessionId = manager.CurrentSessionID;

            // Update alerts info
            //
            if (sectionAvailability[HdxInfoSection.Errors] || sectionAvailability[HdxInfoSection.Warnings] || sectionAvailability[HdxInfoSection.Hints])
            {
                ChannelAlertHelper alerts = new ChannelAlertHelper(manager, provider);
                if (sectionAvailability[HdxInfoSection.Errors])
                {
                    var errorSection = new ChannelNotificationsData(alerts.Errors);
                    sectionData.Add(HdxInfoSection.Errors, errorSection);
                }
                if (sectionAvailability[HdxInfoSection.Warnings])
                {
                    var warningSection = new ChannelNotificationsData(alerts.Warnings);
                    sectionData.Add(HdxInfoSection.Warnings, warningSection);
                }
                if (sectionAvailability[HdxInfoSection.Hints])
                {
                    var hintsSection = new ChannelNotificationsData(alerts.Hints);
                    sectionData.Add(HdxInfoSection.Hints, hintsSection);
                }
            }

            // Update status info
            //
            if (sectionAvailability[HdxInfoSection.Status])
            {
                sectionData.Add(HdxInfoSection.Status, GetChannelStatusData(sessionId, channelId, provider));
            }

            // SSR urls
            //
            if (sectionAvailability[HdxInfoSection.ServerSideRenderedUrls])
            {
                sectionData.Add(HdxInfoSection.ServerSideRenderedUrls, GetRenderedUrls(sessionId, channelId, provider));
            }

            // Mapped printers
            //
            if (sectionAvailability[HdxInfoSection.MappedPrinters])
            {
                sectionData.Add(HdxInfoSection.MappedPrinters, GetMappedPrinters(channelId, provider));
            }

            // Devices
            //
            if (sectionAvailability[HdxInfoSection.Devices])
            {
                sectionData.Add(HdxInfoSection.Devices, GetChannelDevices(channelId, provider));
            }

            // Redirection rules
            //
            if (sectionAvailability[HdxInfoSection.RedirectionRules])
            {
                sectionData.Add(HdxInfoSection.RedirectionRules, GetChannelRedirectionRules(sessionId, channelId, provider));
            }

            // Component versions
            //
            if (sectionAvailability[HdxInfoSection.ComponentVersions])
            {
                sectionData.Add(HdxInfoSection.ComponentVersions, GetComponentVersions(channelId, provider));
            }

            // sessionId.ToString() gives the number as text, or an empty string when the nullable
            // id has no value.
            var result = new ChannelDetailsData(siteId, machineId, sessionId.ToString(), channelId, sectionData);
            return result;
        }

        /// <summary>
        /// Gets the channel status data.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <param name="channelId">The channel id.</param>
        /// <param name="provider">The provider that corresponds to the channelId</param>
        /// <returns>ChannelStatusData.</returns>
        private ChannelStatusData GetChannelStatusData(uint? sessionId, string channelId, Type provider)
        {
            // Builds the Status section from the provider's attributes for the session, keeping
            // only those in the Ok or Info state and localizing their values.
            BaseDataProvider baseProvider = manager.GetProvider(provider);
            var attributes = new Collection<NameValueData>();
            var providerAttributes = GetAttributes(baseProvider, sessionId);
            foreach (var item in providerAttributes)
            {
                // Attributes in any other state are left out of the status section even though
                // GetAttributes returned them.
                if (item.State == AttributeItemState.Ok || item.State == AttributeItemState.Info)
                {
                    attributes.Add(new NameValueData(item.Name, GetLocalizedStringForValue(item.Value)));
                }
            }
            // Per-device data needs a concrete session id, so with no selected session the device
            // part of the status is null.
            var deviceData = sessionId.HasValue ? GetChannelDeviceData(sessionId.Value, channelId, baseProvider) : null;
            var result = new ChannelStatusData(attributes, deviceData, channelId);
            return result;
        }

        /// <summary>
        /// Gets the channel device data.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <param name="channelId">The channel id.</param>
        /// <param name="provider">The provider.</param>
        /// <returns>Collection&lt;DeviceData&gt;.</returns>
        private static Collection<DeviceStatusData> GetChannelDeviceData(uint sessionId, string channelId, BaseDataProvider provider)
        {
            // Picks a branch by comparing the channel id with fixed provider ids, ignoring case,
            // and returns one DeviceStatusData per matching record of the current session; an id
            // matched by no branch gives an empty collection.
            DeviceStatusData statusData;

            // Smart card
            // 
            if (string.Compare(channelId, "SmartCardDataProvider", StringComparison.OrdinalIgnoreCase) == 0)
            {
                // A direct cast is used, so a null provider becomes null and falls through to the
                // later branches and finally the empty collection.
                var smartCardProvider = (SmartCardDataProvider)provider;
                if (smartCardProvider != null)
                {
                    List<SmartCardData> records = smartCardProvider.GetRecords();
                    var result = new Collection<DeviceStatusData>();
                    foreach (var item in records)
                    {
                        // Only readers in this session with a reader name are listed; the reader
                        // name is both the device name and the key used to fetch its attributes.
                        if (item.SessionID == sessionId && item.Component_ReaderName != null)
                        {
                            var attributes = smartCardProvider.GetDeviceAttributes(item.SessionID, item.Component_ReaderName);

                            statusData = new DeviceStatusData(item.Component_ReaderName, new Collection<NameValueData>());
                            foreach (var attribute in attributes)
                            {
                                statusData.DeviceProperties.Add(new NameValueData(attribute.Name, attribute.Value));
                            }

                            result.Add(statusData);
                        }
                    }
                    return result;
                }
            }

            // Audio
            // 
            if (string.Compare(channelId, "AudioDataProviderXA", StringComparison.OrdinalIgnoreCase) == 0)
            {
                // Only records of this session with a positive device id are listed; the name is
                // the id followed by the device name, for example id 2 and name Speakers give "2
                // Speakers".
                var audioProvider = (AudioDataProviderXA)provider;
                if (audioProvider != null)
                {
                    List<AudioDataXA> records = audioProvider.GetRecords();
                    var result = new Collection<DeviceStatusData>();
                    foreach (var item in records)
                    {
                        if (item.SessionID == sessionId && item.DeviceID > 0)
                        {
                            var attributes = audioProvider.GetDeviceAttributes(item.SessionID, item.DeviceID);
                            var deviceName = string.Format(CultureInfo.CurrentCulture, "{0} {1}", item.DeviceID, item.Component_Device_Name);

                            statusData = new DeviceStatusData(deviceName, new Collection<NameValueData>());
                            foreach (var attribute in attributes)
                            {
                                statusData.DeviceProperties.Add(new NameValueData(attribute.Name, attribute.Value));
                            }

                            result.Add(statusData);
                        }
                    }
                    return result;
                }
            }

            // Same record filtering and naming as the previous branch, applied to the other audio
            // provider type and its record type.
            if (string.Compare(channelId, "AudioDataProviderXD", StringComparison.OrdinalIgnoreCase) == 0)
            {
                var audioProvider = (AudioDataProviderXD)provider;
                if (audioProvider != null)
                {
                    List<AudioDataXD> records = audioProvider.GetRecords();
                    var result = new Collection<DeviceStatusData>();
                    foreach (var item in records)
                    {
                        if (item.SessionID == sessionId && item.DeviceID > 0)
                        {
                            var attributes = audioProvider.GetDeviceAttributes(item.SessionID, item.DeviceID);
                            var deviceName = string.Format(CultureInfo.CurrentCulture, "{0} {1}", item.DeviceID, item.Component_Device_Name);

                            statusData = new DeviceStatusData(deviceName, new Collection<NameValueData>());
                            foreach (var attribute in attributes)
                            {
                                statusData.DeviceProperties.Add(new NameValueData(attribute.Name, attribute.Value));
                            }

                            result.Add(statusData);
                        }
                    }
                    return result;
                }
            }

            // CDM
            // 
            if (string.Compare(channelId, "CDMDataProvider", StringComparison.OrdinalIgnoreCase) == 0)
            {
                // Uses an as cast, so a provider of another type also falls through to the empty
                // result. Drives are not filtered by session; thumb drives are listed first, then
                // hard drives, then CD drives, each via GetDriveData.
                var cdmProvider = provider as CDMDataProvider;
                if (cdmProvider != null)
                {
                    var result = new Collection<DeviceStatusData>();

                    // Popuplate the result with drive data
                    if (cdmProvider.ThumbDrives != null && cdmProvider.ThumbDrives.Count > 0)
                    {
                        cdmProvider.ThumbDrives.ForEach(i => result.Add(GetDriveData(i)));
                    }

                    if (cdmProvider.HardDrives != null && cdmProvider.HardDrives.Count > 0)
                    {
                        cdmProvider.HardDrives.ForEach(i => result.Add(GetDriveData(i)));
                    }

                    if (cdmProvider.CDDrives != null && cdmProvider.CDDrives.Count > 0)
                    {
                        cdmProvider.CDDrives.ForEach(i => result.Add(GetDriveData(i)));
                    }
                    return result;
                }
            }

            // Thinwire
            // 
            if (string.Compare(channelId, "ThinwireDataProvider", StringComparison.OrdinalIgnoreCase) == 0)
            {
                // Every record of this session becomes one entry named by its monitor id,
                // formatted with the current culture, with that monitor's attributes as
                // properties.
                var twProvider = (ThinwireDataProvider)provider;
                if (twProvider != null)
                {
                    List<ThinwireData> records = twProvider.GetRecords();
                    var result = new Collection<DeviceStatusData>();
                    foreach (var item in records)
                    {
                        if (item.SessionID == sessionId)
                        {
                            var attributes = twProvider.GetMonitorAttributes(item.SessionID, item.Component_MonitorID);
                            var deviceName = string.Format(CultureInfo.CurrentCulture, "{0}", item.Component_MonitorID);

                            statusData = new DeviceStatusData(deviceName, new Collection<NameValueData>());
                            foreach (var attribute in attributes)
                            {
                                statusData.DeviceProperties.Add(new NameValueData(attribute.Name, attribute.Value));
                            }

                            result.Add(statusData);
                        }
                    }
                    return result;
                }
            }

            return new Collection<DeviceStatusData>();
        }

        /// <summary>
        /// Gets the drive data.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>DeviceStatusData.</returns>
        private static DeviceStatusData GetDriveData(CDMDriveInfo item)
        {
            // The drive name is used both as the device name and as the first property, followed
            // by the volume label and a localized drive type.
            var driveName = item.Name;
            return new DeviceStatusData(driveName, new Collection<NameValueData>())
            {
                DeviceProperties =
                {
                    new NameValueData(EndUserMessages.DriveName, driveName),
                    new NameValueData(EndUserMessages.DriveLabelName, item.VolumeLabel),
                    new NameValueData(EndUserMessages.DriveTypeName, GetCDMDriveTypeName(item.CDMDriveType))
                }
            };
        }

        /// <summary>
        /// Gets the name of the CDM drive type.
        /// </summary>
        /// <param name="value">The drive type value.</param>
        /// <returns>System.String.</returns>
        private static string GetCDMDriveTypeName(CDMDriveType value)
        {
            // Each known drive type maps to its localized label; any other value, including one
            // added to the enum later, maps to the unknown-drive label.
            string driveType = string.Empty;
            switch (value)
            {
                case CDMDriveType.CDDrive:
                    driveType = EndUserMessages.CDDriveName;
                    break;
                case CDMDriveType.HardDrive:
                    driveType = EndUserMessages.HDDriveName;
                    break;
                case CDMDriveType.ThumbDrive:
                    driveType = EndUserMessages.USBDriveName;
                    break;
                default:
                    driveType = EndUserMessages.UnknownDriveName;
                    break;
            }

            return driveType;
        }

        /// <summary>
        /// Gets the localized string for value.
        /// </summary>
        /// <param name="original">The original.</param>
        /// <returns>The localized version</returns>
        private static string GetLocalizedStringForValue(string original)
        {
            string result = original;
            // Boolean.ToString gives exactly "True" or "False", so only those exact,
            // case-sensitive strings are replaced by localized text; anything else, such as "true"
            // in lowercase, is returned unchanged.
            if (original == true.ToString())
            {
                result = EndUserMessages.Attribute_True;
            }
            else if (original == false.ToString())
            {
                result = EndUserMessages.Attribute_False;
            }
            return result;
        }

        /// <summary>
        /// Gets the rendered urls.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <param name="channelId">The channel id.</param>
        /// <param name="provider">The provider.</param>
        /// <returns>ChannelServerSideRenderedUrlsData.</returns>
        private ChannelServerSideRenderedUrlsData GetRenderedUrls(uint? sessionId, string channelId, Type provider)
        {
            BaseDataProvider baseProvider = manager.GetProvider(provider);
            var urls = new Collection<string>();
            // Only one specific channel id yields URLs; for any other channel, or a provider of a
            // different type, or no record for the session, an empty collection is returned.
            if (string.Compare(channelId, "AdobeFlashDataProvider", StringComparison.OrdinalIgnoreCase) == 0)
            {
                var flashProvider = baseProvider as AdobeFlashDataProvider;
                if (flashProvider != null)
                {
                    var record = flashProvider.GetRecord(sessionId);
                    if (record != null)
                    {
                        // The record's list is copied item by item into the result, so later
                        // changes to the provider's list do not alter the returned section.
                        List<string> serverSideContentFetching = record.ServerSideContentFetching;
                        if (serverSideContentFetching != null && serverSideContentFetching.Count > 0)
                        {
                            serverSideContentFetching.ForEach(i => urls.Add(i));
                        }
                    }
                }
            }
            return new ChannelServerSideRenderedUrlsData(urls);
        }

        /// <summary>
        /// Gets a collection of mapped printers
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        /// <param name="provider">The provider.</param>
        /// <returns>A collection of printer names</returns>
        private ChannelMappedPrintersData GetMappedPrinters(string channelId, Type provider)
        {
            BaseDataProvider baseProvider = manager.GetProvider(provider);
            var printerNames = new Collection<string>();
            // Printer captions come from the provider's printer dictionary values, in the order
            // that dictionary enumerates them; other channels get an empty list.
            if (string.Compare(channelId, "PrintingDataProvider", StringComparison.OrdinalIgnoreCase) == 0)
            {
                var printerProvider = baseProvider as PrintingDataProvider;
                if (printerProvider != null && printerProvider.Printers != null && printerProvider.Printers.Count > 0)
                {
                    foreach (var printer in printerProvider.Printers.Values)
                    {
                        printerNames.Add(printer.Caption);
                    }
                }
            }
            return new ChannelMappedPrintersData(printerNames);
        }

        /// <summary>
        /// Gets component versions
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        /// <param name="provider">The provider.</param>
        /// <returns>Data structure with name and value pairs</returns>
        private ComponentVersionsData GetComponentVersions(string channelId, Type provider)
        {
            BaseDataProvider baseProvider = manager.GetProvider(provider);
            var versions = new Collection<NameValueData>();
            // Component name/version pairs are produced only for the one channel id checked here;
            // other channels get an empty collection.
            if (string.Compare(channelId, "VDADataProvider", StringComparison.OrdinalIgnoreCase) == 0)
            {
                var vdaProvider = baseProvider as VDADataProvider;
                if (vdaProvider != null)
                {
                    var components = vdaProvider.Components;
                    foreach (var component in components)
                    {
                        var componentVersion = new NameValueData(component.Name, component.Version);
                        versions.Add(componentVersion);
                    }
                }
            }
            return new ComponentVersionsData(versions);
        }

        /// <summary>
        /// Gets the channel devices.
        /// </summary>
        /// <param name="channelId">The channel id.</param>
        /// <param name="provider">The provider.</param>
        /// <returns>ChannelDevicesData.</returns>
        private ChannelDevicesData GetChannelDevices(string channelId, Type provider)
        {
            BaseDataProvider baseProvider = manager.GetProvider(provider);
            Collection<DeviceData> devices = new Collection<DeviceData>();
            // Each key/value pair of the provider's device dictionary becomes one DeviceData;
            // other channels, or a provider of another type, give an empty collection.
            if (string.Compare(channelId, "USBDevicesDataProvider", StringComparison.OrdinalIgnoreCase) == 0)
            {
                var usbProvider = baseProvider as USBDevicesDataProvider;
                if (usbProvider != null)
                {
                    foreach (var item in usbProvider.Devices)
                    {
                        devices.Add(new DeviceData(item.Key, item.Value));
                    }
                }
            }
            return new ChannelDevicesData(devices);
        }

        /// <summary>
        /// Gets the channel redirection rules.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <param name="channelId">The channel id.</param>
        /// <param name="provider">The provider.</param>
        /// <returns>ChannelRedirectionRulesData.</returns>
        private ChannelRedirectionRulesData GetChannelRedirectionRules(uint? sessionId, string channelId, Type provider)
        {
            BaseDataProvider baseProvider = manager.GetProvider(provider);
            var channelRedirectionRules = new Collection<RedirectionRuleData>();
            if (string.Compare(channelId, "USBDevicesDataProvider", StringComparison.OrdinalIgnoreCase) == 0)
            {
                var usbProvider = baseProvider as USBDevicesDataProvider;
                if (usbProvider != null)
                {
                    USBDataRecord record = usbProvider.GetRecord(sessionId);
                    if (record != null && record.RedirectionRules != null)
                    {
                        foreach (var rule in record.RedirectionRules)
                        {
                            // Null or empty rule strings are skipped and add no entry.
                            if (string.IsNullOrEmpty(rule))
                            {
                                continue;
                            }
                            // The action is the text before the first colon and the description is
                            // everything from the first '#' to the end, the '#' included; a '#' at
                            // position 0 or no '#' at all gives an empty description. For example
                            // "ALLOW: vid=1 # keyboard" gives action "ALLOW" and text "#
                            // keyboard".
                            string action = rule.Substring(0, rule.IndexOf(':'));
                            int index = rule.IndexOf('#');
                            string text = (index > 0) ? rule.Substring(index) : string.Empty;

                            channelRedirectionRules.Add(new RedirectionRuleData(action, text));
                        }
                    }
                }
            }
            return new ChannelRedirectionRulesData(channelRedirectionRules);
        }

        /// <summary>
        /// Generates the system report.
        /// </summary>
        /// <param name="dataAvailable">Returns true if data was available.</param>
        /// <returns>A string that contains the system report</returns>
        public string GenerateSystemReport(out bool dataAvailable)
        {
            // A report is produced only while the manager is collecting; in any other state
            // dataAvailable is false and null is returned.
            dataAvailable = manager.State == DataManagerState.Collecting;
            if (!dataAvailable)
            {
                return null;
            }
            MemoryStream stream = new MemoryStream();
            string report;
            using (StreamWriter writer = new StreamWriter(stream))
            {
                manager.ExportProvidersToXML(writer);
                // Rewinds the memory stream to its start so the reader reads what the export wrote
                // from the first byte.
                stream.Position = 0;
                using (StreamReader reader = new StreamReader(stream))
                {
                    report = reader.ReadToEnd();
                }
            }
            return report;
        }

        #region private methods

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Initialize()
        {
            // create Unity container and register types
            //
            container = new UnityContainer();
            // Registration has to happen before the Resolve below, otherwise the manager would not
            // be a singleton and the handler would be attached to an instance the constructor
            // never uses.
            RegisterTypes();

            // get data manager and wire events
            //
            MonitorDataManager dataManager = container.Resolve<MonitorDataManager>();
            // The handler receives the object that raised the event, passed on as the manager
            // argument; the event arguments are ignored.
            dataManager.OnMergeDataPoints += (sender, e) => ProcessMergeDataPoints(sender);
        }

        /// <summary>
        /// Registers the types in the Unity Container.
        /// </summary>
        private void RegisterTypes()
        {
            // Every registration here is a container-controlled singleton, so within one HdxData
            // instance all components share one logger, session context, data accessor, counters
            // accessor and manager, while separate HdxData instances get separate sets.
            container.RegisterType<IMonitorLog, HdxLogger>(new ContainerControlledLifetimeManager());
            container.RegisterType<ISessionContext, SessionContext>(new ContainerControlledLifetimeManager());
            container.RegisterType<IDataAccessor, HdxDataAccessor>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPerfCountersAccessor, HdxPerformanceCountersAccessor>(new ContainerControlledLifetimeManager());
            container.RegisterType<MonitorDataManager>(new ContainerControlledLifetimeManager());
        }


        /// <summary>
        /// Processes the merge data points.
        /// </summary>
        /// <param name="manager">The manager.</param>
        private static void ProcessMergeDataPoints(object manager)
        {
            // Ignores a null sender; any failure while merging, including a sender that is not a
            // MonitorDataManager, is recorded through ErrorHandler and not rethrown to the code
            // raising the event.
            if (manager == null)
            {
                return;
            }

            try
            {
                // Only the network provider merges new data points in response to this event.
                BaseDataProvider p = ((MonitorDataManager)manager).GetProvider<NetworkDataProvider>();
                p.MergeNewDataPoints();
            }
            catch (Exception ex)
            {
                ErrorHandler.RecordEvent(ex, EventMessages.MergeDataPoint);
            }
        }

        /// <summary>
        /// Gets the attributes
        /// </summary>
        /// <param name="provider">The provider.</param>
        /// <param name="sessionId">The session id.</param>
        /// <returns>List of attribute info objects</returns>
        private List<ProviderAttributeInfo> GetAttributes(BaseDataProvider provider, uint? sessionId)
        {
            // Combines two sources: the provider's own attributes for the session, where each Ok
            // attribute gets the error level and, when present, the URL of the alert the manager
            // assigns to its members, followed by the manager's attributes for the provider,
            // appended unchanged. A null provider gives an empty list.
            var result = new List<ProviderAttributeInfo>();
            if (provider != null)
            {
                ProviderAttributeInfo[] info = provider.GetAttributes(sessionId);
                if (info != null && info.Length > 0)
                {
                    foreach (var item in info)
                    {
                        if (item.State == AttributeItemState.Ok && manager != null)
                        {
                            // The error level written here is what GetStatus later reads from each
                            // attribute, so this enrichment is what lets attribute alerts raise a
                            // channel to Warning or Error.
                            Alert alert = manager.GetErrorLevelForProviderAttributes(provider, item.Members, true);
                            if (alert != null)
                            {
                                item.ErrorLevel = (int)alert.Level;
                                if (!string.IsNullOrEmpty(alert.URL))
                                {
                                    item.URL = alert.URL;
                                }
                            }
                        }
                        result.Add(item);
                    }
                }

                ProviderAttributeInfo[] providerAttributes = manager.GetAttributesForProvider(provider);
                if (providerAttributes != null && providerAttributes.Length > 0)
                {
                    foreach (var item in providerAttributes)
                    {
                        result.Add(item);
                    }

                }
            }
            return result;
        }

        /// <summary>
        /// Gets the summary associated with a session.
        /// </summary>
        /// <param name="provider">The provider</param>
        /// <param name="sessionId">The session id.</param>
        /// <returns>A sorted list of ProviderSummaryInfo records</returns>
        private List<ProviderSummaryInfo> GetSummary(BaseDataProvider provider, uint? sessionId)
        {
            // A null provider gives a null summary; GetState and GetStatus both treat a null
            // summary as having no items.
            if (provider == null)
            {
                return null;
            }

            return manager.GetSortedSummaryForProvider(provider, sessionId, true);
        }

        /// <summary>
        /// Gets the non-color coded state info.
        /// </summary>
        /// <param name="summary">The summary.</param>
        /// <returns>The state strings</returns>
        private static NameValueData[] GetState(List<ProviderSummaryInfo> summary)
        {
            NameValueData[] state;

            // Produces at most two name/value pairs, because the array is sized to one or two
            // entries and the loop stops after the second item; an empty or null summary gives an
            // empty array.
            if (summary != null && summary.Count > 0)
            {
                state = (summary.Count == 1) ? new NameValueData[1] : new NameValueData[2];
                int i = 0;
                foreach (var summaryItem in summary)
                {
                    // Split on the colon and add
                    string[] itemParts = summaryItem.Text.Split(':');
                    // Each summary text is split on every colon: the first part, trimmed, is the
                    // name and the second part, trimmed, is the value. For example "Bandwidth: 2
                    // Mbps" gives "Bandwidth" and "2 Mbps", while "Ready" gives "Ready" and an
                    // empty value.
                    state[i] = new NameValueData(itemParts[0].Trim(), (itemParts.Length > 1) ? itemParts[1].Trim() : string.Empty);
                    i++;
                    if (i > 1)
                    {
                        // We only get two items for provider status
                        break;
                    }
                }
            }
            else
            {
                state = new NameValueData[] { };
            }

            return state;
        }

        /// <summary>
        /// Gets the status of the channel.
        /// </summary>
        /// <param name="providerType">Type of the provider.</param>
        /// <param name="attributes">The attributes.</param>
        /// <param name="summary">The summary.</param>
        /// <returns>AlertStatus.</returns>
        private AlertStatus GetStatus(Type providerType, List<ProviderAttributeInfo> attributes, List<ProviderSummaryInfo> summary)
        {
            // A missing or not loaded provider is Unavailable; otherwise the status starts at Ok
            // and is raised by three sources in turn: attribute error levels, the manager's
            // triggered alerts and summary error levels.
            AlertStatus alertInfo = AlertStatus.Unavailable;
            BaseDataProvider provider = manager.GetProvider(providerType);
            if (provider != null && provider.Loaded)
            {
                alertInfo = AlertStatus.Ok;

                // Levels are compared numerically with the Warning and Error thresholds, so any
                // level at or above a threshold counts. The first Error ends the scan, while a
                // Warning keeps scanning in case a later item is an Error.
                foreach (var item in attributes)
                {
                    var level = item.ErrorLevel;
                    if (level >= (int)AlertLevel.Error)
                    {
                        alertInfo = AlertStatus.Error;
                        break;
                    }

                    if (level >= (int)AlertLevel.Warning)
                    {
                        alertInfo = AlertStatus.Warning;
                    }
                }

                bool isNetworkProvider = providerType == typeof(NetworkDataProvider);
                // The triggered alerts are requested with no extra filter; the last argument is
                // true only for the network provider.
                Alert[] triggeredAlerts = manager.GetTriggeredAlertsForProvider(provider, null, isNetworkProvider);
                // Once an Error is found the later sources are skipped. For example attributes at
                // Warning, no triggered alerts and a summary item at Error give Error, while a
                // Warning with nothing higher stays Warning.
                if (alertInfo != AlertStatus.Error && triggeredAlerts != null && triggeredAlerts.Length > 0)
                {
                    foreach (var item in triggeredAlerts)
                    {
                        var level = (int)item.Level;
                        if (level >= (int)AlertLevel.Error)
                        {
                            alertInfo = AlertStatus.Error;
                            break;
                        }

                        if (level >= (int)AlertLevel.Warning)
                        {
                            alertInfo = AlertStatus.Warning;
                        }
                    }
                }

                if (alertInfo != AlertStatus.Error && summary != null && summary.Count > 0)
                {
                    foreach (var item in summary)
                    {
                        var level = item.ErrorLevel;
                        if (level >= (int)AlertLevel.Error)
                        {
                            alertInfo = AlertStatus.Error;
                            break;
                        }

                        if (level >= (int)AlertLevel.Warning)
                        {
                            alertInfo = AlertStatus.Warning;
                        }
                    }
                }
            }
            return alertInfo;
        }

        /// <summary>
        /// Collects the perfomance counter data.
        /// </summary>
        private void CollectPerformanceData()
        {
            // Runs on the dedicated thread started by InitiatePerformanceDataCollection;
            // exceptions are logged and recorded, so a failed collection still reaches the finally
            // block that signals waiters.
            try
            {
                // Call manager to perform collection until Idle or HasData.
                manager.CollectPerformanceCountersData();
            }
            catch (Exception ex)
            {
                Log.TraceErr("HdxData.CollectPerformanceData threw exception: {0}", ex.ToString());
                ErrorHandler.RecordEvent(ex, "Exception caught while collecting Hdx performance data");
            }
            finally
            {
                // Signal that the data has been collected.
                try
                {
                    // Setting the event and clearing the flag under the same lock that
                    // InitiatePerformanceDataCollection takes means a new collection cannot start
                    // between the two steps. If Dispose has already closed the event, Set throws
                    // ObjectDisposedException, which is only logged.
                    lock (performanceDataLock)
                    {
                        performanceCounterWaitHandle.Set();
                        ongoingCollection = false;
                    }
                }
                catch (ObjectDisposedException ex)
                {
                    Log.TraceErr("Setting wait handle in HdxData.CollectPerformanceData threw exception: {0}", ex.ToString());
                    ErrorHandler.RecordEvent(ex, "Exception caught while collecting Hdx performance data");

                }
            }
        }

        /// <summary>
        /// Initiates the performance data collection.
        /// </summary>
        private void InitiatePerformanceDataCollection()
        {
            // Checking and setting the flag under the lock ensures at most one collection thread
            // runs at a time; a request arriving while one is running returns without starting
            // another and waiters keep waiting on the current run.
            lock (performanceDataLock)
            {
                // there shouldn't be more than one collection at a time.
                if (ongoingCollection)
                    return;

                // starting a new collection
                ongoingCollection = true;
                // The event is reset before the thread starts, so any WaitOne that follows blocks
                // until this run's finally block sets it again.
                performanceCounterWaitHandle.Reset();

                // Each collection gets a new thread instead of a pool thread; threads created this
                // way are foreground by default.
                var thread = new Thread(() => CollectPerformanceData());
                thread.Start();
            }
        }

        /// <summary>
        /// Updates the summary data.
        /// </summary>
        /// <param name="doUpdate">Indicates whether collection and wait for update should be performed</param>
        /// <param name="updateInProgress">Whether an update is in progress.</param>
        /// <returns>True if data is available</returns>
        private bool LoadData(bool doUpdate, out bool updateInProgress)
        {
            // updateInProgress starts as true and is cleared only by a successful wait on the
            // collection event or a check that all providers are loaded.
            updateInProgress = true;
            bool allOk = true;

            // perform only if requested
            //
            if (doUpdate || manager.State != DataManagerState.Collecting)
            {
                InitiatePerformanceDataCollection();
            }

            // call the data manager a few times to ensure data is available
            //
            var state = manager.State;
            // Works from a snapshot of the state taken after the collection was started; the
            // manager's live state is read again after each CollectData call.
            switch (state)
            {
                case DataManagerState.Collecting:
                    if (doUpdate)
                    {
                        // wait for the data collection to end, but no more than 1 second
                        updateInProgress = !performanceCounterWaitHandle.WaitOne(1000);

                        // the collect data triggers an assincronous update on the providers that have PC as source of data.
                        manager.CollectData();
                    }
                    break;
                case DataManagerState.InitializeFailed:
                    // Failed states are turned into exceptions rather than a false return, so they
                    // propagate out of the summary and details methods to their callers.
                    throw new CommunicationException(ErrorMessages.LoadDataError);
                case DataManagerState.UninitializeFailed:
                case DataManagerState.LoadFailed:
                    throw new DataSourceException(ErrorMessages.ManagerStateError);
                case DataManagerState.ReInitialize:
                case DataManagerState.Initialize:
                case DataManagerState.LoadingRequired:
                case DataManagerState.Loading:
                    // Each CollectData call is expected to advance the manager one step:
                    // Initialize or ReInitialize to LoadingRequired, then to Loading, then to
                    // Collecting. Starting at Initialize makes three calls in a row, starting at
                    // Loading makes one; a step that does not advance is logged and clears allOk,
                    // but the remaining calls still run.
                    if (state == DataManagerState.ReInitialize || state == DataManagerState.Initialize)
                    {
                        manager.CollectData();
                        if (manager.State != DataManagerState.LoadingRequired)
                        {
                            Log.TraceMsg("State has not moved from reinitializing to loading_required but is {0}", manager.State);
                            allOk = false;
                        }
                    }

                    if (state != DataManagerState.Loading)
                    {
                        manager.CollectData();
                        if (manager.State != DataManagerState.Loading)
                        {
                            Log.TraceMsg("State has not moved from loading_required to loading but is {0}", manager.State);
                            allOk = false;
                        }
                    }

                    manager.CollectData();
                    if (manager.State == DataManagerState.Collecting)
                    {
                        // Once collecting, waits up to one second for the collection, pauses
                        // another second if some providers are still loading, and collects again;
                        // if the wait succeeded, updateInProgress then reflects whether providers
                        // are still loading.
                        updateInProgress = !performanceCounterWaitHandle.WaitOne(1000);
                        if (!ProvidersLoaded())
                        {
                            Thread.Sleep(1000);
                        }
                        manager.CollectData();
                        if (!updateInProgress)
                        {
                            updateInProgress = !ProvidersLoaded();
                        }
                    }

                    break;
            }

            // Whatever path was taken, including a state the switch does not list, the result is
            // true only if the manager ends up in Collecting; a false result makes the callers
            // return null.
            if (manager.State != DataManagerState.Collecting)
            {
                Log.TraceMsg("State is {0} instead of collecting.", manager.State);
                allOk = false;
            }
            return allOk;
        }

        /// <summary>
        /// Checks to ensure all the attached providers are loaded
        /// </summary>
        /// <returns>True if all providers are loaded</returns>
        private bool ProvidersLoaded()
        {
            // Null entries are skipped, and an empty provider list counts as fully loaded.
            foreach (BaseDataProvider provider in manager.Providers)
            {
                if (provider != null && !provider.Loaded)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region IDisposable implementation

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>

        public void Dispose()
        {
            // Disposal happens through Dispose(true); since the class has no finalizer, the
            // suppression only follows the usual dispose pattern.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Wait for the performance data collection to complete
                performanceCounterWaitHandle.WaitOne();
                performanceCounterWaitHandle.Close();

                // Perofrm cleanup on the data manager.
                manager.FinalizeManager();

                // The manager is finalized before the container that created it and its other
                // singletons is disposed.
                container.Dispose();
            }
        }
        #endregion
    }
}
