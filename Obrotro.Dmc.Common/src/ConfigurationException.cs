using System;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// The settings needed for an operation are missing or wrong.
    /// </summary>
    [Serializable]
    public class ConfigurationException : Exception
    {
        /// <summary>
        /// Creates an instance of ConfigurationException.
        /// </summary>
        public ConfigurationException()
        {
        }

        /// <summary>
        /// Creates an instance of ConfigurationException.
        /// </summary>
        /// <param name="message">The exception message.</param>
        public ConfigurationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates an instance of ConfigurationException.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">The inner exception.</param>
        public ConfigurationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
