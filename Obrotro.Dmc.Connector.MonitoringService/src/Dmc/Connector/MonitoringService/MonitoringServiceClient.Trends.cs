namespace Obrotro.Dmc.Connector.MonitoringService
{
    using System;
    using System.Collections.Generic;
    using System.Data.Services.Client;
    using System.Linq;

    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Monitoring.Repository;
    using Obrotro.Monitoring.Repository.Methods;

    /// <summary>
    /// Client class for MonitoringService with common Retry/Connection mangement code.
    /// An object of this class is created for every Monitoring Service request using Unity DI.
    /// </summary>
    internal partial class MonitoringServiceClient : IMonitorODataClient
    {
        /// <summary>
        /// Average Log On Breakdown over all logons with duration breakdown
        /// </summary>
        /// <param name="startDate">startDate of the period under request</param>
        /// <param name="endDate">endDate of the period under request</param>
        /// <param name="userSid">user SID (optional)</param>
        /// <param name="deliveryGroupUid">Id of the delivery group to which user belongs (optional)</param>
        /// <returns>Collection of LogOnBreakdown for each type of breakdown and corresponding
        /// Log On Steps with duration taken by each step</returns>
        public IEnumerable<LogOnBreakdown> GetAverageLogOnBreakdown(
            DateTime startDate,
            DateTime? endDate,
            string userSid,
            Guid deliveryGroupUid)
        {
            // Starts as an empty list, so this method returns an empty collection rather than null
            // when the service returns nothing.
            List<LogOnBreakdown> localLogOnBreakdown = new List<LogOnBreakdown>(); 

            CallMonitoringServiceMethod<ServiceOperationClient>(
                client =>
                    {
                        var query = client.GetAverageLogOnBreakdown(startDate, endDate, userSid, deliveryGroupUid);
                        // Without the expand option the service returns breakdowns with no
                        // LogOnStepItems, and the copy loop below would copy empty step lists.
                        query = query.AddQueryOption("$expand","LogOnStepItems");
                        Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                        IEnumerable<LogOnBreakdown> result = query.Execute();
                        if (result != null)
                        {
                            // Create local copies of the LogonBreakdown and LogOnStepItems since result set
                            // is not usable later (late binding/deferred execution).
                            foreach (var item in result)
                            {
                                // A fresh LogOnBreakdown with its own untracked collection is
                                // built so the caller's objects hold no links to the data service
                                // context; TrackingMode.None means adding items raises no change
                                // tracking.
                                var logOnBreakdown = new LogOnBreakdown()
                                {
                                    BreakdownType = item.BreakdownType,
                                    LogOnDate = item.LogOnDate,
                                    LogOnStepItems = new DataServiceCollection<LogOnStepItem>(new List<LogOnStepItem>(), TrackingMode.None)
                                };

                                // Every step is copied value by value, so the result keeps the
                                // order the service returned the steps in.
                                foreach (LogOnStepItem logonStepItem in item.LogOnStepItems)
                                {
                                    logOnBreakdown.LogOnStepItems.Add(
                                        new LogOnStepItem() { LogOnStep = logonStepItem.LogOnStep, Duration = logonStepItem.Duration });
                                }

                                localLogOnBreakdown.Add(logOnBreakdown);
                            }
                        }

                        Log.TraceMsg("Monitoring Service Method: query executed");
                    });
            return localLogOnBreakdown;
        }

        /// <summary>
        /// Last Session Log On Breakdown details with logon breakdown (duration breakdown)
        /// </summary>
        /// <param name="userSid">user SID</param>
        /// <param name="deliveryGroupUid">Id of the delivery group to which user belongs</param>
        /// <param name="machineSid">machine SID</param>
        /// <returns>Collection of LogOnBreakdown for each type of breakdown and corresponding
        /// Log On Steps with duration taken by each step</returns>
        public IEnumerable<LogOnBreakdown> GetLastSessionLogOnBreakdown(string userSid, Guid deliveryGroupUid, string machineSid)
        {
            // Stays null when the service returns no result, so callers of this method and the
            // similar ones below must handle null as well as an empty list.
            IEnumerable<LogOnBreakdown> localLogOnBreakdown = null; 

            CallMonitoringServiceMethod<ServiceOperationClient>(
                client =>
                    {
                        var query = client.GetLastSessionLogOnBreakdown(userSid, deliveryGroupUid, machineSid);
                        query = query.AddQueryOption("$expand","LogOnStepItems");
                        Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                        localLogOnBreakdown = query.Execute();
                        
                        // Usability fixes needed because of late binding.
                        if (localLogOnBreakdown != null)
                        {
                            // ToList reads the whole response inside the service call; returning
                            // the lazy result would try to read it after the call had finished.
                            localLogOnBreakdown = localLogOnBreakdown.ToList<LogOnBreakdown>();
                        }
                        // End of usability fixes
                        Log.TraceMsg("Monitoring Service Method: query executed");
                    });
            return localLogOnBreakdown;
        }

        /// <summary>
        /// Session LogOn Breakdown details (if logon)
        /// </summary>
        /// <param name="sessionId">sessionId</param>
        /// <returns>Collection of LogOnBreakdown for each type of breakdown and corresponding
        /// Log On Steps with duration taken by each step</returns>
        public IEnumerable<LogOnBreakdown> GetSessionLogOnBreakdown(string sessionId)
        {
            IEnumerable<LogOnBreakdown> localLogOnBreakdown = null; 

            CallMonitoringServiceMethod<ServiceOperationClient>(
                client =>
                    {
                        // The Guid constructor throws for a null or badly formed sessionId, and
                        // that happens inside the delegate before any request is sent.
                        var query = client.GetSessionLogOnBreakdown(new Guid(sessionId));
                        query = query.AddQueryOption("$expand","LogOnStepItems");
                        Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                        localLogOnBreakdown = query.Execute();
                        
                        // Usability fixes needed because of late binding.
                        if (localLogOnBreakdown != null)
                        {
                            // Materialised here for the same reason as the other lookups: the
                            // response cannot be read after the call ends.
                            localLogOnBreakdown = localLogOnBreakdown.ToList<LogOnBreakdown>();
                        }
                        // End of usability fixes
                        Log.TraceMsg("Monitoring Service Method: query executed");
                    });
            return localLogOnBreakdown;
        }

        /// <summary>
        /// Session Summary for the period with groups including 
        /// </summary>
        /// <param name="startDate">start date of the period (required)</param>
        /// <param name="endDate">end date of the period (optional)</param>
        /// <param name="deliveryGroupsFilter">Session groups to be included from delivery group table (optional)</param>
        /// <param name="sessionSupportFilter">Session groups to be included from currentsession table (optional)</param>
        /// <param name="connectionStateFilter">connection state filter (optional)</param>
        /// <param name="skip">sessions to skip (used for paging in grid results)</param>
        /// <param name="take">sessions to take (great than 0 for paging)</param>
        /// <param name="sortfield">sorted field for results</param>
        /// <param name="ascending">sorted direction for the sorted field</param>
        /// <param name="totalCount">total number of active sessions (passed back to caller)</param>
        /// <returns>session summary</returns>
        public IEnumerable<SessionSummary> GetSessionSummary(
            DateTime startDate,
            DateTime? endDate,
            string deliveryGroupsFilter,
            string sessionSupportFilter,
            string connectionStateFilter,
            int skip,
            int take,
            string sortfield,
            bool ascending,
            out long totalCount)
        {
            // Null unless the service returns a response, so an empty result arrives as null
            // together with a total of zero.
            IEnumerable<SessionSummary> localSessionSummary = null;
            // Will contain the total number of records in the result set which would be returned if skip and take were not
            // used in the request. The value will only be available when the client specifies $inlinecount = allData.
            long total = 0;

            CallMonitoringServiceMethod<ServiceOperationClient>(
                client =>
                    {
                        var query = client.GetSessionSummary(startDate, endDate, deliveryGroupsFilter, sessionSupportFilter, connectionStateFilter);
                        // Expanding DesktopGroup brings the related delivery group of each session
                        // in the same request.
                        query = query.AddQueryOption("$expand", "DesktopGroup");

                        // Negative skip values and a take of zero or less are left out of the
                        // request entirely, so passing -1 for both returns every matching session;
                        // a skip of zero is still sent.
                        if (skip >= 0)
                        {
                            query = query.AddQueryOption("$skip", skip);
                        }

                        if (take > 0)
                        {
                            query = query.AddQueryOption("$top", take);
                        }

                        // The order string is built before the empty check but only sent when
                        // sortfield has text, so an empty or null sortfield leaves the service's
                        // own ordering in place and ascending has no effect.
                        string orderby = ascending ? sortfield + " asc" : sortfield + " desc";
                        if (!string.IsNullOrEmpty(sortfield))
                        {
                             query = query.AddQueryOption("$orderby", orderby);
                        }

                        // "allpages" asks the service to return the count of all matching rows
                        // alongside the page, so TotalCount reflects the full result set rather
                        // than the skip and take window; without this option TotalCount is not
                        // filled.
                        query = query.AddQueryOption("$inlinecount", "allpages");

                        Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);
                        // The cast yields null when Execute returns something other than a
                        // QueryOperationResponse, and the guard below then leaves the result null
                        // and totalCount zero.
                        var queryResponse = query.Execute() as QueryOperationResponse<SessionSummary>;

                        // Guard against null queryresults. This can happen if there are no records returned from the remote
                        // call.
                        if (queryResponse != default(QueryOperationResponse<SessionSummary>))
                        {
                            // get the total count
                            total = queryResponse.TotalCount;
                            localSessionSummary = queryResponse;

                            // get all new records, otherwise DataServiceQuery doesn't know when we're done to
                            // get the $inlinecount
                            localSessionSummary = localSessionSummary.ToList();
                        }

                        Log.TraceMsg("Monitoring Service Method: query executed");
                    });

                // totalCount is assigned outside the delegate because an out parameter cannot be
                // captured by a lambda; total carries the value out of the call instead.
                totalCount = total;
                return localSessionSummary;
            }

        /// <summary>
        /// Historical Session TrendItem for the period with groups filters
        /// </summary>
        /// <param name="deliveryGroupsFilter">Session groups to be included from delivery group table (optional)</param>
        /// <param name="startDate">start date of the period (required)</param>
        /// <param name="endDate">end date of the period (optional)</param>
        /// <param name="intervalInMin">interval (in minutes) in which the trend data is grouped (optional)</param>
        /// <param name="sessionSupportFilter">Session support filter (optional)</param>
        /// <param name="connectionStateFilter">connection state filter (optional)</param>
        /// <returns>session count trend data</returns>
        public IEnumerable<TrendItem> GetSessionsTrend(string deliveryGroupsFilter, DateTime startDate, DateTime? endDate, int intervalInMin, string sessionSupportFilter, string connectionStateFilter)
        {
            IEnumerable<TrendItem> localSessionTrend = null;

            CallMonitoringServiceMethod<ServiceOperationClient>(
                client =>
                    {
                        // The filter strings are passed through as given; any empty or null value
                        // is left for the service to interpret.
                        var query = client.GetSessionCountTrend(startDate, endDate, intervalInMin, deliveryGroupsFilter, sessionSupportFilter, connectionStateFilter);
                        Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                        localSessionTrend = query.Execute();

                        // Usability fixes needed because of late binding.
                        if (localSessionTrend != null)
                        {
                            // ToList reads the trend points now, while the query is still live.
                            localSessionTrend = localSessionTrend.ToList<TrendItem>();
                        }
                        // End of usability fixes
                        Log.TraceMsg("Monitoring Service Method: query executed");
                    });
            return localSessionTrend;
        }

        /// <summary>
        /// Retrieve historical Connection failure trending data.
        /// </summary>
        /// <param name="connectionFailureTypeFilter">Connection failure type filter (optional)</param>
        /// <param name="deliveryGroupsFilter">Session groups to be included from delivery group table (optional)</param>
        /// <param name="sessionSupportFilter">Session type (optional)</param>
        /// <param name="startDate">start date of the period (required)</param>
        /// <param name="endDate">end date of the period (optional)</param>
        /// <param name="intervalInMin">interval (in minutes) in which the trend data is grouped (optional)</param>
        /// <returns>Connection failures for trend</returns>
        public IEnumerable<TrendItem> GetConnectionFailuresTrendFiltered(string connectionFailureTypeFilter, string deliveryGroupsFilter, string sessionSupportFilter, DateTime startDate, DateTime? endDate, int intervalInMin)
        {
            IEnumerable<TrendItem> localConnectionFailuresTrend = null;

            CallMonitoringServiceMethod<ServiceOperationClient>(
                client =>
                    {
                        var query = client.GetConnectionFailureTrend(startDate, endDate, intervalInMin, connectionFailureTypeFilter, deliveryGroupsFilter, sessionSupportFilter);
                        Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                        localConnectionFailuresTrend = query.Execute();

                        // Usability fixes needed because of late binding.
                        if (localConnectionFailuresTrend != null)
                        {
                            // Materialised here so the list can be used after the connection is
                            // released.
                            localConnectionFailuresTrend = localConnectionFailuresTrend.ToList<TrendItem>();
                        }
                        // End of usability fixes
                        Log.TraceMsg("Monitoring Service Method: query executed");
                    });
            return localConnectionFailuresTrend;
        }

        /// <summary>
        /// Retrieve historical machine failure trending data.
        /// </summary>
        /// <param name="machineFailureTypeFilter">Machine failure type filter (optional)</param>
        /// <param name="deliveryGroupsFilter">Session groups to be included from delivery group table (optional)</param>
        /// <param name="sessionSupportFilter">Session type (optional)</param>
        /// <param name="startDate">start date of the period (required)</param>
        /// <param name="endDate">end date of the period (optional)</param>
        /// <param name="intervalInMin">interval (in minutes) in which the trend data is grouped (optional)</param>
        /// <returns>Machine failures for trend</returns>
        public IEnumerable<TrendItem> GetMachineFailuresTrendFiltered(string machineFailureTypeFilter, string deliveryGroupsFilter, string sessionSupportFilter, DateTime startDate, DateTime? endDate, int intervalInMin)
        {
            IEnumerable<TrendItem> localMachineTrend = null;

            CallMonitoringServiceMethod<ServiceOperationClient>(
                client =>
                    {
                        var query = client.GetMachineFailureTrend(startDate, endDate, intervalInMin, machineFailureTypeFilter, deliveryGroupsFilter, sessionSupportFilter);
                        Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                        localMachineTrend = query.Execute();

                        // Usability fixes needed because of late binding.
                        if (localMachineTrend != null)
                        {
                            // Materialised here so the list can be used after the connection is
                            // released.
                            localMachineTrend = localMachineTrend.ToList<TrendItem>();
                        }
                        // End of usability fixes
                        Log.TraceMsg("Monitoring Service Method: query executed");
                    });
            return localMachineTrend;
        }

        /// <summary>
        /// Retrieve historical logonperformance trending data.
        /// </summary>
        /// <param name="deliveryGroupsFilter">Session groups to be included from delivery group table (optional)</param>
        /// <param name="startDate">start date of the period (required)</param>
        /// <param name="endDate">end date of the period (optional)</param>
        /// <param name="intervalInMin">interval (in minutes) in which the trend data is grouped (optional)</param>
        /// <param name="baselineTimeRange">time to display for baseline display</param>
        /// <returns>Average logon duration trend</returns>
        public IEnumerable<GroupedLogOnDurationTrendItem> GetLogonPerformanceTrend(string deliveryGroupsFilter, DateTime startDate, DateTime? endDate, int intervalInMin, int baselineTimeRange)
        {
            IEnumerable<GroupedLogOnDurationTrendItem> localMachineTrend = null;

            CallMonitoringServiceMethod<ServiceOperationClient>(
                client =>
                    {
                        var query = client.GetLogOnDurationAverageTrend(startDate, endDate, intervalInMin, deliveryGroupsFilter);
                        Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                        localMachineTrend = query.Execute();

                        // Usability fixes needed because of late binding.
                        if (localMachineTrend != null)
                        {
                            localMachineTrend = localMachineTrend.ToList<GroupedLogOnDurationTrendItem>();
                        }
                        // End of usability fixes
                        Log.TraceMsg("Monitoring Service Method: query executed");
                    });
            return localMachineTrend;
        }

        /// <summary>
        /// Retrieve historical logon performance trending data.
        /// </summary>
        /// <param name="deliveryGroupsFilter">Session groups to be included from delivery group table (optional)</param>
        /// <param name="startDate">start date of the period (required)</param>
        /// <param name="endDate">end date of the period (optional)</param>
        /// <param name="intervalInMin">interval (in minutes) in which the trend data is grouped (optional)</param>
        /// <returns>Logon performance trend data</returns>
        public IEnumerable<LogOnDurationTrendItem> GetLogonDurationDetailsTrend(string deliveryGroupsFilter, DateTime startDate, DateTime? endDate, int intervalInMin)
        {
            // Starts as an empty list, so no results give an empty collection, never null.
            List<LogOnDurationTrendItem> localLogOnTrend = new List<LogOnDurationTrendItem>();

            CallMonitoringServiceMethod<ServiceOperationClient>(
                client =>
                    {
                        var query = client.GetLogOnDurationDetailsTrend(startDate, endDate, intervalInMin, deliveryGroupsFilter);
                        // The expand option is needed for each trend item to arrive with its
                        // Breakdown steps filled in for the copy below.
                        query = query.AddQueryOption("$expand","Breakdown");
                        Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                        IEnumerable<LogOnDurationTrendItem> result = query.Execute();
                        if (result != null)
                        {
                            // Create local copies of the LogOnDurationTrendItem and Breakdowns since result set
                            // is not usable later (late binding/deferred execution).
                            foreach (var logonTrend in result)
                            {
                                // Each trend item and its breakdown steps are rebuilt into
                                // untracked objects, as in GetAverageLogOnBreakdown, so nothing
                                // returned depends on the context.
                                var newLogOnDurationTrendItem = new LogOnDurationTrendItem()
                                {
                                    Date = logonTrend.Date,
                                    Duration = logonTrend.Duration,
                                    Breakdown = new DataServiceCollection<LogOnStepItem>(new List<LogOnStepItem>(), TrackingMode.None)
                                };

                                foreach (LogOnStepItem logonStepItem in logonTrend.Breakdown)
                                {
                                    newLogOnDurationTrendItem.Breakdown.Add(
                                        new LogOnStepItem() { LogOnStep = logonStepItem.LogOnStep, Duration = logonStepItem.Duration });
                                }

                                localLogOnTrend.Add(newLogOnDurationTrendItem);
                            }
                        }

                        Log.TraceMsg("Monitoring Service Method: query executed");
                    });
            return localLogOnTrend;
        }

        /// <summary>
        /// Average Log On Duration
        /// </summary>
        /// <param name="deliveryGroupId">Id of the delivery group</param>
        /// <param name="startDate">start date of the period (required)</param>
        /// <param name="endDate">end date of the period (optional)</param>
        /// <param name="groupByInterval">interval (in minutes) in which the trend data is grouped (optional)</param>
        /// <returns>Average logon duration</returns>
        public IEnumerable<GroupedLogOnDurationTrendItem> GetLogOnDurationAverageTrend(string deliveryGroupId, DateTime startDate, DateTime? endDate, int groupByInterval)
        {
            IEnumerable<GroupedLogOnDurationTrendItem> localLogonTrend = null;

            CallMonitoringServiceMethod<ServiceOperationClient>(
                client =>
                    {
                        // The single delivery group id goes in the position the other trend calls
                        // use for the delivery group filter.
                        var query = client.GetLogOnDurationAverageTrend(startDate, endDate, groupByInterval, deliveryGroupId);
                        // Each baseline item arrives with its Breakdown steps only when expanded.
                        query = query.AddQueryOption("$expand","Breakdown");
                        Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                        localLogonTrend = query.Execute();

                        // Usability fixes needed because of late binding.
                        if (localLogonTrend != null)
                        {
                            // Materialised inside the call so the list is complete when returned.
                            localLogonTrend = localLogonTrend.ToList<GroupedLogOnDurationTrendItem>();
                        }
                        // End of usability fixes
                        Log.TraceMsg("Monitoring Service Method: query executed");
                    });
            return localLogonTrend;
        }

        /// <summary>
        /// Retrieve historical logon count trending data.
        /// </summary>
        /// <param name="deliveryGroupsFilter">Session groups to be included from delivery group table (optional)</param>
        /// <param name="startDate">start date of the period (required)</param>
        /// <param name="endDate">end date of the period (optional)</param>
        /// <param name="intervalInMin">interval (in minutes) in which the trend data is grouped (optional)</param>
        /// <returns>Logon count trend data</returns>
        public IEnumerable<TrendItem> GetLogonCountTrendFiltered(string deliveryGroupsFilter, DateTime startDate, DateTime? endDate, int intervalInMin)
        {
            IEnumerable<TrendItem> localLogonTrend = null;

            CallMonitoringServiceMethod<ServiceOperationClient>(
                client =>
                    {
                        var query = client.GetLogOnCountTrendFiltered(startDate, endDate, intervalInMin, deliveryGroupsFilter);
                        Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                        localLogonTrend = query.Execute();

                        // Usability fixes needed because of late binding.
                        if (localLogonTrend != null)
                        {
                            // Materialised inside the call so the list is complete when returned.
                            localLogonTrend = localLogonTrend.ToList<TrendItem>();
                        }
                        // End of usability fixes
                        Log.TraceMsg("Monitoring Service Method: query executed");
                    });
            return localLogonTrend;
        }

        /// <summary>
        /// Retrieve historical machine load trending data
        /// </summary>
        /// <param name="startDate">start of trending range</param>
        /// <param name="endDate">end of trending range</param>
        /// <param name="intervalInMin">minutes to group data by (0 means do not group)</param>
        /// <param name="deliveryGroupsFilter">delivery group filter</param>
        /// <param name="machineSidFilter">machine sid filter</param>
        /// <returns>collection of trend load items</returns>
        public IEnumerable<LoadIndexTrendItem> GetEffectiveLoadIndexTrend(
            DateTime startDate,
            DateTime? endDate,
            int intervalInMin,
            string deliveryGroupsFilter,
            string machineSidFilter)
        {
            IEnumerable<LoadIndexTrendItem> localLoadTrend = null;

            CallMonitoringServiceMethod<ServiceOperationClient>(
                client =>
                    {
                        var query = client.GetEffectiveLoadIndexTrend(startDate, endDate, intervalInMin, deliveryGroupsFilter, machineSidFilter);
                        // The Breakdown expand brings each load item's breakdown in the same
                        // request; ToList below then copies the items, not their context.
                        query = query.AddQueryOption("$expand","Breakdown");

                        Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                        localLoadTrend = query.Execute();

                        // Usability fixes needed because of late binding.
                        if (localLoadTrend != null)
                        {
                            // Materialised inside the call so the list is complete when returned.
                            localLoadTrend = localLoadTrend.ToList<LoadIndexTrendItem>();
                        }
                        // End of usability fixes
                        Log.TraceMsg("Monitoring Service Method: query executed");
                    });
            return localLoadTrend;
        }

        /// <summary>
        /// Gets the Connected users count trend data.
        /// </summary>
        /// <param name="startDate">start of trending range</param>
        /// <param name="endDate">end of trending range</param>
        /// <param name="intervalInMin">minutes to group data by (0 means do not group)</param>
        /// <param name="deliveryGroupsFilter">delivery group filter</param>
        /// <param name="machineSidFilter">machine sid filter</param>
        /// <param name="sessionSupportFilter">session support filter</param>
        /// <returns>collection of Connected users count trend items</returns>
        public IEnumerable<TrendItem> GetConnectedUsersTrend(DateTime startDate, DateTime? endDate, int intervalInMin, string deliveryGroupsFilter, string machineSidFilter, string sessionSupportFilter)
        {
            IEnumerable<TrendItem> localLoadTrend = null;

            CallMonitoringServiceMethod<ServiceOperationClient>(
                client =>
                {
                    var query = client.GetConnectedUsersTrend(startDate, endDate, intervalInMin, deliveryGroupsFilter, machineSidFilter, sessionSupportFilter);

                    Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                    localLoadTrend = query.Execute();

                    // Usability fixes needed because of late binding.
                    if (localLoadTrend != null)
                    {
                        // Materialised inside the call so the list is complete when returned.
                        localLoadTrend = localLoadTrend.ToList<TrendItem>();
                    }
                    // End of usability fixes
                    Log.TraceMsg("Monitoring Service Method: query executed");
                });
            return localLoadTrend;
        }

        /// <summary>
        /// Retrieve Average logon duration in given start and end range
        /// </summary>
        /// <param name="startDate">start date of the period</param>
        /// <param name="endDate">end date of the period (optional)</param>
        /// <returns>Average Logon duration</returns>
        public double GetAverageLogOnDuration(DateTime startDate, DateTime? endDate)
        {
            // Stays zero if the delegate never assigns it, so a zero result does not by itself
            // show whether the service answered.
            double averageLogonTime = 0;

            CallMonitoringServiceMethod<ServiceOperationClient>(
                client =>
                    {
                        Log.TraceMsg("Executing Monitoring Service Method: GetAveragelogOnDuration");
                        averageLogonTime = client.GetAverageLogOnDuration(startDate, endDate);
                        Log.TraceMsg("Monitoring Service Method: query executed");
                    });
            return averageLogonTime;
        }

        /// <summary>
        /// Retrieve average logon duration for latest interval in given number of intervals
        /// </summary>
        /// <param name="intervalInMin">minutes to group data by (0 means do not group)</param>
        /// <param name="numberOfIntervals">number of intervals to look back for average logon duration</param>
        /// <returns>Average logon duration</returns>
        public double GetAverageLogOnDurationLatest(int intervalInMin, int numberOfIntervals)
        {
            // Zero is also returned when no value comes back from the delegate; for example 15
            // minute intervals and 4 intervals ask about the last hour of intervals.
            var averageLogonTime = 0.0;

            CallMonitoringServiceMethod<ServiceOperationClient>(
                client =>
                {
                    Log.TraceMsg("Executing Monitoring Service Method: GetAverageLogOnDurationLatest");
                    averageLogonTime = client.GetAverageLogOnDurationLatest(intervalInMin, numberOfIntervals);
                    Log.TraceMsg("Monitoring Service Method: query executed");
                });
            return averageLogonTime;
        }

        /// <summary>
        /// Hosted Application trending
        /// </summary>
        /// <param name="startDate">start date of the period (required)</param>
        /// <param name="endDate">end date of the period</param>
        /// <param name="deliveryGroupsFilter">Session groups to be included from delivery group table (optional)</param>
        /// <param name="intervalInMin">interval (in minutes) in which the trend data is grouped (optional)</param>
        public IEnumerable<TrendItem> GetApplicationUsageCountTrend(DateTime startDate, DateTime endDate, string deliveryGroupsFilter, int intervalInMin)
        {
            IEnumerable<TrendItem> localAppUsageTrend = null;

            CallMonitoringServiceMethod<ServiceOperationClient>(
                client =>
                    {
                        // Unlike most trends here, endDate is required for application usage, and
                        // the interval comes after the filter in the call.
                        var query = client.GetApplicationUsageCountTrend(startDate, endDate, deliveryGroupsFilter, intervalInMin);
                        Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                        localAppUsageTrend = query.Execute();

                        // Usability fixes needed because of late binding.
                        if (localAppUsageTrend != null)
                        {
                            // Materialised inside the call so the list is complete when returned.
                            localAppUsageTrend = localAppUsageTrend.ToList<TrendItem>();
                        }
                        // End of usability fixes

                        Log.TraceMsg("Monitoring Service Method: query executed");
                    });
            return localAppUsageTrend;            
        }

        /// <summary>
        /// Hosted Application usage 
        /// </summary>
        /// <param name="startDate">start date of the period (required)</param>
        /// <param name="endDate">end date of the period</param>
        /// <param name="deliveryGroupsFilter">Session groups to be included from delivery group table (optional)</param>
        /// <param name="intervalInMin">interval (in minutes) in which the trend data is grouped (optional)</param>
        /// <param name="skip">skip number (optional)</param>
        /// <param name="take">take rows (optional)</param>
        /// <param name="sortfield">sort field (optional)</param>
        /// <param name="ascending">is ascending order (optional bool)</param>
        public IEnumerable<ApplicationUsage> GetHostedApplicationUsage(DateTime startDate, DateTime endDate, string deliveryGroupsFilter, int intervalInMin, int skip, int take, string sortfield, bool ascending)
        {
            // Null unless the cast to QueryOperationResponse succeeds.
            IEnumerable<ApplicationUsage> hostedAppUsageData = null;

            CallMonitoringServiceMethod<ServiceOperationClient>(
                client =>
                    {
                        // Skip and take go to the service operation itself rather than as $skip
                        // and $top options, so the paging is applied by the service before
                        // sorting.
                        var query = client.GetApplicationUsage(startDate, endDate, deliveryGroupsFilter, intervalInMin, skip, take);

                        string orderby = ascending ? sortfield + " asc" : sortfield + " desc";
                        // The order option is always added, even when sortfield is empty, and goes
                        // after the paging values already passed to the service operation, so the
                        // service sorts the page it produced rather than choosing which rows fall
                        // into it.
                        query = query.AddQueryOption("$orderby", orderby); // important to sort results since sorting is done 
                        // after the query output is created ... sprocs just limit rows returned based on paging index and
                        // paging size, but don't provide a way to do paging on resutls from subquerys which we join to return
                        // per app usage statistics

                        Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);
                        var queryResponse = query.Execute() as QueryOperationResponse<ApplicationUsage>;

                        // Guard against null queryresults. This can happen if there are no records returned from the remote
                        // call.
                        if (queryResponse != default(QueryOperationResponse<ApplicationUsage>))
                        {
                            // Each row is copied into a new ApplicationUsage so the returned
                            // objects are not the ones the data service context materialised and
                            // tracks.
                            hostedAppUsageData = from hostedAppUsage in queryResponse
                                select new ApplicationUsage()
                                           {
                                               ApplicationId = hostedAppUsage.ApplicationId,
                                               ApplicationName = hostedAppUsage.ApplicationName,
                                               ApplicationFolder = hostedAppUsage.ApplicationFolder,
                                               PeakConcurrentApplicationInstances = hostedAppUsage.PeakConcurrentApplicationInstances,
                                               DistinctUsers = hostedAppUsage.DistinctUsers,
                                               TotalApplicationInstances = hostedAppUsage.TotalApplicationInstances,
                                               TotalApplicationLaunches = hostedAppUsage.TotalApplicationLaunches,
                                               ApplicationUsageDurationInHours = hostedAppUsage.ApplicationUsageDurationInHours
                                           };
                            // ToList forces the projection to run now, while the response is still
                            // open; left as a deferred query it would enumerate the response only
                            // after this method returned.
                            hostedAppUsageData = hostedAppUsageData.ToList<ApplicationUsage>(); 
                        }
                        Log.TraceMsg("Monitoring Service Method: query executed");
                    });

            return hostedAppUsageData;
        }

        /// <summary>
        /// Hosted Application usage summary
        /// </summary>
        /// <param name="startDate">start date of the period (required)</param>
        /// <param name="endDate">end date of the period</param>
        /// <param name="deliveryGroupsFilter">Session groups to be included from delivery group table (optional)</param>
        /// <param name="intervalInMin">interval (in minutes) in which the trend data is grouped (optional)</param>
        /// <returns>Application usage summary</returns>
        public ApplicationUsageSummary GetApplicationUsageSummary(DateTime startDate, DateTime? endDate, string deliveryGroupsFilter, int intervalInMin)
        {
            // Null unless the service returns a summary inside the delegate.
            ApplicationUsageSummary hostedAppUsageSummaryData = null;

            CallMonitoringServiceMethod<ServiceOperationClient>(
                client =>
                {
                    Log.TraceMsg("Executing Monitoring Service Method: {0}", "GetApplicationUsageSummary");
                    // This is a direct operation call with no query URI, so the trace line above
                    // logs only the method name.
                    hostedAppUsageSummaryData = client.GetApplicationUsageSummary(startDate, endDate, deliveryGroupsFilter, intervalInMin);
                    Log.TraceMsg("Monitoring Service Method: query executed");
                });
            return hostedAppUsageSummaryData;
        }
    }
}
