using System;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// The data source was reached but reported an error.
    /// </summary>
    [Serializable]
    public class DataSourceException : Exception
    {
        /// <summary>
        /// Creates an instance of DataSourceException.
        /// </summary>
        public DataSourceException()
        {
        }

        /// <summary>
        /// Creates an instance of DataSourceException.
        /// </summary>
        /// <param name="message">The exception message.</param>
        public DataSourceException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Creates an instance of DataSourceException.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">The inner exception.</param>
        public DataSourceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Gets or sets the status code the data source reported.
        /// </summary>
        public int StatusCode { get; set; }

        /// <summary>
        /// Gets or sets the name of the status the data source reported.
        /// </summary>
        public string StatusName { get; set; }

        /// <summary>
        /// Gets or sets the number of items the operation failed on.
        /// </summary>
        public int NumberOfFailures { get; set; }

        /// <summary>
        /// Gets or sets the number of items the operation succeeded on.
        /// </summary>
        public int NumberOfSuccesses { get; set; }
    }
}
