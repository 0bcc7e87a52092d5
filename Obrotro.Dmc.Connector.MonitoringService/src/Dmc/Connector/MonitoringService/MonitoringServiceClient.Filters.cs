///  Obrotro.Dmc.Connector.MonitoringService.MonitoringServiceClient
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Dynamic.Core;
using Obrotro.Monitoring.Repository.Data;
using Obrotro.Monitoring.Repository.Enums;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Common;

namespace Obrotro.Dmc.Connector.MonitoringService
{	
	/// <summary>
	/// Renvarel client to call data, event and method functions in monitoring service
	/// </summary>
	internal partial class MonitoringServiceClient : IMonitorODataClient
	{
		#region Properties
        /// <summary>
        /// Runs read-only queries against the monitoring service's DatabaseContext for sessions,
        /// connections, machines, hotfix logs, delivery groups and applications. Each query method
        /// creates an empty result holder and passes a callback to CallMonitoringServiceData.
        /// Inside the callback it builds a LINQ query over one entity set, logs it, enumerates it
        /// and copies the rows into the holder, which is then returned. Methods taking a
        /// DynamicQueryInput use System.Linq.Dynamic.Core to parse its Filter, Orderby and Select
        /// strings at runtime, so rows come back as untyped objects, while the other methods use
        /// fixed lambdas. The count methods pair with the search methods by applying the same
        /// Filter without ordering, projection or paging.
        /// </summary>
        public Uri MethodsUri { get; set; }
        public Uri DataUri { get; set; }
        public Version Version { get; set; }
        public bool IsFaulted { get; set; }
        public IUserImpersonator Impersonator { get; set; }
		#endregion

        #region Method Requested From Monitor Data Client

        #region SearchSessions

        /// <summary>
        /// Returns one page of sessions. The Filter picks the rows, Orderby sorts them, Select
        /// shapes each returned object, and Skip and Take cut out the page.
        /// </summary>
        public Collection<object> SearchSessions(DynamicQueryInput dynamicQueryInput)
        {
            // Created outside the callback so the rows collected inside it outlive the lambda. If
            // the callback never runs, the caller gets this empty collection, not null.
            var sessionsData = new Collection<object>();
            this.CallMonitoringServiceData<DatabaseContext>(context =>
            {
                Log.TraceMsg("dynamicQueryInput \n Filter : {0} \n Select : {1} \n Orderby : {2} \n Skip : {3} \n Take : {4} \n",
                    dynamicQueryInput.Filter,
                    dynamicQueryInput.Select,
                    dynamicQueryInput.Orderby,
                    dynamicQueryInput.Skip,
                    dynamicQueryInput.Take);

                // The order matters. Where and OrderBy run before Select, so their strings name
                // entity properties rather than projected members. Ordering comes before Skip and
                // Take so that consecutive pages do not overlap or skip rows.
                var query =
                context.Sessions
                .Where(dynamicQueryInput.Filter)
                .OrderBy(dynamicQueryInput.Orderby)
                .Select(dynamicQueryInput.Select)
                .Skip(dynamicQueryInput.Skip)
                .Take(dynamicQueryInput.Take);

                // Building and printing the query does not execute it. The database is only read
                // when the foreach below enumerates it.
                Log.TraceMsg("Odata query executed : " + query.ToString());

                // Each item has whatever shape the Select string produced, so the collection holds
                // untyped objects.
                foreach (var item in query)
                {
                    sessionsData.Add(item);
                }

                Log.TraceMsg("Total number of elements returned : " + sessionsData.Count);
            });

            return sessionsData;
        }

        /// <summary>
        /// Gives the paging total that goes with SearchSessions, because only Filter is applied.
        /// For example, with 45 matching sessions and Skip 40, Take 10, SearchSessions returns 5
        /// rows while this returns 45.
        /// </summary>
        public int GetNumberOfMatchingSessions(DynamicQueryInput dynamicQueryInput)
        {
            var count = 0;
            this.CallMonitoringServiceData<DatabaseContext>(context =>
            {
                Log.TraceMsg("dynamicQueryInput \n Filter : {0} \n",
                dynamicQueryInput.Filter);

                var query =
                context.Sessions
                .Where(dynamicQueryInput.Filter);

                // Count executes the filtered query here, inside the callback, and the result is
                // captured in the outer local that the method returns.
                count = query.Count();
                Log.TraceMsg("Total number of elements returned : " + count);
            });

            return count;
        }

        #endregion

        #region SearchConnections

        /// <summary>
        /// Same pipeline as SearchSessions, run over Connections instead of Sessions, so the same
        /// Filter, Orderby and Select rules apply to connection properties.
        /// </summary>
        public Collection<object> SearchConnections(DynamicQueryInput dynamicQueryInput)
        {
            var connectionsData = new Collection<object>();
            this.CallMonitoringServiceData<DatabaseContext>(context =>
            {
                Log.TraceMsg("dynamicQueryInput \n Filter : {0} \n Select : {1} \n Orderby : {2} \n Skip : {3} \n Take : {4} \n",
                    dynamicQueryInput.Filter,
                    dynamicQueryInput.Select,
                    dynamicQueryInput.Orderby,
                    dynamicQueryInput.Skip,
                    dynamicQueryInput.Take);

                var query =
                context.Connections
                .Where(dynamicQueryInput.Filter)
                .OrderBy(dynamicQueryInput.Orderby)
                .Select(dynamicQueryInput.Select)
                .Skip(dynamicQueryInput.Skip)
                .Take(dynamicQueryInput.Take);

                Log.TraceMsg("Odata query executed : " + query.ToString());

                foreach (var item in query)
                {
                    connectionsData.Add(item);
                }

                Log.TraceMsg("Total number of elements returned : " + connectionsData.Count);
            });

            return connectionsData;
        }

        /// <summary>
        /// Paging total for SearchConnections. Orderby, Select, Skip and Take are not used, so
        /// every connection matching Filter is counted.
        /// </summary>
        public int GetNumberOfMatchingConnections(DynamicQueryInput dynamicQueryInput)
        {
            var count = 0;
            this.CallMonitoringServiceData<DatabaseContext>(context =>
            {
                Log.TraceMsg("dynamicQueryInput \n Filter : {0} \n",
                dynamicQueryInput.Filter);

                var query =
                context.Connections
                .Where(dynamicQueryInput.Filter);

                count = query.Count();
                Log.TraceMsg("Total number of elements returned : " + count);
            });

            return count;
        }

        #endregion

        #region GetMachineSidsFromMachines

        /// <summary>
        /// Returns every machine matching Filter, with no ordering or paging. The Select string
        /// decides which value or values each returned item carries.
        /// </summary>
        public Collection<object> GetMachineSidsFromMachines(DynamicQueryInput dynamicQueryInput)
        {
            var machinesSids = new Collection<object>();
            this.CallMonitoringServiceData<DatabaseContext>(context =>
            {
                Log.TraceMsg("dynamicQueryInput \n Filter : {0} \n Select : {1}",
                    dynamicQueryInput.Filter,
                    dynamicQueryInput.Select,
                    dynamicQueryInput.Orderby,
                    dynamicQueryInput.Skip,
                    dynamicQueryInput.Take);

                // Without Skip or Take, the result size is bounded only by the filter.
                var query =
                context.Machines
                .Where(dynamicQueryInput.Filter)
                .Select(dynamicQueryInput.Select);

                Log.TraceMsg("Odata query executed : " + query.ToString());

                foreach (var item in query)
                {
                    machinesSids.Add(item);
				}

                Log.TraceMsg("Total number of elements returned : " + machinesSids.Count);
            });

			return machinesSids;
        }

        #endregion

        #region GetMachineSidsFromConnections

        /// <summary>
        /// Reads machine-related values from the Connections set rather than Machines. The Filter
        /// is evaluated against connection properties and the Select against a connection row.
        /// </summary>
        public Collection<object> GetMachineSidsFromConnections(DynamicQueryInput dynamicQueryInput)
        {
            var machineSids = new Collection<object>();
            this.CallMonitoringServiceData<DatabaseContext>(context =>
            {
                Log.TraceMsg("dynamicQueryInput \n Filter : {0} \n Select : {1} \n",
                    dynamicQueryInput.Filter,
                    dynamicQueryInput.Select,
                    dynamicQueryInput.Orderby,
                    dynamicQueryInput.Skip,
                    dynamicQueryInput.Take);

                var query =
                context.Connections
                .Where(dynamicQueryInput.Filter)
                .Select(dynamicQueryInput.Select);

                Log.TraceMsg("Odata query executed : " + query.ToString());

                foreach (var item in query)
                {
                    machineSids.Add(item);
                }

                Log.TraceMsg("Total number of elements returned : " + machineSids.Count);
            });

            return machineSids;
        }

        #endregion

        #region GetSessionKeysFromSessions

        /// <summary>
        /// Unordered, unpaged projection over Sessions. Every session matching Filter contributes
        /// one item shaped by Select.
        /// </summary>
        public Collection<object> GetSessionKeysFromSessions(DynamicQueryInput dynamicQueryInput)
        {
            var sessionKeys = new Collection<object>();
            this.CallMonitoringServiceData<DatabaseContext>(context =>
            {
                Log.TraceMsg("dynamicQueryInput \n Filter : {0} \n Select : {1} \n",
                    dynamicQueryInput.Filter,
                    dynamicQueryInput.Select,
                    dynamicQueryInput.Orderby,
                    dynamicQueryInput.Skip,
                    dynamicQueryInput.Take);

                var query =
                context.Sessions
                .Where(dynamicQueryInput.Filter)
                .Select(dynamicQueryInput.Select);

                Log.TraceMsg("Odata query executed : " + query.ToString());

                foreach (var item in query)
                {
                    sessionKeys.Add(item);
                }

                Log.TraceMsg("Total number of elements returned : " + sessionKeys.Count);
            });

            return sessionKeys;
        }
        #endregion

        #region GetSessionKeysFromConnections

        /// <summary>
        /// Same as GetSessionKeysFromSessions but evaluated against Connections, so one item is
        /// returned per matching connection. The same value can therefore appear more than once if
        /// several connections yield it.
        /// </summary>
        public Collection<object> GetSessionKeysFromConnections(DynamicQueryInput dynamicQueryInput)
        {
            var sessionKeys = new Collection<object>();
            this.CallMonitoringServiceData<DatabaseContext>(context =>
            {
                Log.TraceMsg("dynamicQueryInput \n Filter : {0} \n Select : {1} \n",
                    dynamicQueryInput.Filter,
                    dynamicQueryInput.Select,
                    dynamicQueryInput.Orderby,
                    dynamicQueryInput.Skip,
                    dynamicQueryInput.Take);

                var query =
                context.Connections
                .Where(dynamicQueryInput.Filter)
                .Select(dynamicQueryInput.Select);

                Log.TraceMsg("Odata query executed : " + query.ToString());

                foreach (var item in query)
                {
                    sessionKeys.Add(item);
                }

                Log.TraceMsg("Total number of elements returned : " + sessionKeys.Count);
            });

            return sessionKeys;
        }
        #endregion

        #region GetMachineHotfixesData

        /// <summary>
        /// Returns hotfix log rows matching Filter, sorted by Orderby and shaped by Select. No Skip
        /// or Take is applied, so all matches are returned.
        /// </summary>
        public Collection<object> GetMachineHotfixesData(DynamicQueryInput dynamicQueryInput)
        {
            var hotfixes = new Collection<object>();
            this.CallMonitoringServiceData<DatabaseContext>(context =>
            {
                Log.TraceMsg("dynamicQueryInput \n Filter : {0} \n Select : {1} \n Orderby : {2}  \n Take : {3} \n",
                    dynamicQueryInput.Filter,
                    dynamicQueryInput.Select,
                    dynamicQueryInput.Orderby,
                    dynamicQueryInput.Take);

                var query =
                    context.MachineHotfixLogs
                          .Where(dynamicQueryInput.Filter)
                          .OrderBy(dynamicQueryInput.Orderby)
                          .Select(dynamicQueryInput.Select);

                Log.TraceMsg("Odata query executed : " + query.ToString());

                // Materialises the whole query in one call and replaces the empty collection
                // created above. When the callback runs, the method returns this new collection.
                hotfixes = new Collection<object>(query.Cast<object>().ToList());
                Log.TraceMsg("Total number of elements returned : " + hotfixes.Count);
            });
            return hotfixes;
        }

        #endregion

        #region GetAllDeliveryGroups
        /// <summary>
        /// Takes no input. Returns every desktop group that has a name, sorted by name, as whole
        /// entity objects rather than projections.
        /// </summary>
        public Collection<object> GetAllDeliveryGroups()
        {
            var deliveryGroups = new Collection<object>();
            this.CallMonitoringServiceData<DatabaseContext>(context =>
            {

                var query = context.DesktopGroups.Where(obj => obj.Name != null).OrderBy(obj => obj.Name);

                Log.TraceMsg("Odata query executed : " + query.ToString());

                foreach (var item in query)
                {
                    deliveryGroups.Add(item);
                }

                Log.TraceMsg("Total number of elements returned : " + deliveryGroups.Count);
            });
            return deliveryGroups;
        }
        #endregion

        #region GetDeliveryGroupsHostingGivenAppId
		
        /// <summary>
        /// appId must be a Guid string. The conversion happens inside the callback, so a null or
        /// malformed value makes the Guid constructor throw there, before any query is built.
        /// </summary>
        public IEnumerable<object> GetDeliveryGroupsHostingGivenAppId(string appId)
        {
            var deliveryGroups = new List<object>();         
            this.CallMonitoringServiceData<DatabaseContext>(context =>
            {
                Guid appGuid = new Guid(appId);
                // Navigates from the one matching application to its desktop groups through
                // SelectMany. It drops groups without a name and groups whose DeliveryType equals
                // DesktopKind.Private, then keeps only Id and Name in an anonymous object.
                var query = context.Applications.Where(app => app.Id == appGuid).SelectMany(app => app.DesktopGroups).Where(obj => obj.Name != null && obj.DeliveryType != (int)DesktopKind.Private).Select(obj => new { obj.Id, obj.Name });
                Log.TraceMsg("Odata query executed : " + query.ToString());               

                foreach (var item in query)
                {
                    deliveryGroups.Add(item);
                }

                Log.TraceMsg("Total number of elements returned : " + deliveryGroups.Count);
            });
           
            // The list is wrapped in a Collection, although the declared return type is
            // IEnumerable<object>.
            return new Collection<object>(deliveryGroups);
        }        

        #endregion

        #region SearchHostedApps

        /// <summary>
        /// Prefix search on application names. For example, the token "Off" matches "Office" but
        /// not "MyOffice". Each result carries Id, Name and AdminFolder.
        /// </summary>
        public IEnumerable<object> SearchHostedApps(string token)
        {
            var hostedApplications = new List<object>();
            
            this.CallMonitoringServiceData<DatabaseContext>(context =>
            {
                // The null check keeps applications without a name out of the result before
                // StartsWith is applied.
                var query = context.Applications.Where(obj => obj.Name != null && obj.Name.StartsWith(token)).Select(obj => new { obj.Id, obj.Name, obj.AdminFolder });
                Log.TraceMsg("Odata query executed : " + query.ToString());               

                foreach (var item in query)
                {
                    hostedApplications.Add(item);
                }

                Log.TraceMsg("Total number of elements returned : " + hostedApplications.Count);
            });

            return new Collection<object>(hostedApplications);
        }       
		#endregion SearchHostedApps

        #region GetAllApplications
        /// <summary>
        /// Returns only application names, as strings, sorted ascending. Unlike the delivery group
        /// queries, there is no null-name filter, so an application stored without a name
        /// contributes a null entry.
        /// </summary>
        public Collection<object> GetAllApplications()
        {
            var hostedApplicationNames = new List<object>();
            this.CallMonitoringServiceData<DatabaseContext>(context =>
            {
                // Select runs before OrderBy, so the OrderBy lambda receives the name string
                // itself and sorts by it.
                var query = context.Applications.Select(obj => obj.Name).OrderBy(obj => obj);
               
                Log.TraceMsg("Odata query executed : " + query.ToString());

                foreach (var appName in query)
                {
                    hostedApplicationNames.Add(appName);
                }

                Log.TraceMsg("Total number of elements returned : " + hostedApplicationNames.Count);
            });

            return new Collection<object>(hostedApplicationNames);
        }
        #endregion

        #endregion
    }
}
