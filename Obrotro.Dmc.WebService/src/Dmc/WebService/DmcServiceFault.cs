using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// The fault every service operation sends to the client: one error with its numeric code
    /// (see ExceptionCode) and the end-user message. Serialized as JSON, for example
    /// {"Error":{"ErrorCode":101,"IncompatibleDataSource":null,"Message":"..."}}.
    /// </summary>
    [DataContract(Namespace = "http://Obrotro.Dmc.WebService")]
    public class DmcServiceFault
    {
        /// <summary>
        /// Initializes a fault with the unknown-exception code.
        /// </summary>
        /// <param name="message">The message shown to the user.</param>
        public DmcServiceFault(string message)
            : this((int)ExceptionCode.Unknown_exception, message)
        {
        }

        /// <summary>
        /// Initializes a fault with the given code.
        /// </summary>
        /// <param name="errorCode">The fault code the client acts on.</param>
        /// <param name="message">The message shown to the user.</param>
        public DmcServiceFault(int errorCode, string message)
        {
            this.Error = new DmcServiceError { ErrorCode = errorCode, Message = message };
        }

        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        [DataMember]
        public DmcServiceError Error { get; set; }
    }
}
