namespace Obrotro.Dmc.WebService.Wmi
{
    using System.Runtime.Serialization;

    /// <summary>
    /// State and sizes of the personal vDisk of a VDA. Status: 0 unavailable, 1 ok, 2 update in
    /// progress, 3 not active.
    /// </summary>
    [DataContract]
    public class ObrotroPvDPoolData
    {
        /// <summary>
        /// Gets or sets the status code.
        /// </summary>
        [DataMember]
        public int Status { get; set; }

        /// <summary>
        /// Gets or sets the status text.
        /// </summary>
        [DataMember]
        public string StatusText { get; set; }

        /// <summary>
        /// Gets or sets the size of the application part in bytes.
        /// </summary>
        [DataMember]
        public ulong? TotalAppSizeBytes { get; set; }

        /// <summary>
        /// Gets or sets the used size of the application part in bytes.
        /// </summary>
        [DataMember]
        public ulong? CurrentAppSizeBytes { get; set; }

        /// <summary>
        /// Gets or sets the size of the profile part in bytes.
        /// </summary>
        [DataMember]
        public ulong? TotalProfSizeBytes { get; set; }

        /// <summary>
        /// Gets or sets the used size of the profile part in bytes.
        /// </summary>
        [DataMember]
        public ulong? CurrentProfSizeBytes { get; set; }
    }
}
