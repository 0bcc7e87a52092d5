namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Represents a cache of HTTP headers.
    /// </summary>
    public interface IHttpHeaderXsrfToken
    {
        /// <summary>
        /// Reads and writes a header value by its name.
        /// </summary>
        string this[string name] { get; set; }
    }
}
