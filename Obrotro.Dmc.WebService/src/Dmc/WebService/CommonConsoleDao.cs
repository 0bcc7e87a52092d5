namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.Connector;

    /// <summary>
    /// Data access for the objects that span delivery sites and farms: a user's virtual
    /// resources. One search runs per site and per farm; they are kept in the session's search
    /// cache under the user id, so later calls hand out the results as each search completes and
    /// an abort cancels them.
    /// </summary>
    public class CommonConsoleDao : ICommonConsoleDao
    {
        /// <summary>
        /// Session Data object
        /// </summary>
        private readonly LogOnSession sessionData;

        /// <summary>
        /// The session connector factory for which this class was initialized
        /// </summary>
        private readonly SessionConnectorFactory connectorFactory;

        /// <summary>
        /// Initializes a new instance of the CommonConsoleDao class
        /// </summary>
        /// <param name="sessionData">Session Data for the current user</param>
        public CommonConsoleDao(LogOnSession sessionData)
        {
            this.sessionData = sessionData;
            this.connectorFactory = new SessionConnectorFactory(sessionData);
        }

        /// <summary>
        /// Returns the user's resources found so far. The first call starts the searches; each
        /// call returns the results of the searches completed since the previous call, and
        /// LoadInProgress stays true until every search has been handed out.
        /// </summary>
        /// <param name="userId">The user SID.</param>
        /// <returns>The resources found since the previous call.</returns>
        public UserVirtualResourcesData GetUserVirtualResources(string userId)
        {
            Log.TraceEntryExit("CommonConsoleDao GetUserVirtualResources called. userId = {0}", userId);

            List<AsyncObjectSearch> searches = this.sessionData.SearchCache.GetOrAdd(userId, id => this.StartSearches(id));

            UserVirtualResourcesData result = new UserVirtualResourcesData(userId);
            lock (searches)
            {
                foreach (AsyncObjectSearch search in searches.Where(s => !s.Sent && s.Task.IsCompleted))
                {
                    Merge(search, result);
                    search.Sent = true;
                }

                result.LoadInProgress = searches.Any(s => !s.Sent);
            }

            if (!result.LoadInProgress)
            {
                List<AsyncObjectSearch> done;
                this.sessionData.SearchCache.TryRemove(userId, out done);
            }

            Log.TraceEntryExit("CommonConsoleDao GetUserVirtualResources returning. LoadInProgress = {0}", result.LoadInProgress);
            return result;
        }

        /// <summary>
        /// Tells whether the user has resources other than the given farm session.
        /// </summary>
        public UserAdditionalResourcesAvailabilityForIMA GetUserAdditionalResourcesAvailabilityForIMA(string userId, string farmId, string machineId, string sessionId)
        {
            Log.TraceEntryExit("CommonConsoleDao GetUserAdditionalResourcesAvailabilityForIMA called");
            UserVirtualResourcesData all = this.GetAllUserVirtualResources(userId);
            bool available = CountResources(all) > all.IMAPublishedDesktopSessions.Concat(all.IMAPublishedAppsSessions)
                .Count(r => r.FarmId == farmId && r.MachineId == machineId && r.SessionId == sessionId);
            Log.TraceEntryExit("CommonConsoleDao GetUserAdditionalResourcesAvailabilityForIMA returning {0}", available);
            return new UserAdditionalResourcesAvailabilityForIMA(userId, farmId, machineId, sessionId, available);
        }

        /// <summary>
        /// Tells whether the user has resources other than the given site machine/session.
        /// </summary>
        public UserAdditionalResourcesAvailabilityForFMA GetUserAdditionalResourcesAvailabilityForFMA(string userId, string siteId, string deliveryGroupId, string machineId, string sessionId)
        {
            Log.TraceEntryExit("CommonConsoleDao GetUserAdditionalResourcesAvailabilityForFMA called");
            UserVirtualResourcesData all = this.GetAllUserVirtualResources(userId);
            IEnumerable<MachinePrimaryData> machines = all.VDIMachines.Cast<MachinePrimaryData>()
                .Concat(all.ConnectedRDSMachines)
                .Concat(all.RDSPublishedAppsSessions)
                .Concat(all.VDIPublishedAppsSessions);
            bool available = CountResources(all) > machines
                .Count(m => m.SiteId == siteId && m.MachineId == machineId && m.SessionId == sessionId);
            Log.TraceEntryExit("CommonConsoleDao GetUserAdditionalResourcesAvailabilityForFMA returning {0}", available);
            return new UserAdditionalResourcesAvailabilityForFMA(userId, siteId, deliveryGroupId, machineId, sessionId, available);
        }

        /// <summary>
        /// Cancels the user's running searches and forgets them.
        /// </summary>
        /// <param name="userId">The user SID.</param>
        public void AbortUserVirtualResourcesRetrieval(string userId)
        {
            Log.TraceEntryExit("CommonConsoleDao AbortUserVirtualResourcesRetrieval called. userId = {0}", userId);
            List<AsyncObjectSearch> searches;
            if (this.sessionData.SearchCache.TryRemove(userId, out searches))
            {
                foreach (AsyncObjectSearch search in searches)
                {
                    search.CancellationTokenSource.Cancel();
                }
            }

            Log.TraceEntryExit("CommonConsoleDao AbortUserVirtualResourcesRetrieval returning");
        }

        /// <summary>
        /// Runs one search per site and per farm and waits for all of them.
        /// </summary>
        private UserVirtualResourcesData GetAllUserVirtualResources(string userId)
        {
            List<AsyncObjectSearch> searches = this.StartSearches(userId);
            try
            {
                Task.WaitAll(searches.Select(s => s.Task).ToArray());
            }
            catch (AggregateException ex)
            {
                // A failed site or farm leaves out its own resources only.
                Log.TraceErr("User virtual resources search failed: {0}", ex);
            }

            UserVirtualResourcesData result = new UserVirtualResourcesData(userId);
            foreach (AsyncObjectSearch search in searches)
            {
                Merge(search, result);
            }

            result.LoadInProgress = false;
            return result;
        }

        /// <summary>
        /// Starts the searches of every site and farm of the session.
        /// </summary>
        private List<AsyncObjectSearch> StartSearches(string userId)
        {
            List<AsyncObjectSearch> searches = new List<AsyncObjectSearch>();
            LogOnSession session = this.sessionData;
            SessionConnectorFactory factory = this.connectorFactory;

            if (session.SitesById != null)
            {
                foreach (string siteId in session.SitesById.Keys)
                {
                    AsyncObjectSearch search = new AsyncObjectSearch();
                    CancellationToken token = search.CancellationTokenSource.Token;
                    search.Task = Task.Factory.StartNew(() => XDConsoleDao.GetUserVirtualResources(siteId, userId, session, search, factory, token), token);
                    searches.Add(search);
                }
            }

            if (session.FarmsById != null && session.FarmsById.Count > 0)
            {
                // The farms search by account name and domain; the directory is asked once for all.
                Lazy<UserEntry> user = new Lazy<UserEntry>(() => factory.GetADConnectorForSid(userId).Invoke(i => i.GetUserData(userId)), LazyThreadSafetyMode.ExecutionAndPublication);
                foreach (string farmId in session.FarmsById.Keys)
                {
                    AsyncObjectSearch search = new AsyncObjectSearch();
                    CancellationToken token = search.CancellationTokenSource.Token;
                    search.Task = Task.Factory.StartNew(() => XAConsoleDao.GetUserVirtualResources(farmId, user.Value.SamAccountName, user.Value.DomainName, session, search, factory, token), token);
                    searches.Add(search);
                }
            }

            return searches;
        }

        /// <summary>
        /// Adds the results of one completed search to the answer. A failed search adds nothing.
        /// </summary>
        private static void Merge(AsyncObjectSearch search, UserVirtualResourcesData result)
        {
            if (search.Task.IsFaulted)
            {
                Log.TraceErr("User virtual resources search failed: {0}", search.Task.Exception);
                return;
            }

            UserVirtualResourcesData xd = search.XDUserVirtualResourcesData;
            if (xd != null)
            {
                AddAll(result.VDIMachines, xd.VDIMachines);
                AddAll(result.ConnectedRDSMachines, xd.ConnectedRDSMachines);
                AddAll(result.NotConnectedDeliveryGroups, xd.NotConnectedDeliveryGroups);
                AddAll(result.RDSPublishedAppsSessions, xd.RDSPublishedAppsSessions);
                AddAll(result.VDIPublishedAppsSessions, xd.VDIPublishedAppsSessions);
                AddAll(result.IMAPublishedDesktopSessions, xd.IMAPublishedDesktopSessions);
                AddAll(result.IMAPublishedAppsSessions, xd.IMAPublishedAppsSessions);
            }

            XAUserVirtualResourcesData xa = search.XAUserVirtualResourcesData;
            if (xa != null)
            {
                AddAll(result.IMAPublishedDesktopSessions, xa.DesktopSessions);
                AddAll(result.IMAPublishedAppsSessions, xa.AppSessions);
            }
        }

        private static void AddAll<T>(Collection<T> target, IEnumerable<T> items)
        {
            if (items != null)
            {
                foreach (T item in items)
                {
                    target.Add(item);
                }
            }
        }

        private static int CountResources(UserVirtualResourcesData data)
        {
            return data.VDIMachines.Count + data.ConnectedRDSMachines.Count + data.NotConnectedDeliveryGroups.Count +
                   data.RDSPublishedAppsSessions.Count + data.VDIPublishedAppsSessions.Count +
                   data.IMAPublishedDesktopSessions.Count + data.IMAPublishedAppsSessions.Count;
        }
    }
}
