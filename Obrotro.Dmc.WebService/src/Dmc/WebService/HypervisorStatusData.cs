namespace Obrotro.Dmc.WebService
{
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents hypervisor status data
    /// </summary>
    [DataContract]
    public class HypervisorStatusData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HypervisorStatusData" /> class
        /// </summary>
        public HypervisorStatusData()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HypervisorStatusData" /> class
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="name">Name</param>
        /// <param name="alerts">Alerts</param>
        public HypervisorStatusData(string id, string name, Collection<HypervisorAlertData> alerts)
        {
            // The alert collection is stored as given and may be null.
            this.Id = id;
            this.Name = name;
            this.Alerts = alerts;
        }

        /// <summary>
        /// Gets or sets connection identifier
        /// </summary>
        [DataMember]
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets connection name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a collection of alert information relating to the connection.
        /// </summary>
        [DataMember]
        public Collection<HypervisorAlertData> Alerts { get; set; }
    }
}
