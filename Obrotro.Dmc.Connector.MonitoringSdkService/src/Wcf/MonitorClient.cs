namespace Obrotro.Dmc.Connector.MonitoringService.Wcf {
    using System.ServiceModel;

    /// <summary>
    /// Client of the monitoring SDK service; each operation forwards to the channel.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MonitorClient : ClientBase<IMonitor>, Obrotro.Dmc.Connector.MonitoringSdkService.IMonitorSdkWcfClient {

        public MonitorClient() {
        }

        public MonitorClient(string endpointConfigurationName, EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public void Dispose() {
            try {
                ((ICommunicationObject)this).Close();
            }
            catch {
                ((ICommunicationObject)this).Abort();
            }
        }

        public ReturnRecord GetDataStore(out DataStoreConfiguration[] dataStores) {
            return base.Channel.GetDataStore(out dataStores);
        }

        public ReturnRecord GetServiceStatus(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData) {
            return base.Channel.GetServiceStatus(out status, out errorData);
        }
    }
}
