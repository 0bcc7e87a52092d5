namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// The fault codes sent in <see cref="DmcServiceError.ErrorCode"/>. The client pages act on
    /// them: 101 sends the user to log on again, and LogOn.aspx shows its own message for 102,
    /// 103, 107, 108 and 109.
    /// </summary>
    public enum ExceptionCode
    {
        /// <summary>Any exception with no code of its own.</summary>
        Unknown_exception = 100,

        /// <summary>No log-on session for the request, or its XSRF token does not match.</summary>
        Session_expired = 101,

        /// <summary>The user is signed in but has no right to what was asked.</summary>
        Unauthorized_access = 102,

        /// <summary>Windows refused the user name or password.</summary>
        Authentication_failed = 103,

        /// <summary>A request value is missing or not valid.</summary>
        Argument_not_valid = 104,

        /// <summary>A data source is not available.</summary>
        Source_unavailable = 105,

        /// <summary>A data source could not be reached.</summary>
        Communication_failure = 106,

        /// <summary>Windows refused the log-on for the account's state (disabled, expired, restricted).</summary>
        Logon_not_permitted = 107,

        /// <summary>A data source is not compatible with this version.</summary>
        Data_source_incompatible = 108,

        /// <summary>The user account is locked out.</summary>
        Account_locked = 109,

        /// <summary>The requested item was not found.</summary>
        Not_found = 110,

        /// <summary>A data source returned an error.</summary>
        Data_connector_failure = 111,

        /// <summary>The service configuration is not valid.</summary>
        Configuration_error = 112,

        /// <summary>The operation is not implemented.</summary>
        Not_implemented = 113,

        /// <summary>A fault raised by WCF itself, for example a request that does not match the data contract.</summary>
        FaultException_DataContract_not_satisfied = 114
    }
}
