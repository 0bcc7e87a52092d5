namespace Obrotro.Dmc.Common.Utilities
{
    /// <summary>
    /// The events the program records.
    /// </summary>
    public enum EventLogEntry
    {
        /// <summary>
        /// Being first, this is value 0 and the default; inserting members renumbers those after.
        /// </summary>
        ConfigurationError,
        SourceIncompatibleError,
        UnexpectedConnectorError,
        LogOnError,
        IgnoringDataSourceError,
        UnknownException,
        UnauthorizedAccess,
        DataSourceError,
        NotFound,
        CommunicationError
    }
}
