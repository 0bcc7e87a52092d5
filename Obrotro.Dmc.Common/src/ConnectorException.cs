using System;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// A call through a connector failed on every address tried; wraps the last failure.
    /// </summary>
    [Serializable]
    public class ConnectorException : Exception
    {
        /// <summary>
        /// Creates an instance of ConnectorException.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">The last failure.</param>
        public ConnectorException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Gets or sets the connector interface type that failed.
        /// </summary>
        public Type ConnectorType { get; set; }

        /// <summary>
        /// Gets or sets the address of the failing connector.
        /// </summary>
        public string ConnectorAddress { get; set; }
    }
}
