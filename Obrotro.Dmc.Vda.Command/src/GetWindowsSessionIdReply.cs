/*
 * Reply contract returning the unsigned Windows session id for that request.
 */
namespace Obrotro.Dmc.Vda.Command
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetWindowsSessionIdReply
    {
        [DataMember]
        public uint WindowsSessionId { get; set; }
    }
}
