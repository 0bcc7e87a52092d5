namespace Obrotro.Dmc.Connector.McsService
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Connector;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.MachineCreation.Sdk;
    using Unity;
    using Unity.Injection;

    /// <summary>
    /// A synchronous connector that establishes and manages communication with the Machine Creation service, exposing and delegating all it's communication with
    /// that service. Exposes the services to interact with Obrotro Machine Creation framework xml service APIs.
    /// </summary>
    public class MachineCreationServiceConnector : IMachineCreationServiceConnector
    {
        /// <summary>
        /// Return value in case of successful operation
        /// </summary>
        private const string ReturnValueSuccess = "Success";

        /// <summary>
        /// Return value in case of operation failed because requested hosting unit couldn't be found
        /// </summary>
        private const string ReturnValueHypervisorConnectionObjectNotFound = "HypervisorConnectionObjectNotFound";

        /// <summary>
        /// Exception was thrown during the operation' execution on mcs service side.
        /// Under this "return value" 'OtherData' returns servive "Exception" and optionaly the "Reason"
        /// </summary>
        private const string ReturnValueExceptionThrown = "ExceptionThrown";

        /// <summary>
        /// 'OtherData' key used for excepion or its message return value
        /// </summary>
        private const string ExceptionKey = "Exception";

        /// <summary>
        /// 'OtherData' key for reason under exception return value
        /// </summary>
        private const string ReasonKey = "Reason";

        /// <summary>
        /// Reason value for the unauthorized access exception (related to return value "ExceptionThrown")
        /// </summary>
        private const string UnauthorizedAccessException = "UnauthorizedAccessException";

        /// <summary>
        /// Factory Object for WCF communication
        /// </summary>
        private WcfChannelFactory<IMachineCreationServiceMockable> factory;

        /// <summary>
        /// Impersonation object to allow the connector to send the calls to services in the context of a logged in user
        /// </summary>
        private readonly IUserImpersonator impersonator;

        /// <summary>
        /// Connection address for the Machine Creation service
        /// </summary>
        private readonly ConnectorAddress serviceAddress;

        /// <summary>
        /// Initializes static members of the <see cref="MachineCreationServiceConnector"/> class.
        /// </summary>
        static MachineCreationServiceConnector()
        {
            // Register for default behavior in TA, can be overriden by subscribers like DesktopStudio before usage
            Dependencies.Default.RegisterType<IMachineCreationServiceMockable, Obrotro.MachineCreation.Sdk.MachineCreationServiceClient>(new InjectionConstructor());
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MachineCreationServiceConnector" /> class.
        /// </summary>
        /// <param name="address">
        /// The address of the MCS Service
        /// </param>
        /// <param name="impersonator">
        ///     Impersonation object to allow the connector to send the calls to services in the context of a logged
        ///     in user
        /// </param>
        public MachineCreationServiceConnector(ConnectorAddress address, IUserImpersonator impersonator)
        {
            Log.TraceMsg("Constructing new MachineCreationServiceConnector with address: {0}", address);
            this.impersonator = impersonator;
            this.serviceAddress = address;
            this.factory = Dependencies.Current.Resolve<WcfChannelFactory<IMachineCreationServiceMockable>>();

            // The binding is taken from the endpoint configuration of this name. The remote
            // address comes from the connector's address.
            this.factory.EndpointConfigurationName = "WsHttpBindingMachineCreationService";
            this.factory.RemoteAddress = new EndpointAddress(address.Address);
        }

        /// <summary>
        /// Gets the address information    of the Machine Creation service to which this connector is connected.
        /// </summary>
        public ConnectorAddress ServiceAddress
        {
            get { return this.serviceAddress; }
        }

        /// <summary>
        /// Gets the service status.
        /// </summary>
        /// <returns>
        /// Availabilitry status of the services module in the detailed fromat.
        /// </returns>
        public ServiceStatus GetServiceStatus()
        {
            Log.TraceEntryExit("MachineCreationServiceConnector.GetServiceStatus called");
            ServiceStatus serviceStatus = ServiceStatus.Unknown;
            Dictionary<string, string> errorData = null;

            // Any failure surfaces as an exception rather than a returned status. The value is
            // returned only after the service reported success.
            Invoke(i => i.GetServiceStatus(out serviceStatus, out errorData));

            Log.TraceEntryExit("MachineCreationServiceConnector.GetServiceStatus returning");
            return serviceStatus;
        }

        /// <summary>
        /// Invokes a given method
        /// </summary>
        /// <param name="method">
        ///     Lambda expression of the code to be invoked.
        ///     For example: () => Test(someParameter).
        /// </param>
        private void Invoke(Func<IMachineCreationServiceMockable, ReturnRecord> method)
        {
            ReturnRecord result;

            // Impersonation covers both channel creation and the call, so the service sees the
            // signed-in user. The context ends before ThrowOnError, so error translation runs
            // outside it.
            using (this.impersonator.CreateContext())
            {
                try
                {
                    // A new channel is made for each call and disposed right after it. The
                    // disposal is inside the try, so failures while closing the channel go through
                    // the same handlers as failures of the call itself.
                    using (var channel = this.factory.CreateChannel())
                    {
                        result = method.Invoke(channel);
                    }
                }
                catch (TimeoutException e)
                {
                    // TimeoutException does not derive from the WCF CommunicationException, so it
                    // needs its own handler. All three handlers rethrow as the application's
                    // CommunicationException and keep the original as the inner exception.
                    Log.TraceErr("TimeoutException caught: {0}", e.Message);
                    throw new Obrotro.Dmc.Common.CommunicationException(e.Message, e);
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    Log.TraceErr("CommunicationException caught: {0}", e.Message);
                    throw new Obrotro.Dmc.Common.CommunicationException(e.Message, e);
                }
                catch (ObjectDisposedException e)
                {
                    // A disposed factory or channel is reported the same way as a lost connection,
                    // so callers deal with one exception type.
                    Log.TraceErr("ObjectDisposedException caught: {0}, propogating it as CommunicationException", e.Message);
                    throw new Obrotro.Dmc.Common.CommunicationException(e.Message, e);
                }
            }


            // Reached only when the call returned a record. Exceptions other than the three caught
            // types propagate unchanged.
            ThrowOnError(result);
        }

        /// <summary>
        /// Throws if the status is an error type
        /// </summary>
        /// <param name="status">Return result from call to DS</param>
        private static void ThrowOnError(ReturnRecord status)
        {
            // The comparison is ordinal and case-sensitive, so only exactly "Success" counts as
            // success.
            if (!status.ReturnValue.Equals(ReturnValueSuccess))
            {
                if (status.ReturnValue.Equals(ReturnValueHypervisorConnectionObjectNotFound))
                {
                    throw new NotFoundException();
                }
                 
                if (status.ReturnValue.Equals(ReturnValueExceptionThrown))
                {
                    string exceptionMessage;
                    // The service's exception text is only logged. It does not go into any
                    // exception thrown here.
                    if (status.OtherData.TryGetValue(ExceptionKey, out exceptionMessage))
                    {
                        Log.TraceErr("HostingUnitService exception string: {0}", exceptionMessage);
                    }

                    // Not all exceptions transfer properly when crossing machine boundary via SDK
                    if (status.OtherData.ContainsKey(ReasonKey) && status.OtherData[ReasonKey] == UnauthorizedAccessException)
                    {
                        throw new UnauthorizedAccessException();
                    }
                }

                // Build a Obrotro.Dmc.Common.DataSourceExcepton with the contents of the status, and throw it.
                Log.TraceErr("HostingUnitService error: {0}", status.ReturnValue);
                // StatusCode is always 0 here, so StatusName, the raw return value, is the only
                // thing identifying the failure.
                throw new DataSourceException() { StatusCode = 0, StatusName = status.ReturnValue };
            }
        }

        /// <summary>
        /// Disposable pattern method
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Base class for Disposable pattern.
        /// </summary>
        /// <param name="disposing">Indicates whether disposing is required.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Log.TraceMsg("Closing MachineCreationServiceConnector");

                // dispose managed resources
                try
                {
                    // Failures while disposing the factory are logged, not rethrown.
                    this.factory.Dispose();
                }
                catch (Exception e)
                {
                    Log.TraceErr("MachineCreationServiceConnector.Dispose: exception caught: {0}", e.Message);
                }
            }
        }
    }
}
