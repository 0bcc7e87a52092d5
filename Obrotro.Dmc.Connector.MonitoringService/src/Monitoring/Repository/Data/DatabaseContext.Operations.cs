namespace Obrotro.Monitoring.Repository.Data
{
    using System;
    using System.Collections.ObjectModel;
    using System.Data.Services.Client;
    using System.Linq;

    using Obrotro.Dmc.Connector.MonitoringService;

    /// <summary>
    /// Service operations of the data endpoint used by the historical searches. They are not in the
    /// embedded schema (a later service version holds them); parameters are sent as OData literals
    /// in the same way as the methods endpoint's operations.
    /// </summary>
    public partial class DatabaseContext
    {
        /// <summary>
        /// Gets one page of the sessions of a user and/or delivery group in a date range.
        /// </summary>
        public DataServiceQuery<HistoricalSession> SearchHistoricalSessions(string userSid, Guid desktopGroupId, DateTime startDate, DateTime endDate, int offset, int limit, string sortField, bool isAscending, string internalTenantId)
        {
            var query = this.CreateHistoricalQuery<HistoricalSession>("SearchHistoricalSessions", userSid, desktopGroupId, startDate, endDate);
            return AddPaging(query, offset, limit, sortField, isAscending, internalTenantId);
        }

        /// <summary>
        /// Counts the sessions SearchHistoricalSessions pages through.
        /// </summary>
        public DataServiceQuery<HistoricalCount> CountHistoricalSessions(string userSid, Guid desktopGroupId, DateTime startDate, DateTime endDate)
        {
            return this.CreateHistoricalQuery<HistoricalCount>("CountHistoricalSessions", userSid, desktopGroupId, startDate, endDate);
        }

        /// <summary>
        /// Gets one page of the connection failures matching the filters.
        /// </summary>
        public DataServiceQuery<HistoricalConnectionFailure> SearchHistoricalConnectionFailures(string userSid, Guid desktopGroupId, DateTime startDate, DateTime endDate, string machineSid, string failureType, int machineType, int offset, int limit, string sortField, bool isAscending, string internalTenantId)
        {
            var query = this.ConnectionFailuresQuery<HistoricalConnectionFailure>("SearchHistoricalConnectionFailures", userSid, desktopGroupId, startDate, endDate, machineSid, failureType, machineType);
            return AddPaging(query, offset, limit, sortField, isAscending, internalTenantId);
        }

        /// <summary>
        /// Counts the connection failures SearchHistoricalConnectionFailures pages through.
        /// </summary>
        public DataServiceQuery<HistoricalCount> CountHistoricalConnectionFailures(string userSid, Guid desktopGroupId, DateTime startDate, DateTime endDate, string machineSid, string failureType, int machineType)
        {
            return this.ConnectionFailuresQuery<HistoricalCount>("CountHistoricalConnectionFailures", userSid, desktopGroupId, startDate, endDate, machineSid, failureType, machineType);
        }

        /// <summary>
        /// Gets one page of the machine failures matching the filters. The two integers after the
        /// machine id are sent as given (every caller passes 0).
        /// </summary>
        public DataServiceQuery<HistoricalMachineFailure> SearchHistoricalMachineFailures(string machineId, int catalogFilter, int hypervisorFilter, Guid desktopGroupId, DateTime startDate, DateTime endDate, string failureType, int machineType, int offset, int limit, string sortField, bool isAscending, string internalTenantId)
        {
            var query = this.MachineFailuresQuery<HistoricalMachineFailure>("SearchHistoricalMachineFailures", machineId, catalogFilter, hypervisorFilter, desktopGroupId, startDate, endDate, failureType, machineType);
            return AddPaging(query, offset, limit, sortField, isAscending, internalTenantId);
        }

        /// <summary>
        /// Counts the machine failures SearchHistoricalMachineFailures pages through.
        /// </summary>
        public DataServiceQuery<HistoricalCount> CountHistoricalMachineFailures(string machineId, int catalogFilter, int hypervisorFilter, Guid desktopGroupId, DateTime startDate, DateTime endDate, string failureType, int machineType)
        {
            return this.MachineFailuresQuery<HistoricalCount>("CountHistoricalMachineFailures", machineId, catalogFilter, hypervisorFilter, desktopGroupId, startDate, endDate, failureType, machineType);
        }

        /// <summary>
        /// Gets up to limit machines of the site whose name starts with token. The three integers
        /// after the token are sent as given (every caller passes 0).
        /// </summary>
        public Collection<HistoricalMachine> SearchSiteMachines(int sessionSupport, string token, int catalogFilter, int hypervisorFilter, int offset, int limit)
        {
            var query = this.CreateQuery<HistoricalMachine>("SearchSiteMachines")
                .AddQueryOption("sessionSupport", sessionSupport.ToString())
                .AddQueryOption("token", "'" + token + "'")
                .AddQueryOption("catalogFilter", catalogFilter.ToString())
                .AddQueryOption("hypervisorFilter", hypervisorFilter.ToString())
                .AddQueryOption("offset", offset.ToString())
                .AddQueryOption("limit", limit.ToString());
            return new Collection<HistoricalMachine>(query.Execute().ToList());
        }

        private DataServiceQuery<T> CreateHistoricalQuery<T>(string operation, string userSid, Guid desktopGroupId, DateTime startDate, DateTime endDate)
        {
            return this.CreateQuery<T>(operation)
                .AddQueryOption("userSid", "'" + userSid + "'")
                .AddQueryOption("desktopGroupId", "guid'" + desktopGroupId + "'")
                .AddQueryOption("startDate", "datetime'" + startDate.ToString("s") + "'")
                .AddQueryOption("endDate", "datetime'" + endDate.ToString("s") + "'");
        }

        private DataServiceQuery<T> ConnectionFailuresQuery<T>(string operation, string userSid, Guid desktopGroupId, DateTime startDate, DateTime endDate, string machineSid, string failureType, int machineType)
        {
            return this.CreateHistoricalQuery<T>(operation, userSid, desktopGroupId, startDate, endDate)
                .AddQueryOption("machineSid", "'" + machineSid + "'")
                .AddQueryOption("failureType", "'" + failureType + "'")
                .AddQueryOption("machineType", machineType.ToString());
        }

        private DataServiceQuery<T> MachineFailuresQuery<T>(string operation, string machineId, int catalogFilter, int hypervisorFilter, Guid desktopGroupId, DateTime startDate, DateTime endDate, string failureType, int machineType)
        {
            return this.CreateQuery<T>(operation)
                .AddQueryOption("machineId", "'" + machineId + "'")
                .AddQueryOption("catalogFilter", catalogFilter.ToString())
                .AddQueryOption("hypervisorFilter", hypervisorFilter.ToString())
                .AddQueryOption("desktopGroupId", "guid'" + desktopGroupId + "'")
                .AddQueryOption("startDate", "datetime'" + startDate.ToString("s") + "'")
                .AddQueryOption("endDate", "datetime'" + endDate.ToString("s") + "'")
                .AddQueryOption("failureType", "'" + failureType + "'")
                .AddQueryOption("machineType", machineType.ToString());
        }

        private static DataServiceQuery<T> AddPaging<T>(DataServiceQuery<T> query, int offset, int limit, string sortField, bool isAscending, string internalTenantId)
        {
            return query
                .AddQueryOption("offset", offset.ToString())
                .AddQueryOption("limit", limit.ToString())
                .AddQueryOption("sortField", "'" + sortField + "'")
                .AddQueryOption("isAscending", isAscending ? "true" : "false")
                .AddQueryOption("internalTenantId", "'" + internalTenantId + "'");
        }
    }

    /// <summary>
    /// Result row of the historical count operations.
    /// </summary>
    public class HistoricalCount
    {
        /// <summary>
        /// Gets or sets the number of matching rows.
        /// </summary>
        public int Count { get; set; }
    }
}
