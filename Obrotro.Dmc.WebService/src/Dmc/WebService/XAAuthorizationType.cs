namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// The XA operations that require authorization.
    /// </summary>
    public enum XAAuthorizationType
    {
        /// <summary>
        /// Values are fixed so that stored or transmitted numbers keep their meaning. Add new
        /// operations at the end.
        /// </summary>
        XASessionTermination = 0,
        XASessionDisconnection = 1,
        XASendingMessage = 2,
        XATerminateApplication = 3,
        XATerminateProcess = 4,
        /// <summary>
        /// Highest value. A new operation takes 6.
        /// </summary>
        XAShadowing = 5
    }
}
