/*
 * Wraps a WCF client for a configuration logging service and turns its replies into typed results
 * or exceptions. Every call runs inside an impersonation context and opens a fresh channel from
 * one factory that the constructor resolves and points at the connector's address. Specific
 * operations go through Invoke, while typed queries go through the private GetCLObjects, which
 * calls CommonGet with an operation name built from the type name. Replies are checked by
 * ThrowOnError, and WCF and transport exceptions are rethrown as the program's own
 * CommunicationException or DataSourceException. The static constructor registers the factory and
 * client types with Dependencies.Default, and Dispose releases the factory.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ServiceModel;
using System.Text;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Common.Connector;
using Obrotro.Dmc.Common.Utilities;
using Unity;
using CommunicationException = Obrotro.Dmc.Common.CommunicationException;

namespace Obrotro.Dmc.Connector.ConfigLogging
{
    using Obrotro.Dmc.Connector.ConfigLogging.Wcf;

    /// <summary>
    /// A class that implements the IConfigLoggingConnector interface.
    /// </summary>
    public class ConfigLoggingConnector : IConfigLoggingConnector
    {
#region ReturnValues
        /// <summary>
        /// Status strings compared against ReturnRecord.ReturnValue in ThrowOnError; Success and
        /// PartialData both count as non-errors, and the comparisons are ordinal and
        /// case-sensitive.
        /// </summary>
        private const string ReturnValueSuccess = "Success";
        private const string ReturnValuePartialData = "PartialData";
        private const string ReturnValueAccessDenied = "AccessDenied";
        private const string ReturnValuePermissionDenied = "PermissionDenied";
        private const string ReturnValueUnknownDesktop = "UnknownDesktop";
        private const string ReturnValueExceptionThrown = "ExceptionThrown";
        private const string ReturnValueSiteUnconfigured = "SiteUnconfigured";
        private const string ReturnValueDataStoreUnconfigured = "DataStoreUnconfigured";
#endregion //ReturnValues
#region OtherDataKeys
        /// <summary>
        /// Keys read from ReturnRecord.OtherData, only when the return value is ExceptionThrown.
        /// </summary>
        private const string OtherDataExceptionString = "Exception";
        private const string ReasonKey = "Reason";
#endregion //OtherDataKeys

        /// <summary>
        /// Text compared against the OtherData "Reason" entry; a match turns an ExceptionThrown
        /// reply into a System.UnauthorizedAccessException.
        /// </summary>
        private const string UnauthorizedAccessException = "UnauthorizedAccessException";

        /// <summary>
        ///  As of this product version, the CLS server will return
        ///  no more than 1000 results per query. (For queries whose API includes a 'MaximumResultCount' parameter,
        ///  any value higher than 1000 will still return no more than 1000 results.)
        /// </summary>
        public const int MaxCLResultCount = 1000;

        /// <summary>
        /// Created once in the constructor and disposed in Dispose; each call takes a new channel
        /// from it rather than keeping one open.
        /// </summary>
        private WcfChannelFactory<IConfigLoggingContractMockable> factory;
        private readonly IUserImpersonator impersonator;
        private readonly ConnectorAddress serviceAddress;

        /// <summary>
        /// Runs once, before the first instance is built. The parameterless InjectionConstructor
        /// makes Unity use each type's parameterless constructor instead of trying to resolve
        /// constructor arguments.
        /// </summary>
        static ConfigLoggingConnector()
        {
            Dependencies.Default.RegisterType<WcfChannelFactory<IConfigLoggingContractMockable>,
                                     WcfChannelFactory<IConfigLoggingContractMockable>>(new Unity.Injection.InjectionConstructor());
            // Maps the contract interface to the generated ConfigurationLoggingServiceClient, so a
            // resolve of the interface yields that client.
            Dependencies.Default.RegisterType<IConfigLoggingContractMockable, Wcf.ConfigurationLoggingServiceClient>(new Unity.Injection.InjectionConstructor());

        }

        /// <summary>
        /// The factory is resolved from Dependencies.Current, while the static constructor
        /// registers with Dependencies.Default.
        /// </summary>
        public ConfigLoggingConnector([ValidatedNotNull] ConnectorAddress address, [ValidatedNotNull] IUserImpersonator impersonator)
        {
            this.impersonator = impersonator;
            this.serviceAddress = address;
            this.factory = Dependencies.Current.Resolve<WcfChannelFactory<IConfigLoggingContractMockable>>();
            // Selects the named endpoint configuration for binding settings; the next line then
            // replaces its address with the one this connector was built with.
            this.factory.EndpointConfigurationName = "WsHttpBindingConfigLoggingService";
            this.factory.RemoteAddress = new EndpointAddress(address.Address);
        }

        /// <summary>
        /// Runs one service call: traces entry, logs the PowerShell text, impersonates, opens a
        /// channel, calls the delegate and maps failures to exceptions. It does not inspect the
        /// returned ReturnRecord; callers that need status checks pass the result to ThrowOnError
        /// themselves.
        /// </summary>
        private TReturn Invoke<TReturn>(Func<IConfigLoggingContractMockable, TReturn> method, string fnName, string powerShellEquivalent)
        {
            Log.TraceEntryExit("{0} called", fnName);
            if (!string.IsNullOrEmpty(powerShellEquivalent))
            {
                // Braces in the PowerShell text are doubled before it is logged.
                powerShellEquivalent = powerShellEquivalent.Replace("{", "{{");
                powerShellEquivalent = powerShellEquivalent.Replace("}", "}}");
                Log.TraceMsg("PowerShell equivalent: {0} ", powerShellEquivalent);
            }

            TReturn returnValue;

            // The impersonation context spans both channel creation and the call, and the using
            // block disposes it even when a catch rethrows.
            using (impersonator.CreateContext())
            {
                try
                {
                    // Out values are written by the delegate into locals captured by the caller's
                    // lambda, so they remain readable after this channel is disposed.
                    using (IConfigLoggingContractMockable service = factory.CreateChannel())
                    {
                        returnValue = method(service);
                    }
                }
                catch (TimeoutException e)
                {
                    // Only timeouts are tagged with CommunicationErrorType.TimeOut; the other
                    // transport failures get the default error type.
                    Log.TraceErr("TimeoutException caught: {0}", e.Message);
                    throw new CommunicationException(e.Message, e, CommunicationErrorType.TimeOut);
                }
                catch (EndpointNotFoundException e)
                {
                    // EndpointNotFoundException and FaultException both derive from
                    // System.ServiceModel.CommunicationException, so they must be caught before
                    // it; C# rejects a derived catch placed after its base.
                    Log.TraceErr("EndpointNotFoundException caught: {0}", e.Message);
                    throw new CommunicationException(e.Message, e);
                }
                catch (FaultException e)
                {
                    // A fault is an error reported by the service itself, so it becomes a
                    // DataSourceException rather than a communication error, and its stack trace
                    // is logged too.
                    Log.TraceErr("FaultException caught: {0} {1}", e.Message, e.StackTrace);
                    throw new DataSourceException(e.Message, e);
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    Log.TraceErr("CommunicationException caught: {0}", e.Message);
                    throw new CommunicationException(e.Message, e);
                }
                catch (ObjectDisposedException e)
                {
                    // A disposed channel or factory is reported to callers as a communication
                    // failure.
                    Log.TraceErr("ObjectDisposedException caught: {0}", e.Message);
                    throw new CommunicationException(e.Message, e);
                }
            }
            // Reached only on success, since every catch rethrows; that is why returnValue is
            // definitely assigned here.
            Log.TraceEntryExit("{0} returning", fnName);
            return returnValue;
        }

        /// <summary>
        /// Same flow as the generic overload, for delegates with no result.
        /// </summary>
        private void Invoke(Action<IConfigLoggingContractMockable> method, string fnName, string powerShellEquivalent)
        {
            Log.TraceEntryExit("{0} called", fnName);
            if (!string.IsNullOrEmpty(powerShellEquivalent))
            {
                powerShellEquivalent = powerShellEquivalent.Replace("{", "{{");
                powerShellEquivalent = powerShellEquivalent.Replace("}", "}}");
                Log.TraceMsg("PowerShell equivalent: {0} ", powerShellEquivalent);
            }

            using (impersonator.CreateContext())
            {
                try
                {
                    using (IConfigLoggingContractMockable service = factory.CreateChannel())
                    {
                        method(service);
                    }
                }
                catch (TimeoutException e)
                {
                    Log.TraceErr("TimeoutException caught: {0}", e.Message);
                    throw new CommunicationException(e.Message, e, CommunicationErrorType.TimeOut);
                }
                catch (EndpointNotFoundException e)
                {
                    Log.TraceErr("EndpointNotFoundException caught: {0}", e.Message);
                    throw new CommunicationException(e.Message, e);
                }
                catch (FaultException e)
                {
                    Log.TraceErr("FaultException caught: {0} {1}", e.Message, e.StackTrace);
                    throw new DataSourceException(e.Message, e);
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    Log.TraceErr("CommunicationException caught: {0}", e.Message);
                    throw new CommunicationException(e.Message, e);
                }
                catch (ObjectDisposedException e)
                {
                    Log.TraceErr("ObjectDisposedException caught: {0}", e.Message);
                    throw new CommunicationException(e.Message, e);
                }

            }
            Log.TraceEntryExit("{0} returning", fnName);
        }

#region IConfigurationLoggingService Implementation 
        /*****************************************************************************************
         * 
         *  ConfigurationLoggingService specific code that does all the work. 
         *  This is individual configruation logging specific implementation
         *  
         ***************************************************************************************/

        /// <summary>
        /// Wraps a call to CommonGet() and deserializes
        /// the response.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="arguments"></param>
        /// <param name="parameters"></param>
        /// <param name="properties"></param>
        /// <param name="skipCount"></param>
        /// <param name="maximumResultCount"></param>
        /// <param name="returnTotalAvailableResultCount"></param>
        /// <param name="totalAvailableResultCount"></param>
        /// <exception cref="UnauthorizedAccessException">
        /// If DDC returns AccessDenied
        /// </exception>
        /// <exception cref="NotFoundException">
        /// If DDC returns UnknownDesktop
        /// </exception>
        private T[] GetCLObjects<T>(Dictionary<string, object> arguments,
                                  Dictionary<string, object> parameters,
                                  string[] properties,
                                  int skipCount,
                                  int maximumResultCount,
                                  bool returnTotalAvailableResultCount,
                                  out int totalAvailableResultCount) where T : class
        {
            // Every public query path ends here. The service's status is checked by ThrowOnError
            // before any object is returned.
            Log.TraceEntryExit("GetCLObjects called");

            StringBuilder equivPSCmd = new StringBuilder();
            equivPSCmd.Append("PowerShell equivalent: ");
            // Builds a trace line such as "Get-AdminHighLevelOperation -Id <value> -MaxRecordCount
            // 1 -ReturnTotalRecordCount True" from the type name and each argument.
            equivPSCmd.AppendFormat("Get-Admin{0} ", typeof(T).Name);
            // arguments must not be null, because its Keys are enumerated; parameters and
            // properties are not read here and may be null.
            foreach (string key in arguments.Keys)
            {
                equivPSCmd.AppendFormat("-{0} {1} ", key, arguments[key]);
            }
            equivPSCmd.AppendFormat("-MaxRecordCount {0} ", maximumResultCount);
            equivPSCmd.AppendFormat("-ReturnTotalRecordCount {0}", returnTotalAvailableResultCount);
            // The built text is passed as the first, format-pattern argument of TraceMsg, so
            // braces in argument values, such as the filter text from GetConfigurationEvents, are
            // doubled to keep them from being read as placeholders.
            equivPSCmd.Replace("{", "{{");
            equivPSCmd.Replace("}", "}}");

            Log.TraceMsg(equivPSCmd.ToString());

            ReturnRecord record;
            // For example, T = LowLevelOperation gives "GetLowLevelOperation", which is sent to
            // CommonGet as the operation name.
            string operationName = "Get" + typeof(T).Name;
            object[] objects;


            // Unlike Invoke, there is no FaultException catch here, so a service fault is caught
            // as a System.ServiceModel.CommunicationException and becomes a
            // CommunicationException. A timeout carries no TimeOut error type.
            try
            {
                using (impersonator.CreateContext())
                {
                    using (IConfigLoggingContractMockable service = factory.CreateChannel())
                    {
                        record = service.CommonGet(out totalAvailableResultCount,
                                                   out objects,
                                                   operationName,
                                                   arguments,
                                                   parameters,
                                                   properties,
                                                   skipCount,
                                                   maximumResultCount,
                                                   returnTotalAvailableResultCount);
                    }
                }
            }
            catch (TimeoutException e)
            {
                Log.TraceErr("TimeoutException caught: {0}", e.Message);
                throw new CommunicationException(e.Message, e);
            }
            catch (EndpointNotFoundException e)
            {
                Log.TraceErr("EndpointNotFoundException caught: {0}", e.Message);
                // Endpoint failures are classified by CreateCommunicationException using the inner
                // WebException status.
                throw CreateCommunicationException(e);
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                Log.TraceErr("CommunicationException caught: {0}", e.Message);
                throw new CommunicationException(e.Message, e);
            }
            catch (ObjectDisposedException e)
            {
                //The channel may have been destroyed because of a networking error
                Log.TraceErr("ObjectDisposedException caught: {0}, propogating it as CommunicationException", e.Message);

                throw new CommunicationException(e.Message, e);
            }

            // Runs after the channel and impersonation are released; an error status throws here
            // before objects is used.
            ThrowOnError(record);

            Log.TraceEntryExit("GetCLObjects returning");

            Log.TraceMsg("totalAvailableResultCount: {0}", totalAvailableResultCount);
            // A null objects array from the service is treated as an empty result.
            Log.TraceMsg("objects.length: {0}", objects != null ? objects.Length : 0);
            if (objects != null)
            {
                // Each element is cast to T; an element of another type throws
                // InvalidCastException, and null elements stay null.
                return Array.ConvertAll(objects, o => (T)o);
            }
            else
            {
                return new T[0];
            }
        }
#endregion

#region IConfigLoggingConnector Implementation

        /// <summary>
        /// Returns all CL objects.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <exception cref="UnauthorizedAccessException">
        /// If DDC returns AccessDenied
        /// </exception>
        /// <exception cref="NotFoundException">
        /// If DDC returns UnknownDesktop
        /// </exception>
        /// <returns></returns>
        public T[] GetCLObjects<T>() where T : class
        {
            // No filters, starting at the first record and capped at MaxCLResultCount, so anything
            // beyond 1000 records is not returned; the total count is not requested.
            int totalAvailableResultCount;
            return GetCLObjects<T>(new Dictionary<string, object>(),
                null,
                null,
                0,
                MaxCLResultCount,
                false,
                out totalAvailableResultCount);
        }

        /// <summary>
        /// Returns CL objects.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="arguments"></param>
        /// <exception cref="UnauthorizedAccessException">
        /// If DDC returns AccessDenied
        /// </exception>
        /// <exception cref="NotFoundException">
        /// If DDC returns UnknownDesktop
        /// </exception>
        /// <returns></returns>
        public T GetCLObjects<T>(Dictionary<string, object> arguments) where T : class
        {
            // Same lookup as TryGetCLObject, but no match throws NotFoundException instead of
            // returning null; an ambiguous match still yields the first result.
            var results = TryGetCLObject<T>(arguments);
            if (results == null)
            {
                throw new NotFoundException();
            }

            return results;
        }

        /// <summary>
        /// Returns CL objects.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="arguments"></param>
        /// <param name="parameters"></param>
        /// <param name="totalAvailableResultCount"></param>
        /// <returns></returns>
        /// <exception cref="UnauthorizedAccessException">
        /// If DDC returns AccessDenied
        /// </exception>
        /// <exception cref="NotFoundException">
        /// If DDC returns UnknownDesktop
        /// </exception>
        /// 
        public T[] GetCLObjects<T>(Dictionary<string, object> arguments,
                                  Dictionary<string, object> parameters,
                                  out int totalAvailableResultCount) where T : class
        {
            // Passes caller filters through with the 1000-record cap and does not ask the service
            // for a total count.
            return GetCLObjects<T>(arguments,
                parameters,
                null,
                0,
                MaxCLResultCount,
                false,
                out totalAvailableResultCount);

        }

        /// <summary>
        /// Returns CL objects.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="arguments"></param>
        /// <returns></returns>
        /// <exception cref="UnauthorizedAccessException">
        /// If DDC returns AccessDenied
        /// </exception>
        /// <exception cref="NotFoundException">
        /// If DDC returns UnknownDesktop
        /// </exception>
        /// 
        public T TryGetCLObject<T>(Dictionary<string, object> arguments) where T : class
        {
            // Asks for at most one record together with the total count, so an ambiguous match can
            // be detected without fetching every match. For example, a total of 3 logs an error
            // and returns the single record received.
            int totalAvailableResultCount;
            T[] results = GetCLObjects<T>(
                    arguments,
                    null,
                    null,
                    0,
                    1,
                    true,
                    out totalAvailableResultCount);

            // No match gives null rather than an exception; GetCLObjects<T>(arguments) relies on
            // this to raise NotFoundException.
            if (results.Length == 0)
            {
                return null;
            }

            if (totalAvailableResultCount > 1)
            {
                Log.TraceErr("Amiguous match found. Result count = {0}", totalAvailableResultCount);
                Log.TraceMsg("Returning first result");
            }

            return results[0];
        }
#endregion

#region IConfigurationLoggingService Public methods

        /// <summary>
        /// The out array is captured by the lambda and read after Invoke; a non-success status
        /// throws before it is returned.
        /// </summary>
        public DataStoreConfiguration[] GetDataStore()
        {
            DataStoreConfiguration[] dataStore = null;
            ThrowOnError(Invoke<ReturnRecord>(i => i.GetDataStore(out dataStore), "GetDataStore", "Get-LogDataStore"));
            return dataStore;
        }

        /// <summary>
        /// The Guid is sent as a string "Id" argument; no match throws NotFoundException.
        /// </summary>
        public HighLevelOperation GetHighLevelOperation(Guid id)
        {
            return GetCLObjects<HighLevelOperation>(
                new Dictionary<string, object>
                {
                    {"Id", id.ToString()}
                });
        }

        public LowLevelOperation GetLowLevelOperation(Guid id)
        {
            return GetCLObjects<LowLevelOperation>(
                new Dictionary<string, object>
                {
                    {"Id", id.ToString()}
                });
        }

        /// <summary>
        /// Returns per-interval event counts keyed by interval start. The ReturnRecord is not
        /// passed to ThrowOnError, so a failed status yields an empty dictionary rather than an
        /// exception.
        /// </summary>
        public Dictionary<DateTime, int> GetConfigurationEventsSummary(DateTime startDate,
               DateTime endDate, long intervalSeconds, OperationType? operationType, bool getLowLevelOperations, bool includeIncomplete)
        {
            Dictionary<DateTime, int> logSummary = null;

            // Adjust Start Date to begin at an even numbered minute, so as to ensure logSummary Dictionary's keys are even numbered DateTime.
            if (intervalSeconds == 120)
            {
                if (startDate.Minute % 2 != 0)
                {
                    startDate = startDate.AddMinutes(-1);
                }
            }

            ReturnRecord record = Invoke<ReturnRecord>(i => i.GetLogSummary(out logSummary,
                                                    startDate,
                                                    endDate, 
                                                    intervalSeconds, 
                                                    operationType,
                                                    getLowLevelOperations,
                                                    includeIncomplete),
                                              "GetLogSummary", "Get-LogSummary");

            // Either a null record or a null summary gives an empty dictionary, so callers never
            // receive null.
            if (record == null || logSummary == null)
            {
                logSummary = new Dictionary<DateTime, int>();
            }

            return logSummary;
        }

        public HighLevelOperation[] GetConfigurationEvents(DateTime fromStartTime, DateTime toStartTime, string operationType)
        {
            HighLevelOperation[] HighLevelOperations = null;
            int totalAvailableResultCount =  -1;

            // The doubled braces produce literal braces, giving text like { StartTime -ge "<from>"
            // -and StartTime -lt "<to>" }, a range that includes its start and excludes its end.
            // The dates come from DateTime.ToString() under the current culture; the
            // InvariantCulture argument affects only the outer format.
            string filter = string.Format(CultureInfo.InvariantCulture,
                                          "{{ StartTime -ge \"{0}\" -and StartTime -lt \"{1}\" }}",
                                          fromStartTime.ToString(),
                                          toStartTime.ToString());
           
            // The "$$date:" keys use the same ToString() text as the filter and carry the DateTime
            // values alongside it. "SortBy" with "-StartTime" is sent as an ordinary argument, and
            // the overload used caps results at 1000.
            HighLevelOperations = GetCLObjects<HighLevelOperation>(
                new Dictionary<string, object>
                    {
                        {"filter", filter},
                        {"$$date:" + fromStartTime.ToString(), fromStartTime},
                        {"$$date:" + toStartTime.ToString(), toStartTime},
                        {"OperationType", operationType},
                        {"SortBy", "-StartTime"}
                    },
                null,
                out totalAvailableResultCount);
            return HighLevelOperations;
        }

        public ServiceInstance[] GetServiceInstances()
        {
            ServiceInstance[] instances = null;
            // The traced function name is "GetServiceInstance", not the method name; a non-success
            // status throws.
            ThrowOnError(Invoke<ReturnRecord>(i => i.GetServiceInstances(out instances), "GetServiceInstance", "Get-LogServiceInstance"));
            return instances;
        }

        /// <summary>
        /// The ReturnRecord and errorData are ignored. If the service leaves status unset, the
        /// local keeps Wcf.ServiceStatus.Unknown before mapping through
        /// Converters.ServiceStatusEnum.
        /// </summary>
        public ServiceStatus GetServiceStatus()
        {
            Wcf.ServiceStatus status = Wcf.ServiceStatus.Unknown;
            Dictionary<string, string> errorData = null;
            Invoke<ReturnRecord>(i => i.GetServiceStatus(out status, out errorData), "GetServiceStatus", "Get-LogServiceStatus");

            return Converters.ServiceStatusEnum[status];
        }

        /// <summary>
        /// The ReturnRecord is ignored, so a failed call returns whatever the service left in site,
        /// possibly null.
        /// </summary>
        public Site GetSite()
        {
            Site site = null;
            Invoke<ReturnRecord>(i => i.GetSite(out site), "GetSite", "Get-LogSite");
            return site;
        }

        /// <summary>
        /// Create and return instance of HighLevelOperation based on the parameters.
        /// </summary>
        /// <param name="text">Description of the Operation to be started.</param>
        /// <param name="source">Caller ID of command that is starting the operation.</param>
        /// <param name="parameters">Dictionary containing the parameters as Key and Value Pair.</param>
        /// <param name="startTime">Starting time of the operation.</param>
        /// <param name="operationType">Type of the operation.</param>
        /// <param name="targetTypes">Target of the operation.</param>
        public HighLevelOperation StartHighLevelOperation(string text, string source, Dictionary<string, string> parameters, DateTime? startTime, OperationType operationType, string[] targetTypes)
        {
            // The status is not checked, so the caller may receive null when the service does not
            // create the operation.
            HighLevelOperation highLevelOperation = null;
            Invoke<ReturnRecord>(i => i.StartHighLevelOperation(out highLevelOperation,
                                     text,
                                     source,
                                     startTime,
                                     parameters,
                                     operationType,
                                     targetTypes)
           , "StartHighLevelOperation", "Start-LogHighLevelOperation");

            return highLevelOperation;
        }

        /// <summary>
        /// Stop/Mark an existing HighLevelOperation as stopped.
        /// </summary>
        /// <param name="highLevelOperationUid">The uid of the HighLevelOperation to be stopped.</param>
        /// <param name="isSuccessful">Successful status of the operation.</param>
        /// <param name="stopTime">Time when the operation completed.</param>
        public void StopHighLevelOperation(string highLevelOperationUid, bool isSuccessful, DateTime stopTime)
        {
            // The contract takes stopTime before isSuccessful, the reverse of this method's
            // parameter order. The ReturnRecord is discarded, so an error status raises no
            // exception.
            Invoke<ReturnRecord>(i => i.StopHighLevelOperation(highLevelOperationUid,
                                                stopTime,
                                                isSuccessful),
                                "StopHighLevelOperation",
                                "Stop-LogHighLevelOperation");
        }

#endregion

        /// <summary>
        /// Read by ThrowOnError to fill DataSourceDescription when the service reports itself
        /// unconfigured.
        /// </summary>
        public ConnectorAddress ServiceAddress
        {
            get { return this.serviceAddress; }
        }

        /// <summary>
        /// Throws exceptions, if any in ReturnRecord.
        /// </summary>
        /// <param name="returnRecord"></param>
        /// <exception cref="UnauthorizedAccessException">
        /// If DDC returns AccessDenied or PermissionDenied
        /// </exception>
        /// <exception cref="NotFoundException">
        /// If DDC returns UnknownDesktop
        /// </exception>
        private void ThrowOnError(ReturnRecord returnRecord)
        {
            // Checks run in order: Success and PartialData pass; AccessDenied and PermissionDenied
            // throw UnauthorizedAccessException; UnknownDesktop throws NotFoundException; the two
            // unconfigured states throw SourceUnavailableException with the service address.
            // ExceptionThrown with Reason "UnauthorizedAccessException" throws
            // UnauthorizedAccessException, and anything else, such as ExceptionThrown with no
            // Reason, throws DataSourceException with that status as StatusName.
            if (returnRecord.ReturnValue != ReturnValueSuccess && returnRecord.ReturnValue != ReturnValuePartialData)
            {
                if (returnRecord.ReturnValue == ReturnValueAccessDenied
                    || returnRecord.ReturnValue == ReturnValuePermissionDenied )
                {
                    throw new UnauthorizedAccessException();
                }

                if (returnRecord.ReturnValue == ReturnValueUnknownDesktop)
                {
                    throw new NotFoundException();
                }

                if (returnRecord.ReturnValue == ReturnValueDataStoreUnconfigured
                    || returnRecord.ReturnValue == ReturnValueSiteUnconfigured)
                {
                    Log.TraceErr("CLS error: {0}", returnRecord.ReturnValue);
                    throw new SourceUnavailableException(DataSource.CL, Properties.ErrorMessages.ServerConfigurationError) { DataSourceDescription = this.ServiceAddress.Address.OriginalString };
                }

                if (returnRecord.ReturnValue.Equals(ReturnValueExceptionThrown))
                {
                    string exception;
                    // The service's exception text is only logged; it is not added to any thrown
                    // exception.
                    if (returnRecord.OtherData.TryGetValue(OtherDataExceptionString, out exception))
                    {
                        Log.TraceErr("CLS exception string: {0}", exception);
                    }

                    // OtherData is read without a null check on this path, so it must be present
                    // whenever the status is ExceptionThrown.
                    if (returnRecord.OtherData.ContainsKey(ReasonKey) &&
                       (returnRecord.OtherData[ReasonKey] == UnauthorizedAccessException))
                    {
                        throw new UnauthorizedAccessException();
                    }
                }
                Log.TraceErr("CLS error: {0}", returnRecord.ReturnValue);
                throw new DataSourceException { StatusCode = 0, StatusName = returnRecord.ReturnValue };
            }
        }


        /// <summary>
        /// Only an inner exception whose type is exactly WebException is inspected, not subclasses.
        /// NameResolutionFailure maps to InvalidMachineName and every other status maps to
        /// InvalidProtocol; with no such inner exception, only the message is kept.
        /// </summary>
        private static CommunicationException CreateCommunicationException(EndpointNotFoundException exception)
        {
            CommunicationException communicationException;

            if (exception.InnerException != null &&
                exception.InnerException.GetType() == typeof(System.Net.WebException))
            {
                System.Net.WebException inner = (System.Net.WebException)exception.InnerException;

                if (inner.Status == System.Net.WebExceptionStatus.NameResolutionFailure)
                {
                    communicationException = new CommunicationException(exception.Message, exception.InnerException, CommunicationErrorType.InvalidMachineName);
                }
                else if (inner.Status == System.Net.WebExceptionStatus.ProtocolError)
                {
                    communicationException = new CommunicationException(exception.Message,
                                                                        exception.InnerException,
                                                                        CommunicationErrorType.InvalidProtocol);

                }
                else
                {
                    communicationException = new CommunicationException(exception.Message,
                                                                        exception.InnerException,
                                                                        CommunicationErrorType.InvalidProtocol);
                }
            }
            else
            {
                communicationException = new CommunicationException(exception.Message);
            }

            return communicationException;
        }

        #region IDisposable Implementation

        /// <summary>
        /// Standard dispose pattern; suppressing finalization keeps the runtime from finalizing
        /// this instance afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Log.TraceMsg("Closing SdkHostingUnitServiceClient");
                try
                {
                    // Errors while disposing the factory are logged and swallowed so Dispose
                    // itself does not throw.
                    this.factory.Dispose();
                }
                catch (Exception e)
                {
                    Log.TraceErr("ConfigLoggingConnector.Dispose: exception caught: {0}", e.Message);
                }
            }

        }

        #endregion // IDisposable Implementation
    }
}
