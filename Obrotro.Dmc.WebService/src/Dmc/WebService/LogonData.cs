namespace Obrotro.Dmc.WebService
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Data type used to supply Logon Duration Data
    /// </summary>
    [DataContract]
    public class LogonData
    {
        /// <summary>
        /// Gets or sets Date
        /// </summary>
        [DataMember]
        public long Date { get; set; }

        /// <summary>
        /// Gets or sets AverageDurationInMS
        /// </summary>
        [DataMember]
        public double AverageDurationInMS { get; set; }

        /// <summary>
        /// Gets or sets NumberOfLogons
        /// </summary>
        [DataMember]
        public int NumberOfLogons { get; set; }

        /// <summary>
        /// Initializes a new instance of the LogonData class.
        /// </summary>
        public LogonData()
        {
        }
    }
}
