using System.Runtime.Serialization;

namespace Obrotro.Dmc.Vda.Command
{
    /// <summary>
    /// Reply to EndApplication with an error code.
    /// </summary>
    [DataContract]
    public class EndApplicationReply
    {
        /// <summary>
        /// Gets or sets the result of end application action.
        /// </summary>
        [DataMember]
        public int ErrorCode { get; set; }
    }
}
