/*
 * Defines the status values GetServiceStatus on IHostingUnitServiceConnector returns, each with an
 * explicit number from 0 to 13.
 */
namespace Obrotro.Dmc.Connector.HostingUnitService
{
    /// <summary>
    /// Provide enumeration of HostingUnitService.Wcf.ServiceStatus, do not change enumeration name
    /// </summary>
    public enum ServiceStatus
    {
        /// <summary>
        /// Zero is the default value, so an unset ServiceStatus reads as Stopped, not Unknown.
        /// </summary>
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
        Unknown = 13
    };
}
