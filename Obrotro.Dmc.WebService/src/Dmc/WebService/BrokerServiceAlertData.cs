namespace Obrotro.Dmc.WebService
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines the BrokerServiceAlert trending data
    /// </summary>
    [DataContract]
    public class BrokerServiceAlertData
    {
        /// <summary>
        /// Gets or sets the timestamp of broker service
        /// </summary>
        [DataMember]
        public long Time { get; set; }

        /// <summary>
        /// Gets or sets the service name of broker service
        /// </summary>
        [DataMember]
        public string ServiceName { get; set; }

        /// <summary>
        /// Gets or sets the service location of broker service
        /// </summary>
        [DataMember]
        public string ServiceLocation { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrokerServiceAlertData"/> class.
        /// </summary>
        /// <param name="time">The time</param>
        /// <param name="serviceName">The service name</param>
        /// <param name="serviceLocation">The service location</param>
        public BrokerServiceAlertData(long time, string serviceName, string serviceLocation)
        {
            // Time is a long timestamp; the shown code does not give its unit or epoch.
            this.Time = time;
            this.ServiceName = serviceName;
            this.ServiceLocation = serviceLocation;
        }
    }
}
