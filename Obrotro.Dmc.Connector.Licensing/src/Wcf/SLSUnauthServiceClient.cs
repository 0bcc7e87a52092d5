namespace Obrotro.Dmc.Connector.Licensing.Wcf {
    using System;
    using System.ServiceModel;
    
    
    /// <summary>
    /// This class implements a proxy to the Obrotro Licensing Admin service. All methods are synchronous.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SLSUnauthServiceClient : System.ServiceModel.ClientBase<Obrotro.Dmc.Connector.Licensing.Wcf.ISLSUnauthService>, Obrotro.Dmc.Connector.Licensing.Wcf.ILicenseSecureServiceClientMockable, Obrotro.Dmc.Common.IWcfClient, System.IDisposable, Obrotro.Dmc.Connector.Licensing.Wcf.ISLSUnauthService
    {
        /// <summary> Gets or sets the endpoint adress. </summary>
        /// <value> The address. </value>
        public string Address {
            get {
                return this.Endpoint.Address.ToString();
            }
            set {
                this.Endpoint.Address = new System.ServiceModel.EndpointAddress(value);
            }
        }

        /// <summary> Closes the object. </summary>
        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary> Disposes the object. </summary>
        /// <param name="disposing"> True to dispose, false otherwise. </param>
        private void Dispose(bool disposing) {
            if (disposing) {
                try {
                    this.Close();
                }
                catch {
                    this.Abort();
                }
            }
        }

        /// <summary> Contructor of the class. </summary>
        public SLSUnauthServiceClient() {
        }
    #region Wrapper methods for backward compatibility
        /// <summary> Constructor of the class. </summary>
        /// <param name="endpointConfigurationName"> Name of the endpoint configuration. </param>
        public SLSUnauthServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary> Constructor of the class. </summary>
        /// <param name="endpointConfigurationName"> Name of the endpoint configuration. </param>
        /// <param name="remoteAddress"> The remote address. </param>
        public SLSUnauthServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary> Constructor of the class. </summary>
        /// <param name="endpointConfigurationName"> Name of the endpoint configuration. </param>
        /// <param name="remoteAddress"> The remote address. </param>
        public SLSUnauthServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary> Constructor of the class. </summary>
        /// <param name="binding"> The ServiceModel binding to use. </param>
        /// <param name="remoteAddress"> The remote address. </param>
        public SLSUnauthServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <summary> Calls GetLSInfo(). </summary>
        /// <param name="request"> Request object containing input parameters. </param>
        /// <returns> A copy of the ServerInfo. </returns>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrotro.Dmc.Connector.Licensing.Wcf.ServerInfo Obrotro.Dmc.Connector.Licensing.Wcf.ISLSUnauthService.GetLSInfo(Obrotro.Dmc.Connector.Licensing.Wcf.ListServerInfo request) {
            return base.Channel.GetLSInfo(request);
        }
        
        /// <summary> Calls GetLSInfo(). </summary>
        /// <param name="version_sls">  Out parameter for the license server version. </param>
        /// <param name="version_flexera"> Out parameter for the third party Flera versiofn. </param>
        /// <param name="locale"> Out parameter for the locale. </param>
        /// <param name="host_name"> Out parameter for the license server host name. </param>
        /// <param name="host_ip"> Out parameter for the host license server IP address. </param>
        /// <param name="host_ethernet"> Out parameter for ethernet of the license server. </param>
        /// <param name="user_name"> Out parameter for user name. </param>
        /// <param name="user_domain"> Out parameter for user domain. </param>
        /// <param name="user_privileges"> Out parameter for user account privileges. </param>
        /// <param name="capabilities"> Out parameter for the list of optional features. </param>
        /// <returns> List of license server errors. </returns>
        public string GetLSInfo(out string version_sls, out string version_flexera, out string locale, out string host_name, out string host_ip, out string host_ethernet, out string user_name, out string user_domain, out string user_privileges, out Obrotro.Dmc.Connector.Licensing.Wcf.TypeCapability[] capabilities) {
            Obrotro.Dmc.Connector.Licensing.Wcf.ListServerInfo inValue = new Obrotro.Dmc.Connector.Licensing.Wcf.ListServerInfo();
            Obrotro.Dmc.Connector.Licensing.Wcf.ServerInfo retVal = ((Obrotro.Dmc.Connector.Licensing.Wcf.ISLSUnauthService)(this)).GetLSInfo(inValue);
            version_sls = retVal.version_sls;
            version_flexera = retVal.version_flexera;
            locale = retVal.locale;
            host_name = retVal.host_name;
            host_ip = retVal.host_ip;
            host_ethernet = retVal.host_ethernet;
            user_name = retVal.user_name;
            user_domain = retVal.user_domain;
            user_privileges = retVal.user_privileges;
            capabilities = retVal.capabilities;
            return retVal.error;
        }
    #endregion
    }
}
