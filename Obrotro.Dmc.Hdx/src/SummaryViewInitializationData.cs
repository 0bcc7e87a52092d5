using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Hdx
{
    /// <summary>
    /// Contains all of the metadata the summary session view requires to communicate with the server.
    /// </summary>
    [DataContract]
    public class SummaryViewInitializationData
    {
        /// <summary>
        /// Every session type is populated when constructed. The collections come from ProviderInfo
        /// as they are, so changes to them are visible here.
        /// </summary>
        public SummaryViewInitializationData()
        {
            Channels = new Map<SessionType, Collection<ChannelMetaData>>();
            Channels[SessionType.VDI] = ProviderInfo.VdiChannelMetadata;
            Channels[SessionType.RDS] = ProviderInfo.RdsChannelMetadata;
            Channels[SessionType.IMA] = ProviderInfo.XAChannelMetadata;
        }
        /// <summary>
        /// The Key is the <see cref="SessionType"/>, where label is the list of Channel Ids.
        /// If any are removed, then the detailed channel list will need to be updated as well to remove it as it is used to generate channels .
        /// The client will need to remove the proper channel in the Summary View as well.
        /// </summary>
        [DataMember]
        public Map<SessionType,Collection<ChannelMetaData>> Channels {get; set; }
    }
}
