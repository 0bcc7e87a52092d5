using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// The error carried by a <see cref="DmcServiceFault"/>.
    /// </summary>
    [DataContract(Namespace = "http://Obrotro.Dmc.WebService")]
    public class DmcServiceError
    {
        /// <summary>
        /// Gets or sets the fault code (an <see cref="ExceptionCode"/> value).
        /// </summary>
        [DataMember]
        public int ErrorCode { get; set; }

        /// <summary>
        /// Gets or sets the message shown to the user.
        /// </summary>
        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the description of the data source found incompatible; set only with code
        /// Data_source_incompatible (108).
        /// </summary>
        [DataMember]
        public string IncompatibleDataSource { get; set; }
    }
}
