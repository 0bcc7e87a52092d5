namespace Obrotro.Dmc.Connector.Licensing {
    using System;
    using System.Globalization;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Connector;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.Connector.Licensing.Wcf;
    using Unity;
    using Unity.Injection;

    /// <summary>
    /// Connector that queries a license server for its alerts.
    /// </summary>
    public class LicensingConnector : ILicensingConnector, IConnector, IDisposable {
        #region Members
        /// <summary> The WSL unauthenticated end point to use. </summary>
        private const string wslAddressFormat = "Connector.Licensing.AddressFormat";

        /// <summary> The corresponding default value. </summary>
        private const string wslDefaultAddressFormat = "{0}/sls_unauth/services/sls";

        /// <summary> The capability string for WSLGetAlerts. </summary>
        private const string wslGetAlertCapability = "WSLGetAlertsRequest";

        /// <summary> The minimum licensing server version required (3.0)</summary>
        private const string minimumSupportedLicensingVersion = "3.0";

        /// <summary> Information about the service address. </summary>
        private ConnectorAddress serviceAddress;

        /// <summary> The SLS service. </summary>
        private SLSUnauthService slsService;

        /// <summary> The WSL service. </summary>
        private WSLUnauthService wslService;
        #endregion

        /// <summary>Static constructor - registers the client for dependency injection.</summary>
        static LicensingConnector() {
            // Maps each mockable client interface to its concrete WCF client. The empty
            // InjectionConstructor makes Unity use the parameterless constructor, so endpoint
            // details come from the factory, not from the container.
            Dependencies.Default.RegisterType<WcfChannelFactory<ILicenseWebServiceClientMockable>, WcfChannelFactory<ILicenseWebServiceClientMockable>>(new InjectionConstructor());
            Dependencies.Default.RegisterType<ILicenseWebServiceClientMockable, Wcf.WSLUnauthServiceClient>(new InjectionConstructor());

            Dependencies.Default.RegisterType<WcfChannelFactory<ILicenseSecureServiceClientMockable>, WcfChannelFactory<ILicenseSecureServiceClientMockable>>(new InjectionConstructor());
            Dependencies.Default.RegisterType<ILicenseSecureServiceClientMockable, Wcf.SLSUnauthServiceClient>(new InjectionConstructor());
        }

        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="impersonator"> The impersonator. </param>
        public LicensingConnector(IUserImpersonator impersonator) {
            this.slsService = new SLSUnauthService(impersonator);
            this.wslService = new WSLUnauthService(impersonator);
        }

        /// <summary>
        /// Requests the alerts of the License Server.
        /// </summary>
        public Alerts GetAlerts(ConnectorAddress address, string locale, string product, string edition, string model, string burnInDate, string certificateHash, int? licensingAlertThreshold) {
            Log.TraceEntryExit("LicensingConnector.GetAlerts called");

            // Overwritten on every call, so ServiceAddress reports the address of the most recent
            // request and is null before the first one.
            serviceAddress = address;
            Alerts retVal;
            string webAddr;
            ServerInfo servInfo;
            string getAlertCapabilityURL;
            // With no threshold given, alerts at 90% or more of the grace period are requested.
            uint alertThreshold = licensingAlertThreshold.HasValue ? (uint)licensingAlertThreshold.Value : 90;
            // Certificate trust stays in scope for both the info call and the alerts call, and
            // ends on every exit path, including exceptions.
            using (new TrustCertificate(certificateHash)) {
                // create the full address of our license server
                webAddr = ConfigStore.GetStringValue(wslAddressFormat, wslDefaultAddressFormat);
                webAddr = string.Format(CultureInfo.InvariantCulture, webAddr, serviceAddress.Address);

                //Get LicServerInfo to find out if this server is 3.0 or above
                servInfo = this.slsService.GetLSInfo(webAddr);

                Log.TraceMsg("License Server SLS Version = {0}", servInfo.Version);
                // The null and empty checks on Capabilities rely on short-circuit evaluation. A
                // version string that Version cannot parse throws here instead of being logged as
                // incompatible.
                if (new Version(minimumSupportedLicensingVersion) > new Version(servInfo.Version) ||
                    servInfo.Capabilities == null || servInfo.Capabilities.Count == 0) {
                    Log.TraceErr("LicensingConnector.GetAlerts - Incompatible licensing server ({0}) or No capabilities available", webAddr);
                } else if (!servInfo.Capabilities.TryGetValue(wslGetAlertCapability, out getAlertCapabilityURL)) {
                    Log.TraceErr("LicensingConnector.GetAlerts: Licensing server ({0}) doesn't support the capability 'WSLGetAlertsRequest'", webAddr);
                } else {
                    // The capability value is appended to the base server address, not to the SLS
                    // endpoint path.
                    webAddr = string.Format(CultureInfo.InvariantCulture, "{0}/{1}", serviceAddress.Address, getAlertCapabilityURL);
                    retVal = this.wslService.GetAlerts(webAddr, locale, product, edition, model, burnInDate, alertThreshold);
                    Log.TraceEntryExit("LicensingConnector.GetAlerts returned");
                    return retVal;
                }
            }
            // An unsupported or too old server yields an empty Alerts rather than an exception.
            return new Alerts();
        }

        /// <summary> Gets information about the service address. </summary>
        /// <value> Information describing the service. </value>
        public ConnectorAddress ServiceAddress {
            get {
                return this.serviceAddress;
            }
        }

        /// <summary> Receives the Dispose event. </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary> Disposes the object. </summary>
        /// <param name="disposing"> True to dispose, false otherwise. </param>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                Log.TraceMsg("Closing LicensingConnector");
                if (this.slsService != null) {
                    this.slsService.Dispose();
                }

                if (this.wslService != null) {
                    this.wslService.Dispose();
                }
            }
        }
    }
}
