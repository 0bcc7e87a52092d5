using System.Runtime.Serialization;
namespace Obrotro.Dmc.Vda.Command
{
    /// <summary>
    /// Payload data for EndApplication command.
    /// </summary>
    [DataContract]
    public class EndApplicationPayload
    {
        /// <summary>
        /// Gets or sets an application ID for the target application.
        /// </summary>
        /// <value> The identifier of the application. </value>
        [DataMember]
        public ulong ApplicationId { get; set; }

        /// <summary>
        /// Gets or sets a session ID.
        /// </summary>
        /// <value> The identifier of the session. </value>
        [DataMember]
        public string SessionId { get; set; }
    }
}
