// Stands in for the interfaces IWSManEx2, IWSManConnectionOptions, IWSManSession and
// IWSManEnumerator of the Windows COM library WSManAutomation (WsmAuto.dll, reached through the
// interop assembly Interop.WSManAutomation), which does not exist on this platform. Only the
// members the WinRM connector calls are declared; WSManClass implements them in managed code.
namespace Interop.WSManAutomation
{
    /// <summary>
    /// Entry object of the WS-Management scripting API: makes connection options and sessions.
    /// </summary>
    public interface IWSManEx2
    {
        /// <summary>
        /// Creates an empty IWSManConnectionOptions to carry explicit credentials.
        /// </summary>
        object CreateConnectionOptions();

        /// <summary>
        /// Creates an IWSManSession to the given endpoint URL, e.g. http://host:5985/wsman.
        /// </summary>
        /// <param name="connection">The endpoint URL.</param>
        /// <param name="flags">WSManSessionFlags: authentication mechanism and encryption.</param>
        /// <param name="connectionOptions">An IWSManConnectionOptions, or null.</param>
        object CreateSession(string connection, int flags, object connectionOptions);
    }

    /// <summary>
    /// Explicit credentials for a session.
    /// </summary>
    public interface IWSManConnectionOptions
    {
        string UserName { get; set; }

        string Password { set; }
    }

    /// <summary>
    /// A session to one WS-Management endpoint.
    /// </summary>
    public interface IWSManSession
    {
        /// <summary>
        /// Operation timeout in milliseconds.
        /// </summary>
        int Timeout { set; }

        /// <summary>
        /// Invokes a method of a resource and returns the XML of the method's output.
        /// </summary>
        /// <param name="actionUri">The method name, or the full action URI.</param>
        /// <param name="resourceUri">The resource URI, selectors after '?' separated by '+'.</param>
        /// <param name="parameters">The XML of the method's input.</param>
        /// <param name="flags">Reserved.</param>
        string Invoke(string actionUri, object resourceUri, string parameters, int flags);

        /// <summary>
        /// Enumerates the instances of a resource that match a filter; returns an IWSManEnumerator.
        /// </summary>
        object Enumerate(object resourceUri, string filter, string dialect, int flags);
    }

    /// <summary>
    /// Reads the items of an enumeration one by one.
    /// </summary>
    public interface IWSManEnumerator
    {
        bool AtEndOfStream { get; }

        string ReadItem();
    }
}
