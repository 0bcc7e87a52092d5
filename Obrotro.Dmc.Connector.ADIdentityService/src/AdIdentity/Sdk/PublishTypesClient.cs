/*
 * Calls a remote service through a WCF client proxy for the IPublishTypes contract. Each of the
 * six Publish methods takes no arguments and forwards to the channel that ClientBase creates and
 * opens on first use, returning the service's reply unchanged. The constructors only choose how
 * the endpoint is found, from application configuration or from an explicit binding and address.
 */
namespace Obrotro.AdIdentity.Sdk {
    
    
    // proxy driven class PublishTypesClient
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PublishTypesClient : System.ServiceModel.ClientBase<IPublishTypes>, IPublishTypes {
        /// <summary>
        /// Uses the single IPublishTypes endpoint in the application configuration.
        /// </summary>
        public PublishTypesClient() {
        }
        
        public PublishTypesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// The address replaces the configured one, while the named endpoint's binding is kept.
        /// </summary>
        public PublishTypesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PublishTypesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Needs no configuration file, since both the binding and the address are supplied.
        /// </summary>
        public PublishTypesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// A synchronous call: service faults and communication errors reach the caller as
        /// exceptions.
        /// </summary>
        public global::Obrotro.AdIdentity.Sdk.ReturnCode PublishReturnCode() {
            return base.Channel.PublishReturnCode();
        }
        
        public global::Obrotro.AdIdentity.Sdk.ScriptTypes PublishScriptTypes() {
            return base.Channel.PublishScriptTypes();
        }
        
        public global::Obrotro.AdIdentity.Sdk.AdIdentityStatus PublishStatus() {
            return base.Channel.PublishStatus();
        }
        
        public global::Obrotro.AdIdentity.Sdk.ScopedObjectType PublishScopedObjectType() {
            return base.Channel.PublishScopedObjectType();
        }
        
        public global::Obrotro.AdIdentity.Sdk.ScopedObject PublishScopedType() {
            return base.Channel.PublishScopedType();
        }
        
        public global::Obrotro.AdIdentity.Sdk.AccountDetails PublishAccountDetails() {
            return base.Channel.PublishAccountDetails();
        }
    }
}
