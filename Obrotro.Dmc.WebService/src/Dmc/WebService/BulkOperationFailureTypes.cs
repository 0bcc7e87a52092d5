namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Any is member 0 and so the default value. A zero-initialized or unset field therefore means
    /// any failure type, not a specific one.
    /// </summary>
    public enum ConnectionFailureType
    {
        /// <summary>
        /// Any type of failure
        /// </summary>
        Any,

        /// <summary>
        /// Failures due to client device side issues.
        /// </summary>
        ClientConnectionFailures,

        /// <summary>
        /// Failures due to configuration errors on the server.
        /// </summary>
        ConfigurationErrors,

        /// <summary>
        /// Failures due to machines becoming unavailable.
        /// </summary>
        MachineFailures, 

        /// <summary>
        /// Failures due to lack of available resources.
        /// </summary>
        UnavailableCapacity,
        
        /// <summary>
        /// Failures due to lack of available licenses.
        /// </summary>
        NoLicenseAvailable,

        /// <summary>
        /// No failure: the connection did not fail.
        /// </summary>
        None
    }

    /// <summary>
    /// None is 0, so an unset reason reads as no failure. Append new reasons at the end to keep
    /// existing values stable.
    /// </summary>
    public enum ConnectionFailureReason
    {
        None, 
        SessionPreparation,
        RegistrationTimeout,
        ConnectionTimeout,
        Licensing,
        Ticketing,
        Other,
        GeneralFail,
        MaintenanceMode,
        ApplicationDisabled,
        LicenseFeatureRefused,
        SessionLimitReached,
        DisallowedProtocol,
        ResourceUnavailable,
        ActiveSessionReconnectDisabled,
        NoSessionToReconnect,
        SpinUpFailed,
        Refused,
        ConfigurationSetFailure,
        NoMachineAvailable,
        MachineNotFunctional
    }
}
