namespace Obrotro.Dmc.Connector.ConfigLogging.Wcf {
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PublishTypesClient : System.ServiceModel.ClientBase<Obrotro.Dmc.Connector.ConfigLogging.Wcf.IPublishTypes>, Obrotro.Dmc.Connector.ConfigLogging.Wcf.IPublishTypes {
        
        public PublishTypesClient() {
        }
        
        public PublishTypesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PublishTypesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PublishTypesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PublishTypesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnCode PublishReturnCode() {
            return base.Channel.PublishReturnCode();
        }
        
        public Obrotro.Dmc.Connector.ConfigLogging.Wcf.ScriptTypes PublishScriptTypes() {
            return base.Channel.PublishScriptTypes();
        }
        
        public Obrotro.Dmc.Connector.ConfigLogging.Wcf.ConfigurationLoggingStatus PublishService() {
            return base.Channel.PublishService();
        }
    }
}
