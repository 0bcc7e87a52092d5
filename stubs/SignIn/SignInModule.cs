// Plugs the stand-in of the Windows account services into the site: an HTTP module (web.config,
// system.web/httpModules) whose Init registers DirectorySecurityIdentifier as the AD connector's
// ISecurityIdentifier in Dependencies.Current, which overrides the connector's own registration
// in Dependencies.Default. Register can be called by any other host of the connector.
namespace SignInStandIn
{
    using System.Web;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Connector;
    using Unity;

    /// <summary>
    /// Registers the stand-in when the site starts.
    /// </summary>
    public class SignInModule : IHttpModule
    {
        /// <summary>
        /// Registers the stand-in in the process's current container.
        /// </summary>
        public static void Register()
        {
            Dependencies.Current.RegisterType<ISecurityIdentifier, DirectorySecurityIdentifier>();
        }

        /// <summary>
        /// Registers the stand-in; each application instance of the site calls this.
        /// </summary>
        public void Init(HttpApplication context)
        {
            Register();
        }

        public void Dispose()
        {
        }
    }
}
