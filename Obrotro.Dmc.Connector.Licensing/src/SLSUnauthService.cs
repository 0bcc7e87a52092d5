/*
 * Fetches license server information over WCF, running each call under an impersonated user
 * context. The constructor resolves one channel factory from the dependency container and names
 * its endpoint configuration; every later GetLSInfo call reuses that factory until Dispose
 * releases it. GetLSInfo opens a channel to the given address, sends an empty ListServerInfo
 * request and wraps the reply in the connector's ServerInfo type. WCF failures are logged and
 * rethrown as the program's own communication or configuration exceptions.
 */
namespace Obrotro.Dmc.Connector.Licensing {
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Security;
    using System.Text;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Connector;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.Connector.Licensing.Wcf;
    using Unity;

    #region Class SLSUnauthService
    /// <summary>
    /// Contains the operations to query a license sever for server related information.
    /// </summary>
    internal class SLSUnauthService : IDisposable {
        private WcfChannelFactory<ILicenseSecureServiceClientMockable> slsFactory;
        private readonly IUserImpersonator impersonator;


        /// <summary>
        /// Initiailzes a new SLSUnauthService object.
        /// </summary>
        public SLSUnauthService(IUserImpersonator impersonator) {
            this.impersonator = impersonator;
            slsFactory = Dependencies.Current.Resolve<WcfChannelFactory<ILicenseSecureServiceClientMockable>>();
            // The named configuration supplies the binding settings, while GetLSInfo supplies the
            // address on each call, so this must be set before any channel is created.
            slsFactory.EndpointConfigurationName = "SoapBindingSLSService";
        }

        /// <summary>
        /// Calls GetLSInfo() in the license server.
        /// </summary>
        /// 
        /// <param name="address"> license server address. </param>
        /// 
        /// <returns> ServerInfo a copy of the ServerInfo structure. </returns>
        public ServerInfo GetLSInfo(string address) {
            Log.TraceEntryExit("SLSUnauthService.GetLSInfo called");

            ServerInfo retVal = null;
            try {
                // impersonate
                using (impersonator.CreateContext()) {
                    // The channel is opened inside the impersonation context so the request runs
                    // under it, and it is disposed before that context ends.
                    using (ILicenseSecureServiceClientMockable client = slsFactory.CreateChannel(new EndpointAddress(address))) {
                        ListServerInfo request = new ListServerInfo();
                        Wcf.ServerInfo response = client.GetLSInfo(request);
                        StringBuilder msg = new StringBuilder();
                        msg.AppendFormat("PowerShell equivalent: Get-LicServerInfo -AdminAddress {0} ", address);
                        // Log.TraceMsg is used elsewhere with {0} placeholders, so its first
                        // argument is treated as a format string; doubling the braces lets an
                        // address that contains a brace be logged as written.
                        msg.Replace("{", "{{");
                        msg.Replace("}", "}}");
                        Log.TraceMsg(msg.ToString());
                        retVal = new ServerInfo(response);
                    }
                }
            } catch (TimeoutException te) {
                // Timeouts keep their own category through CommunicationErrorType.Timeout.
                Log.TraceErr("TimeoutException caught: {0}", te.Message);
                throw new Obrotro.Dmc.Common.CommunicationException(te.Message, te, CommunicationErrorType.Timeout);
            } catch (SecurityNegotiationException se) {
                Log.TraceErr("CommunicationException caught: {0}", se.Message);
                throw new ConfigurationException(se.Message, se);
            } catch (System.ServiceModel.CommunicationException ce) {
                Log.TraceErr("CommunicationException caught: {0}", ce.Message);
                throw new Obrotro.Dmc.Common.CommunicationException(ce.Message, ce);
            } catch (ObjectDisposedException ode) {
                // Using a factory or channel after it has been disposed is reported to callers as
                // a communication failure.
                Log.TraceErr("ObjectDisposedException caught: {0}, propogating it as CommunicationException", ode.Message);
                throw new Obrotro.Dmc.Common.CommunicationException(ode.Message, ode);
            }
            Log.TraceEntryExit("SLSUnauthService.GetLSInfo returning");
            return retVal;
        }

        /// <summary>
        /// Disposes the object.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the object.
        /// </summary>
        /// 
        /// <param name="disposing"> true to dispose. </param>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                Log.TraceMsg("Closing SLSUnauthService");
                // Errors raised while closing the factory are logged and swallowed, so disposal
                // does not throw from here.
                try {
                    if (slsFactory != null) {
                        slsFactory.Dispose();
                    }
                } catch (Exception e) {
                    Log.TraceErr("SLSUnauthService.Dispose: exception caught: {0}", e.Message);
                }
            }
        }
    }
    #endregion
}
