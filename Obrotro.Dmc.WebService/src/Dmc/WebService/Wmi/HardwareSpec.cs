namespace Obrotro.Dmc.WebService.Wmi
{
    using System.Runtime.Serialization;

    /// <summary>
    /// The hardware of a VDA as the machine reports it: processor count, physical memory and,
    /// when asked for, the capacity of its fixed disks.
    /// </summary>
    [DataContract]
    public class HardwareSpec
    {
        /// <summary>
        /// Gets or sets the number of logical processors.
        /// </summary>
        [DataMember]
        public int NumberOfCpus { get; set; }

        /// <summary>
        /// Gets or sets the physical memory in bytes.
        /// </summary>
        [DataMember]
        public ulong MemoryInBytes { get; set; }

        /// <summary>
        /// Gets or sets the summed capacity of the fixed disks in bytes; null when it was not asked for.
        /// </summary>
        [DataMember]
        public ulong? DiskInBytes { get; set; }
    }
}
