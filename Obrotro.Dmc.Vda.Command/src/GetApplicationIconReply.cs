using System.Runtime.Serialization;

namespace Obrotro.Dmc.Vda.Command
{
    /// <summary>
    /// Reply to GetApplicationIcon; Icon carries raw image bytes.
    /// </summary>
    [DataContract]
    public class GetApplicationIconReply
    {
        /// <summary>
        /// Gets or sets the icon representing the application in this session.
        /// </summary>
        /// <value> Byte data of the icon. </value>
        [DataMember]
        public byte[] Icon { get; set; }
    }
}
