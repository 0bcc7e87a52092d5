/*
 * Request contract naming a session by its broker session key GUID.
 */
namespace Obrotro.Dmc.Vda.Command
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class GetWindowsSessionIdPayload
    {
        [DataMember]
        public Guid BrokerSessionKey { get; set; }
    }
}
