using System;
using System.Collections.Generic;
using System.Data.Services.Client;
using System.Linq;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Monitoring.Repository;
using Obrotro.Monitoring.Repository.Methods;

namespace Obrotro.Dmc.Connector.MonitoringService
{
    internal partial class MonitoringServiceClient : IMonitorODataClient
    {
        /// <summary>
        /// Gets a collection of machine failures for the latest specified intervals for a specific failure type.
        /// </summary>
        /// <param name="intervalLength">The length of each interval.</param>
        /// <param name="numberOfIntervals">The number of intervals preceding the current date.</param>
        /// <param name="machineFailureType">The type of machine failure.</param>
        /// <param name="sessionSupport">The session supports filter for machine failures.</param>
        /// <returns>
        /// A collection of machine failures.
        /// </returns>
        public IEnumerable<MachineFailureTrend> GetMachineFailuresByTypeLatest(int intervalLength, int numberOfIntervals, int machineFailureType, int sessionSupport)
        {
            // Stays null if the service returns nothing or if the callback exits before Execute,
            // so callers must handle a null result as well as an empty one.
            IEnumerable<MachineFailureTrend> machineFailures = null;

            CallMonitoringServiceMethod<ServiceOperationClient>(client =>
            {
                var query = client.GetMachineFailureTrendsByTypeLatest(intervalLength, numberOfIntervals, machineFailureType, sessionSupport);

                // The request URI is traced before Execute so a failing call can still be matched
                // to the exact OData URL that was sent.
                Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                machineFailures = query.Execute();
                if (machineFailures != null)
                {
                    // The query result is a lazy enumeration over the response; ToList forces it
                    // inside the callback, so the HTTP response is read while the client from
                    // CallMonitoringServiceMethod is still in scope. Returning the bare enumerable
                    // would defer reading until after the call wrapper has finished.
                    machineFailures = machineFailures.ToList();
                }

                Log.TraceMsg("Monitoring Service Method: query executed");
            });

            return machineFailures;
        }

        /// <summary>
        /// Queries the monitoring service to get the count of machine failure events over a specified time interval.
        /// </summary>
        /// <param name="startDate">Represents the begining of date of the range.</param>
        /// <param name="endDate">Represents the end date of the range.</param>
        /// <param name="intervalLength">Represents the length of the interval in days for which aggregated count is needed.</param>
        /// <param name="machineFailureType">Represents the failure type for which trend is required. If 0 is provided, the consolidated failure count is returned.</param>
        /// <param name="sessionSupport">The session supports filter for machine failures.</param>
        /// <returns>
        /// Returns the list of trend items (failure information for that interval) over the specified time period.
        /// <para>If failureType is specified, it returns the trend for the failure type.</para>
        /// </returns>
        public DataServiceCollection<TrendItem> GetMachineFailureTrend(DateTime? startDate, DateTime? endDate,
                                                                        int intervalLength, int machineFailureType, int sessionSupport)
        {
            // Null is returned when the service yields no rows or none matches the requested type;
            // an empty collection means a matching row that has no trend items.
            DataServiceCollection<TrendItem> failureTrend = null;
            CallMonitoringServiceMethod<ServiceOperationClient>(client =>
            {
                var query = client.GetMachineFailureTrendsByType(startDate, endDate, intervalLength, machineFailureType, sessionSupport);

                // Without this $expand, FailureTrend is a navigation property that arrives
                // unloaded, so the matched row would give an empty or null trend.
                query = query.AddQueryOption("$expand", "FailureTrend");

                Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                var queryResult = query.Execute();
                if (queryResult != null)
                {
                    // Materialized once so that Any and FirstOrDefault work on the same in-memory
                    // list instead of enumerating the response twice.
                    queryResult = queryResult.ToList();
                    if (queryResult.Any())
                    {
                        // The service returns one row per failure type; a requested type of 0
                        // means "all types" and is matched against the row whose
                        // MachineFailureType is -1, which holds the consolidated counts. Any other
                        // value must match a row exactly, otherwise the method returns null.
                        var match = queryResult.FirstOrDefault(t => t.MachineFailureType == machineFailureType || (machineFailureType == 0 && t.MachineFailureType == -1));
                        if (match != null)
                        {
                            failureTrend = match.FailureTrend;
                        }
                    }
                }

                Log.TraceMsg("Monitoring Service Method: query executed");
            });

            return failureTrend;
        }

        /// <summary>
        /// Gets the count of machine failure events over the specified number of interval preceding the current date.
        /// </summary>
        /// <param name="intervalLength">The length of each interval.</param>
        /// <param name="numberOfIntervals">The number of intervals preceding the current date.</param>
        /// <param name="machineFailureType">The type of machine failure.</param>
        /// <param name="sessionSupport">The session supports filter for machine failures.</param>
        /// <returns>
        /// Gets the list of trend items (failure information for that interval) over the specified time period.
        /// <para>If failureType is specified, it returns the trend for the failure type.</para>
        /// </returns>
        public DataServiceCollection<TrendItem> GetMachineFailureTrendLatest(int intervalLength, int numberOfIntervals, int machineFailureType, int sessionSupport)
        {
            DataServiceCollection<TrendItem> failureTrend = null;
            CallMonitoringServiceMethod<ServiceOperationClient>(client =>
            {
                var query = client.GetMachineFailureTrendsByTypeLatest(intervalLength, numberOfIntervals, machineFailureType, sessionSupport);

                // Same type-matching rule as the date-range variant: 0 picks the row marked -1.
                // Only the query's time window differs, which here is the latest numberOfIntervals
                // intervals counted back from the current date.
                query = query.AddQueryOption("$expand", "FailureTrend");

                Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                var queryResult = query.Execute();
                if (queryResult != null)
                {
                    queryResult = queryResult.ToList();
                    if (queryResult.Any())
                    {
                        // A type of 0 selects the consolidated row, which is marked -1.
                        var match = queryResult.FirstOrDefault(t => t.MachineFailureType == machineFailureType || (machineFailureType == 0 && t.MachineFailureType == -1));
                        if (match != null)
                        {
                            failureTrend = match.FailureTrend;
                        }
                    }
                }

                Log.TraceMsg("Monitoring Service Method: query executed");
            });

            return failureTrend;
        }

        /// <summary>
        /// Queries the monitoring service to get the list of delivery groups with machine failure count.
        /// </summary>
        /// <param name="startDate">Represents the begining of date of the range.</param>
        /// <param name="endDate">Represents the end date of the range.</param>
        /// <param name="intervalLength">Represents the length of the interval in days for which aggregated count is needed.</param>
        /// <param name="machineFailureType">Represents the failure type for which trend is required. If 0 is provided, the consolidated failure count is returned.</param>
        /// <param name="sessionSupport">The session supports filter for machine failures.</param>
        /// <returns>
        /// Returns the list of delivery groups with machine failure count.
        /// </returns>
        public DataServiceCollection<DesktopGroupBreakdown> GetMachineFailureDeliveryGroupBreakdown(DateTime? startDate, DateTime? endDate,
                                                                        int intervalLength, int machineFailureType, int sessionSupport)
        {
            DataServiceCollection<DesktopGroupBreakdown> dgBreakdown = null;
            CallMonitoringServiceMethod<ServiceOperationClient>(client =>
            {
                var query = client.GetMachineFailureTrendsByType(startDate, endDate, intervalLength, machineFailureType, sessionSupport);

                // Both paths are needed: the first loads the breakdown list, the second loads each
                // entry's DesktopGroup so group names are available to the caller.
                query = query.AddQueryOption("$expand", "DesktopGroupBreakdown,DesktopGroupBreakdown/DesktopGroup");

                Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                var queryResult = query.Execute();
                if (queryResult != null)
                {
                    queryResult = queryResult.ToList();
                    if (queryResult.Any())
                    {
                        // A type of 0 selects the consolidated row, which is marked -1. The
                        // breakdown returned belongs to that single row only.
                        var match = queryResult.FirstOrDefault(t => t.MachineFailureType == machineFailureType || (machineFailureType == 0 && t.MachineFailureType == -1));
                        if (match != null)
                        {
                            dgBreakdown = match.DesktopGroupBreakdown;
                        }
                    }
                }

                Log.TraceMsg("Monitoring Service Method: query executed");
            });

            return dgBreakdown;
        }

        /// <summary>
        /// Gets the list of delivery groups with machine failure count for the specified number of interval preceding the current date.
        /// </summary>
        /// <param name="intervalLength">The length of each interval.</param>
        /// <param name="numberOfIntervals">The number of intervals preceding the current date.</param>
        /// <param name="machineFailureType">The type of machine failure.</param>
        /// <param name="sessionSupport">The session supports filter for machine failures.</param>
        /// <returns>
        /// Returns the list of delivery groups with machine failure count.
        /// </returns>
        public DataServiceCollection<DesktopGroupBreakdown> GetMachineFailureDeliveryGroupBreakdownLatest(int intervalLength, int numberOfIntervals, int machineFailureType, int sessionSupport)
        {
            DataServiceCollection<DesktopGroupBreakdown> dgBreakdown = null;
            CallMonitoringServiceMethod<ServiceOperationClient>(client =>
            {
                var query = client.GetMachineFailureTrendsByTypeLatest(intervalLength, numberOfIntervals, machineFailureType, sessionSupport);

                // The DesktopGroup expansion is needed so that each breakdown entry carries its
                // group details.
                query = query.AddQueryOption("$expand", "DesktopGroupBreakdown,DesktopGroupBreakdown/DesktopGroup");

                Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                var queryResult = query.Execute();
                if (queryResult != null)
                {
                    queryResult = queryResult.ToList();
                    if (queryResult.Any())
                    {
                        // A type of 0 selects the consolidated row, which is marked -1.
                        var match = queryResult.FirstOrDefault(t => t.MachineFailureType == machineFailureType || (machineFailureType == 0 && t.MachineFailureType == -1));
                        if (match != null)
                        {
                            dgBreakdown = match.DesktopGroupBreakdown;
                        }
                    }
                }

                Log.TraceMsg("Monitoring Service Method: query executed");
            });

            return dgBreakdown;
        }

        /// <summary>
        /// Gets the count of connection failure events over the specified number of interval preceding the current date.
        /// </summary>
        /// <param name="intervalLength">The length of each interval.</param>
        /// <param name="numberOfIntervals">The number of intervals preceding the current date.</param>
        /// <param name="connectionFailureType">The type of Connection failure. If unspecified, should be Zero</param>
        /// <returns>
        /// A collection of connection failures.
        /// </returns>
        public IEnumerable<ConnectionFailureTrend> GetConnectionFailuresByTypeLatest(int intervalLength, int numberOfIntervals, int connectionFailureType)
        {
            IEnumerable<ConnectionFailureTrend> connectionFailures = null;
            CallMonitoringServiceMethod<ServiceOperationClient>(client =>
            {
                var query = client.GetConnectionFailureTrendsByTypeLatest(intervalLength, numberOfIntervals, connectionFailureType);

                Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                connectionFailures = query.Execute();
                if (connectionFailures != null)
                {
                    connectionFailures = connectionFailures.ToList();
                }

                Log.TraceMsg("Monitoring Service Method: query executed");
            });

            return connectionFailures;
        }

        /// <summary>
        /// Queries the monitoring service to get the count of connection failure events over a specified time interval.
        /// </summary>
        /// <param name="startDate">Represents the begining of date of the range.</param>
        /// <param name="endDate">Represents the end date of the range.</param>
        /// <param name="intervalLength">Represents the length of the interval in days for which aggregated count is needed. Default should be 1</param>
        /// <param name="connectionFailureType">Represents the failure type for which trend is required.
        /// If 0 is provided, the consolidated failure count trend is returned.</param>
        /// <returns>
        /// Returns the list of trend items (failure information for that interval) over the specified time period.
        /// <para>If failureType is specified, it returns the trend for the failure type.</para>
        /// </returns>
        public DataServiceCollection<TrendItem> GetConnectionFailureTrend(DateTime startDate, DateTime? endDate, int intervalLength, int connectionFailureType)
        {
            DataServiceCollection<TrendItem> failureTrend = null;
            CallMonitoringServiceMethod<ServiceOperationClient>(client =>
            {
                // The startDate is not nullable here, unlike the machine-failure variant, so the
                // range always has a lower bound.
                var query = client.GetConnectionFailureTrendsByType(startDate, endDate, intervalLength, connectionFailureType);

                query = query.AddQueryOption("$expand", "FailureTrend");

                Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                var queryResult = query.Execute();
                if (queryResult != null)
                {
                    queryResult = queryResult.ToList();
                    if (queryResult.Any())
                    {
                        // A requested type of 0 selects the consolidated row, which the service
                        // marks with ConnectionFailureCode -1. If no row matches, failureTrend
                        // stays null rather than becoming an empty collection.
                        var match = queryResult.FirstOrDefault(t => t.ConnectionFailureCode == connectionFailureType || (connectionFailureType == 0 && t.ConnectionFailureCode == -1));
                        if (match != null)
                        {
                            failureTrend = match.FailureTrend;
                        }
                    }
                }

                Log.TraceMsg("Monitoring Service Method: query executed");
            });

            return failureTrend;
        }

        /// <summary>
        /// Gets the count of connection failures over the specified number of interval preceding the current date.
        /// </summary>
        /// <param name="intervalLength">The length of each interval. Default should be 1</param>
        /// <param name="numberOfIntervals">The number of intervals preceding the current date.</param>
        /// <param name="connectionFailureType">The type of Connection failure. If unspecified, should be Zero</param>
        /// <returns>
        /// A collection of Connection failures.
        /// </returns>
        public DataServiceCollection<TrendItem> GetConnectionFailureTrendLatest(int intervalLength, int numberOfIntervals, int connectionFailureType)
        {
            DataServiceCollection<TrendItem> failureTrend = null;
            CallMonitoringServiceMethod<ServiceOperationClient>(client =>
            {
                var query = client.GetConnectionFailureTrendsByTypeLatest(intervalLength, numberOfIntervals, connectionFailureType);

                query = query.AddQueryOption("$expand", "FailureTrend");

                Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                var queryResult = query.Execute();
                if (queryResult != null)
                {
                    queryResult = queryResult.ToList();
                    if (queryResult.Any())
                    {
                        // A type of 0 selects the consolidated row, which is marked -1.
                        var match = queryResult.FirstOrDefault(t => t.ConnectionFailureCode == connectionFailureType || (connectionFailureType == 0 && t.ConnectionFailureCode == -1));
                        if (match != null)
                        {
                            failureTrend = match.FailureTrend;
                        }
                    }
                }

                Log.TraceMsg("Monitoring Service Method: query executed");
            });

            return failureTrend;
        }

        /// <summary>
        /// Queries the monitoring service to get the list of delivery groups with connection failure count.
        /// </summary>
        /// <param name="intervalLength">The length of each interval. Default should be 1</param>
        /// <param name="numberOfIntervals">The number of intervals preceding the current date.</param>
        /// <param name="connectionFailureType">The type of Connection failure. If unspecified, should be Zero</param>
        /// <returns>
        /// A collection of delivery group connection failures.
        /// </returns>
        public DataServiceCollection<DesktopGroupBreakdown> GetConnectionFailureDeliveryGroupBreakdownLatest(int intervalLength, int numberOfIntervals, int connectionFailureType)
        {
            DataServiceCollection<DesktopGroupBreakdown> dgBreakdown = null;
            CallMonitoringServiceMethod<ServiceOperationClient>(client =>
            {
                var query = client.GetConnectionFailureTrendsByTypeLatest(intervalLength, numberOfIntervals, connectionFailureType);

                // DesktopGroup must be expanded because the null-name check below reads
                // DesktopGroup.Name on every entry.
                query = query.AddQueryOption("$expand", "DesktopGroupBreakdown,DesktopGroupBreakdown/DesktopGroup");

                Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                var queryResult = query.Execute();
                if (queryResult != null)
                {
                    queryResult = queryResult.ToList();
                    if (queryResult.Any())
                    {
                        var match = queryResult.FirstOrDefault(t => t.ConnectionFailureCode == connectionFailureType || (connectionFailureType == 0 && t.ConnectionFailureCode == -1));
                        if (match != null)
                        {
                            dgBreakdown = match.DesktopGroupBreakdown;

                            // Every breakdown entry must carry a named DesktopGroup; a single null
                            // name fails the whole call with a DataSourceException instead of
                            // returning partial data. This relies on DesktopGroup itself being
                            // expanded, which is why the $expand option names
                            // DesktopGroupBreakdown/DesktopGroup.
                            if (dgBreakdown.Any(x => x.DesktopGroup.Name == null))
                            {
                                Log.TraceMsg("One of the DesktopGroup's name is null");
                                // This is thrown inside the callback, so any handling is left to
                                // CallMonitoringServiceMethod; dgBreakdown has already been
                                // assigned, but the method does not return normally.
                                throw new DataSourceException(@"Monitoring Service: One of the DesktopGroup's name is null");
                            }
                        }
                    }
                }

                Log.TraceMsg("Monitoring Service Method: query executed");
            });

            return dgBreakdown;
        }

        /// <summary>
        /// Queries the monitoring service to get the count of concurrent sessions over a specified time interval.
        /// </summary>
        /// <param name="startDate">Represents the begining of date of the range.</param>
        /// <param name="endDate">Represents the end date of the range.</param>
        /// <param name="intervalLength">Represents the length of the interval in days for which aggregated count is needed. Default should be 1</param>
        /// <returns>
        /// Returns the list of trend items (concurrent sessions information for that interval) over the specified time period.
        /// </returns>
        public IEnumerable<TrendItem> GetConcurrentSessionsTrend(DateTime startDate, DateTime? endDate, int intervalLength)
        {
            IEnumerable<TrendItem> connectionSessions = null;
            CallMonitoringServiceMethod<ServiceOperationClient>(client =>
            {
                // The query is not expanded, so only the TrendItem values come back. ToList below
                // forces the response to be read inside the client scope.
                var query = client.GetConcurrentSessionsTrend(startDate, endDate, intervalLength);

                Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                connectionSessions = query.Execute();
                if (connectionSessions != null)
                {
                    connectionSessions = connectionSessions.ToList();
                }

                Log.TraceMsg("Monitoring Service Method: query executed");
            });

            return connectionSessions;
        }

        /// <summary>
        /// Queries the monitoring service to get the count of concurrent sessions over the specified number of interval preceding the current date.
        /// </summary>
        /// <param name="intervalLength">Represents the length of the interval in days for which aggregated count is needed. Default should be 1</param>
        /// <param name="numberOfIntervals">The number of intervals preceding the current date.</param>
        /// <returns>
        /// Returns the list of trend items (concurrent sessions information for that interval) over the specified number of intervals.
        /// </returns>
        public IEnumerable<TrendItem> GetConcurrentSessionsTrendLatest(int intervalLength, int numberOfIntervals)
        {
            IEnumerable<TrendItem> connectionSessions = null;
            CallMonitoringServiceMethod<ServiceOperationClient>(client =>
            {
                var query = client.GetConcurrentSessionsTrendLatest(intervalLength, numberOfIntervals);

                Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                connectionSessions = query.Execute();
                if (connectionSessions != null)
                {
                    connectionSessions = connectionSessions.ToList();
                }

                Log.TraceMsg("Monitoring Service Method: query executed");
            });

            return connectionSessions;
        }

        /// <summary>
        /// Gets the Logon Duration trend over the specified time period.
        /// </summary>
        /// <param name="startDate">Represents the start date of the range.</param>
        /// <param name="endDate">Represents the end date of the range.</param>
        /// <param name="intervalLength">Represents the length of the interval in days for which Average Logon Duration is requested. Default should be 1</param>
        /// <returns>
        /// Returns the list of trend items (Average Logon Duration information for that interval) over the specified time period.
        /// </returns>
        public IEnumerable<TrendItem> GetLogOnDurationTrend(DateTime startDate, DateTime? endDate, int intervalLength)
        {
            IEnumerable<TrendItem> logonDurationTrend = null;
            CallMonitoringServiceMethod<ServiceOperationClient>(client =>
            {
                // The results are materialized inside the callback for the same reason as in the
                // other trend queries: the response must be read while the client is still in
                // scope.
                var query = client.GetLogOnDurationTrend(startDate, endDate, intervalLength);

                Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                logonDurationTrend = query.Execute();
                if (logonDurationTrend != null)
                {
                    logonDurationTrend = logonDurationTrend.ToList();
                }

                Log.TraceMsg("Monitoring Service Method: query executed");
            });

            return logonDurationTrend;
        }

        /// <summary>
        /// Gets the Latest Logon Duration trend over the specified number of interval preceding the current date.
        /// </summary>
        /// <param name="intervalLength">The length of each interval.</param>
        /// <param name="numberOfIntervals">The number of intervals preceding the current date.</param>
        /// <returns>
        /// Gets the list of latest trend items (Average Logon Duration information for that interval) over the specified number of intervals.
        /// </returns>
        public IEnumerable<TrendItem> GetLogOnDurationTrendLatest(int intervalLength, int numberOfIntervals)
        {
            IEnumerable<TrendItem> logonDurationTrend = null;
            CallMonitoringServiceMethod<ServiceOperationClient>(client =>
            {
                var query = client.GetLogOnDurationTrendLatest(intervalLength, numberOfIntervals);

                Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                logonDurationTrend = query.Execute();
                if (logonDurationTrend != null)
                {
                    logonDurationTrend = logonDurationTrend.ToList();
                }

                Log.TraceMsg("Monitoring Service Method: query executed");
            });

            return logonDurationTrend;
        }

        /// <summary>
        /// Gets the Logon Count trend over the specified time period.
        /// </summary>
        /// <param name="startDate">Represents the start date of the range.</param>
        /// <param name="endDate">Represents the end date of the range.</param>
        /// <param name="intervalLength">Represents the length of the interval in days for which Logon Count is requested. Default should be 1</param>
        /// <returns>
        /// Returns the list of trend items (Logon Count information for that interval) over the specified time period.
        /// </returns>
        public IEnumerable<TrendItem> GetLogOnCountTrend(DateTime startDate, DateTime? endDate, int intervalLength)
        {
            IEnumerable<TrendItem> logonCountTrend = null;
            CallMonitoringServiceMethod<ServiceOperationClient>(client =>
            {
                var query = client.GetLogOnCountTrend(startDate, endDate, intervalLength);

                Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                logonCountTrend = query.Execute();
                if (logonCountTrend != null)
                {
                    logonCountTrend = logonCountTrend.ToList();
                }

                Log.TraceMsg("Monitoring Service Method: query executed");
            });

            return logonCountTrend;
        }

        /// <summary>
        /// Gets the Latest Logon Count trend over the specified number of interval preceding the current date.
        /// </summary>
        /// <param name="intervalLength">Represents the length of the interval in days for which Logon Count is requested. Default should be 1</param>
        /// <param name="numberOfIntervals">The number of intervals preceding the current date.</param>
        /// <returns>
        /// Gets the list of latest trend items (Logon Count information for that interval) over the specified number of intervals.
        /// </returns>
        public IEnumerable<TrendItem> GetLogOnCountTrendLatest(int intervalLength, int numberOfIntervals)
        {
            IEnumerable<TrendItem> logonCountTrend = null;
            CallMonitoringServiceMethod<ServiceOperationClient>(client =>
            {
                // The window is the latest numberOfIntervals intervals before the current date,
                // and the results are materialized inside the client scope.
                var query = client.GetLogOnCountTrendLatest(intervalLength, numberOfIntervals);

                Log.TraceMsg("Executing Monitoring Service Method: {0}", query.RequestUri);

                logonCountTrend = query.Execute();
                if (logonCountTrend != null)
                {
                    logonCountTrend = logonCountTrend.ToList();
                }

                Log.TraceMsg("Monitoring Service Method: query executed");
            });

            return logonCountTrend;
        }
    }
}
