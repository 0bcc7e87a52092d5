using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Connector;
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.Net.Security;
using System.ServiceModel.Channels;
using Obrotro.Dmc.WebService;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Represents the custom host which knows how to create a WebServiceHost.
    /// This component is being used when the hosting environment instantiates the service 
    /// either from a location in IIS configuration or from a .SVC file.
    /// </summary>
    public class RenvarelWebHostFactory : WebServiceHostFactory
    {

        /// <summary>
        /// This is the "Name" of WCF service contract defined in web.config
        /// </summary>
        private const string RenvarelContractName = "Obrotro.Dmc.WebService.IConsoleService";
        /// <summary>
        /// Define a TargetNamespace string instead of defaut http://tempuri to work around a known issue with wsAddressAdapter to generate valid WSDL.
        /// </summary>
        private const string RenvarelBindingNamespace = "http://Obrotro.Renvarel.WebService";

        /// <summary>
        /// Appended to each base address to form the endpoint address, so an http base address of a
        /// site root yields an endpoint under "/web" on that site.
        /// </summary>
        private const string RenvarelWebEndpointAddress = "/web";

        /// <summary>
        /// Creating WCF service host in code is needed as configuration can't support all the features we need.
        /// This method enumerates all the hosting end point addresses, searches for all the valid interface contracts
        /// (including the plugin)based on the end point address scheme and supported connection uri scheme then 
        /// create the service host.
        /// </summary>
        /// <param name="constructorString"></param>
        /// <param name="baseAddresses"></param>
        /// <returns></returns>
        public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
        {
            // Checked before the base call so a null array fails here with a clear message instead
            // of inside WCF.
            if (baseAddresses == null)
            {
                throw new ArgumentNullException("baseAddresses", "WCF base address is null");
            }
            // Change 2.1: Replace the custom host with WCF standard host
            // The service type is resolved here and the Type overload called, because the base
            // string overload is not implemented on Mono.
            ServiceHostBase renvarelWebHost = this.CreateServiceHost(Type.GetType(constructorString, true), baseAddresses);
            // Create new service endpoints
            foreach (Uri baseAddress in baseAddresses)
            {
                // Stays null when the scheme is neither http nor https, so such a base address
                // gets no endpoint here.
                Binding binding = null;
                string endpointAddress = null;

                // Scheme comparison ignores case so "HTTP" and "http" base addresses take the same
                // branch.
                if (baseAddress.Scheme.Equals(Uri.UriSchemeHttp, StringComparison.OrdinalIgnoreCase))
                {
                    Log.TraceMsg(
                        "IIS http site binding is enabled for {0} ",
                        baseAddress.ToString()
                    );

                    // we support http, so build the webHttpBinding which only supports one contract (since uri scheme is
                    // the same for all the services we pick the first value to suit the needs

                    binding = new WebHttpBinding();
                    // The binding name tells the plain and secure endpoints apart in traces and
                    // descriptions.
                    binding.Name = "Plain_WebHttp";
                    // Since Web endpoint is secured using INTEGRATED windows authentication do not secure the binding

                    endpointAddress = baseAddress.ToString() + RenvarelWebEndpointAddress;

                }
                else if (baseAddress.Scheme.Equals(Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase))
                {
                    // Forcing a SSL as a transport-layer security scheme.
                    Log.TraceMsg(
                        "IIS https (SSL) site binding is enabled for  {0} ",
                        baseAddress.ToString()
                    );

                    // Transport mode requires HTTPS for this endpoint; without it the https base
                    // address would be served with an unsecured binding.
                    binding = new WebHttpBinding(WebHttpSecurityMode.Transport);
                    binding.Name = "Secure_WebHttp";
                    endpointAddress = baseAddress.ToString() + RenvarelWebEndpointAddress;
                }

                if (binding == null)
                {
                    continue;
                }

                // contract descriptions
                Type contractType = typeof(IConsoleService);
                // The scheme suffix gives each endpoint its own contract name, for example
                // "IConsoleService_http" and "IConsoleService_https", so descriptions built for
                // two base addresses do not share a name.
                ContractDescription contractDescription =
                    new ContractDescription(contractType.Name + "_" + baseAddress.Scheme.ToString());

                // ProtectionLevel.None leaves message protection to the transport, which is plain
                // for http and TLS for https.
                contractDescription.ProtectionLevel = ProtectionLevel.None;
                // ConfigurationName matches the contract name used in web.config, so configured
                // settings for IConsoleService still apply to this hand-built contract.
                contractDescription.ConfigurationName = contractType.FullName;
                contractDescription.SessionMode = SessionMode.Allowed;
                contractDescription.Namespace = RenvarelBindingNamespace + "/";

                // Core operations are added first, then plugin operations, all into one contract,
                // because each endpoint carries a single contract.
                UpdateContractDescription(contractDescription, typeof(IConsoleService));
                foreach (Type pluginInterfaceType in PluginManager.GetPluginInterfaceTypes())
                {
                    // A plugin method with the same name as one already added produces a second
                    // operation with that name in the same contract.
                    UpdateContractDescription(contractDescription, pluginInterfaceType);
                }
                // A new endpoint is built per base address, so a site bound to both http and https
                // gets two endpoints with separate contract descriptions.
                var serviceEndpoints = new ServiceEndpoint(contractDescription, binding, new EndpointAddress(endpointAddress));
                renvarelWebHost.Description.Endpoints.Add(serviceEndpoints);
            }

            // Attach the custom web behavior to every web endpoint
            foreach (ServiceEndpoint serviceEndpoint in renvarelWebHost.Description.Endpoints)
            {
                // The exact type match skips subclasses of WebHttpBinding; endpoints added by the
                // base factory with that binding also receive the behavior here.
                if (serviceEndpoint.Binding.GetType().Equals(typeof(WebHttpBinding)))
                {
                    Log.TraceMsg(
                        "Attach custom WebHttpBehavior to service endpoint {0} ",
                        serviceEndpoint.Name
                    );
                    // Without this behavior the endpoint would use WCF's default web error
                    // handling instead of RenvarelWebErrorHandler's JSON faults.
                    // Mono's web formatter reads the format and body style only from a [WebInvoke]
                    // on the contract method, which plug-in methods lack, so the behavior's defaults
                    // carry the JSON, wrapped form the operations are described with.
                    serviceEndpoint.Behaviors.Add(new RenvarelWebHttpBehavior { DefaultOutgoingResponseFormat = WebMessageFormat.Json, DefaultBodyStyle = WebMessageBodyStyle.Wrapped });
                    // The binding namespace is set to the fixed target namespace instead of the
                    // WCF default.
                    serviceEndpoint.Binding.Namespace = RenvarelBindingNamespace;
                }
            }

            // The returned host holds the base factory's endpoints plus the endpoints added above.
            return renvarelWebHost;
        }

        /// <summary>
        /// Hosting goes through the string overload above, which builds its host with this
        /// overload; it only defers to the base factory.
        /// </summary>
        protected override ServiceHost CreateServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            return base.CreateServiceHost(serviceType, baseAddresses);
        }

        /// <summary>
        /// Iterates through and changing the namespace for default contractdescription with our renvarel contract
        /// </summary>
        /// <param name="contractDescription"></param>
        /// <param name="contractType"></param>
        private static void UpdateContractDescription(ContractDescription contractDescription, Type contractType)
        {
            // Every operation, message and part in the contract shares this namespace, so plugin
            // operations end up in the core namespace.
            string contractNamespace = contractDescription.Namespace;
            // Gets all the methods which are part of the contract type
            System.Reflection.MethodInfo[] methodInfos = contractType.GetMethods();
            // add an operation to a service contract.
            foreach (var mInfo in methodInfos)
            {
                // Operations are keyed by method name, so overloaded methods in a contract type
                // produce several operations with the same name.
                var operationDescription = new OperationDescription(mInfo.Name, contractDescription);
                // The dispatcher builds its invoker from SyncMethod; Mono's host fails to open
                // without it.
                operationDescription.SyncMethod = mInfo;
                var operationName = contractNamespace + contractDescription.Name + "/" + mInfo.Name;
                // 1) [Process client request]
                // Add the input message for the operation that is passed by the client to the service.
                // Both user defined types and basic types need to handle when user input does not match
                // the contract argument.
                MessageDescription messageDescription = new MessageDescription(operationName, MessageDirection.Input);
                // Multiple part message means, one method may take multiple arguments
                int index = 0;
                // The parameter array is kept because its length is passed to
                // ServiceOperationBehavior below.
                var operationParameters = mInfo.GetParameters();
                foreach (var parameterInfo in operationParameters)
                {
                    // Each part is named after the C# parameter, so a wrapped JSON request must
                    // use the same member names as the method parameters.
                    var messagePartDescription = new MessagePartDescription(parameterInfo.Name, contractNamespace);
                    messagePartDescription.Type = parameterInfo.ParameterType;
                    // The following lines are important as method DeserializeRequest() expects Index to be the argumentId
                    messagePartDescription.Index = index;
                    // Note(1)So here is how to do namespace override for Message Parts.
                    messageDescription.Body.Parts.Add(messagePartDescription);
                    // Indexes follow declaration order starting at 0, so the first parameter is
                    // part 0.
                    index++;
                }

                // Proper wrapper name and namespace needed at the messageDescription level and this must be set
                // at this level, not during messagePartDescription declaration.
                messageDescription.Body.WrapperName = mInfo.Name;
                // Wrapped JSON bodies use the method name as the wrapper, for example
                // {"GetData":{...}} style naming on input.
                messageDescription.Body.WrapperNamespace = contractNamespace;

                // Once all the parts are loaded, the messageDescription is ready to be added to operationDescription
                operationDescription.Messages.Add(messageDescription);

                // 2) [Build Response]
                // Add the output message for the operation as a return value or an out parameter 
                if (null != mInfo.ReturnType)
                {
                    // GetMethods never returns a null ReturnType; void methods come back as
                    // typeof(void), so every operation gets an output message.
                    var messageDescriptionResponse =
                        new MessageDescription(operationName + "Response", MessageDirection.Output);

                    // The result part is named "<Method>Result", the usual WCF name for a wrapped
                    // return value.
                    messageDescriptionResponse.Body.ReturnValue =
                       new MessagePartDescription(mInfo.Name + "Result", contractNamespace);

                    messageDescriptionResponse.Body.ReturnValue.Type = mInfo.ReturnType;
                    messageDescriptionResponse.Body.WrapperName = mInfo.Name + "Response";

                    messageDescriptionResponse.Body.WrapperNamespace = contractNamespace;

                    operationDescription.Messages.Add(messageDescriptionResponse);
                }

                // No DataContractSerializerOperationBehavior is added: the web behavior serializes
                // with DataContractJsonSerializer by itself, and on Mono that operation behavior
                // puts the SOAP formatter over the web one ("Action '' is not supported").
                // ServiceOperationBehavior receives the reflected method and its parameter count
                // so it can match incoming arguments to the method.
                operationDescription.Behaviors.Add(new ServiceOperationBehavior(mInfo, operationParameters.Count()));

                // A default OperationBehaviorAttribute supplies operation defaults that an
                // attribute on a contract method would otherwise supply.
                OperationBehaviorAttribute operationBehavior = new OperationBehaviorAttribute();
                operationDescription.Behaviors.Add(operationBehavior);

                // This step mandates REST service as opposed to traditional text/XML SOAP responses
                // UriTemplate is not needed in this case as the operation names are same as method name
                // in the contract.
                var webInvokeAttribute = new WebInvokeAttribute
                {
                    ResponseFormat = WebMessageFormat.Json,
                    BodyStyle = WebMessageBodyStyle.Wrapped
                };
                // With no method or template set, the operation is invoked by POST at a URI named
                // after the method.
                operationDescription.Behaviors.Add(webInvokeAttribute);
                // Operations are added to the contract only after all their messages and behaviors
                // are attached.
                contractDescription.Operations.Add(operationDescription);
            }
        }

    }
}
