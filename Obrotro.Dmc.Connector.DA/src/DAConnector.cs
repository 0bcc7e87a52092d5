using Obrotro.Dmc.Common;
using Unity;
using Unity.Injection;
using System;

namespace Obrotro.Dmc.Connector.DA
{
    public interface IDAConnector : IConnector, IDisposable
    {
        ServiceStatus GetServiceStatus();
        Wcf.ScopeReference[] TestAdminAccess(string operation);
        Wcf.ScopeReference[][] TestAdminAccessMultiple(string[] operations);
    }

    /// <summary>
    /// This enum is listed as a known type for WCF serialization, so its member names and numbers
    /// go on the wire. Renaming or renumbering a member breaks the exchange with the service.
    /// </summary>
    public enum ServiceStatus : int
    {
        Stopped = 0,
        DBUnconfigured = 1,
        DBRejectedConnection = 2,
        InvalidDBConfigured = 3,
        DBNotFound = 4,
        DBMissingOptionalFeature = 5,
        DBMissingMandatoryFeature = 6,
        DBNewerVersionThanService = 7,
        DBOlderVersionThanService = 8,
        DBVersionChangeInProgress = 9,
        Ok = 10,
        PendingFailure = 11,
        Failed = 12,
        Unknown = 13,
        ServiceNotInSiteDB = 14,
    }
}

namespace Obrotro.Dmc.Connector.DA
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.ServiceModel;
    using Obrotro.Dmc.Common.Connector;
    using Obrotro.Dmc.Common.Utilities;
    using CommunicationException = Obrotro.Dmc.Common.CommunicationException;

    /// <summary>
    /// This file implements the DAConnector API: it asks the delegated administration service
    /// which operations the logged-on administrator may perform, and on which scopes.
    /// </summary>
    public class DAConnector : IDAConnector
    {
        /// <summary>
        /// Return value string for success in return message
        /// </summary>
        private const string ReturnValueSuccess = "Success";

        /// <summary>
        /// Return value string for exception in return message
        /// </summary>
        private const string ReturnValueExceptionThrown = "ExceptionThrown";

        /// <summary>
        /// Other data key for exception in return message
        /// </summary>
        private const string ExceptionKey = "Exception";

        /// <summary>
        /// Other data key for reason in return message
        /// </summary>
        private const string ReasonKey = "Reason";

        /// <summary>
        /// Reason that translates to unauthorized access exception
        /// </summary>
        private const string UnauthorizedAccessException = "UnauthorizedAccessException";

        /// <summary>
        /// Return value that translates to unauthorized access exception
        /// </summary>
        private const string PermissionDeniedException = "PermissionDenied";

        /// <summary>
        /// Factory object for the delegated administration service
        /// </summary>
        private WcfChannelFactory<IDelegatedAdminContractMockable> factory;

        /// <summary>
        /// Access control context
        /// </summary>
        private readonly IUserImpersonator impersonator;

        /// <summary>
        /// Delegated administration service address
        /// </summary>
        private readonly ConnectorAddress address;

        /// <summary>
        /// Registers the wcf client types once, before the first instance is created.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline")]
        static DAConnector()
        {
            Dependencies.Default.RegisterType<WcfChannelFactory<IDelegatedAdminContractMockable>, WcfChannelFactory<IDelegatedAdminContractMockable>>(new InjectionConstructor());
            Dependencies.Default.RegisterType<IDelegatedAdminContractMockable, Wcf.DelegatedAdminContractClient>(new InjectionConstructor());
        }

        /// <summary>
        /// Initializes a new instance of the DA connector class.
        /// </summary>
        /// <param name="address">Address of the delegated administration service</param>
        /// <param name="impersonator">Credentials for talking to the service</param>
        public DAConnector(ConnectorAddress address, IUserImpersonator impersonator)
        {
            this.impersonator = impersonator;
            this.address = address;
            this.factory = Dependencies.Current.Resolve<WcfChannelFactory<IDelegatedAdminContractMockable>>();
            this.factory.EndpointConfigurationName = "WsHttpBindingDelegatedAdminService";
            this.factory.RemoteAddress = new EndpointAddress(this.address.Address);
        }

        /// <summary>
        /// Gets the status of the service.
        /// </summary>
        /// <returns>Status</returns>
        public ServiceStatus GetServiceStatus()
        {
            Log.TraceEntryExit("DAConnector.GetServiceStatus called");
            Wcf.ServiceStatus status = Wcf.ServiceStatus.Unknown;
            Dictionary<string, string> errorData = null;
            this.Invoke(i => i.GetServiceStatus(out status, out errorData));
            Log.TraceEntryExit("DAConnector.GetServiceStatus returning");
            return Converters.ServiceStatusEnum[status];
        }

        /// <summary>
        /// Gets the scopes on which the logged-on administrator may perform an operation.
        /// </summary>
        /// <param name="operation">Operation id, for example "Broker:StopSession".</param>
        /// <returns>The scopes; empty when the operation is not allowed anywhere.</returns>
        public Wcf.ScopeReference[] TestAdminAccess(string operation)
        {
            Log.TraceEntryExit("DAConnector.TestAdminAccess called");
            Log.TraceMsg("PowerShell equivalent: Test-AdminAccess -Operation {0}", operation);
            Wcf.ScopeReference[] scopes = null;
            this.Invoke(i => i.TestAdminAccess(out scopes, operation));
            Log.TraceEntryExit("DAConnector.TestAdminAccess returning");
            return scopes;
        }

        /// <summary>
        /// Gets, for each operation, the scopes on which the logged-on administrator may perform it.
        /// </summary>
        /// <param name="operations">Operation ids.</param>
        /// <returns>One scope array per operation, in the order of the operations.</returns>
        public Wcf.ScopeReference[][] TestAdminAccessMultiple(string[] operations)
        {
            Log.TraceEntryExit("DAConnector.TestAdminAccessMultiple called");
            Log.TraceMsg("PowerShell equivalent: Test-AdminAccess -Operation {0}", string.Join(",", operations));
            Wcf.ScopeReference[][] scopes = null;
            this.Invoke(i => i.TestAdminAccessMultiple(out scopes, operations));
            Log.TraceEntryExit("DAConnector.TestAdminAccessMultiple returning");
            return scopes;
        }

        /// <summary>
        /// Handle the invoking of the wcf service in a uniform way.
        /// </summary>
        /// <param name="method">Method to invoke.</param>
        private void Invoke(Func<IDelegatedAdminContractMockable, Wcf.ReturnRecord> method)
        {
            Wcf.ReturnRecord status;

            using (this.impersonator.CreateContext())
            {
                try
                {
                    using (IDelegatedAdminContractMockable channel = this.factory.CreateChannel())
                    {
                        status = method(channel);
                    }
                }
                catch (TimeoutException exception)
                {
                    Log.TraceErr("TimeoutException caught: {0}", exception.Message);
                    throw new CommunicationException(exception.Message, exception, CommunicationErrorType.TimeoutError);
                }
                catch (System.ServiceModel.CommunicationException exception)
                {
                    Log.TraceErr("CommunicationException caught: {0}", exception.Message);
                    throw new CommunicationException(exception.Message, exception);
                }
                catch (ObjectDisposedException exception)
                {
                    Log.TraceErr("ObjectDisposedException caught: {0}, propogating it as CommunicationException", exception.Message);
                    throw new CommunicationException(exception.Message, exception);
                }
            }

            ThrowOnError(status);
        }

        /// <summary>
        /// Nothing is done for ReturnValueSuccess. ExceptionThrown with the reason
        /// UnauthorizedAccessException, and PermissionDenied, throw UnauthorizedAccessException;
        /// any other value throws DataSourceException.
        /// </summary>
        /// <param name="status">Return status from the wcf call.</param>
        private static void ThrowOnError(Wcf.ReturnRecord status)
        {
            if (status.ReturnValue.Equals(ReturnValueSuccess))
            {
                return;
            }

            if (status.ReturnValue.Equals(ReturnValueExceptionThrown) && status.OtherData != null)
            {
                string exception;
                if (status.OtherData.TryGetValue(ExceptionKey, out exception))
                {
                    Log.TraceErr("DelegatedAdminService exception string: {0}", exception);
                }

                if (status.OtherData.ContainsKey(ReasonKey) &&
                    status.OtherData[ReasonKey] == UnauthorizedAccessException)
                {
                    throw new System.UnauthorizedAccessException();
                }
            }

            if (status.ReturnValue.Equals(PermissionDeniedException))
            {
                Log.TraceErr("DelegatedAdminService Exception : {0}", status.ReturnValue);
                throw new System.UnauthorizedAccessException();
            }

            Log.TraceErr("DelegatedAdminService error: {0}", status.ReturnValue);
            throw new DataSourceException { StatusCode = 0, StatusName = status.ReturnValue };
        }

        /// <summary>
        /// Gets the service address
        /// </summary>
        public ConnectorAddress ServiceAddress
        {
            get { return this.address; }
        }

        /// <summary>
        /// Cleanup our wcf service proxy
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cleanup our wcf service proxy.
        /// </summary>
        /// <param name="disposing">True to close the wcf service proxy, otherwise false.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Log.TraceMsg("Closing DAConnector");
                try
                {
                    this.factory.Dispose();
                }
                catch (Exception e)
                {
                    Log.TraceErr("DAConnector.Dispose: exception caught: {0}", e.Message);
                }
            }
        }
    }
}
