using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Connector;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.ServiceModel.Dispatcher;
using System.Linq;
using System.Net.Security;
using System.Xml;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Endpoint behavior that keeps WebHttpBehavior's JSON and REST dispatching but swaps in this
    /// service's own error handling.
    /// </summary>
    public class RenvarelWebHttpBehavior : WebHttpBehavior
    {
        /// <summary>
        /// Overrides base class to replace base class DefaultWebErrorHandler with our own
        /// </summary>
        protected override void AddServerErrorHandlers(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            // Clear base error handling
            endpointDispatcher.ChannelDispatcher.ErrorHandlers.Clear();
            // The handler list is cleared first so the base handler cannot also write a fault;
            // RenvarelWebErrorHandler is then the only handler.
            endpointDispatcher.ChannelDispatcher.ErrorHandlers.Add(new RenvarelWebErrorHandler());
        }

        /// <summary>
        /// Reads wrapped JSON request bodies itself: Mono's web formatter cannot read a wrapped
        /// body with two or more parameters.
        /// </summary>
        protected override IDispatchMessageFormatter GetRequestDispatchFormatter(OperationDescription operationDescription, ServiceEndpoint endpoint)
        {
            return new WrappedJsonRequestFormatter(operationDescription, base.GetRequestDispatchFormatter(operationDescription, endpoint));
        }

        /// <summary>
        /// Fills the parameters from the members of a wrapped JSON body ({"name":value,...}), each
        /// by the message part of the same name; anything else goes to the web formatter.
        /// </summary>
        private sealed class WrappedJsonRequestFormatter : IDispatchMessageFormatter
        {
            private readonly OperationDescription operation;
            private readonly IDispatchMessageFormatter webFormatter;

            public WrappedJsonRequestFormatter(OperationDescription operation, IDispatchMessageFormatter webFormatter)
            {
                this.operation = operation;
                this.webFormatter = webFormatter;
            }

            public void DeserializeRequest(Message message, object[] parameters)
            {
                object format;
                if (message.IsEmpty || !message.Properties.TryGetValue(WebBodyFormatMessageProperty.Name, out format) ||
                    ((WebBodyFormatMessageProperty)format).Format != WebContentFormat.Json)
                {
                    this.webFormatter.DeserializeRequest(message, parameters);
                    return;
                }

                MessagePartDescriptionCollection parts = this.operation.Messages[0].Body.Parts;
                using (XmlDictionaryReader reader = message.GetReaderAtBodyContents())
                {
                    reader.ReadStartElement("root");
                    while (reader.IsStartElement())
                    {
                        MessagePartDescription part = parts.FirstOrDefault(p => p.Name == reader.LocalName);
                        if (part == null)
                        {
                            reader.Skip();
                        }
                        else
                        {
                            parameters[part.Index] = new DataContractJsonSerializer(part.Type, part.Name).ReadObject(reader, false);
                        }
                    }
                }
            }

            public Message SerializeReply(MessageVersion messageVersion, object[] parameters, object result)
            {
                return this.webFormatter.SerializeReply(messageVersion, parameters, result);
            }
        }
    }
}
