using System.Runtime.Serialization;

namespace Obrotro.Dmc.Vda.Command
{
    /// <summary>
    /// Reply holding the remote-assistance connection string.
    /// </summary>
    [DataContract]
    public class GetRAConnectionStringReply
    {
        /// <summary>
        /// Gets or sets ConnectionString.
        /// </summary>
        [DataMember]
        public string RAConnectionString { get; set; }
    }
}
