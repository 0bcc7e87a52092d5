namespace Obrotro.Dmc.WebService
{
    using System.Runtime.Serialization;
    using BrokerDTO = Obrotro.Dmc.Connector.Broker;

    /// <summary>
    /// Data type used to supply Machine and RDS session related data for UI widgets
    /// </summary>
    [DataContract]
    public class RDSMachineData : MachinePrimaryData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RDSMachineData" /> class
        /// </summary>
        public RDSMachineData()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RDSMachineData" /> class
        /// </summary>
        /// <param name="siteId">Site identifier</param>
        /// <param name="session">Session object</param>
        /// <param name="machine">Machine object</param>
        /// <param name="deliveryGroup">DeliveryGroup object</param>
        /// <param name="sessionDisplayId">Session display id</param>
        public RDSMachineData(string siteId, BrokerDTO.Session session, BrokerDTO.Machine machine, BrokerDTO.DeliveryGroup deliveryGroup, string sessionDisplayId)
            : base(siteId, session, machine, deliveryGroup)
        {
            // Only the display id is added; every other field comes from the MachinePrimaryData
            // constructor.
            this.SessionDisplayId = sessionDisplayId;
        }

        /// <summary>
        /// Gets or sets session identifier
        /// </summary>
        [DataMember]
        public string SessionDisplayId { get; set; }
    }
}
