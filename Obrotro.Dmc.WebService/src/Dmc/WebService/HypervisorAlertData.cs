namespace Obrotro.Dmc.WebService
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Data type used to supply hypervisor alert and error messages
    /// </summary>
    [DataContract]
    public class HypervisorAlertData
    {
        /// <summary>
        /// Gets or sets time
        /// </summary>
        [DataMember]
        public long Time { get; set; }

        /// <summary>
        /// Gets or sets alert title
        /// </summary>
        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets alert description
        /// </summary>
        [DataMember]
        public string Description { get; set; }
    }
}
