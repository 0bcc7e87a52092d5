/*
 * Reads host, session, application-name, machine and historical-session records from a monitoring
 * data context and appends them to collections the caller passes by ref. For hosts and sessions,
 * paging and sort settings are first written through HostDataAccess.GetHostInfo() or
 * SessionDataAccess.GetSessionInfo(), and only then is a new DatabaseContext created and one of
 * its sets handed to ODataClient. Session and machine lookups choose a different query when
 * Version is below Arthur. Results are added to what the collections already hold; nothing is
 * cleared.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Services.Client;
using System.Linq;
using Obrotro.RenvarelProxy.DataAccessLayer;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Monitoring.Repository.Data;

namespace Obrotro.Renvarel.Connector.MonitoringService
{    
    /// <summary>
    /// MonitorODataClient implementaion using MonitoringService
    /// </summary>
    internal partial class MonitoringServiceClient : IMonitorODataClient
    {
        /// <summary>
        /// Use monitorservice to get host information
        /// </summary>
        public void GetHostInfo(int offset, int limit, string sortField, bool isAscending,
            ref Collection<object> hostsCollection)
        {
            HostDataAccess.GetHostInfo().Offset = offset;
            HostDataAccess.GetHostInfo().Limit = limit;
            HostDataAccess.GetHostInfo().SortField = sortField;
            // The caller's flag is inverted, so isAscending true gives IsDescending false and
            // false gives true.
            HostDataAccess.GetHostInfo().IsDescending = !isAscending;
            // The paging and sort values above are set before the context is created and its Hosts
            // set is passed on, so they are already in place at that point.
            DatabaseContext context = new DatabaseContext();
            ODataClient.PopulateHostInfo(context.Hosts, ref hostsCollection);
        }

        /// <summary>
        /// Use monitorservice to get session information
        /// </summary>
        public void GetSessionInfo(int offset, int limit, string sortField, bool isAscending,
            ref Collection<object> sessionsCollection)
        {
            SessionDataAccess.GetSessionInfo().Offset = offset;
            SessionDataAccess.GetSessionInfo().Limit = limit;
            SessionDataAccess.GetSessionInfo().SortField = sortField;
            SessionDataAccess.GetSessionInfo().IsDescending = !isAscending;
            // As with hosts, paging and sort values are set before the context is created, and the
            // Version check below only chooses which session set is passed on.
            DatabaseContext context = new DatabaseContext();
                
            // Use either latest user session or all session for target FMA
            if (VersionUtil.IsVersionBelowArthur(Version))
            {
                ODataClient.PopulateSessionInfo(context.CurrentLogonUserSessions, ref sessionsCollection);
            }
            else
            {
                ODataClient.PopulateSessionInfo(context.UserSessions, ref sessionsCollection);
            }
        }

        /// <summary>
        /// This function is used to get available application names using monitoring service
        /// </summary>
        public void GetAvailableApplicationNames(string appId, ref List<string> hostedApplicationNames)
        {
            DatabaseContext context = new DatabaseContext();

            //query to get the names of the application
            var query = context.Applications
                .Where(obj => obj.Id == new Guid(appId))
                .Select(obj => obj.Name);

            Log.TraceMsg("Odata query executed : " + query);
            // The query runs when it is enumerated here, and an appId that is not a valid GUID
            // string makes the Guid constructor throw, so no names are added.
            foreach (string hostedApplicationName in query)
            {
                hostedApplicationNames.Add(hostedApplicationName);
            }
            // The count covers the whole list, including any names it held before this call,
            // because items are only appended.
            Log.TraceMsg("Total number of elements returned : " + hostedApplicationNames.Count);
        }

        /// <summary>
        /// This function is used to get all machines in desktopGroup using monitoring service
        /// </summary>
        public void GetAllMachinesInDeliveryGroup(Guid deliveryGroupId, ref Collection<object> machinesInDeliveryGroup)
        {
            int LifeCycleStateAct = 0;
            // Both queries below keep only machines whose LifecycleState equals one of these two
            // values.
            int LifeCycleStateDel = 1;
                DatabaseContext context = new DatabaseContext();
                IQueryable<Machine> query;
                // This query is difference between Arthur or post Arthur since Arthur does not have Machine role.
                if (VersionUtil.IsVersionBelowArthur(Version))
                {
                    query = context.Machines.Where(m => m.DesktopGroup.Id.Equals(deliveryGroupId) && 
                    (m.LifecycleState==LifeCycleStateAct || m.LifecycleState == LifeCycleStateDel));
                }
                else
                {
                    // This branch also requires MachineRole to equal 0, while the other branch has
                    // no role filter.
                    query = context.Machines.Where(m => m.DesktopGroup.Id.Equals(deliveryGroupId) && m.MachineRole == 0 && 
                    (m.LifecycleState == LifeCycleStateAct || m.LifecycleState == LifeCycleStateDel));
                }

                Log.TraceMsg("Odata query executed : " + query);

                foreach (var obj in query)
                {
                    machinesInDeliveryGroup.Add(obj);
                }

                // As above, this count includes any items the collection held before the call.
                Log.TraceMsg("Total number of elements returned : " + machinesInDeliveryGroup.Count);
        }

        /// <summary>
        /// Get historical session data using monitorservice client
        /// </summary>
        public void GetHistoricalSession(Guid desktopGroupGuid, string userSid, string deliveryGroupId, DateTime startDate, DateTime endDate, int offset, int limit, string sortField, bool isAscending,
            ref Collection<HistoricalSession> sessionsData)
        {
            HistoricalSessionDataAccess historicalSessiondataAccess = new HistoricalSessionDataAccess(desktopGroupGuid, userSid);
            // The delivery group id, date range, paging and sort settings go to the data access
            // object, which then supplies the context queried below.
            historicalSessiondataAccess.SetAdditionalDataAccessArgs(deliveryGroupId, startDate, endDate, offset, limit, sortField, isAscending);

            // Both date bounds are strict, so with startDate at 09:00 a session whose StartDate is
            // exactly 09:00 is excluded, as is one whose EndDate equals endDate.
            ODataClient.PopulateHistoricalSession(historicalSessiondataAccess.GetDatabaseContext().SessionStates.Where(s => s.LogEntry.StartDate > startDate && s.LogEntry.EndDate < endDate), ref sessionsData);
        }
    }
}
