using System.Reflection;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Operation behavior added by RenvarelWebHostFactory to each hand-built operation: it makes
    /// <see cref="ServiceInvoker"/> the operation's invoker, so core operations reach ConsoleService
    /// and plugin operations reach the plugin's implementation.
    /// </summary>
    public class ServiceOperationBehavior : IOperationBehavior
    {
        /// <summary>
        /// The contract method the operation stands for.
        /// </summary>
        private readonly MethodInfo methodInfo;

        /// <summary>
        /// Method parameter count.
        /// </summary>
        private readonly int parameterCount;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceOperationBehavior"/> class.
        /// </summary>
        /// <param name="methodInfo">The contract method.</param>
        /// <param name="parameterCount">The parameter count.</param>
        public ServiceOperationBehavior(MethodInfo methodInfo, int parameterCount)
        {
            this.methodInfo = methodInfo;
            this.parameterCount = parameterCount;
        }

        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
        }

        /// <summary>
        /// Installs the invoker on the dispatch side.
        /// </summary>
        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            dispatchOperation.Invoker = new ServiceInvoker(this.methodInfo, this.parameterCount);
        }

        public void Validate(OperationDescription operationDescription)
        {
        }
    }
}
