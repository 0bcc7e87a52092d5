namespace Obrotro.Dmc.WebService
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Connection data
    /// </summary>
    [DataContract]
    public class ConnectionData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionData"/> class.
        /// </summary>
        public ConnectionData()
        {
        }
        /// <summary>
        /// Gets or Sets the user Id.
        /// </summary>
        [DataMember]
        public string UserId { get; set; }

        /// <summary>
        /// Gets or Sets the SiteId.
        /// </summary>
        [DataMember]
        public string SiteId { get; set; }
        
        /// <summary>
        /// Gets or Sets the MachineId.
        /// </summary>
        [DataMember]
        public string MachineId { get; set; }
        
        /// <summary>
        /// Gets or Sets the Delivery Group Id.
        /// </summary>
        [DataMember]
        public string DeliveryGroupId { get; set; }

        /// <summary>
        /// Gets or Sets the ClientIPAddress.
        /// </summary>
        [DataMember]
        public string ClientIPAddress { get; set; }

        /// <summary>
        /// Gets or sets the connection failure reason.
        /// </summary>
        public ConnectionFailureReason? ConnectionFailureReason { get; set; }

        /// <summary>
        /// Gets or sets the data member connection failure reason.
        /// </summary>
        [DataMember(Name = "ConnectionFailureReason")]
        public string ConnectionFailureReasonString
        {
            get
            {
                // Unlike the broker status strings, this has no null-conditional: a null reason
                // gives an empty string, not null, because ToString on an empty nullable returns
                // an empty string.
                return ConnectionFailureReason.ToString();
            }
            set
            {
                // An empty string stands for a null reason, so an empty value produced
                // by the getter reads back as null.
                ConnectionFailureReason = string.IsNullOrEmpty(value) ? (ConnectionFailureReason?)null : (ConnectionFailureReason)System.Enum.Parse(typeof(ConnectionFailureReason), value);
            }
        }

        /// <summary>
        /// Gets or sets the connection request unix time.
        /// </summary>
        [DataMember]
        public long ConnectionTime { get; set; }        
    }
}
