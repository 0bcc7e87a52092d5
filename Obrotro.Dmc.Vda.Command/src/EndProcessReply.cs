using System.Runtime.Serialization;

namespace Obrotro.Dmc.Vda.Command
{
    /// <summary>
    /// Reply to EndProcess with an error code.
    /// </summary>
    [DataContract]
    public class EndProcessReply
    {
        /// <summary>
        /// Gets or sets the result of end process action.
        /// </summary>
        [DataMember]
        public int ErrorCode { get; set; }
    }
}
