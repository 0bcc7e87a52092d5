using System;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// A data source could not be reached. <see cref="ConnectorWrapper{T}"/> moves on to the next
    /// address when a connector throws this.
    /// </summary>
    [Serializable]
    public class CommunicationException : Exception
    {
        private readonly CommunicationErrorType errorType;

        /// <summary>
        /// Creates an instance of CommunicationException.
        /// </summary>
        public CommunicationException()
        {
        }

        /// <summary>
        /// Creates an instance of CommunicationException.
        /// </summary>
        /// <param name="message">The exception message.</param>
        public CommunicationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates an instance of CommunicationException.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">The inner exception.</param>
        public CommunicationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Creates an instance of CommunicationException.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">The inner exception.</param>
        /// <param name="errorType">Why the data source could not be reached.</param>
        public CommunicationException(string message, Exception innerException, CommunicationErrorType errorType)
            : base(message, innerException)
        {
            this.errorType = errorType;
        }
    }
}
