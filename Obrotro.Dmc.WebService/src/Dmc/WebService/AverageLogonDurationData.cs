namespace Obrotro.Dmc.WebService
{
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// The average logon duration data
    /// </summary>
    [DataContract]
    public class AverageLogonDurationData
    {
        /// <summary>
        /// Gets or sets the site Id
        /// </summary>
        [DataMember]
        public string SiteId { get; set; }

        /// <summary>
        /// Gets or sets the average logon duration in last hour
        /// </summary>
        [DataMember]
        public double LastHourAverageLogonDurationInMS { get; set; }

        /// <summary>
        /// Gets or sets LoginData by minute.
        /// </summary>
        [DataMember]
        public Collection<LogonData> LogonDataByMinute { get; set; }
    }
}
