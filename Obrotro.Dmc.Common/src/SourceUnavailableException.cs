using System;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// A data source cannot serve requests at present. <see cref="ConnectorWrapper{T}"/> moves on
    /// to the next address when a connector throws this.
    /// </summary>
    [Serializable]
    public class SourceUnavailableException : Exception
    {
        /// <summary>
        /// Creates an instance of SourceUnavailableException.
        /// </summary>
        /// <param name="dataSourceType">The kind of data source that is unavailable.</param>
        /// <param name="message">The exception message.</param>
        public SourceUnavailableException(DataSource dataSourceType, string message)
            : base(message)
        {
            this.DataSourceType = dataSourceType;
        }

        /// <summary>
        /// Gets the kind of data source that is unavailable.
        /// </summary>
        public DataSource DataSourceType { get; private set; }

        /// <summary>
        /// Gets or sets a description of the data source, such as its address.
        /// </summary>
        public string DataSourceDescription { get; set; }
    }
}
