namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// The control operations on an XA session.
    /// </summary>
    public enum XASessionControlOperation
    {
        /// <summary>
        /// Zero is the default, so an unset operation means Terminate.
        /// </summary>
        Terminate = 0,
        /// <summary>
        /// Only these two values are defined. Any other number cast to this type is not a known
        /// operation.
        /// </summary>
        Disconnect = 1
    }
}
