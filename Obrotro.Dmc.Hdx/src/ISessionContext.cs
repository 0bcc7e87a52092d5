using System;
using System.Security;
using System.Security.Principal;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.WebService;

namespace Obrotro.Dmc.Hdx
{
    /// <summary>
    /// State kept for one console session so that connectors and credentials are not fetched from
    /// the web server on every action.
    /// </summary>
    public interface ISessionContext
    {
        /// <summary>
        /// Windows identity of the user the context belongs to.
        /// </summary>
        WindowsIdentity UserIdentity { get; set; }

        /// <summary>
        /// Store connectors so we don't need to contact the web server for the list
        /// of connectors each time we want to perform an action.
        /// </summary>
        ConnectorCache ConnectorCache { get; set; }

        /// <summary>
        /// The userid used by the ConnectorFactory to find a connector. Stored here to avoid
        /// contacting the web server every time we want to look up a connector.
        /// </summary>
        string UserId { get; set; }

        /// <summary>
        /// The domain name used by the ConnectorFactory to find a connector. Stored here to avoid
        /// contacting the web server every time we want to look up a connector.
        /// </summary>
        string DomainName { get; set; }

        /// <summary>
        /// The secure string containing the authenication credentials used by the ConnectorFactory.
        /// Stored here to avoid contacting the web server every time we want to look up a connector.
        /// </summary>
        SecureString Password { get; set; }

        /// <summary>
        /// The OS version used to determine product specific code paths for Hdx
        /// </summary>
        Version OSVersion { get; set; }
        
        string SiteId { get; set; }

        CacheMachineData MachineData { get; set; }

        SessionConnectorFactory ConnectorFactory { get; set; }
    }
}
