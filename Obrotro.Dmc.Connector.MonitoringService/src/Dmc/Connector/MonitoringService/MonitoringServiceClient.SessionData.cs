/*
 * Answers paged, sortable history queries over the monitoring OData Sessions set for one partial
 * MonitoringServiceClient. Both methods apply the same filter: drop sessions whose LifecycleState
 * is 3, optionally match a user SID and delivery group, and keep sessions overlapping the
 * requested window. Each query runs inside a CancelableTask callback that supplies the context,
 * and the result is captured into a local that is returned after the task is disposed.
 */
namespace Obrotro.Dmc.Connector.MonitoringService
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.ServiceModel;

    using Obrotro.Dmc.Common.Utilities;
    using System.Data.Services.Client;
    using Obrotro.Monitoring.Repository.Data;
    using Unity;
    using Connector;

    /// <summary>
    /// MonitoringServiceClient class
    /// </summary>
    internal partial class MonitoringServiceClient : IMonitorODataClient
    {
        public int GetSessionDataCount(DateTime startDate, DateTime endDate, int offset, int limit, string sortField, bool isAscending, Guid desktopGroupGuid, string userSid, string deliveryGroupId)
        {
            // Stays 0 if the callback never assigns it.
            int count = 0;
            using (var t = new CancelableTask())
            {
                t.StartTask(context =>
                {
                    int LifeCycleStateStub = 3;
                    // Overlap test: for a 10:00–12:00 window, a session from 09:00 to 10:30
                    // counts, and so does one from 11:00 with no end date. One from 12:30 does
                    // not.
                    count = context.Sessions
                        .Where(m => m.LifecycleState != LifeCycleStateStub && (userSid == null || m.User.Sid.Equals(userSid)) && (deliveryGroupId == null || m.Machine.DesktopGroup.Id.Equals(desktopGroupGuid)) && (m.StartDate <= endDate && (m.EndDate == new DateTime?() || m.EndDate >= startDate)))
                        .Count();

                    Log.TraceMsg("Total number of elements returned : " + count);
                });
            }

            return count;
        }

        public Collection<HistoricalSession> GetSessionData(DateTime startDate, DateTime endDate, int offset, int limit, string sortField, bool isAscending, Guid desktopGroupGuid, string userSid, string deliveryGroupId)
        {
            Collection<HistoricalSession> sessionsData = null;
            using (var t = new CancelableTask())
            {
                // The callback fills sessionsData, so null is returned if it does not run.
                t.StartTask(context =>
                {
                    IQueryable<Session> currentQuery;
                    int LifeCycleStateStub = 3;

                    // Apply all filters
                    currentQuery = context.Sessions
                        .Where(m => m.LifecycleState != LifeCycleStateStub && (userSid == null || m.User.Sid.Equals(userSid)) && (deliveryGroupId == null || m.Machine.DesktopGroup.Id.Equals(desktopGroupGuid)) && (m.StartDate <= endDate && (m.EndDate == new DateTime?() || m.EndDate >= startDate)));

                    // Apply sorting
                    if (sortField != null)
                    {
                        // An unrecognised sortField leaves the query unsorted, and so does a null
                        // one.
                        switch (sortField)
                        {
                            case "AssociatedUserName":
                                currentQuery = isAscending ? currentQuery.OrderBy(x => x.User.UserName) : currentQuery.OrderByDescending(x => x.User.UserName);
                                break;
                            case "MachineName":
                                currentQuery = isAscending ? currentQuery.OrderBy(x => x.Machine.Name) : currentQuery.OrderByDescending(x => x.Machine.Name);
                                break;
                            case "DeliveryGroupName":
                                currentQuery = isAscending ? currentQuery.OrderBy(x => x.Machine.DesktopGroup.Name) : currentQuery.OrderByDescending(x => x.Machine.DesktopGroup.Name);
                                break;
                            case "SessionStartTime":
                                currentQuery = isAscending ? currentQuery.OrderBy(x => x.StartDate) : currentQuery.OrderByDescending(x => x.StartDate);
                                break;
                            case "SessionEndTime":
                                // Sorting on the null test first puts sessions with no end date
                                // after ended ones when ascending, and before them when
                                // descending.
                                currentQuery = isAscending ? currentQuery.OrderBy(x => x.EndDate == null).ThenBy(x => x.EndDate) : currentQuery.OrderByDescending(x => x.EndDate == null).ThenByDescending(x => x.EndDate);
                                break;
                        }
                    }

                    // The projection maps a missing User, Machine or DesktopGroup to a null name
                    // instead of dereferencing it.
                    var queryToexecute = currentQuery.Select(m => new HistoricalSession
                    {
                        Id = m.SessionKey.ToString(),
                        AssociatedUserName = m.User == null ? null : m.User.UserName,
                        MachineName = m.Machine == null ? null : m.Machine.Name,
                        DeliveryGroupName = m.Machine == null ? null : m.Machine.DesktopGroup == null ? null : m.Machine.DesktopGroup.Name,
                        SessionStartTime = m.StartDate,
                        SessionEndTime = m.EndDate
                    });
                    // A negative limit returns every matching row. Otherwise offset 20 and limit
                    // 10 return rows 21 to 30, and limit 0 returns none.
                    if (limit >= 0)
                    {
                        queryToexecute = queryToexecute.Skip(offset).Take(limit);
                    }

                    // Logs the filtered and sorted query, not the projected and paged one.
                    Log.TraceMsg("Odata query executed : " + currentQuery);

                    // Execute the query
                    sessionsData = new Collection<HistoricalSession>(queryToexecute.ToList());

                    Log.TraceMsg("Total number of historical sessions returned : " + sessionsData.Count);
                });
            }

            return sessionsData;
        }
    }
}
