namespace Obrotro.Monitoring.Repository.Enums
{
    //This enum is used to identify the type of a Session Failure. 

    //|---Below are the enums used for Sessions/Streaming Rejections---|
    public enum SessionFailureCode
    {
        /// <summary>
        /// The values from None to GeneralFail are implicit and follow declaration order, so that
        /// block must stay in order. Inserting or moving a member there would shift every later
        /// implicit value up to 8.
        /// </summary>
        Unknown = 0,                                // The session failure code has no value set
        None, // 1                              // The session failure was successfully resolved
        SessionPreparation, // 2                  // The session failed to start, or the preparation process failed
        RegistrationTimeout, // 3                 // The session failed to register during the allotted time
        ConnectionTimeout, //  4                 // The session failed to connect during the allotted time
        Licensing, //  5                      // The session failed due to a license violation
        Ticketing, //  6                      // The session failed due to a problem with authentication/authorization
        Other, //  7                           // The session failed for an unknown reason
        /// <summary>
        /// GeneralFail takes 8 from its position, which leaves 9 free for the explicit
        /// MaintenanceMode. One more implicit member here would collide with it.
        /// </summary>
        GeneralFail, //8                 // Session fails due to a general error

        //below failure codes applies to streaming apps.
        MaintenanceMode = 9,            // app is disabled; allow users who have existing session to connect
        /// <summary>
        /// The streaming rejection codes are numbered explicitly from 9 to 20, so they do not
        /// depend on their order.
        /// </summary>
        ApplicationDisabled = 10,       // app is disabled; deny all connection requests
        LicenseFeatureRefused = 11,     // streaming app license limit reached
        NoDesktopAvailable = 12,        // no desktops are available to stream apps from
        SessionLimitReached = 13,       // the concurrent session limit for the app has been reached
        DisallowedProtocol = 14,        // app disabled; try HTTP if using SSL currently (HDX only)
        ResourceUnavailable = 15,       // App's worker group is currently unavailable
        ActiveSessionReconnectDisabled = 16, // User's app is already running, but reconnecting is disabled
        NoSessionToReconnect = 17,          // User cannot reconnect because they have no existing session
        SpinUpFailed = 18,                  // SpinUp failed with a non-recoverable error
        Refused = 19,                       // User's launch request was refused for some reason
        ConfigurationSetFailure = 20,       // Check for catch-all fail reasons that Broker returns if the user's session requirements
                                            //... could not be met by any machine/worker
        NoMachineAvailable = 100,           // Remote PC connection fails because no PCs are available to the user
        MachineNotFunctional = 101          // Remote connection fails because the PC is powered off or unregistered
    }
}
