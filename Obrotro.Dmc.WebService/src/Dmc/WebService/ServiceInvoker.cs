using System;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;

using Obrotro.Dmc.Common.Utilities;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// This class overrides the behavior of the <see cref="IOperationInvoker"/> interface from the WCF stack
    /// to make additional arrangements between DmcServer and the network layer. This helps to send exceptions
    /// encountered at the server to network layer or prepare necessary requirements before invoking a service method.
    /// </summary>
    public class ServiceInvoker : IOperationInvoker
    {
        /// <summary>
        /// Invocation of the methods in the service implementation is based on Reflection.
        /// </summary>
        private readonly MethodInfo methodInfo;

        /// <summary>
        /// Method parameter count.
        /// </summary>
        private readonly int parameterCount;

        /// <summary>
        /// Bool indicating whether the operation belongs to a plugin interface rather than the console service.
        /// </summary>
        private readonly bool isPluginMethod;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceInvoker"/> class.
        /// </summary>
        /// <param name="methodInfo">The method information.</param>
        /// <param name="parameterCount">The parameter count.</param>
        public ServiceInvoker(MethodInfo methodInfo, int parameterCount)
        {
            this.methodInfo = methodInfo;
            this.parameterCount = parameterCount;

            // Every operation not declared on IConsoleService is treated as a plugin operation and
            // must have a mapping in PluginManager.
            this.isPluginMethod = methodInfo.DeclaringType != typeof(IConsoleService);
        }

        /// <summary>
        /// Provides types for a parameter list/ array of service method parameters.
        /// </summary>
        /// <returns>
        /// The allocated input list.
        /// </returns>
        public object[] AllocateInputs()
        {
            // Sized from the count passed in, not from the method's own parameter list; the loop
            // below assumes the two agree and overruns if the method has more parameters.
            object[] parameterList = new object[this.parameterCount];
            ParameterInfo[] parameterInfoList = this.methodInfo.GetParameters();

            int parameterListIndex = 0;
            foreach (ParameterInfo parameterInfo in parameterInfoList)
            {   
                // Ignore sending null values for string and string array parameters.
                if (parameterInfo.ParameterType == typeof(string))
                {
                    // Strings and string arrays get empty defaults, so parameters absent from the
                    // message reach the service as empty values rather than null.
                    parameterList[parameterListIndex] = string.Empty;
                }
                else if (parameterInfo.ParameterType == typeof(string[]))
                {
                    parameterList[parameterListIndex] = new string[0];
                }
                else
                {
                    // Value types get their default; reference types need a public parameterless
                    // constructor, otherwise this throws, and a null or interface/abstract
                    // parameter type cannot be created.
                    parameterList[parameterListIndex] = Activator.CreateInstance(parameterInfo.ParameterType);
                }

                parameterListIndex++;
            }

            return parameterList;
        }

        /// <summary>
        /// Invokes the method after making necessary checkes required for Plugin invocation. This forwards the call
        /// to the service endpoint for further processing.
        /// </summary>
        /// <param name="instance">The instance.</param>
        /// <param name="inputs">The inputs.</param>
        /// <param name="outputs">The outputs.</param>
        /// <returns>A standard service invocation result.</returns>
        public object Invoke(object instance, object[] inputs, out object[] outputs)
        {
            // No out or ref values are returned to the caller; only the return value travels back.
            outputs = new object[0];

            // The instance WCF provides is ignored for plugin methods, because the plugin class is
            // resolved and cached per session instead.
            object entity = this.isPluginMethod ? this.GetPluginInstance() : instance;

            try
            {
                object result = this.methodInfo.Invoke(entity, inputs);

                return result;
            }
            catch (TargetInvocationException)
            {
                // This is most likely some end point service exception. It is passed on wrapped:
                // Mono's dispatcher gives error handlers only the inner exception of a
                // TargetInvocationException (any other exception never reaches ProvideFault), and
                // RenvarelWebErrorHandler unwraps it where the framework does not, so the caller
                // receives the exception of the service and not of the reflection call.
                throw;
            }
        }

        /// <summary>
        /// This method lets the WCF stack know that the method is being invoked in an asynchronous manner. But
        /// the WCF service does not implement the method to do so as we process the invocation synchronously.
        /// </summary>
        /// <param name="instance">The instance.</param>
        /// <param name="inputs">The inputs.</param>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>
        /// Unimplemented method
        /// </returns>
        public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
        {
            // Never reached while IsSynchronous returns true, because WCF then calls only Invoke.
            throw new NotImplementedException();
        }

        /// <summary>
        /// This method lets the WCF stack know that the method is being performed in an asynchronous manner. But
        /// the WCF service does not implement the method to do so as we process the invocation synchronously.
        /// </summary>
        /// <param name="instance">The instance.</param>
        /// <param name="outputs">The outputs.</param>
        /// <param name="result">The result.</param>
        /// <returns>
        /// Unimplemented method
        /// </returns>
        public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets a bool indicating whether the method will be executed in a synchronous manner or not.
        /// </summary>
        /// <value>
        /// true for synchronous execution, false for asynchronous execution.
        /// </value>
        public bool IsSynchronous
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// This method fetches the implementation of the plugin interface, reusing the instance kept in the current logon session.
        /// </summary>
        /// <returns>Plugin class instance that supports the plugin interface.</returns>
        private object GetPluginInstance()
        {
            Type pluginImpl = PluginManager.GetPluginInterfaceImplementation(this.methodInfo.DeclaringType);

            object instance;
            // Without a logon session a new instance is created on every call, so plugin state is
            // kept only across calls within one session.
            LogOnSession currentSession = LogOnSessionFactory.Instance.TryGetCurrent();
            if (currentSession != null)
            {
                // Keyed by implementation type, so interfaces mapped to the same class share one
                // instance in a session. Check-then-add is not atomic; two concurrent calls in one
                // session can both miss, and the second Add then throws on the duplicate key.
                if (!currentSession.ImplementationByType.TryGetValue(pluginImpl, out instance))
                {
                    // Requires a public parameterless constructor on the plugin class.
                    instance = Activator.CreateInstance(pluginImpl);
                    currentSession.ImplementationByType.Add(pluginImpl, instance);
                }
            }
            else
            {
                instance = Activator.CreateInstance(pluginImpl);
            }

            return instance;
        }
    }
}
