namespace Obrotro.Dmc.Connector.ConfigLogging
{
    /// <summary>
    /// Status of the configuration logging service as the console reports it.
    /// </summary>
    public enum ServiceStatus
    {
        Stopped = 0,
        DBUnconfigured = 1,
        DBRejectedConnection = 2,
        InvalidDBConfigured = 3,
        DBNotFound = 4,
        DBMissingOptionalFeature = 5,
        DBMissingMandatoryFeature = 6,
        DBNewerVersionThanService = 7,
        DBOlderVersionThanService = 8,
        DBVersionChangeInProgress = 9,
        Ok = 10,
        PendingFailure = 11,
        Failed = 12,
        Unknown = 13,
        ServiceNotInSiteDB = 14,
        InvalidDBConnectionString = 15
    }
}
