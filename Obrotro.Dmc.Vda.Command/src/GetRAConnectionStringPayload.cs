using System.Runtime.Serialization;

namespace Obrotro.Dmc.Vda.Command
{
    /// <summary>
    /// Request for a remote-assistance connection string for a session.
    /// </summary>
    [DataContract]
    public class GetRAConnectionStringPayload
    {
        /// <summary>
        /// Gets or sets Session Id.
        /// </summary>
        [DataMember]
        public string SessionId { get; set; }
    }
}
