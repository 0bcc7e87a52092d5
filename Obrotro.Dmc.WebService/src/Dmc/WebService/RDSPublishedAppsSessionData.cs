namespace Obrotro.Dmc.WebService
{
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;
    using BrokerDTO = Obrotro.Dmc.Connector.Broker;

    /// <summary>
    /// Data type used to supply Machine and RDS session related data for UI widgets
    /// </summary>
    [DataContract]
    public class RDSPublishedAppsSessionData : RDSMachineData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RDSPublishedAppsSessionData" /> class
        /// </summary>
        public RDSPublishedAppsSessionData()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RDSPublishedAppsSessionData" /> class
        /// </summary>
        /// <param name="siteId">Site id</param>
        /// <param name="session">session instance</param>
        /// <param name="machine">machine instance</param>
        /// <param name="deliveryGroup">delivery group instance</param>
        /// <param name="runningApps">Running apps</param>
        /// <param name="sessionDisplayId">Session display id</param>
        public RDSPublishedAppsSessionData(string siteId, BrokerDTO.Session session, BrokerDTO.Machine machine, BrokerDTO.DeliveryGroup deliveryGroup, Collection<VirtualApplicationData> runningApps, string sessionDisplayId)
            : base(siteId, session, machine, deliveryGroup, sessionDisplayId)
        {
            // The collection is stored as given, so it may be null and later changes by the caller
            // show up in this object.
            this.RunningApps = runningApps;
        }

        /// <summary>
        /// Gets or sets virtual application collection instance
        /// </summary>
        [DataMember]
        public Collection<VirtualApplicationData> RunningApps { get; set; }
    }
}
