namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Data type used to supply profile's storage related data
    /// </summary>
    [DataContract]
    public class StorageData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StorageData" /> class
        /// </summary>
        public StorageData()
        {
            // -1 marks "not known", so it stays distinct from a real size or quota of zero.
            this.UsageInMB = -1;
            this.QuotaInMB = -1;
        }

        /// <summary>
        /// Gets or sets status of the profile / folder              
        /// </summary>
        public StorageStatus Status { get; set; }

        /// <summary>
        /// Gets or sets status of the profile / folder              
        /// </summary>
        [DataMember(Name = "Status")]
        public string StatusString
        {
            // Sent as the enum name; the setter throws on null or an unknown name.
            get { return this.Status.ToString(); }
            set { this.Status = (StorageStatus)Enum.Parse(typeof(StorageStatus), value); }
        }

        /// <summary>
        /// Gets or sets profile storage path
        /// </summary>
        [DataMember]
        public string Path { get; set; }

        /// <summary>
        /// Gets or sets profile size in MB    
        /// </summary>
        [DataMember]
        public int UsageInMB { get; set; }

        /// <summary>
        /// Gets or sets profile storage quota allocated in MB
        /// </summary>
        [DataMember]
        public int QuotaInMB { get; set; }
    }
}
