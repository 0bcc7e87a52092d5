using System.Runtime.Serialization;

namespace Obrotro.Dmc.Vda.Command
{
    /// <summary>
    /// Payload data for EndProcess command.
    /// </summary>
    [DataContract]
    public class EndProcessPayload
    {
        /// <summary>
        /// Gets or sets ProcessId.
        /// </summary>
        [DataMember]
        public int ProcessId { get; set; }
    }
}
