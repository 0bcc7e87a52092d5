/*
 * Wraps calls to a monitoring SDK WCF service. Each call resolves to one of three Invoke helpers,
 * which opens a channel from the shared factory inside an impersonation context from the injected
 * IUserImpersonator, runs a lambda on that channel and disposes the channel. The static
 * constructor registers the factory and client types before any instance resolves the factory in
 * its constructor. WCF transport exceptions are rethrown as Common.CommunicationException or
 * Common.DataSourceException. For calls that return a ReturnRecord, ThrowOnError turns a
 * non-success status string into an exception. Disposing the connector disposes the factory.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Security.Principal;
using System.Diagnostics.CodeAnalysis;
using Unity;
using Unity.Injection;
using Obrotro.Dmc.Common.Connector;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Connector.MonitoringService.Wcf;

namespace Obrotro.Dmc.Connector.MonitoringSdkService
{
	public class MonitoringSdkServiceConnector : IMonitoringSdkServiceConnector
	{
		#region "Constants"

		/// <summary>
		/// ThrowOnError compares these status strings with ReturnRecord.ReturnValue, and uses the
		/// key names to look up OtherData.
		/// </summary>
		private const string ReturnValueSuccess = "Success";
		private const string ReturnValuePartialData = "PartialData";
		private const string ReturnValueExceptionThrown = "ExceptionThrown";
		private const string ExceptionKey = "Exception";
		private const string ReasonKey = "Reason";
		private const string UnauthorizedAccessException = "UnauthorizedAccessException";

		private const string DEFAULT_SERVICE_ADDRESS_FORMAT = "{0}/{1}";

		#endregion
		private readonly IUserImpersonator impersonator;
		private readonly ConnectorAddress serviceAddress;

		/// <summary>
		/// Runs once per AppDomain, before the first instance is built, so the Resolve call in the
		/// constructor finds these registrations. InjectionConstructor() with no arguments makes
		/// the container use the parameterless constructors.
		/// </summary>
		static MonitoringSdkServiceConnector()
		{
			Dependencies.Default.RegisterType<WcfChannelFactory<IMonitorSdkWcfClient>, WcfChannelFactory<IMonitorSdkWcfClient>>(new InjectionConstructor());
			Dependencies.Default.RegisterType<IMonitorSdkWcfClient, Obrotro.Dmc.Connector.MonitoringService.Wcf.MonitorClient>(new InjectionConstructor());
		}

		#region Fields

		/// <summary>
		/// Shared by every call on this instance. Each Invoke opens and disposes its own channel
		/// from it, and Dispose releases it.
		/// </summary>
		private WcfChannelFactory<IMonitorSdkWcfClient> factory = null;

		#endregion

		#region Constructors

		public MonitoringSdkServiceConnector(ConnectorAddress address, IUserImpersonator impersonator)
		{
			this.impersonator = impersonator;
			this.serviceAddress = address;
			this.factory = Dependencies.Current.Resolve<WcfChannelFactory<IMonitorSdkWcfClient>>();
			// The named endpoint configuration supplies the binding settings. RemoteAddress then
			// replaces the configured address with the one passed to this connector.
			factory.EndpointConfigurationName = "WsHttpBindingMonitoringService";
			factory.RemoteAddress = new EndpointAddress(address.Address);
		}
		#endregion

		#region Invoke Pattern

		/// <summary>
		/// The methods represent a service call that requires a Powershell equivalent 
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private T Invoke<T>(Func<IMonitorSdkWcfClient, T> method, string fnName, string powerShellEquivalent)
		{
			// Any exception types other than the five caught below propagate unchanged.
			Log.TraceEntryExit("{0} called", fnName);

			if (!String.IsNullOrEmpty(powerShellEquivalent))
			{
				// Escape curly braces
				powerShellEquivalent = powerShellEquivalent.Replace("{", "{{");
				// For example, "% {$_}" is logged as "% {{$_}}".
				powerShellEquivalent = powerShellEquivalent.Replace("}", "}}");
				Log.TraceMsg("PowerShell equivalent: {0} ", powerShellEquivalent);
			}

			T result;
			// Disposing the context ends impersonation, whether the call returns or throws, so
			// only the channel work runs under the impersonated identity.
			using (impersonator.CreateContext())
			{
				try
				{
					using (var proxy = factory.CreateChannel())
					{
						result = method(proxy);
					}
				}
				catch (TimeoutException tex)
				{
					Log.TraceErr("TimeoutException caught: {0}", tex.Message);
					throw new Common.CommunicationException(tex.Message, tex, CommunicationErrorType.TimeoutExpired);
				}
				catch (EndpointNotFoundException eepe)
				{
					// EndpointNotFoundException and FaultException derive from
					// System.ServiceModel.CommunicationException, so they must be caught before
					// the general handler below. A fault means the service answered with an error,
					// so it becomes a DataSourceException rather than a CommunicationException.
					Log.TraceErr("EndpointNotFoundException caught: {0}", eepe.Message);
					throw new Common.CommunicationException(eepe.Message, eepe);
				}
				catch (FaultException fex)
				{
					Log.TraceErr("FaultException caught: {0} {1}", fex.Message, fex.StackTrace);
					throw new Common.DataSourceException(fex.Message, fex);
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					Log.TraceErr("CommunicationException caught: {0}", ex.Message);
					throw new Common.CommunicationException(ex.Message, ex);
				}
				catch (ObjectDisposedException ode)
				{
					Log.TraceErr("ObjectDisposedException caught: {0}", ode.Message);
					throw new Common.CommunicationException(ode.Message, ode);
				}
			}
			// Reached only when the call completed without an exception.
			Log.TraceEntryExit("{0} returning", fnName);
			return result;
		}

		/// <summary>
		/// The methods represent a service call that requires a Powershell equivalent
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		private void Invoke(Action<IMonitorSdkWcfClient> method, string fnName, string powerShellEquivalent)
		{
			// Same flow as the generic overload, for calls whose lambda produces no value.
			Log.TraceEntryExit("{0} called", fnName);

			if (!String.IsNullOrEmpty(powerShellEquivalent))
			{
				// Escape curly braces
				powerShellEquivalent = powerShellEquivalent.Replace("{", "{{");
				powerShellEquivalent = powerShellEquivalent.Replace("}", "}}");
				Log.TraceMsg("PowerShell equivalent: {0} ", powerShellEquivalent);
			}

			using (impersonator.CreateContext())
			{
				try
				{
					using (var proxy = factory.CreateChannel())
					{
						method(proxy);
					}
				}
				catch (TimeoutException tex)
				{
					Log.TraceErr("TimeoutException caught: {0}", tex.Message);
					throw new Common.CommunicationException(tex.Message, tex, CommunicationErrorType.TimeoutExpired);
				}
				catch (EndpointNotFoundException eepe)
				{
					Log.TraceErr("EndpointNotFoundException caught: {0}", eepe.Message);
					throw new Common.CommunicationException(eepe.Message, eepe);
				}
				catch (FaultException fex)
				{
					Log.TraceErr("FaultException caught: {0} {1}", fex.Message, fex.StackTrace);
					throw new Common.DataSourceException(fex.Message, fex);
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					Log.TraceErr("CommunicationException caught: {0}", ex.Message);
					throw new Common.CommunicationException(ex.Message, ex);
				}
				catch (ObjectDisposedException ode)
				{
					Log.TraceErr("ObjectDisposedException caught: {0}", ode.Message);
					throw new Common.CommunicationException(ode.Message, ode);
				}
			}
			Log.TraceEntryExit("{0} returning", fnName);
		}
		#endregion

		#region Properties

		public ConnectorAddress ServiceAddress
		{
			get { return serviceAddress; }
		}

		#endregion

		#region Public Methods

		public DataStoreConfiguration[] GetDataStore()
		{
			DataStoreConfiguration[] dataStore = null;
			// The lambda stores the out value in the captured local, which holds the data once
			// Invoke returns.
			Invoke(client => client.GetDataStore(out dataStore), "GetDataStore", "Get-LogDataStore");
			return dataStore;
		}

		// Get Services status
		public ServiceStatus GetServiceStatus()
		{
			Log.TraceEntryExit("MonitoringSdkServiceConnector.GetServiceStatus called");
			Obrotro.Dmc.Connector.MonitoringService.Wcf.ServiceStatus serviceStatus = Obrotro.Dmc.Connector.MonitoringService.Wcf.ServiceStatus.Unknown;
			Dictionary<string, string> errorData = null;
			// Goes through the ReturnRecord overload, so a non-success status throws before the
			// conversion below runs.
			Invoke(client => client.GetServiceStatus(out serviceStatus, out errorData));
			Log.TraceEntryExit("MonitoringSdkServiceConnector.GetServiceStatus returning");
			// Converters.ServiceStatusEnum maps the WCF enum value to the connector's
			// ServiceStatus.
			return Converters.ServiceStatusEnum[serviceStatus];
		}

		#endregion

		#region Private Methods
		/// <summary>
		/// Unlike the other overloads, this one has no separate FaultException handler, so a fault
		/// is caught as a System.ServiceModel.CommunicationException. The returned status is
		/// checked only after the impersonation context is disposed.
		/// </summary>
		private void Invoke(Func<IMonitorSdkWcfClient, ReturnRecord> method)
		{
			ReturnRecord status;
			using (impersonator.CreateContext())
			{
				try
				{
					using (var proxy = factory.CreateChannel())
					{
						status = method(proxy);
					}
				}
				catch (TimeoutException tex)
				{
					Log.TraceErr("TimeoutException caught: {0}", tex.Message);
					throw new Common.CommunicationException(tex.Message, tex, CommunicationErrorType.TimeoutExpired);
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					Log.TraceErr("CommunicationException caught: {0}", ex.Message);
					throw new Common.CommunicationException(ex.Message, ex);
				}
				catch (ObjectDisposedException ode)
				{
					Log.TraceErr("ObjectDisposedException caught: {0}, propogating it as CommunicationException", ode.Message);
					throw new Common.CommunicationException(ode.Message, ode);
				}
			}
			ThrowOnError(status);
		}

		/// <summary>
		/// Treats PartialData as a failure.
		/// </summary>
		private static void ThrowOnError(ReturnRecord status)
		{
			ThrowOnError(status, false);
		}
		/// <summary>
		/// Passes when ReturnValue is "Success", or is "PartialData" with allowPartialData true.
		/// For example, "PartialData" with allowPartialData false throws a DataSourceException
		/// whose StatusName is "PartialData". With "ExceptionThrown" and OtherData["Reason"] equal
		/// to "UnauthorizedAccessException", it throws System.UnauthorizedAccessException instead.
		/// Every other case throws DataSourceException with StatusCode ServiceFailure.
		/// </summary>
		private static void ThrowOnError(ReturnRecord status, bool allowPartialData)
		{
			if (!status.ReturnValue.Equals(ReturnValueSuccess) &&
				(!allowPartialData || !status.ReturnValue.Equals(ReturnValuePartialData)))
			{
				string exception;
				if (status.ReturnValue.Equals(ReturnValueExceptionThrown))
				{
					// The exception text is only logged. It is not attached to the exception
					// thrown below.
					if (status.OtherData.TryGetValue(ExceptionKey, out exception))
					{
						Log.TraceErr("MonitoringSdkServiceConnector exception string: {0}", exception);
					}
					if (status.OtherData.ContainsKey(ReasonKey) && status.OtherData[ReasonKey] == UnauthorizedAccessException)
					{
						throw new System.UnauthorizedAccessException();
					}

				}
				Log.TraceErr("MonitoringSdkService error: {0}", status.ReturnValue);
				throw new Common.DataSourceException
				{
					StatusCode = Common.StatusCode.ServiceFailure,
					StatusName = status.ReturnValue
				};
			}
		}

		#endregion

		#region IDisposable methods

		public void Dispose()
		{
			Dispose(true);
			// The class declares no finalizer, so this call follows the standard dispose pattern
			// without changing behaviour here.
			GC.SuppressFinalize(this);
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		protected virtual void Dispose(bool disposing)
		{
			// Only an explicit Dispose() releases the factory. Exceptions from factory disposal
			// are logged and swallowed, so Dispose itself does not throw.
			if (disposing)
			{
				Log.TraceMsg("Closing Monitoring Service SDK connector");

				try
				{
					factory.Dispose();
				}
				catch (Exception ex)
				{
					Log.TraceErr("Monitoring Service SDK connector.Dispose: exception caught: {0}", ex.Message);
				}
			}
		}
		#endregion
	}
}
