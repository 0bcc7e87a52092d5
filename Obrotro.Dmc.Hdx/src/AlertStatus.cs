namespace Obrotro.Dmc.Hdx
{
    /// <summary>
    /// Values rise from no data through Ok to Error. Incompatible is declared last, so numeric
    /// comparisons would rank it above Error.
    /// </summary>
    public enum AlertStatus
    {
        /// <summary>
        /// Not available
        /// </summary>
        Unavailable,

        /// <summary>
        /// Optimally configured
        /// </summary>
        Ok,

        /// <summary>
        /// Configuration options posing potential problems
        /// </summary>
        Warning,
        
        /// <summary>
        /// Configuration options causing or about to cause problems
        /// </summary>
        Error,

        /// <summary>
        /// Representation of the case the Alert level is incompatible when being converted into String or Enumeration 
        /// </summary>
        Incompatible
    }
}
