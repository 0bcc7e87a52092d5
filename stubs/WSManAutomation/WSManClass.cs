// Stands in for the coclass WSManClass and the connection options object of the Windows COM
// library WSManAutomation (WsmAuto.dll), which does not exist on this platform. It hands out
// managed sessions that speak WS-Management over HTTP (see WSManSession).
namespace Interop.WSManAutomation
{
    /// <summary>
    /// Managed WS-Management entry object.
    /// </summary>
    public class WSManClass : IWSManEx2
    {
        public object CreateConnectionOptions()
        {
            return new WSManConnectionOptions();
        }

        public object CreateSession(string connection, int flags, object connectionOptions)
        {
            return new WSManSession(connection, flags, connectionOptions as WSManConnectionOptions);
        }
    }

    /// <summary>
    /// Explicit user name and password for a session.
    /// </summary>
    internal class WSManConnectionOptions : IWSManConnectionOptions
    {
        public string UserName { get; set; }

        public string Password { internal get; set; }
    }
}
