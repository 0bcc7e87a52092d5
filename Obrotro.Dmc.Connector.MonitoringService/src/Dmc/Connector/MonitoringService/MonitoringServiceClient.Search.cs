namespace Obrotro.Dmc.Connector.MonitoringService
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data.Services.Client;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using System.Net;
    using System.ServiceModel;

    using Obrotro.Dmc.Common;
    using Obrotro.Monitoring.Repository;
    using Obrotro.Monitoring.Repository.Data;
    using Obrotro.Monitoring.Repository.Enums;
    using Obrotro.Monitoring.Repository.Methods;

    using CommunicationException = Obrotro.Dmc.Common.CommunicationException;
    using Dmc.Common.Utilities;

    /// <summary>
    /// Monitoring service client.
    /// </summary>
    internal partial class MonitoringServiceClient : IMonitorODataClient
    {
        /// <summary>
        /// Gets the Monitoring Service manager details.
        /// </summary>
        /// <param name="startDate">The date from when the data should get collected</param>
        /// <param name="endDate">The date upto when the data should get collected</param>
        /// <param name="deliveryGroupsFilter">Delivery groups filter</param>
        /// <param name="appId">The application id</param>
        /// <param name="intervalInMin">The interval between reporting points which should be a multiple of 15 minutes</param>
        /// <returns>
        /// List of Trend data
        /// </returns>
        public IEnumerable<TrendItem> GetUserApplicationUsageTrend(DateTime startDate, DateTime endDate, string deliveryGroupsFilter, string appId, int intervalInMin)
        {
            IEnumerable<TrendItem> usersAppUsageTrendItem = null;
            // Each call builds a new data context and client, and it runs under a new
            // impersonation context. Nothing is shared between calls. The lambda writes to the
            // captured local, so the caller sees a value only if the delegate finished without
            // throwing.
            this.CallMonitoringServiceMethod<ServiceOperationClient>(msClient => 
            {
                DataServiceQuery<TrendItem> query = msClient.GetUserApplicationUsageTrend(startDate, endDate, deliveryGroupsFilter, appId, intervalInMin);
                Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);
                // Execute returns a lazily read response. ToList pulls every item while the
                // impersonation context is still open. Enumerating the response after
                // CallMonitoringServiceMethod returns would read the stream outside that context.
                usersAppUsageTrendItem = query.Execute();
                if (usersAppUsageTrendItem != null)
                {
                    usersAppUsageTrendItem = usersAppUsageTrendItem.ToList();
                }

                Log.TraceMsg("Monitoring Service Method: query executed");
            });
            // If the service returns no response, this stays null and the caller gets null, not an
            // empty sequence.
            return usersAppUsageTrendItem;
        }

        /// <summary>
        /// Gets the application usage details.
        /// </summary>
        /// <param name="startDate">The date from when the data should get collected</param>
        /// <param name="endDate">The date upto when the data should get collected</param>
        /// <param name="deliveryGroupsFilter">Delivery groups filter</param>
        /// <param name="appId">The application id</param>
        /// <param name="intervalInMin">The interval between reporting points which should be a multiple of 15 minutes</param>
        /// <param name="skip">TThe number of items in the queryable collection that are to be skipped</param>
        /// <param name="take">The number of items in the queryable collectio that are to be retrieved</param>
        /// <param name="sortfield">The field to sort</param>
        /// <param name="ascending">Sorting Order</param>
        /// <returns> List of User application usage</returns>
        public IEnumerable<UserApplicationUsage> GetUserApplicationUsage(DateTime startDate, DateTime endDate, string deliveryGroupsFilter, string appId, int intervalInMin, int skip, int take, string sortfield, bool ascending)
        {
            IEnumerable<UserApplicationUsage> userApplicationUsageData = null;
            this.CallMonitoringServiceMethod<ServiceOperationClient>(msClient => 
            {
                // The service operation applies skip and take, and this method passes them through
                // unchanged. The sort is added as a separate query option on the same request.
                DataServiceQuery<UserApplicationUsage> query = msClient.GetUserApplicationUsage(startDate, endDate, deliveryGroupsFilter, appId, intervalInMin, skip, take);
                // The sort field is joined into the $orderby text as given. For example,
                // "UserName" with ascending false becomes "UserName desc". A null field would
                // produce " desc" with no field name.
                string orderByOption = ascending ? sortfield + " asc" : sortfield + " desc";
                query = query.AddQueryOption("$orderby", orderByOption);
                Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);
                // The "as" cast gives null when Execute does not return a typed
                // QueryOperationResponse, so the null check below covers that case as well as a
                // missing result.
                QueryOperationResponse response = query.Execute() as QueryOperationResponse<UserApplicationUsage>;
                if (response != null)
                {
                    var usersAppUsage = response as IEnumerable<UserApplicationUsage>;
                    // Each item is copied into a new UserApplicationUsage that carries only the
                    // six listed properties. Any other property on the service entity is left at
                    // its default. ToList runs the copy inside the impersonation context.
                    userApplicationUsageData = usersAppUsage.Select(userUsage => new UserApplicationUsage
                        {
                            Id = userUsage.Id,
                            UserName = userUsage.UserName, 
                            AverageApplicationUsageInHours = userUsage.AverageApplicationUsageInHours, 
                            ApplicationUsageDurationInHours = userUsage.ApplicationUsageDurationInHours, 
                            TotalApplicationInstances = userUsage.TotalApplicationInstances, 
                            TotalApplicationLaunches = userUsage.TotalApplicationLaunches
                        }).ToList();
                }

                Log.TraceMsg("Monitoring Service Method: query executed");
            }); 
            // This stays null when there was no typed response. A response with no rows gives an
            // empty list instead.
            return userApplicationUsageData;
        }

        /// <summary>
        /// Gets the user application usage summary
        /// </summary>
        /// <param name="startDate">The date from when the data should get collected</param>
        /// <param name="endDate">The date upto when the data should get collected</param>
        /// <param name="deliveryGroupsFilter">Delivery groups filter</param>
        /// <param name="appId">The application id</param>
        /// <param name="intervalInMin">The interval between reporting points which should be a multiple of 15 minutes</param>
        /// <returns>
        /// User Application usage summary
        /// </returns>
        public UserApplicationUsageSummary GetUserApplicationUsageSummary(DateTime startDate, DateTime? endDate, string deliveryGroupsFilter, string appId, int intervalInMin) 
        {
            UserApplicationUsageSummary userAppUsageSummaryData = null;
            this.CallMonitoringServiceMethod<ServiceOperationClient>(msClient => 
            {
                Log.TraceMsg("Executing Monitoring Service Method: {0}", "GetUserApplicationUsageSummary");
                // This is a direct service operation call, not a DataServiceQuery, so no request
                // URI is logged. Only endDate is nullable here, unlike the trend and usage calls.
                userAppUsageSummaryData = msClient.GetUserApplicationUsageSummary(startDate, endDate, deliveryGroupsFilter, appId, intervalInMin);
                Log.TraceMsg("Monitoring Service Method: query executed");
            });
            return userAppUsageSummaryData;
        }

        /// <summary>
        /// Calls the specific method in the monitoring service
        /// </summary>
        /// <typeparam name="T">The type of the Monitoring Service Method</typeparam>
        /// <param name="msMethod">The method</param>
        private void CallMonitoringServiceMethod<T>(Action<T> msMethod) where T : ServiceOperationClient
        {
            try
            {
                // DefaultCredentials is read when the request is sent. The delegate runs inside
                // the impersonation context, so the requests go out with the impersonated user's
                // identity.
                var dataServices = new DataTransferEntities(this.MethodsUri) { Credentials = CredentialCache.DefaultCredentials };
                var client = new ServiceOperationClient(dataServices);
                using (this.Impersonator.CreateContext())
                {
                    // The "as" cast gives null if T is a subclass of ServiceOperationClient. The
                    // client is always created as a plain ServiceOperationClient.
                    msMethod(client as T);
                }
            }
            catch (TimeoutException te)
            {
                Log.TraceErr("TimeoutException caught: {0}", te.Message);
                throw new Common.CommunicationException(te.Message, te, CommunicationErrorType.Timeout);
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                Log.TraceErr("CommunicationException caught: {0}", ce.Message);
                throw new Common.CommunicationException(ce.Message, ce);
            }
            catch (DataServiceQueryException dsqe)
            {
                this.IsFaulted = true;
                Log.TraceErr("DataServiceQueryException caught: message is: {0} ", dsqe.Message);
                // The wrapper's message is the fixed text "Monitoring Service". The service's own
                // message is kept only on the inner exception and in the trace log.
                throw new Common.CommunicationException("Monitoring Service", dsqe);
            }
            catch (DataServiceClientException dste)
            {
                this.IsFaulted = true;
                Log.TraceErr("DataServiceClientException caught: message is: {0} ", dste.Message);
                throw new Common.CommunicationException("Monitoring Service", dste);
            }
            catch (WebException ex)
            {
                this.IsFaulted = true;
                Log.TraceErr("System.Net.WebException caught: message is: {0} , status is: {1} ", ex.Message, ex.Status.ToString());
                // A WebException is mapped by its Status value so the caller can tell a timeout or
                // an unresolved name from other network faults.
                throw ConvertNetException(ex);
            }
            catch (ObjectDisposedException ode)
            {
                this.IsFaulted = true;
                Log.TraceErr("ObjectDisposedException caught: {0}", ode.Message);
                throw new Common.CommunicationException(ode.Message, ode);
            }
        }

        /// <summary>
        /// Converts the <see cref="System.Net.WebException"/> to appropriate one if required.
        /// </summary>
        /// <param name="ex">The web exception being thrown.</param>
        private static Exception ConvertNetException(WebException ex)
        {
            Exception convertedException;
            var exceptionStatus = ex.Status;
            switch (exceptionStatus)
            {
                case WebExceptionStatus.Timeout:
                    Log.TraceErr("System.Net.WebException.TimeoutException caught: {0}", ex.Message);
                    convertedException = new Common.CommunicationException(ex.Message, ex, CommunicationErrorType.Timeout);
                    break;
                    // host is unreachable, DNS name can't be resolved
                case WebExceptionStatus.NameResolutionFailure:
                case WebExceptionStatus.ProxyNameResolutionFailure:
                    Log.TraceErr("System.Net.WebException caught: {0}", ex.Message);
                    convertedException = new Common.CommunicationException(ex.Message, ex, CommunicationErrorType.DnsNotResolved);
                    break;
                default:
                    Log.TraceErr("System.Net.WebException caught: {0}", ex.Message);
                    convertedException = new Common.CommunicationException(ex.Message, ex, CommunicationErrorType.Unknown);
                    break;
            }

            // The exception is returned, not thrown, so callers must throw it themselves. That
            // keeps their throw statement as the throw site.
            return convertedException;
        }

        /// <summary>
        /// Calls the specific method in the monitoring data context
        /// </summary>
        /// <typeparam name="T">The type of the Monitoring Data Context</typeparam>
        /// <param name="msQuery">The query that has to be executed</param>
        private void CallMonitoringServiceData<T>(Action<T> msQuery) where T : DatabaseContext
        {
            try
            {
                var context = new DatabaseContext(this.DataUri);
                context.Credentials = CredentialCache.DefaultCredentials;
                using (this.Impersonator.CreateContext())
                {
                    // The delegate has to enumerate its query inside this block. Each query below
                    // copies its rows into a local collection for that reason, because deferred
                    // queries run only when enumerated.
                    msQuery(context as T);
                }
            }
            catch (TimeoutException te)
            {
                Log.TraceErr("TimeoutException caught: {0}", te.Message);
                throw new Common.CommunicationException(te.Message, te, CommunicationErrorType.Timeout);
            }
            catch (System.ServiceModel.CommunicationException ce)
            {
                Log.TraceErr("CommunicationException caught: {0}", ce.Message);
                throw new Common.CommunicationException(ce.Message, ce);
            }
            catch (DataServiceQueryException dsqe)
            {
                this.IsFaulted = true;
                Log.TraceErr("DataServiceQueryException caught: message is: {0} ", dsqe.Message);
                throw new Common.CommunicationException("Monitoring Service", dsqe);
            }
            catch (DataServiceClientException dste)
            {
                this.IsFaulted = true;
                Log.TraceErr("DataServiceClientException caught: message is: {0} ", dste.Message);
                throw new Common.CommunicationException("Monitoring Service", dste);
            }
            catch (WebException ex)
            {
                this.IsFaulted = true;
                Log.TraceErr("System.Net.WebException caught: message is: {0} , status is: {1} ", ex.Message, ex.Status.ToString());
                throw ConvertNetException(ex);
            }
            catch (ObjectDisposedException ode)
            {
                this.IsFaulted = true;
                Log.TraceErr("ObjectDisposedException caught: {0}", ode.Message);
                throw new Common.CommunicationException(ode.Message, ode);
            }
        }

        /// <summary>
        /// Gets the all machines which match with dynamic query input.
        /// </summary>
        /// <param name="dynamicQueryInput">Dynamic query input containing paging Keywords
        /// for dynamic linq.</param>
        /// <returns>List of Machine data</returns>
        public Collection<object> SearchMachines(DynamicQueryInput dynamicQueryInput)
        {
            Collection<object> machinesData = new Collection<object>();
            this.CallMonitoringServiceData<DatabaseContext>(context =>
                {
                    Log.TraceMsg("dynamicQueryInput \n Filter : {0} \n Select : {1} \n Orderby : {2} \n Skip : {3} \n Take : {4} \n", dynamicQueryInput.Filter, dynamicQueryInput.Select, dynamicQueryInput.Orderby, dynamicQueryInput.Skip, dynamicQueryInput.Take);
                    // The query applies Where, then OrderBy, then Select, then Skip and Take.
                    // Sorting before Select lets Orderby name entity fields that the projection
                    // leaves out. Paging comes last so it counts projected rows.
                    var query =
                        context.Machines.Where(dynamicQueryInput.Filter)
                        .OrderBy(dynamicQueryInput.Orderby)
                        .Select(dynamicQueryInput.Select)
                        .Skip(dynamicQueryInput.Skip)
                        .Take(dynamicQueryInput.Take);
                    // ToString on a data service query gives the request URI. Nothing is sent
                    // until the foreach.
                    Log.TraceMsg("Odata query executed : " + query.ToString());
                    foreach (var ordValue in query)
                    {
                        machinesData.Add(ordValue);
                    }

                    Log.TraceMsg("Total number of elements returned : " + machinesData.Count);
                });

            return machinesData;
        }

        /// <summary>
        /// Searches HostedApplicationNames with given ApplicationId.
        /// </summary>
        /// <param name="appId">AppId</param>
        /// <returns>Collection of hosted application Names.</returns>
        public IEnumerable<string> SearchHostedAppNameWithGivenId(string appId)
        {
            var hostedApplicationNames = new List<string>();
            this.CallMonitoringServiceData<DatabaseContext>(
                context =>
                {
                    // The application is looked up by its key; a malformed appId throws here.
                    var query =
                        context.Applications.Where(obj => obj.Id == new Guid(appId)).
                            Select(obj => obj.Name).
                            AsEnumerable().
                            Select(x => x).
                            Take(10);
                    Log.TraceMsg("Odata query executed : " + query.ToString());
                    foreach (var ordValue in query)
                    {
                        hostedApplicationNames.Add(ordValue);
                    }

                    Log.TraceMsg("Total number of elements returned : " + hostedApplicationNames.Count);
                });

            return hostedApplicationNames;
        }

        /// <summary>
        /// Gets all machines hosted in a given DeliveryGroup.
        /// </summary>
        /// <param name="deliveryGroupId">DeliveryGroup id.</param>
        /// <returns>List of machines.</returns>
        public Collection<Object> GetMachinesInDeliveryGroup(Guid deliveryGroupId)
        {
            Collection<object> machinesInDeliveryGroup = new Collection<object>();
            this.CallMonitoringServiceData<DatabaseContext>(
                context =>
                {
                    // Machines of the group in lifecycle state 0 or 1 (active or deleted).
                    int LifeCycleStateAct = (int)LifecycleState.Active;
                    int LifeCycleStateDel = (int)LifecycleState.Deleted;
                    IQueryable<Machine> query;
                    // Before Arthur the model has no machine role to filter on.
                    if (VersionUtil.IsVersionBelowArthur(Version))
                    {
                        query = context.Machines.Where(m => m.DesktopGroup.Id.Equals(deliveryGroupId) &&
                        (m.LifecycleState == LifeCycleStateAct || m.LifecycleState == LifeCycleStateDel));
                    }
                    else
                    {
                        query = context.Machines.Where(m => m.DesktopGroup.Id.Equals(deliveryGroupId) && m.MachineRole == (int)MachineRole.Vda &&
                        (m.LifecycleState == LifeCycleStateAct || m.LifecycleState == LifeCycleStateDel));
                    }

                    Log.TraceMsg("Odata query executed : " + query.ToString());
                    foreach (var ordValue in query)
                    {
                        machinesInDeliveryGroup.Add(ordValue);
                    }

                    Log.TraceMsg("Total number of elements returned : " + machinesInDeliveryGroup.Count);
                });

            return machinesInDeliveryGroup;
        }

        /// <summary>
        /// Searches historical sessions as per input conditions.
        /// </summary>
        /// <param name="userSid">User SID</param>
        /// <param name="deliveryGroupId">Delivery group name</param>
        /// <param name="startDate">Start date to consider</param>
        /// <param name="endDate">End date to consider</param>
        /// <param name="offset">Offset</param>
        /// <param name="limit">Limit</param>
        /// <param name="sortField">Sort Field</param>
        /// <param name="isAscending">Ascending</param>
        /// <returns>Collection of Historical sessions</returns>
        public Collection<HistoricalSession> SearchHistoricalSessions(string userSid, string deliveryGroupId, DateTime startDate, DateTime endDate, int offset, int limit, string sortField, bool isAscending)
        {
            Collection<HistoricalSession> sessionsData = new Collection<HistoricalSession>();
            // A null id means Guid.Empty. A non-null id that is not a valid Guid throws
            // FormatException here, before any service call and outside the exception mapping.
            Guid deliveryGroupGuid = deliveryGroupId != null ? new Guid(deliveryGroupId) : Guid.Empty;

            this.CallMonitoringServiceData<DatabaseContext>(
                context =>
                {
                    // The trailing null fills the last operation parameter. Paging and sorting are
                    // done by the service through offset, limit, sortField and isAscending.
                    var query = context.SearchHistoricalSessions(userSid, deliveryGroupGuid, startDate, endDate, offset, limit, sortField, isAscending, null);
                    Log.TraceMsg("Odata query executed : " + query.ToString());
                    foreach (var ordValue in query)
                    {
                        sessionsData.Add(ordValue);
                    }

                    Log.TraceMsg("Total number of elements returned : " + sessionsData.Count);
                });

            return sessionsData;
        }

        /// <summary>
        /// GetNumberOfMatchingHistoricalSessions
        /// </summary>
        /// <param name="userSid">User Sid</param>
        /// <param name="deliveryGroupId">deliveryGroupId</param>
        /// <param name="startDate">startDate</param>
        /// <param name="endDate">Static endDate</param>
        /// <returns>Number of matching historical sessions.</returns>
        public int GetNumberOfMatchingHistoricalSessions(string userSid, string deliveryGroupId, DateTime startDate, DateTime endDate)
        {
            int count = 0;
            Guid deliveryGroupGuid = deliveryGroupId != null ? new Guid(deliveryGroupId) : Guid.Empty;

            this.CallMonitoringServiceData<DatabaseContext>(
                context =>
                {
                    // A count operation returns a sequence, and First() takes its single row. With
                    // no row, First() throws unwrapped.
                    count = context.CountHistoricalSessions(userSid, deliveryGroupGuid, startDate, endDate).First().Count;
                    Log.TraceMsg("Number of elements returned : " + count);
                });

            return count;
        }

        /// <summary>
        /// Searches historical connection failures as per input conditions.
        /// </summary>
        /// <param name="userSid">User SID</param>
        /// <param name="deliveryGroupId">Delivery group name</param>
        /// <param name="startDate">Start date to consider</param>
        /// <param name="endDate">End date to consider</param>
        /// <param name="failureType">Failure type</param>
        /// <param name="machineType">Machine type</param>
        /// <param name="offset">Offset</param>
        /// <param name="limit">Limit</param>
        /// <param name="sortField">Sort Field</param>
        /// <param name="isAscending">Ascending</param>
        /// <returns>Collection of Historical connection failures</returns>
        public Collection<HistoricalConnectionFailure> SearchHistoricalConnectionFailures(string userSid, string deliveryGroupId, DateTime startDate, DateTime endDate, string failureType, string machineType, int offset, int limit, string sortField, bool isAscending)
        {
            Collection<HistoricalConnectionFailure> connectionsData = new Collection<HistoricalConnectionFailure>();
            Guid deliveryGroupGuid = deliveryGroupId != null ? new Guid(deliveryGroupId) : Guid.Empty;

            // Zero means no machine type filter. "RDS" maps to MultiSession and "VDI" maps to
            // SingleSession. The comparison is ordinal and case-sensitive, so "rds" also stays 0.
            int iMachineType = 0;
            if (machineType != null)
            {
                if (machineType.Equals("RDS"))
                {
                    iMachineType = Convert.ToInt32(SessionSupportCode.MultiSession);
                }
                else if (machineType.Equals("VDI"))
                {
                    iMachineType = Convert.ToInt32(SessionSupportCode.SingleSession);
                }
                else
                {
                    // machineType is not used after this point. The value that reaches the query
                    // is iMachineType.
                    machineType = null;
                }
            }

            this.CallMonitoringServiceData<DatabaseContext>(
                context =>
                {
                    // The fifth argument is passed as null, and failureType is passed through as
                    // given.
                    var query = context.SearchHistoricalConnectionFailures(userSid, deliveryGroupGuid, startDate, endDate, null, failureType, iMachineType, offset, limit, sortField, isAscending, null);
                    Log.TraceMsg("Odata query executed : " + query.ToString());
                    foreach (var ordValue in query)
                    {
                        connectionsData.Add(ordValue);
                    }

                    Log.TraceMsg("Total number of elements returned : " + connectionsData.Count);
                });

            return connectionsData;
        }

        /// <summary>
        /// Gets number of historical connection failures as per input conditions.
        /// </summary>
        /// <param name="userSid">User SID</param>
        /// <param name="deliveryGroupId">Delivery group name</param>
        /// <param name="startDate">Start date to consider</param>
        /// <param name="endDate">End date to consider</param>
        /// <param name="failureType">Failure type</param>
        /// <param name="machineType">Machine type</param>
        /// <returns>Number of historical connection failures.</returns>
        public int GetNumberOfMatchingHistoricalConnectionFailures(string userSid, string deliveryGroupId, DateTime startDate, DateTime endDate, string failureType, string machineType)
        {
            int count = 0;
            Guid deliveryGroupGuid = deliveryGroupId != null ? new Guid(deliveryGroupId) : Guid.Empty;

            int iMachineType = 0;
            if (machineType != null)
            {
                if (machineType.Equals("RDS"))
                {
                    iMachineType = Convert.ToInt32(SessionSupportCode.MultiSession);
                }
                else if (machineType.Equals("VDI"))
                {
                    iMachineType = Convert.ToInt32(SessionSupportCode.SingleSession);
                }
                else
                {
                    machineType = null;
                }
            }

            this.CallMonitoringServiceData<DatabaseContext>(
                context =>
                {
                    // The arguments match the search call apart from paging and sorting, so the
                    // count should match the full set of rows that search pages through.
                    count =
                        context.CountHistoricalConnectionFailures(
                            userSid,
                            deliveryGroupGuid,
                            startDate,
                            endDate,
                            null,
                            failureType,
                            iMachineType)
                            .First()
                            .Count;
                    Log.TraceMsg("Number of elements returned : " + count);
                });

            return count;
        }
        
        /// <summary>
        /// Searches historical machine failures as per input conditions.
        /// </summary>
        /// <param name="machineId">Machine Id</param>
        /// <param name="deliveryGroupId">Delivery group name</param>
        /// <param name="startDate">Start date to consider</param>
        /// <param name="endDate">End date to consider</param>
        /// <param name="failureType">Failure type</param>
        /// <param name="machineType">Machine type</param>
        /// <param name="offset">Offset</param>
        /// <param name="limit">Limit</param>
        /// <param name="sortField">Sort Field</param>
        /// <param name="isAscending">Ascending</param>
        /// <returns>Collection of Historical machine failures</returns>
        public Collection<HistoricalMachineFailure> SearchHistoricalMachineFailures(string machineId, string deliveryGroupId, DateTime startDate, DateTime endDate, string failureType, string machineType, int offset, int limit, string sortField, bool isAscending)
        {
            Collection<HistoricalMachineFailure> machineFailuressData = new Collection<HistoricalMachineFailure>();
            Guid deliveryGroupGuid = deliveryGroupId != null ? new Guid(deliveryGroupId) : Guid.Empty;

            int iMachineType = 0;
            if (machineType != null)
            {
                if (machineType.Equals("RDS"))
                {
                    iMachineType = Convert.ToInt32(SessionSupportCode.MultiSession);
                }
                else if (machineType.Equals("VDI"))
                {
                    iMachineType = Convert.ToInt32(SessionSupportCode.SingleSession);
                }
                else
                {
                    machineType = null;
                }
            }

            this.CallMonitoringServiceData<DatabaseContext>(
                context =>
                {
                    // The two zeros are passed at the second and third parameter positions of the
                    // operation. The same values are used in the matching count call.
                    var query = context.SearchHistoricalMachineFailures(machineId, 0, 0, deliveryGroupGuid, startDate, endDate, failureType, iMachineType, offset, limit, sortField, isAscending, null);
                    Log.TraceMsg("Odata query executed : " + query.ToString());
                    foreach (var ordValue in query)
                    {
                        machineFailuressData.Add(ordValue);
                    }

                    Log.TraceMsg("Total number of elements returned : " + machineFailuressData.Count);
                });

            return machineFailuressData;
        }
        
        /// <summary>
        /// Gets number of historical machine failures as per input conditions.
        /// </summary>
        /// <param name="machineId">Machine Id</param>
        /// <param name="deliveryGroupId">Delivery group name</param>
        /// <param name="startDate">Start date to consider</param>
        /// <param name="endDate">End date to consider</param>
        /// <param name="failureType">Failure type</param>
        /// <param name="machineType">Machine type</param>
        /// <returns>Number of historical machine failures.</returns>
        public int GetNumberOfMatchingHistoricalMachineFailures(string machineId, string deliveryGroupId, DateTime startDate, DateTime endDate, string failureType, string machineType)
        {
            int count = 0;
            Guid deliveryGroupGuid = deliveryGroupId != null ? new Guid(deliveryGroupId) : Guid.Empty;

            int iMachineType = 0;
            // Unknown machine types leave iMachineType at 0, the same as in the search method.
            if (machineType != null)
            {
                if (machineType.Equals("RDS"))
                {
                    iMachineType = Convert.ToInt32(SessionSupportCode.MultiSession);
                }
                else if (machineType.Equals("VDI"))
                {
                    iMachineType = Convert.ToInt32(SessionSupportCode.SingleSession);
                }
            }

            this.CallMonitoringServiceData<DatabaseContext>(
                context =>
                {
                    count =
                        context.CountHistoricalMachineFailures(
                            machineId,
                            0,
                            0,
                            deliveryGroupGuid,
                            startDate,
                            endDate,
                            failureType,
                            iMachineType)
                            .First()
                            .Count;
                    Log.TraceMsg("Number of elements returned : " + count);
                });

            return count;
        }

        /// <summary>
        /// Searches historical site machines as per input conditions.
        /// </summary>
        /// <param name="sessionSupportFilter">Session support filter</param>
        /// <param name="token">Matching token</param>
        /// <param name="limit">Limit</param>
        /// <returns>Collection of historical site machines</returns>
        public Collection<HistoricalMachine> SearchSiteMachines(int sessionSupportFilter, string token, int limit) 
        {
            // This stays null if the delegate throws. The operation's result is returned as it is,
            // without copying.
            Collection<HistoricalMachine> machineNames = null;

            this.CallMonitoringServiceData<DatabaseContext>(
                context =>
                {
                    // Count is read right away. A null result here would throw
                    // NullReferenceException, which is not one of the mapped types.
                    machineNames = context.SearchSiteMachines(sessionSupportFilter, token, 0, 0, 0, limit);
                    Log.TraceMsg("Total number of elements returned : " + machineNames.Count);
                });

            return machineNames;
        }

        /// <summary>
        /// Get the exit_code of latest connection matching with machineSid and userSid
        /// </summary>
        /// <param name="userSid">User SID</param>
        /// <param name="machineSid">The machine sid</param>
        /// <param name="deliveryGroupName">Desktop group Name</param>
        /// <returns>Anonymous object containing exitcode</returns>
        public object GetLatestSessionInfo(string userSid, string machineSid, string deliveryGroupName)
        {
            object sessionInfo = null;
            DynamicQueryInput dynamicQueryInput = new DynamicQueryInput();
            object[] filterValues;
            // With no machine SID, the filter leaves out the machine clause and matches the user's
            // connections on any machine in the group. All values are bound as @0..@2 parameters.
            if (!string.IsNullOrEmpty(machineSid))
            {
                dynamicQueryInput.Filter = "Session.Machine.DesktopGroup.Name == @0 and Session.User.Sid == @1 and Session.Machine.Sid == @2";
                filterValues = new object[] { deliveryGroupName, userSid, machineSid };
            }
            else
            {
                dynamicQueryInput.Filter = "Session.Machine.DesktopGroup.Name == @0 and Session.User.Sid == @1";
                filterValues = new object[] { deliveryGroupName, userSid };
            }

            // ExitCode is null when the connection has no Session. Int32? keeps the projected type
            // nullable so the conditional can type-check in dynamic LINQ.
            dynamicQueryInput.Select = string.Format(CultureInfo.CurrentCulture, "New((Session != null ? Int32?(Session.ExitCode) : null) as ExitCode, LogOnStartDate as LogOnStartDate, ClientAddress as ClientAddress)");
            dynamicQueryInput.Skip = 0;
            dynamicQueryInput.Take = 1;
            // Sorting by LogOnStartDate descending with Take(1) selects the most recent logon.
            dynamicQueryInput.Orderby = string.Format(CultureInfo.CurrentCulture, "LogOnStartDate desc");

            this.CallMonitoringServiceData<DatabaseContext>(
                context =>
                {
                    Log.TraceMsg("dynamicQueryInput \n Filter : {0} \n Select : {1} \n Orderby : {2} \n Skip : {3} \n Take : {4} \n", dynamicQueryInput.Filter, dynamicQueryInput.Select, dynamicQueryInput.Orderby, dynamicQueryInput.Skip, dynamicQueryInput.Take);
                    var query =
                        context.Connections.Where(dynamicQueryInput.Filter, filterValues)
                        .OrderBy(dynamicQueryInput.Orderby)
                        .Select(dynamicQueryInput.Select)
                        .Skip(dynamicQueryInput.Skip)
                        .Take(dynamicQueryInput.Take);
                    Log.TraceMsg("Odata query executed : " + query.ToString());
                    foreach (var ordValue in query)
                    {
                        // Only the first row is needed, and Take(1) already limits the request to
                        // one row.
                        sessionInfo = ordValue;
                        break;
                    }

                    Log.TraceMsg("Last connection data " + (sessionInfo == null ? "unavailable" : "Available") + ".");
                });

            return sessionInfo;
        }

        /// <summary>
        /// Gets the number of machines that match with dynamic query input.
        /// </summary>
        /// <param name="dynamicQueryInput">Dynamic query input containing filter
        /// for dynamic linq.</param>
        /// <returns>Number of machines matching.</returns>
        public int GetNumberOfMatchingMachines(DynamicQueryInput dynamicQueryInput)
        {
            int count = 0;
            this.CallMonitoringServiceData<DatabaseContext>(
                context =>
                {
                    Log.TraceMsg("dynamicQueryInput \n Filter : {0} \n", dynamicQueryInput.Filter);
                    count =
                        context.Machines.Where(dynamicQueryInput.Filter)
                        .Count();
                    Log.TraceMsg("Total number of elements returned : " + count);
                });

            return count;
        }
   }
}
