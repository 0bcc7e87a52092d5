/*
 * Declares what a central configuration connector provides: service status, controller address
 * discovery, enabled features, platinum license flag, license details and site data, plus a check
 * for a licensing server URI. It extends IConnector and IDisposable, so callers should dispose an
 * instance when finished.
 */
using System;
using System.Collections.Generic;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Connector.CentralConfiguration.Wcf;

namespace Obrotro.Dmc.Connector.CentralConfiguration
{
    public interface ICentralConfigurationConnector : IConnector, IDisposable
    {
        /// <summary>
        /// ServiceStatus here means the enum in this namespace, not the Wcf one: a type in the
        /// enclosing namespace is found before a namespace imported by a using directive.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Data is remote - expensive operation")]
        ServiceStatus GetServiceStatus();

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        CentralConfigurationData DiscoverControllerAddresses();

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        HashSet<string> GetEnabledFeature();

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        bool GetPlatinumLicense();

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        LicenseInfo GetLicenseInfo();

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        ConfigSite GetSite();

        /// <summary>
        /// Indicates whether the licensing server URI is available.
        /// </summary>
        bool IsLicensingServerUriAvailable();
    }
}
