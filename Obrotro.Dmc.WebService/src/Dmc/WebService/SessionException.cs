using System;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Thrown when a request has no log-on session or fails its XSRF check; sent to the client as
    /// fault code 101 (session expired).
    /// </summary>
    [Serializable]
    public class SessionException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SessionException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public SessionException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance from serialized data.
        /// </summary>
        protected SessionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
