using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Resources;
using Obrotro.Dmc.Resources.Hdx;

namespace Obrotro.Dmc.Hdx
{
    /// <summary>
    /// Contains all of the metadata the detailed session view requires to communicate with the server.
    /// </summary>
    [DataContract]
    public class DetailedViewInitializationData
    {
        /// <summary>
        /// Uses the given channel list as is, without filtering or ordering.
        /// </summary>
        public DetailedViewInitializationData(Collection<ChannelDetailedMetaData> channelsDetailedMetadata, string sessionId, string siteId, string machineId)
        {
            Channels = channelsDetailedMetadata;
            SessionId = sessionId;
            SiteOrFarmId = siteId;
            MachineId = machineId;
        }

        public DetailedViewInitializationData(SessionType sessionType, string sessionId, string siteId, string machineId, HdxData hdxData)
        {
            Channels = new Collection<ChannelDetailedMetaData>();
            SessionId = sessionId;
            SiteOrFarmId = siteId;
            MachineId = machineId;

            Dictionary<string, ChannelDetailedMetaData> channelDetailedMetadata;
            // Only VDI, RDS and IMA have channel tables; any other session type throws
            // ArgumentException.
            if (sessionType.Equals(SessionType.VDI))
            {
                channelDetailedMetadata = DetailedProviderInfo.VdiChannelDetailedMetadata;
            }
            else if (sessionType.Equals(SessionType.RDS))
            {
                channelDetailedMetadata = DetailedProviderInfo.RdsChannelDetailedMetadata;
            }
            else if (sessionType.Equals(SessionType.IMA))
            {
                channelDetailedMetadata = DetailedProviderInfo.XAChannelDetailedMetadata;
            }
            else
            {
                throw new System.ArgumentException(ErrorMessages.InvalidEnum, "sessionType");
            }
            // hdxData must not be null, since it is dereferenced here.
            List<ChannelStatusInfo> channelStatus = hdxData.OrderedChannelStatus;

            if (channelStatus != null)
            {
                // Channels follow the order of OrderedChannelStatus. Each ChannelId must exist in
                // the chosen table, or the dictionary indexer throws KeyNotFoundException.
                foreach (ChannelStatusInfo status in channelStatus)
                {
                    Channels.Add(channelDetailedMetadata[status.ChannelId]);
                }
            }
            else
            {
                // Without status, every channel of the session type is listed in the dictionary's
                // enumeration order.
                foreach (ChannelDetailedMetaData kvp in channelDetailedMetadata.Values)
                {
                    Channels.Add(kvp);
                }
            }
        }

        /// <summary>
        /// SiteOrFarmId is the SiteId if was XenApp, FarmId if it was XD, otherwise empty
        /// </summary>
        [DataMember]
        public string SiteOrFarmId { get; set; }

        /// <summary>
        /// MachineId the VDA sits on.
        /// </summary>
        [DataMember]
        public string MachineId { get; set; }

        /// <summary>
        /// SessionId that the Detailed View is initialized for.  Content which is displayed is only valid for this session.
        /// </summary>
        [DataMember]
        public string SessionId { get; set; }

        /// <summary>
        /// Collection of Channels available, this has been filtered based on what IcaFileSetting were set in the session.
        /// WMI is always availabe, others are dependant.  The VDA_SideChannels are also configurable and have their own counters.
        /// </summary>
        [DataMember]
        public Collection<ChannelDetailedMetaData> Channels { get; private set; }
    }
}
