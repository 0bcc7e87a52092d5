namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// Why a data source could not be reached. The connectors name timeouts in several spellings.
    /// </summary>
    public enum CommunicationErrorType
    {
        Unknown,
        Timeout,
        TimeOut,
        TimeoutExpired,
        TimeoutError,
        ConnectionTimeout,
        AuthenticationError,
        FailedToResolveAddress,
        InvalidProtocol,
        InvalidMachineName,
        TooBusy,
        DnsNotResolved
    }
}
