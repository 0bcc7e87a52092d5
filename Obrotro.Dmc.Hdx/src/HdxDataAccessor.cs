using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Obrotro.Console.HDXMonitor.Models.CSharp;
using Obrotro.Console.HDXMonitor.Models.DataAccess;
using Obrotro.Console.HDXMonitor.Models.Helper;
using Obrotro.Dmc.WebService.Wmi;
using Unity;

namespace Obrotro.Dmc.Hdx
{
	using Log = Obrotro.Dmc.Common.Utilities.Log;
	using Resources = Obrotro.Dmc.Resources.Hdx;

	/// <summary>
	/// Provides the means to retrieve Wmi objects from Virtual Desktop Agent machines.
	/// </summary>
	public class HdxDataAccessor : IDataAccessor
	{
		/// <summary>
		/// WinRm query string format.
		/// </summary>
		private const string WinRMQueryString = "select * from {0}";

		/// <summary>
		/// WinRm query string format for filter.
		/// </summary>
		private const string WinRMQueryStringWithFilter = "select * from {0} where {1}";

		/// <summary>
		/// WMI URI format.
		/// </summary>
		private const string WQL_URI = "http://schemas.microsoft.com/wbem/wsman/1/wmi/{0}";

        /// <summary>
        /// Holds the injection container.
        /// </summary>
        private IUnityContainer container;

		/// <summary>
		/// Initializes a new instance of the <see cref="HdxDataAccessor" /> class.
		/// </summary>
        /// <param name="unityContainer">Unity container for injection.</param>
        public HdxDataAccessor(IUnityContainer unityContainer)
		{
            this.container = unityContainer;
		}

		/// <summary>
		/// Gets a list of WMI objects from a machine.
		/// </summary>
		/// <param name="machineName">The Virtual Desktop Agent machine name.</param>
		/// <param name="wmi">The wmi query.</param>
		/// <returns>A list of WMI objects.</returns>
		public List<BaseDataObject> GetObjects(string machineName, WMIQuery wmi)
		{
			// Handle DSD
			if (string.IsNullOrEmpty(wmi.Query))
			{
				// Setting Query here changes the caller's WMIQuery object, so later calls with the
				// same object reuse this query.
				wmi.Query = string.Format(CultureInfo.InvariantCulture, WinRMQueryString, wmi.ClassName);
			}

			return this.QueryObjects(machineName, wmi);
		}

		/// <summary>
		/// Gets a list of WMI objects from a machine asynchronously.
		/// </summary>
		/// <param name="machineName">The Virtual Desktop Agent machine name.</param>
		/// <param name="wmi">The wmi query.</param>
		/// <param name="completed">The completion routine.</param>
		public void GetObjects(string machineName, WMIQuery wmi, DataQueryCompleted completed)
		{
			// Handle DSD
			if (string.IsNullOrEmpty(wmi.Query))
			{
				wmi.Query = string.Format(CultureInfo.InvariantCulture, WinRMQueryString, wmi.ClassName);
			}

			this.QueryObjects(machineName, wmi, completed);
		}

		/// <summary>
		/// Gets a list of WMI objects from a machine.
		/// </summary>
		/// <param name="machineName">The Virtual Desktop Agent machine name.</param>
		/// <param name="wmi">The wmi query.</param>
		/// <param name="where">The filter string.</param>
		/// <returns>A list of Wmi objects.</returns>
		public List<BaseDataObject> GetObjects(string machineName, WMIQuery wmi, string where)
		{
			// Handle DSD
			if (string.IsNullOrEmpty(wmi.Query))
			{
				// A null or empty filter falls back to the unfiltered form, so "where" never
				// appears with nothing after it.
				wmi.Query = string.IsNullOrEmpty(where) ? string.Format(CultureInfo.InvariantCulture, WinRMQueryString, wmi.ClassName) : string.Format(CultureInfo.InvariantCulture, WinRMQueryStringWithFilter, wmi.ClassName, where);
			}

			return this.QueryObjects(machineName, wmi);
		}

		/// <summary>
		/// Gets a list of WMI objects from a machine asynchronously.
		/// </summary>
		/// <param name="machineName">The Virtual Desktop Agent machine name.</param>
		/// <param name="wmi">The wmi query.</param>
		/// <param name="where">The filter string.</param>
		/// <param name="completed">The completion routine.</param>
		public void GetObjects(string machineName, WMIQuery wmi, string where, DataQueryCompleted completed)
		{
			// Like the other overloads, this one builds wmi.Query from ClassName and the filter
			// only when the caller has not supplied a query.
			if (string.IsNullOrEmpty(wmi.Query))
			{
				wmi.Query = string.IsNullOrEmpty(where) ? string.Format(CultureInfo.InvariantCulture, WinRMQueryString, wmi.ClassName) : string.Format(CultureInfo.InvariantCulture, WinRMQueryStringWithFilter, wmi.ClassName, where);
			}

			this.QueryObjects(machineName, wmi, completed);
		}

		/// <summary>
		/// Gets a list of WMI objects from a machine.
		/// </summary>
		/// <param name="machineName">The machine name.</param>
		/// <param name="wmi">The wmi query.</param>
		/// <returns>
		/// A list of WMI objects.
		/// </returns>
		public List<BaseDataObject> QueryObjects(string machineName, WMIQuery wmi)
		{
			List<BaseDataObject> queryResult = new List<BaseDataObject>();
            // The session context is resolved on every call, so each query uses whatever context
            // the container returns at that moment.
            ISessionContext sessionContext = container.Resolve<ISessionContext>();
			VDAMachineDao dao;

			// if the current context does not have machine data, construct it from input params
			if (sessionContext.MachineData == null)
			{
                dao = new VDAMachineDao(machineName, sessionContext.OSVersion, sessionContext.ConnectorFactory);
			}
			else
			{
                dao = new VDAMachineDao(sessionContext.SiteId, sessionContext.MachineData, sessionContext.ConnectorFactory);
			}

			bool useWinRM = false;
			string resourceUri = string.Format(CultureInfo.InvariantCulture, WQL_URI, wmi.NamespaceName.Replace('\\', '/')) + "/*";
			Log.TraceMsg("HDX RunQuery for {0} with query : {1}", machineName, wmi.Query);

			// The DAO reports through useWinRM which transport answered, and that choice decides
			// the wrapper type for every row.
			System.Collections.ObjectModel.Collection<Dictionary<string, object>> rows = dao.RunQuery(wmi.Query, resourceUri, out useWinRM);
			// A null or empty result yields an empty list, never null, so callers can enumerate
			// without a check.
			if (rows != null && rows.Count > 0)
			{
				foreach (Dictionary<string, object> dict in rows)
				{
					if (useWinRM)
					{
						queryResult.Add(new HdxWinRMDataObject(dict, wmi.ClassName));
					}
					else
					{
						queryResult.Add(new HdxWmiProxyDataObject(dict, wmi.ClassName));
					}
				}
			}

			return queryResult;
		}

		/// <summary>
		/// Gets a list of WMI objects from a machine asynchronously.
		/// </summary>
		/// <param name="machineName">The machine name.</param>
		/// <param name="wmi">The wmi query.</param>
		/// <param name="completed">The completion routine.</param>
		public void QueryObjects(string machineName, WMIQuery wmi, DataQueryCompleted completed)
		{
			// The work runs on a thread-pool thread, so the completion routine is called off the
			// caller's thread.
			ThreadPool.QueueUserWorkItem(ProcessQueryThreadProc, new DataQueryInfo(machineName, wmi, completed));
		}

		/// <summary>
		/// Invokes function for a given machine
		/// </summary>
		/// <param name="machineName">The machine name.</param>
		/// <param name="namespaceName">The name space name.</param>
		/// <param name="InvokeMethod">The input method.</param>
		/// <param name="inputParams">The input parameters.</param>
		/// <returns>A WMI object containing the returned values and outputs of the method.</returns>
		public BaseDataObject CallInvokeMethod(string machineName, string namespaceName, string InvokeMethod, Dictionary<string, string> inputParams)
		{
            ISessionContext sessionContext = container.Resolve<ISessionContext>();
			VDAMachineDao dao;

			// if the current context does not have machine data, construct it from input params
			if (sessionContext.MachineData == null)
			{
                dao = new VDAMachineDao(machineName, sessionContext.OSVersion, sessionContext.ConnectorFactory);
			}
			else
			{
                dao = new VDAMachineDao(sessionContext.SiteId, sessionContext.MachineData, sessionContext.ConnectorFactory);
			}

			bool useWinrm = false;
			// The same transport flag picks the wrapper; the class name is left empty because a
			// method result belongs to no queried class.
			Dictionary<string, object> results = dao.CallInvoke(namespaceName, InvokeMethod, inputParams, out useWinrm);

			if (useWinrm)
			{
				return new HdxWinRMDataObject(results, string.Empty);
			}
			else
			{
				return new HdxWmiProxyDataObject(results, string.Empty);
			}
		}

		/// <summary>
		/// Gets an instance of a WMI object from a machine asynchronously.
		/// </summary>
		/// <param name="stateInfo">The state of the work item.</param>
		protected virtual void ProcessQueryThreadProc(object stateInfo)
		{
			DataQueryInfo info = stateInfo as DataQueryInfo;
			if (info == null)
			{
				// A state object of another type is dropped without calling any completion
				// routine.
				return;
			}

			try
			{
				info.QueryResult = QueryObjects(info.MachineName, info.Wmi);
			}
			catch (Exception e)
			{
				// On failure the result is null and the exception is kept, so the completion
				// routine must check QueryException before using QueryResult.
				info.QueryResult = null;
				info.QueryException = e;
				LogHelper.LogError(Resources.ErrorMessages.QueryFailed, e);
			}

			// Called after both success and failure, so the callback always runs for a valid state
			// object; an exception it throws is not caught here.
			info.QueryCompleted(info);
		}
	}
}
