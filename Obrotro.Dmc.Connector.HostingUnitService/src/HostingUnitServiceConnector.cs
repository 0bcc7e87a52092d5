/*
 * Wraps a WCF client for a hosting unit service behind IHostingUnitServiceConnector. The
 * constructor resolves a channel factory from the dependency container and points it at the given
 * address. Each operation then goes through Invoke, which opens a channel inside an impersonation
 * context, runs one call, and rethrows WCF transport failures as the common
 * CommunicationException. The ReturnRecord from each call is passed to ThrowOnError, which turns
 * return strings other than success into typed exceptions. Disposing the connector disposes the
 * factory and logs any failure instead of rethrowing it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ServiceModel;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Common.Connector;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Connector.HostingUnitService.Wcf;
using Unity;
using Unity.Injection;
using CommunicationException = Obrotro.Dmc.Common.CommunicationException;

namespace Obrotro.Dmc.Connector.HostingUnitService
{
    public class HostingUnitServiceConnector : IHostingUnitServiceConnector
    {
        private Obrotro.Dmc.Common.Connector.WcfChannelFactory<ISdkHostingUnitServiceMockable> factory;
        private readonly IUserImpersonator impersonator;
        private readonly ConnectorAddress serviceAddress;

        static HostingUnitServiceConnector()
        {
            // Runs once, before the type is first used, and maps the mockable interface to the
            // generated client, built with its parameterless constructor.
            Dependencies.Default.RegisterType<
                ISdkHostingUnitServiceMockable,
                SdkHostingUnitServiceClient>(new InjectionConstructor());
        }

        public HostingUnitServiceConnector(ConnectorAddress address, IUserImpersonator impersonator)
        {
            Log.TraceMsg("Constructing new HostingUnitServiceConnector with address: {0}", address);
            this.impersonator = impersonator;
            this.serviceAddress = address;
            this.factory = Dependencies.Current.Resolve<WcfChannelFactory<ISdkHostingUnitServiceMockable>>();
            // Binding settings come from this named endpoint configuration, while the address
            // passed to the constructor overrides the endpoint address.
            this.factory.EndpointConfigurationName = "WsHttpBindingHostingUnitService";
            this.factory.RemoteAddress = new EndpointAddress(address.Address);
        }

        public ConnectorAddress ServiceAddress
        {
            get { return serviceAddress; }
        }

        private const string ReturnValueSuccess = "Success";
        private const string ReturnValueHypervisorConnectionObjectNotFound = "HypervisorConnectionObjectNotFound";
        private const string ReturnValueExceptionThrown = "ExceptionThrown";
        private const string ExceptionKey = "Exception";
        private const string ReasonKey= "Reason";
        private const string UnauthorizedAccessException = "UnauthorizedAccessException";
        
        public ServiceStatus GetServiceStatus()
        {
            Log.TraceEntryExit("HostingUnitServiceConnector.GetServiceStatus called");

            var temp = Wcf.ServiceStatus.Unknown;
            Dictionary<string, string> errorData = null;
            // The lambda captures temp and errorData, so after Invoke returns they hold the values
            // the service wrote to its out parameters.
            this.Invoke(i => i.GetServiceStatus(out temp, out errorData));

            Log.TraceEntryExit("HostingUnitServiceConnector.GetServiceStatus returning");

            // Translates the WCF enum value into the common ServiceStatus through the Converters
            // lookup.
            return Converters.ServiceStatusEnum[temp];
        }

        private void Invoke(Func<ISdkHostingUnitServiceMockable, ReturnRecord> method)
        {
            ReturnRecord status;
            // The impersonation context covers both channel creation and the call, and it ends
            // before the return record is checked.
            using (impersonator.CreateContext())
            {
                try
                {
                    // A fresh channel is created and disposed for every operation, so no channel
                    // state carries over between calls.
                    using (var channel = factory.CreateChannel())
                    {
                        status = method(channel);
                    }
                }
                catch (TimeoutException e)
                {
                    Log.TraceErr("TimeoutException caught: {0}", e.Message);
                    throw new CommunicationException(e.Message, e);
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    Log.TraceErr("CommunicationException caught: {0}", e.Message);
                    throw new CommunicationException(e.Message, e);
                }
                catch (ObjectDisposedException e)
                {
                    Log.TraceErr("ObjectDisposedException caught: {0}, propogating it as CommunicationException", e.Message);
                    throw new CommunicationException(e.Message, e);
                }
            }

            // Reached only when the call completed without a transport exception, so status is
            // always assigned here.
            ThrowOnError(status);
        }

        private static void ThrowOnError(ReturnRecord status)
        {
            // no throw if everything is OK
            if (status.ReturnValue.Equals(ReturnValueSuccess))
            {
                return;
            }

            // throw specific exception
            if (status.ReturnValue.Equals(ReturnValueHypervisorConnectionObjectNotFound))
            {
                throw new NotFoundException();
            }

            // For example, a ReturnValue of ExceptionThrown with Reason set to
            // UnauthorizedAccessException throws System.UnauthorizedAccessException. With any
            // other Reason, or no Reason entry, the code falls through to DataSourceException.
            if (status.ReturnValue.Equals(ReturnValueExceptionThrown))
            {
                string exceptionString;
                if (status.OtherData.TryGetValue(ExceptionKey, out exceptionString))
                {
                    Log.TraceErr("HostingUnitService exception string: {0}", exceptionString);
                }

                if (status.OtherData.ContainsKey(ReasonKey))
                {
                    if (status.OtherData[ReasonKey] == UnauthorizedAccessException)
                    {
                        throw new System.UnauthorizedAccessException(); 
                    }
                } 
            }

            // if we get here - we know nothing about this error - therefore throw
            Log.TraceErr("HostingUnitService error: {0}", status.ReturnValue);
            // The record carries only a string status, so StatusCode is fixed at 0 and the raw
            // ReturnValue becomes StatusName.
            throw new DataSourceException { StatusCode = 0, StatusName = status.ReturnValue };
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When disposing is false, nothing is released, because this class holds only managed
        /// resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Log.TraceMsg("Closing HostingUnitServiceConnector");
                try
                {
                    this.factory.Dispose();
                }
                catch (Exception e)
                {
                    // Failures while closing the factory are logged and swallowed, so Dispose
                    // never throws.
                    Log.TraceErr("HostingUnitServiceConnector.Dispose: exception caught: {0}", e.Message);
                }
            }
        }

        #endregion
    }
}
