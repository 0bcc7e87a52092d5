/*
 * Builds an OData query over the monitoring service's connection failure logs, applying optional
 * filters and an inclusive date window, then optionally sorts and pages the results. Each matching
 * log becomes a flat HistoricalConnectionFailure row. The query is only composed until ToList runs
 * it, and the rows replace the caller's collection through the ref parameter.
 */
namespace Obrotro.Dmc.Connector.MonitoringService
{
    using System;
    using System.Collections.ObjectModel;
    using System.Data.Services.Client;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Security;

    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Monitoring.Repository.Data;

    /// <summary>
    /// Invokes odata services provided by the Monitoring Service
    /// </summary>
    internal partial class MonitoringServiceClient : IMonitorODataClient
    {
        /// <summary>
        /// Fetches historical connection failures from he monitoring service based on the following parameters provided
        /// </summary>
        internal void GetHistoricalConnectionFailuresData(DatabaseContext context, Guid desktopGroupGuid, int iMachineType, string userSid,
            string deliveryGroupId, DateTime startDate, DateTime endDate, string failureType,
            string machineType, int offset, int limit, string sortField, bool isAscending,
            ref Collection<HistoricalConnectionFailure> connectionsData)
        {
            // A null userSid, deliveryGroupId or machineType skips that filter. A null failureType
            // keeps only logs with a failure category. Otherwise the text must parse as an
            // integer: "3" matches category 3. Both date bounds are inclusive.
            var query = context.ConnectionFailureLogs.Where(m =>
                (userSid == null || (m.Session.User.Sid.Equals(userSid))) &&
                (deliveryGroupId == null || (m.Session.Machine.DesktopGroup.Id.Equals(desktopGroupGuid))) &&
                (failureType != null || m.Session.Failure.Category != null) &&
                (failureType == null || m.Session.Failure.Category == Convert.ToInt32(failureType)) &&
                (machineType == null || (m.Session.Machine.DesktopGroup.SessionSupport.Equals(iMachineType))) &&
                ((m.FailureDate <= endDate) && (m.FailureDate >= startDate)));

            // A null or unrecognised sortField matches no case, so the service's default order is
            // kept.
            switch (sortField)
            {
                case "AssociatedUserName": query = isAscending ? query.OrderBy(x => x.Session.User.UserName) : query.OrderByDescending(x => x.Session.User.UserName);
                    break;
                case "MachineName": query = isAscending ? query.OrderBy(x => x.Session.Machine.Name) : query.OrderByDescending(x => x.Session.Machine.Name);
                    break;
                case "DeliveryGroupName": query = isAscending ? query.OrderBy(x => x.Session.Machine.DesktopGroup.Name) : query.OrderByDescending(x => x.Session.Machine.DesktopGroup.Name);
                    break;
                case "FailureTime": query = isAscending ? query.OrderBy(x => x.Session.FailureDate) : query.OrderByDescending(x => x.Session.FailureDate);
                    break;
                case "FailureType": query = isAscending ? query.OrderBy(x => x.Session.Failure.Category) : query.OrderByDescending(x => x.Session.Failure.Category);
                    break;
                case "FailureReason": query = isAscending ? query.OrderBy(x => x.Session.ExitCode) : query.OrderByDescending(x => x.Session.ExitCode);
                    break;
            }

            // Each step down the navigation chain is null-checked, so a missing session, user,
            // machine, group or failure gives a null field instead of an error. FailureReason
            // holds the session's exit code as text.
            IQueryable<HistoricalConnectionFailure> historicalConnectionFailures =
                query.Select(m => new HistoricalConnectionFailure()
                {
                    Id = m.Id.ToString(),
                    AssociatedUserName = m.Session == null ? null : m.Session.User == null ? null : m.Session.User.UserName,
                    MachineName = m.Session == null ? null : m.Session.Machine == null ? null : m.Session.Machine.Name,
                    DeliveryGroupName = m.Session == null ? null : m.Session.Machine == null ? null : m.Session.Machine.DesktopGroup == null ? null : m.Session.Machine.DesktopGroup.Name,
                    FailureTime = m.Session == null ? (DateTime?)null : m.Session.FailureDate,
                    FailureType = m.Session == null ? null : m.Session.Failure == null ? null : m.Session.Failure.Category.ToString(),
                    FailureReason = m.Session == null ? null : m.Session.ExitCode.ToString()
                });

            // A negative limit turns paging off and returns every match. Offset 20 with limit 10
            // returns matches 21 to 30, and limit 0 returns none.
            if (limit >= 0)
            {
                historicalConnectionFailures = historicalConnectionFailures.Skip(offset).Take(limit);
            }

            // This logs the filtered and sorted query, before the projection and paging are added.
            Log.TraceMsg("Odata query executed : " + query.ToString());
            // ToList sends the request to the service, and the result replaces whatever collection
            // the caller passed in.
            connectionsData = new Collection<HistoricalConnectionFailure>(historicalConnectionFailures.ToList());
            Log.TraceMsg("Total number of historical connections failures returned : " + connectionsData.Count);
        }
    }
}
