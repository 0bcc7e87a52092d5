namespace Obrotro.Dmc.Connector.Licensing.Wcf {
    using System;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WSLUnauthServiceClient : System.ServiceModel.ClientBase<Obrotro.Dmc.Connector.Licensing.Wcf.IWSLUnauthService>, Obrotro.Dmc.Connector.Licensing.Wcf.ILicenseWebServiceClientMockable, Obrotro.Dmc.Common.IWcfClient, System.IDisposable, Obrotro.Dmc.Connector.Licensing.Wcf.IWSLUnauthService {      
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
        public WSLUnauthServiceClient() {
        }
        #region Wrapper methods for backward compatibility
        /// <summary> Constructor of the class. </summary>
        /// <param name="endpointConfigurationName"> Name of the endpoint configuration. </param>
        public WSLUnauthServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary> Constructor of the class. </summary>
        /// <param name="endpointConfigurationName"> Name of the endpoint configuration. </param>
        /// <param name="remoteAddress"> The remote address. </param>
        public WSLUnauthServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary> Constructor of the class. </summary>
        /// <param name="endpointConfigurationName"> Name of the endpoint configuration. </param>
        /// <param name="remoteAddress"> The remote address. </param>
        public WSLUnauthServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary> Constructor of the class. </summary>
        /// <param name="binding"> The ServiceModel binding to use. </param>
        /// <param name="remoteAddress"> The remote address. </param>
        public WSLUnauthServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary> Calls GetAlerts(). </summary>
        /// <param name="request"> Request object containing input parameters. </param>
        /// <returns> A copy of the WSLGetAlertsResult. </returns>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Obrotro.Dmc.Connector.Licensing.Wcf.WSLGetAlertsResult Obrotro.Dmc.Connector.Licensing.Wcf.IWSLUnauthService.GetAlerts(Obrotro.Dmc.Connector.Licensing.Wcf.WSLGetAlertsRequest request) {
            return base.Channel.GetAlerts(request);
        }
        
        /// <summary> Calls GetAlerts(). </summary>
        /// <param name="loc"> Out parameterrequested language locale string. </param>
        /// <param name="PEM"> Out parameter for the client product, edition, and model as seen by the license server(Package.Edition.Model) string. </param>
        /// <param name="SADate"> Out parameter for the burn-in date for the client OS(in reverse ISO-8601 format, e.g., 20131223). </param>
        /// <param name="annoyanceRequester"> Out parameter for the annoyance requester string - Not used; may be null. </param>
        /// <param name="usageFilterThreshold"> Out parameter for the minimum alert age to return, as a percent of grace period. Must be less than or equal to 100(e.g., 90, meaning alerts for licenses with 90% usage or more of the grace expiration time would be returned). </param>
        /// <param name="metadata">  Out parameter for the metadata. </param>
        /// <param name="messages"> Out parameter list of messages. </param>
        /// <returns> ZERO if success, non-zero if not. </returns>
        public string GetAlerts(ref string loc, ref string PEM, ref string SADate, ref string annoyanceRequester, uint usageFilterThreshold, ref string metadata, out Obrotro.Dmc.Connector.Licensing.Wcf.TypeMessage[] messages) {
            Obrotro.Dmc.Connector.Licensing.Wcf.WSLGetAlertsRequest inValue = new Obrotro.Dmc.Connector.Licensing.Wcf.WSLGetAlertsRequest();
            inValue.loc = loc;
            inValue.PEM = PEM;
            inValue.SADate = SADate;
            inValue.annoyanceRequester = annoyanceRequester;
            inValue.usageFilterThreshold = usageFilterThreshold;
            inValue.metadata = metadata;
            Obrotro.Dmc.Connector.Licensing.Wcf.WSLGetAlertsResult retVal = ((Obrotro.Dmc.Connector.Licensing.Wcf.IWSLUnauthService)(this)).GetAlerts(inValue);
            loc = retVal.loc;
            PEM = retVal.PEM;
            SADate = retVal.SADate;
            annoyanceRequester = retVal.annoyanceRequester;
            metadata = retVal.metadata;
            messages = retVal.messages;
            return retVal.retCode;
        }
        #endregion
    }
}
