using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Obrotro.AdIdentity.Sdk;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Common.Connector;
using Obrotro.Dmc.Common.Utilities;
using Unity;
using Unity.Injection;
using AccountDetails = Obrotro.AdIdentity.Sdk.AccountDetails;
using ADIdentityNamingScheme = Obrotro.AdIdentity.Sdk.ADIdentityNamingScheme;
using ADIdentityRemoveAccountOption = Obrotro.AdIdentity.Sdk.ADIdentityRemoveAccountOption;
using IAdIdentityService =Obrotro.AdIdentity.Sdk.IAdIdentityService;
using CommunicationException = Obrotro.Dmc.Common.CommunicationException;

namespace Obrotro.Dmc.Connector.ADIdentityService
{
	/// <summary>
	/// Connector to AdIdentity service
	/// </summary>
	public class AdIdentityServiceConnector : IAdIdentityServiceConnector
	{
		static AdIdentityServiceConnector()
		{
			// Runs once before the type is first used. The empty InjectionConstructor makes Unity
			// build AdIdentityServiceClient through its parameterless constructor and not its
			// widest overload.
			Dependencies.Default.RegisterType<ISdkAdIdentityServiceMockable, AdIdentityServiceClient>(new InjectionConstructor());
		}

		/// <summary>
		///Return value when PowerShell request successful.
		/// </summary>
		private const string ReturnValueSuccess = "Success";

		/// <summary>
		/// Return value when PowerShell request failed due to provided Connection Obbject could not be resolved.
		/// </summary>
		private const string ReturnValueHypervisorConnectionObjectNotFound = "HypervisorConnectionObjectNotFound";

		/// <summary>
		/// Return value when power shell throws a exception.
		/// </summary>
		private const string ReturnValueExceptionThrown = "ExceptionThrown";

		/// <summary>
		/// Property name in returned data if the POWERSHELL_ReturnValue is ExceptionThrown.
		/// </summary>
		private const string ExceptionKey = "Exception";

		/// <summary>
		/// Property name in returned data.
		/// </summary>
		private const string ReasonKey = "Reason";

		/// <summary>
		/// Reason when there is Unauthorized exception.
		/// </summary>
		private const string UnauthorizedAccessException = "UnauthorizedAccessException";

		/// <summary>
		/// Wrapper over the connection to the ADIdentity service. All communication to
		/// the service ends up going through this.
		/// </summary>
		private WcfChannelFactory<ISdkAdIdentityServiceMockable> factory;

		/// <summary>
		/// Handles impersonation for this connector
		/// </summary>
		private readonly IUserImpersonator impersonator;

		/// <summary>
		/// Connector address provided by the ADIdentity service configuration (ie. the endpoint address)
		/// </summary>
		private readonly ConnectorAddress serviceAddress;

		/// <inheritdoc/>
		public ConnectorAddress ServiceAddress
		{
			get { return this.serviceAddress; }
		}

		/// <summary>
		/// Creates a new ADIdentityServiceConnector with the specified address
		/// </summary>
		/// <param name="address">The Address e.g. localhost:80/PowershellService</param>
		/// <param name="impersonator">The ADIdentityServiceConnector will use impersonator.CreateContext() to create an ImpersonationContext as needed for each of its public methods. </param>
		public AdIdentityServiceConnector(ConnectorAddress address, IUserImpersonator impersonator)
		{
			Log.TraceMsg("Constructing new ADIdentityServiceConnector with address: {0}", address);
			this.impersonator = impersonator;
			this.serviceAddress = address;

			this.factory = Dependencies.Current.Resolve<WcfChannelFactory<ISdkAdIdentityServiceMockable>>();
			// This name must match a client endpoint in the application configuration.
			// RemoteAddress then replaces the address that endpoint declares.
			this.factory.EndpointConfigurationName = "WsHttpBindingADIdentityService";
			this.factory.RemoteAddress = new EndpointAddress(address.Address);
		}


		/// <summary>
		/// Get the status of the ADIdentity service that this connector is communicating with.
		/// </summary>
		/// <returns>Service Status</returns>
		public ServiceStatus GetServiceStatus()
		{
			Log.TraceEntryExit("ADIdentityServiceConnector.GetServiceStatus called");
			ServiceStatus status = ServiceStatus.Unknown;
			Dictionary<string, string> errorData = null; //the ADService returns this when status is not OK, we could log this information, but not pass it upward for now
			// The lambda fills both out values. errorData is dropped, and status is only returned
			// when ThrowOnError lets the call through.
			Invoke(i => i.GetServiceStatus(out status, out errorData));
			Log.TraceEntryExit("ADIdentityServiceConnector.GetServiceStatus returning");
			return status;
		}

		/// <summary>
		/// Invokes the specified method on the ADIdentity service
		/// </summary>
		/// <param name="method">The method to call on the service.</param>
		private void Invoke(Func<ISdkAdIdentityServiceMockable, ReturnRecord> method)
		{
			ReturnRecord status;
			// The context covers channel creation and the call. It is disposed before
			// ThrowOnError, so the error mapping runs under the original identity.
			using (impersonator.CreateContext())
			{
				try
				{
					// A new channel is made and disposed for every call. No channel outlives one
					// invocation.
					using (var channel = factory.CreateChannel())
					{
						status = method(channel);
					}
				}
				catch (TimeoutException te)
				{
					Log.TraceErr("TimeoutException caught: {0}", te.Message);
					// TimeoutException is not a WCF CommunicationException, so it needs its own
					// catch.
					throw new CommunicationException(te.Message, te);
				}
				catch (System.ServiceModel.CommunicationException ce)
				{
					Log.TraceErr("CommunicationException caught: {0}", ce.Message);
					// This also catches FaultException, which derives from the WCF
					// CommunicationException.
					throw new CommunicationException(ce.Message, ce);
				}
				catch (ObjectDisposedException ode)
				{
					Log.TraceErr("ObjectDisposedException caught: {0}, propogating it as CommunicationException", ode.Message);
					throw new CommunicationException(ode.Message, ode);
				}
			}
			//throw and exception if a non successfull status is returned.
			ThrowOnError(status);
		}

		/// <summary>
		/// Throws the appropriate exception based on the ReturnRecord passed to this method.
		/// </summary>
		/// <param name="status">The status the connector got back from the
		/// ADIdentity service. This is converted to an appropriate exception which is then thrown.</param>
		private static void ThrowOnError(ReturnRecord status)
		{
			// The comparison is case-sensitive. A null ReturnValue would throw
			// NullReferenceException here, not a mapped exception.
			if (!status.ReturnValue.Equals(ReturnValueSuccess))
			{
				if (status.ReturnValue.Equals(ReturnValueHypervisorConnectionObjectNotFound))
				{
					throw new NotFoundException();
				}


				if (status.ReturnValue.Equals(ReturnValueExceptionThrown))
				{
					string exceptionString;
					// The service's exception text is only logged and never passed to the caller.
					if (status.OtherData.TryGetValue(ExceptionKey, out exceptionString))
					{
						Log.TraceErr("ADIdentityService exception string: {0}", exceptionString);
					}

					//If the Unauthorized exception is thrown from Service side, we throw equvilent Exception in Client side.
					if (status.OtherData.ContainsKey(ReasonKey))
					{
						var reason = status.OtherData[ReasonKey];
						// This compares against the string constant. The throw below names the
						// System.UnauthorizedAccessException type, because a type name ignores the
						// constant.
						if (reason == UnauthorizedAccessException)
						{
							throw new UnauthorizedAccessException();
						}
					}
				}

				//exception strings are not static to help avoid the possibility of leaking information to hackers.
				Log.TraceErr("ADIdentityService error: {0}", status.ReturnValue);
				// Every unmapped value ends here, including ExceptionThrown without an
				// unauthorized reason. StatusCode is always 0, so callers must use StatusName.
				throw new DataSourceException
				{
					StatusCode = 0,
					StatusName = status.ReturnValue
				};
			}
		}

		/// <inheritdoc />
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Implements the actual IDisposable code
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				Log.TraceMsg("Closing ADIdentityServiceConnector");
				//Dispose the WCF Client
				try
				{
					// Failures while closing are logged and swallowed, so Dispose does not throw
					// from here.
					factory.Dispose();
				}
				catch (Exception ex)
				{
					Log.TraceErr("ADIdentityServiceConnector.Dispose: exception caught: {0}", ex.Message);
				}
			}
		}
	}
}
