namespace Obrotro.Dmc.Connector.CentralConfiguration
{
    /// <summary>
    /// Service status values.
    /// </summary>
    public enum ServiceStatus
    {
        /// <summary>
        /// Service is stopped.
        /// </summary>
        Stopped = 0x0000,

        /// <summary>
        /// Database is unconfigured.
        /// </summary>
        DBUnconfigured = 0x0001,

        /// <summary>
        /// Database connection rejected.
        /// </summary>
        DBRejectedConnection = 0x0002,

        /// <summary>
        /// Database configured is invalid.
        /// </summary>
        InvalidDBConfigured = 0x0003,

        /// <summary>
        /// Database does not exist.
        /// </summary>
        DBNotFound = 0x0004,

        /// <summary>
        /// Database is missing optional features.
        /// </summary>
        DBMissingOptionalFeature = 0x0005,

        /// <summary>
        /// Database is missing mandatory features.
        /// </summary>
        DBMissingMandatoryFeature = 0x0006,           

        /// <summary>
        /// Database is a newer version than service.
        /// </summary>
        DBNewerVersionThanService = 0x0007,

        /// <summary>
        /// Database is an older version than service.
        /// </summary>
        DBOlderVersionThanService = 0x0008,

        /// <summary>
        /// Database version change is in progress.
        /// </summary>
        DBVersionChangeInProgress = 0x0009,

        /// <summary>
        /// Service is operating normally.
        /// </summary>
        Ok = 0x000A,

        /// <summary>
        /// Service has a pending failure.
        /// </summary>
        PendingFailure = 0x000B,

        /// <summary>
        /// Service has failed.
        /// </summary>
        Failed = 0x000C,

        /// <summary>
        /// Service's status is unknown.
        /// </summary>
        Unknown
    }
}
