using System;
using System.Security;
using System.Security.Principal;
using Obrotro.Dmc.Common;
using Unity;

namespace Obrotro.Dmc.Hdx
{
    /// <summary>
    /// Holds one user's connection details for the web session: the Windows identity used for
    /// impersonation, the credentials and domain, the target OS version and site, and the cached
    /// machine data and connector factory. All members are plain get/set pairs with no validation,
    /// so any of them can be null until a caller sets it.
    /// </summary>
    public class SessionContext : ISessionContext
    {
        #region fields
        private WindowsIdentity userIdentity = default(WindowsIdentity);
        private ConnectorCache cache = default(ConnectorCache);
        private string userId = default(string);
        /// <summary>
        /// The SecureString is stored by reference and is not copied or disposed here; whoever sets
        /// it owns its lifetime.
        /// </summary>
        private SecureString password = default(SecureString);
        private string domainName = default(string);
        private Version osVersion = default(Version);
        private string siteId = default(string);
        
        private Obrotro.Dmc.WebService.CacheMachineData machineData = null;
        private Obrotro.Dmc.WebService.SessionConnectorFactory connectorFactory = null;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the user identity so that the IIS session can impersonate if required.
        /// </summary>
        public WindowsIdentity UserIdentity
        {
            get
            {
                return userIdentity;
            }
            set
            {
                userIdentity = value;
            }
        }

        /// <summary>
        /// Gets or sets the connector cache to allow thread-safe updates of machine connections.
        /// </summary>
        public ConnectorCache ConnectorCache
        {
            get
            {
                return cache;
            }
            set
            {
                cache = value;
            }
        }

        /// <summary>
        /// Gets or sets user id.
        /// </summary>
        /// <value>
        /// The user id.
        /// </value>
        public string UserId
        {
            get
            {
                return userId;
            }
            set
            {
                userId = value;
            }
        }

        /// <summary>
        /// Domain name paired with UserId and Password when the session connects to a machine.
        /// </summary>
        public string DomainName
        {
            get
            {
                return domainName;
            }
            set
            {
                domainName = value;
            }
        }

        /// <summary>
        /// Gets or sets password.
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        public SecureString Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }

        /// <summary>
        /// Gets or sets os version.
        /// </summary>
        /// <value>
        /// The os version.
        /// </value>
        public Version OSVersion
        {
            get
            {
                return osVersion;
            }
            set
            {
                osVersion = value;
            }
        }

        /// <summary>
        /// Gets or sets the site id.
        /// </summary>
        /// <value>
        /// The site id.
        /// </value>
        public string SiteId
        {
            get
            {
                return siteId;
            }
            set
            {
                siteId = value;
            }
        }

        /// <summary>
        /// Gets or sets the machine data.
        /// </summary>
        /// <value>
        /// The machine data.
        /// </value>
        public Obrotro.Dmc.WebService.CacheMachineData MachineData
        {
            get
            {
                return machineData;
            }
            set
            {
                machineData = value;
            }
        }

        /// <summary>
        /// Gets or sets the connector factory.
        /// </summary>
        /// <value>
        /// The connector factory.
        /// </value>
        public Obrotro.Dmc.WebService.SessionConnectorFactory ConnectorFactory
        {
            get
            {
                return connectorFactory;
            }
            set
            {
                connectorFactory = value;
            }
        }
        #endregion
    }
}
