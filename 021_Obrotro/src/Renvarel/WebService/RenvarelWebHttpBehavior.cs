using Obrotro.Renvarel.Common.Utilities;
using Obrotro.Renvarel.Connector;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.ServiceModel.Dispatcher;
using System.Net.Security;

namespace Obrotro.Renvarel.WebService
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
    }
}
