using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// Indicates a specific type of query failure - where the datasource
    /// involved is not supported by the requesting DMC.
    /// </summary>
    /// <remarks>
    /// This exception will never be returned by a well-written XenAssist implementation, since it has strict
    /// datasource SDK version checks during Initialize. It is present for completeness - mostly so that WSConsole
    /// does not need to do exception type checks.
    /// </remarks>
    [Serializable]
    public class DataSourceIncompatibleException : Exception
    {
        /// <summary>
        /// Gets or sets IncompatibleDataSource.
        /// </summary>
        public DataSource IncompatibleDataSource { get; set; }
        
        /// <summary>
        /// Gets or sets DataSourceDescription.
        /// </summary>
        public string DataSourceDescription { get; set; }

        /// <summary>
        /// Creates an instance of DataSourceIncompatibleException.
        /// </summary>
        public DataSourceIncompatibleException()
        {
            // Every constructor sets both properties, so they are never null after construction.
            this.IncompatibleDataSource = DataSource.Unknown;
            this.DataSourceDescription = string.Empty;
        }

        /// <summary>
        /// Creates an instance of DataSourceIncompatibleException.
        /// </summary>
        /// <param name="message">The exception message.</param>
        public DataSourceIncompatibleException(string message)
            : base(message)
        {
            this.IncompatibleDataSource = DataSource.Unknown;
            this.DataSourceDescription = string.Empty;
        }

        /// <summary>
        /// Creates an instance of DataSourceIncompatibleException.
        /// </summary>
        /// <param name="incompatibleDataSource">The incompatible data source.</param>
        /// <param name="message">The exception message.</param>
        public DataSourceIncompatibleException(DataSource incompatibleDataSource, string message)
            : base(message)
        {
            this.IncompatibleDataSource = incompatibleDataSource;
            this.DataSourceDescription = string.Empty;
        }

        /// <summary>
        /// Creates an instance of DataSourceIncompatibleException.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">The inner exception.</param>
        public DataSourceIncompatibleException(string message, Exception innerException)
            : base(message, innerException)
        {
            this.IncompatibleDataSource = DataSource.Unknown;
            this.DataSourceDescription = string.Empty;
        }

        /// <summary>
        /// Creates an instance of DataSourceIncompatibleException.
        /// </summary>
        /// <param name="incompatibleDataSource">The incompatible data source.</param>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">The inner exception.</param>
        public DataSourceIncompatibleException(DataSource incompatibleDataSource, string message, Exception innerException)
            : base(message, innerException)
        {
            this.IncompatibleDataSource = incompatibleDataSource;
            this.DataSourceDescription = string.Empty;
        }

        /// <summary>
        /// Constructor used for de-serialization.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        protected DataSourceIncompatibleException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
            // The values are read by name, and those names must match the ones written in
            // GetObjectData. IncompatibleDataSource is stored as text, so renaming an enum member
            // breaks deserialization of data that was already serialized.
            string incompatibleDs = info.GetString("IncompatibleDataSource");
            this.IncompatibleDataSource = (DataSource)Enum.Parse(typeof(DataSource), incompatibleDs, true);
            this.DataSourceDescription = info.GetString("DataSourceDescription");
        }

        /// <summary>
        /// Serialization function.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(
            SerializationInfo info,
            StreamingContext context)
        {
            // The enum is written as its name, which the constructor parses back
            // case-insensitively.
            info.AddValue("IncompatibleDataSource", this.IncompatibleDataSource.ToString());
            info.AddValue("DataSourceDescription", this.DataSourceDescription);

            base.GetObjectData(info, context);
        }
    }
}
