using System.Runtime.Serialization;

namespace Obrotro.Dmc.Hdx
{
	/// <summary>
	/// Contains details for a specified channel in a session, including the channel ID, process ID, and session ID to which it pertains.
	/// Section of details are indexed by data section name. If any details are not available, the section is omitted. Callers should handle
	/// missing sections gracefully.
	/// </summary>
    [DataContract]
	public class ChannelDetailsData
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="siteId">SiteOrFarmId</param>
		/// <param name="machineId">MachineId of machine running the Channel <see cref="ProviderType"/></param>
		/// <param name="sessionId">SessionId of the Channel<see cref="ProviderType"/></param>
		/// <param name="channelId">Channel Id <see cref="ProviderType"/></param>
		/// <param name="details">Collection of HDX Details for the Channel</param>
		public ChannelDetailsData(string siteId, string machineId, string sessionId, string channelId, Map<HdxInfoSection, object> details)
		{
			// Every argument is stored as given with no null checks; sections that are unavailable
			// are expected to be absent from details rather than mapped to null.
			SiteOrFarmId = siteId;
			MachineId = machineId;
			SessionId = sessionId;
			ChannelId = channelId;
			SectionDetails = details;
		}
		/// <summary>
		/// SiteOrFarmId is the SiteId if was XenApp, FarmId if it was XD, otherwise empty
		/// </summary>
        [DataMember]
        public string SiteOrFarmId { get; set; }
		/// <summary>
		/// MachineId the HDX Provider resides on
		/// </summary>
        [DataMember]
        public string MachineId { get; set; }
		/// <summary>
		/// SessionId of the HDX data
		/// </summary>
        [DataMember]
        public string SessionId { get; set; }
		/// <summary>
		/// ChannelId enum as a string
		/// </summary>
        [DataMember]
        public string ChannelId { get; set; }
		/// <summary>
		/// Collection of HDX Details for the Channel
		/// </summary>
        [DataMember]
        public Map<HdxInfoSection,object> SectionDetails { get; set; }

	}
}
