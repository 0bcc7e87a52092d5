using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Hdx
{
    [DataContract]
    public class SummaryData
    {
        /// <summary>
        /// An empty summary: null ids, no update in progress and a null Channels collection.
        /// </summary>
        public SummaryData() : this(null, null, null, false, null)
        {
        }

        public SummaryData(string sessionId, string siteId, string machineId, bool updateInProgress, Collection<ChannelData> channels)
        {
            SessionId = sessionId;
            SiteOrFarmId = siteId;
            MachineId = machineId;
            // Set to true while the data is still being refreshed, so the front-end can show its
            // loading state.
            UpdateInProgress = updateInProgress;
            Channels = channels;
        }

        /// <summary>
        /// SessionId that the Summary Info was generated from
        /// </summary>
        [DataMember]
        public string SessionId { get; set; }

        /// <summary>
        /// <see cref="SessionInfo"/> SiteOrFarmId is the SiteId if was XenApp, FarmId if it was XD, otherwise empty
        /// </summary>
        [DataMember]
        public string SiteOrFarmId { get; set; }

        /// <summary>
        /// MachineId the VDA sits on.
        /// </summary>
        [DataMember]
        public string MachineId { get; set; }

        /// <summary>
        /// Used by the front-end to show Loading State, so the user knows the data is in the process of being updated 
        /// </summary>
        [DataMember]
        public bool UpdateInProgress { get; set; }

        /// <summary>
        /// Collection containing the AlertSummary status for each channel.  
        /// </summary>
        [DataMember]
        public Collection<ChannelData> Channels { get; private set; }
    }
}
