namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// Status codes carried by <see cref="DataSourceException.StatusCode"/>.
    /// </summary>
    public static class StatusCode
    {
        /// <summary>
        /// The data source service failed to carry out the request.
        /// </summary>
        public const int ServiceFailure = 1;
    }
}
