using System.Runtime.Serialization;

namespace Obrotro.Dmc.Vda.Command
{
    /// <summary>
    /// Payload data for EnumerateTasks command
    /// </summary>
    [DataContract]
    public class EnumerateTasksPayload
    {
        /// <summary>
        /// Gets or sets Session Id
        /// </summary>
        [DataMember]
        public string SessionId { get; set; }
    }
}
