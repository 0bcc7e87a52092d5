namespace Obrotro.Dmc.WebService
{
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// The connected sessions data
    /// </summary>
    [DataContract]
    public class ConnectedSessionsData
    {
        /// <summary>
        /// Gets or sets the site Id
        /// </summary>
        [DataMember]
        public string SiteId { get; set; }

        /// <summary>
        /// Gets or sets number of connected sessions in last hour
        /// </summary>
        [DataMember]
        public Collection<DateNumberData> NumberOfConnectedSessionsByMinute { get; set; }
    }
}
