// Stands in for the monitoring service's two OData endpoints: "data" (the entity sets of the
// monitoring connector's DatabaseContext and its historical-search operations) and "methods" (the
// service operations of its DataTransferEntities: trends of sessions, failures, log-ons, load and
// application usage), each answer computed from a snapshot of the site model and its history.
// Interval lengths are in minutes; dates are UTC.
namespace ControllerStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data.Services.Client;
    using System.Globalization;
    using System.Linq;
    using Obrotro.Dmc.Connector.MonitoringService;
    using Obrotro.Monitoring.Repository;
    using Data = Obrotro.Monitoring.Repository.Data;
    using Enums = Obrotro.Monitoring.Repository.Enums;

    /// <summary>
    /// The "data" endpoint: the entity sets, and the historical searches.
    /// </summary>
    internal sealed class DataEndpoint : ODataEndpoint
    {
        private readonly MonitoringSnapshot snapshot;
        private readonly Dictionary<string, Type> setTypes;

        public DataEndpoint(MonitoringSnapshot snapshot)
        {
            this.snapshot = snapshot;
            this.setTypes = typeof(Data.DatabaseContext).GetProperties()
                .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DataServiceQuery<>))
                .ToDictionary(p => p.Name, p => p.PropertyType.GetGenericArguments()[0]);
        }

        protected override string ContainerName
        {
            get { return "DatabaseContext"; }
        }

        protected override IDictionary<string, Func<IEnumerable<object>>> Sets
        {
            get
            {
                // Every set of the context; the summaries and task log the service keeps are empty here.
                return this.setTypes.Keys.ToDictionary(
                    name => name,
                    name => (Func<IEnumerable<object>>)(() => this.snapshot.Sets.ContainsKey(name) ? this.snapshot.Sets[name] : new List<object>()));
            }
        }

        protected override IDictionary<string, KeyValuePair<Type, Func<ODataRequest, ODataResult>>> Operations
        {
            get
            {
                return new Dictionary<string, KeyValuePair<Type, Func<ODataRequest, ODataResult>>>
                {
                    { "SearchHistoricalSessions", Op<HistoricalSession>(r => Page(r, this.HistoricalSessions(r))) },
                    { "CountHistoricalSessions", Op<Data.HistoricalCount>(r => Count(this.HistoricalSessions(r))) },
                    { "SearchHistoricalConnectionFailures", Op<HistoricalConnectionFailure>(r => Page(r, this.HistoricalConnectionFailures(r))) },
                    { "CountHistoricalConnectionFailures", Op<Data.HistoricalCount>(r => Count(this.HistoricalConnectionFailures(r))) },
                    { "SearchHistoricalMachineFailures", Op<HistoricalMachineFailure>(r => Page(r, this.HistoricalMachineFailures(r))) },
                    { "CountHistoricalMachineFailures", Op<Data.HistoricalCount>(r => Count(this.HistoricalMachineFailures(r))) },
                    { "SearchSiteMachines", Op<HistoricalMachine>(this.SiteMachines) },
                };
            }
        }

        protected override Type SetType(string set)
        {
            Type type;
            return this.setTypes.TryGetValue(set, out type) ? type : null;
        }

        private static KeyValuePair<Type, Func<ODataRequest, ODataResult>> Op<T>(Func<ODataRequest, ODataResult> answer)
        {
            return new KeyValuePair<Type, Func<ODataRequest, ODataResult>>(typeof(T), answer);
        }

        private static ODataResult Count<T>(IEnumerable<T> rows)
        {
            return new ODataResult { Entities = new object[] { new Data.HistoricalCount { Count = rows.Count() } } };
        }

        /// <summary>Sorts on sortField (a property of the rows, else their time) and pages by offset and limit.</summary>
        private static ODataResult Page<T>(ODataRequest request, IEnumerable<T> rows)
        {
            string sortField = request.StringParameter("sortField");
            bool ascending = !false.Equals(request.Parameter("isAscending"));
            var property = string.IsNullOrEmpty(sortField) ? null : typeof(T).GetProperty(sortField);
            Func<T, object> key;
            if (property != null)
            {
                key = row => property.GetValue(row, null);
            }
            else if (typeof(T) == typeof(HistoricalSession) && sortField == "SessionDurationInMin")
            {
                key = row => ((HistoricalSession)(object)row).SessionEndTime.GetValueOrDefault(DateTime.UtcNow) - ((HistoricalSession)(object)row).SessionStartTime.GetValueOrDefault();
            }
            else
            {
                var time = typeof(T).GetProperties().First(p => p.PropertyType == typeof(DateTime?));
                key = row => time.GetValue(row, null);
            }

            var sorted = ascending ? rows.OrderBy(key, ODataExpression.ValueComparer.Instance) : rows.OrderByDescending(key, ODataExpression.ValueComparer.Instance);
            int limit = request.IntParameter("limit");
            var page = sorted.Skip(Math.Max(0, request.IntParameter("offset")));
            return new ODataResult { Entities = (limit > 0 ? page.Take(limit) : page).Cast<object>().ToList() };
        }

        private static bool InGroup(Guid group, Data.Machine machine)
        {
            return group == Guid.Empty || (machine != null && machine.DesktopGroupId == group);
        }

        private static bool OfMachineType(int machineType, Data.Machine machine)
        {
            return machineType == 0 || (machine != null && machine.DesktopGroup != null && machine.DesktopGroup.SessionSupport == machineType);
        }

        private static bool Matches(string filter, string value)
        {
            return string.IsNullOrEmpty(filter) || string.Equals(filter, value, StringComparison.OrdinalIgnoreCase);
        }

        private static string GroupName(Data.Machine machine)
        {
            return machine == null || machine.DesktopGroup == null ? null : machine.DesktopGroup.Name;
        }

        private IEnumerable<HistoricalSession> HistoricalSessions(ODataRequest request)
        {
            DateTime start = request.DateParameter("startDate") ?? DateTime.MinValue, end = request.DateParameter("endDate") ?? this.snapshot.Now;
            string userSid = request.StringParameter("userSid");
            Guid group = request.GuidParameter("desktopGroupId");
            return this.snapshot.Records
                .Where(r => !r.Failed && r.Start < end && (r.End == null || r.End > start) && Matches(userSid, r.UserSid) && InGroup(group, this.snapshot.MachineOf(r.Machine)))
                .Select(r => new HistoricalSession
                {
                    Id = r.Key.ToString(),
                    AssociatedUserName = r.User == null ? r.UserSid : r.User.Name,
                    MachineName = r.Machine == null ? null : r.Machine.Name,
                    DeliveryGroupName = r.Group == null ? null : r.Group.Name,
                    SessionStartTime = r.Start,
                    SessionEndTime = r.End,
                }).ToList();
        }

        private IEnumerable<HistoricalConnectionFailure> HistoricalConnectionFailures(ODataRequest request)
        {
            DateTime start = request.DateParameter("startDate") ?? DateTime.MinValue, end = request.DateParameter("endDate") ?? this.snapshot.Now;
            string userSid = request.StringParameter("userSid"), machineSid = request.StringParameter("machineSid"), failureType = request.StringParameter("failureType");
            Guid group = request.GuidParameter("desktopGroupId");
            int machineType = request.IntParameter("machineType");
            return this.snapshot.Records
                .Where(r => r.Failed && r.Start >= start && r.Start <= end && Matches(userSid, r.UserSid) && Matches(machineSid, r.Machine == null ? null : r.Machine.Sid)
                    && Matches(failureType, MonitoringSnapshot.FailureTypeName(r.FailureType)) && InGroup(group, this.snapshot.MachineOf(r.Machine)) && OfMachineType(machineType, this.snapshot.MachineOf(r.Machine)))
                .Select(r => new HistoricalConnectionFailure
                {
                    Id = r.Key.ToString(),
                    AssociatedUserName = r.User == null ? r.UserSid : r.User.Name,
                    MachineName = r.Machine == null ? null : r.Machine.Name,
                    DeliveryGroupName = r.Group == null ? null : r.Group.Name,
                    FailureTime = r.Start,
                    FailureType = MonitoringSnapshot.FailureTypeName(r.FailureType),
                    FailureReason = r.FailureReason,
                }).ToList();
        }

        private IEnumerable<HistoricalMachineFailure> HistoricalMachineFailures(ODataRequest request)
        {
            DateTime start = request.DateParameter("startDate") ?? DateTime.MinValue, end = request.DateParameter("endDate") ?? this.snapshot.Now;
            string machineId = request.StringParameter("machineId"), failureType = request.StringParameter("failureType");
            Guid group = request.GuidParameter("desktopGroupId");
            int machineType = request.IntParameter("machineType");
            return this.snapshot.MachineFailures
                .Where(f => f.FailureStartDate >= start && f.FailureStartDate <= end
                    && (string.IsNullOrEmpty(machineId) || Matches(machineId, f.Machine.Sid) || Matches(machineId, f.Machine.Id.ToString()) || Matches(machineId, f.Machine.Name))
                    && Matches(failureType, ((Enums.MachineFaultStateCode)f.FaultState).ToString()) && InGroup(group, f.Machine) && OfMachineType(machineType, f.Machine))
                .Select(f => new HistoricalMachineFailure
                {
                    Id = f.Id.ToString(CultureInfo.InvariantCulture),
                    MachineName = f.Machine.Name,
                    DeliveryGroupName = GroupName(f.Machine),
                    FailureTime = f.FailureStartDate,
                    FailureType = ((Enums.MachineFaultStateCode)f.FaultState).ToString(),
                    FailureReason = ((Enums.DeregistrationReasonCode)f.LastDeregisteredCode).ToString(),
                }).ToList();
        }

        /// <summary>Machines whose name (with or without its domain) starts with the token.</summary>
        private ODataResult SiteMachines(ODataRequest request)
        {
            int sessionSupport = request.IntParameter("sessionSupport"), limit = request.IntParameter("limit");
            string token = request.StringParameter("token") ?? string.Empty;
            var machines = this.snapshot.Machines
                .Where(m => OfMachineType(sessionSupport, m) && (m.Name.StartsWith(token, StringComparison.OrdinalIgnoreCase) || m.Name.Split('\\').Last().StartsWith(token, StringComparison.OrdinalIgnoreCase)))
                .OrderBy(m => m.Name, StringComparer.OrdinalIgnoreCase)
                .Skip(Math.Max(0, request.IntParameter("offset")))
                .Select(m => new HistoricalMachine { Sid = m.Sid, MachineName = m.Name });
            return new ODataResult { Entities = (limit > 0 ? machines.Take(limit) : machines).Cast<object>().ToList() };
        }
    }

    /// <summary>
    /// The "methods" endpoint: the service operations of the monitoring methods model.
    /// </summary>
    internal sealed class MethodsEndpoint : ODataEndpoint
    {
        private const int AllTypes = -1;
        private readonly MonitoringSnapshot snapshot;

        public MethodsEndpoint(MonitoringSnapshot snapshot)
        {
            this.snapshot = snapshot;
        }

        protected override string ContainerName
        {
            get { return "DataTransferEntities"; }
        }

        protected override IDictionary<string, Func<IEnumerable<object>>> Sets
        {
            get { return new Dictionary<string, Func<IEnumerable<object>>>(); }
        }

        protected override IDictionary<string, KeyValuePair<Type, Func<ODataRequest, ODataResult>>> Operations
        {
            get
            {
                return new Dictionary<string, KeyValuePair<Type, Func<ODataRequest, ODataResult>>>
                {
                    { "GetConcurrentSessionsTrend", Op<TrendItem>(r => this.SessionTrend(r, false, false)) },
                    { "GetConcurrentSessionsTrendLatest", Op<TrendItem>(r => this.SessionTrend(r, true, false)) },
                    { "GetSessionCountTrend", Op<TrendItem>(r => this.SessionTrend(r, false, true)) },
                    { "GetSessionSummary", Op<SessionSummary>(this.SessionSummaries) },
                    { "GetConnectedUsersTrend", Op<TrendItem>(this.ConnectedUsersTrend) },
                    { "GetLogOnDurationTrend", Op<TrendItem>(r => this.LogOnTrend(r, false, false)) },
                    { "GetLogOnDurationTrendLatest", Op<TrendItem>(r => this.LogOnTrend(r, true, false)) },
                    { "GetLogOnDurationDetailsTrend", Op<LogOnDurationTrendItem>(this.LogOnDetailsTrend) },
                    { "GetLogOnCountTrend", Op<TrendItem>(r => this.LogOnTrend(r, false, true)) },
                    { "GetLogOnCountTrendLatest", Op<TrendItem>(r => this.LogOnTrend(r, true, true)) },
                    { "GetLogOnCountTrendFiltered", Op<TrendItem>(r => this.LogOnTrend(r, false, true)) },
                    { "GetConnectionFailureTrendsByType", Op<ConnectionFailureTrend>(r => this.ConnectionFailureTrends(r, false)) },
                    { "GetConnectionFailureTrendsByTypeLatest", Op<ConnectionFailureTrend>(r => this.ConnectionFailureTrends(r, true)) },
                    { "GetConnectionFailureTrend", Op<TrendItem>(this.ConnectionFailureTrend) },
                    { "GetMachineFailureTrend", Op<TrendItem>(this.MachineFailureTrend) },
                    { "GetMachineFailureTrendsByType", Op<MachineFailureTrend>(r => this.MachineFailureTrends(r, false)) },
                    { "GetMachineFailureTrendsByTypeLatest", Op<MachineFailureTrend>(r => this.MachineFailureTrends(r, true)) },
                    { "GetConnectionFailureCount", Op<int>(r => Primitive(this.ConnectionFailures(this.Window(r, false)).Count())) },
                    { "GetMachineFailureCount", Op<int>(this.MachineFailureCount) },
                    { "GetSessionLogOnBreakdown", Op<LogOnBreakdown>(this.SessionLogOnBreakdown) },
                    { "GetLastSessionLogOnBreakdown", Op<LogOnBreakdown>(this.LastSessionLogOnBreakdown) },
                    { "GetAverageLogOnBreakdown", Op<LogOnBreakdown>(this.AverageLogOnBreakdown) },
                    { "GetAverageLogOnDuration", Op<double>(r => Primitive(this.AverageLogOn(this.Window(r, false)))) },
                    { "GetAverageLogOnDurationLatest", Op<double>(r => Primitive(this.AverageLogOn(this.Window(r, true)))) },
                    { "GetLogOnDurationAverageTrend", Op<GroupedLogOnDurationTrendItem>(this.LogOnDurationAverageTrend) },
                    { "GetLastDesktopGroupConnection", Op<ConnectionDetail>(r => this.LastConnection(x => x.Group != null && x.Group.Uuid == r.GuidParameter("desktopGroupId"))) },
                    { "GetLastMachineConnection", Op<ConnectionDetail>(r => this.LastConnection(x => x.Machine != null && string.Equals(x.Machine.Sid, r.StringParameter("machineSid"), StringComparison.OrdinalIgnoreCase))) },
                    { "GetEffectiveLoadIndexTrend", Op<LoadIndexTrendItem>(this.EffectiveLoadIndexTrend) },
                    { "GetLoadIndexTrend", Op<LoadIndexTrend>(this.LoadIndexTrends) },
                    { "GetApplicationUsageCountTrend", Op<TrendItem>(r => this.ApplicationUsageTrend(r, null)) },
                    { "GetApplicationUsage", Op<ApplicationUsage>(this.ApplicationUsages) },
                    { "GetApplicationUsageSummary", Op<ApplicationUsageSummary>(this.ApplicationUsageSummaryOf) },
                    { "GetUserApplicationUsageTrend", Op<TrendItem>(r => this.ApplicationUsageTrend(r, r.StringParameter("applicationFilterString"))) },
                    { "GetUserApplicationUsage", Op<UserApplicationUsage>(this.UserApplicationUsages) },
                    { "GetUserApplicationUsageSummary", Op<UserApplicationUsageSummary>(this.UserApplicationUsageSummaryOf) },
                    { "GetIsApplicationUsageMonitoringEnabled", Op<bool>(r => Primitive(true)) },
                    { "GetMonitoringEnum", Op<MonitoringEnumeration>(r => Feed(MonitoringEnumerations().Where(e => e.TypeName == r.StringParameter("typeName")))) },
                    { "GetAllMonitoringEnums", Op<MonitoringEnumeration>(r => Feed(MonitoringEnumerations())) },
                };
            }
        }

        protected override Type SetType(string set)
        {
            return null;
        }

        private static KeyValuePair<Type, Func<ODataRequest, ODataResult>> Op<T>(Func<ODataRequest, ODataResult> answer)
        {
            return new KeyValuePair<Type, Func<ODataRequest, ODataResult>>(typeof(T), answer);
        }

        private static ODataResult Primitive(object value)
        {
            return new ODataResult { Primitive = value, IsPrimitive = true };
        }

        private static ODataResult Feed<T>(IEnumerable<T> entities)
        {
            return new ODataResult { Entities = entities.Cast<object>().ToList() };
        }

        private static DataServiceCollection<T> Collection<T>(IEnumerable<T> items)
        {
            var collection = new DataServiceCollection<T>(null, TrackingMode.None);
            foreach (var item in items)
            {
                collection.Add(item);
            }

            return collection;
        }

        /// <summary>The values of a comma-separated filter (empty: no filter).</summary>
        private static HashSet<string> Values(string filter)
        {
            return string.IsNullOrWhiteSpace(filter) ? null : new HashSet<string>(filter.Split(',').Select(v => v.Trim()).Where(v => v.Length > 0), StringComparer.OrdinalIgnoreCase);
        }

        private static bool In(HashSet<string> values, params object[] candidates)
        {
            return values == null || candidates.Any(c => c != null && values.Contains(Convert.ToString(c, CultureInfo.InvariantCulture)));
        }

        private static double? Average(IEnumerable<double> values)
        {
            var list = values.ToList();
            return list.Count == 0 ? (double?)null : Math.Round(list.Average(), 1);
        }

        /// <summary>The log-on steps' average durations (ms), the total first.</summary>
        private static DataServiceCollection<LogOnStepItem> Steps(IList<SessionRecord> logOns)
        {
            var items = new List<LogOnStepItem> { new LogOnStepItem { LogOnStep = (int)Enums.LogOnStep.Total, Duration = Average(logOns.Select(l => l.LogOnDuration.Value)) } };
            for (int i = 0; i < MonitoringSnapshot.StepOrder.Length; i++)
            {
                items.Add(new LogOnStepItem { LogOnStep = (int)MonitoringSnapshot.StepOrder[i], Duration = Average(logOns.Select(l => l.Steps[i])) });
            }

            return Collection(items);
        }

        private static LogOnBreakdown Breakdown(Enums.LogOnBreakdownType type, IList<SessionRecord> logOns)
        {
            return new LogOnBreakdown
            {
                BreakdownType = (int)type,
                LogOnDate = logOns.Count == 0 ? (DateTime?)null : logOns.Max(l => l.Start),
                LogOnStepItems = logOns.Count == 0 ? Collection(Enumerable.Empty<LogOnStepItem>()) : Steps(logOns),
            };
        }

        /// <summary>The largest number of items counted at the start of the interval or at any change inside it.</summary>
        private static int Peak<T>(IEnumerable<T> items, Func<T, IEnumerable<DateTime>> changes, DateTime from, DateTime to, Func<DateTime, int> countAt)
        {
            var moments = new List<DateTime> { from };
            moments.AddRange(items.SelectMany(changes).Where(t => t > from && t < to));
            return moments.Max(countAt);
        }

        private static IEnumerable<DateTime> Changes(SessionRecord record)
        {
            yield return record.Start;
            if (record.DisconnectedAt.HasValue)
            {
                yield return record.DisconnectedAt.Value;
            }
        }

        private static IEnumerable<MonitoringEnumeration> MonitoringEnumerations()
        {
            return typeof(Enums.ConnectionState).Assembly.GetTypes()
                .Where(t => t.IsEnum && t.Namespace == typeof(Enums.ConnectionState).Namespace)
                .OrderBy(t => t.Name, StringComparer.Ordinal)
                .Select(t => new MonitoringEnumeration
                {
                    TypeName = t.Name,
                    Values = Collection(Enum.GetValues(t).Cast<object>().Select(v => new MonitoringEnumItem { Value = Convert.ToInt32(v, CultureInfo.InvariantCulture), Name = Enum.GetName(t, v) })),
                });
        }

        /// <summary>
        /// The time window of a trend and its intervals: startDate to endDate (or now), or the
        /// latest numberOfIntervals intervals before now (ending on a whole minute, so the series of
        /// two requests made within a minute line up).
        /// </summary>
        private Window Window(ODataRequest request, bool latest)
        {
            int length = request.IntParameter("intervalLength");
            DateTime minute = new DateTime(this.snapshot.Now.Ticks - this.snapshot.Now.Ticks % TimeSpan.TicksPerMinute, DateTimeKind.Utc);
            DateTime end = latest ? minute : request.DateParameter("endDate") ?? this.snapshot.Now;
            DateTime start = latest ? end.AddMinutes(-length * Math.Max(1, request.IntParameter("numberOfIntervals"))) : request.DateParameter("startDate") ?? end.AddDays(-1);
            return new Window(start, end, length);
        }

        private IEnumerable<SessionRecord> Sessions(ODataRequest request)
        {
            var groups = Values(request.StringParameter("desktopGroupsFilter") ?? request.StringParameter("desktopGroupFilterString"));
            var machines = Values(request.StringParameter("machineSidFilter"));
            var support = Values(request.StringParameter("sessionSupportFilter"));
            return this.snapshot.Records.Where(r => In(groups, r.Group == null ? null : (object)r.Group.Uuid)
                && In(machines, r.Machine == null ? null : r.Machine.Sid, r.Machine == null ? null : (object)r.Machine.Uuid)
                && In(support, r.SessionSupport));
        }

        private IEnumerable<SessionRecord> LogOns(IEnumerable<SessionRecord> records, DateTime from, DateTime to)
        {
            return records.Where(r => !r.Failed && r.LogOn != null && r.Start >= from && r.Start < to);
        }

        private ODataResult SessionTrend(ODataRequest request, bool latest, bool filtered)
        {
            var window = this.Window(request, latest);
            var records = (filtered ? this.Sessions(request) : this.snapshot.Records).Where(r => !r.Failed).ToList();
            var states = Values(filtered ? request.StringParameter("connectionStateFilter") : null);
            return Feed(window.Intervals().Select(i => new TrendItem
            {
                Date = i.Key,
                Value = Peak(records, Changes, i.Key, i.Value, t => records.Count(r => r.RunsAt(t) && In(states, r.StateAt(t)))),
            }));
        }

        private ODataResult ConnectedUsersTrend(ODataRequest request)
        {
            var window = this.Window(request, false);
            var records = this.Sessions(request).Where(r => !r.Failed).ToList();
            return Feed(window.Intervals().Select(i => new TrendItem
            {
                Date = i.Key,
                Value = Peak(records, Changes, i.Key, i.Value, t => records.Where(r => r.RunsAt(t) && r.StateAt(t) == (int)Enums.ConnectionState.Connected).Select(r => r.UserSid).Distinct().Count()),
            }));
        }

        private ODataResult SessionSummaries(ODataRequest request)
        {
            var window = this.Window(request, false);
            var states = Values(request.StringParameter("connectionStateFilter"));
            var records = this.Sessions(request).Where(r => !r.Failed && r.Start < window.End && (r.End == null || r.End > window.Start)).ToList();
            var hours = new List<DateTime>();
            for (DateTime t = window.Start; t < window.End && hours.Count < 24 * 400; t = t.AddHours(1))
            {
                hours.Add(t);
            }

            double days = Math.Max(1, (window.End - window.Start).TotalDays);
            var summaries = this.snapshot.DesktopGroups.Select(group =>
            {
                var mine = records.Where(r => r.Group != null && r.Group.Uuid == group.Id).ToList();
                Func<DateTime, IEnumerable<SessionRecord>> at = t => mine.Where(r => r.RunsAt(t) && In(states, r.StateAt(t)));
                double sessionHours = mine.Sum(r => ((r.End ?? this.snapshot.Now) < window.End ? (r.End ?? this.snapshot.Now) : window.End).Subtract(r.Start > window.Start ? r.Start : window.Start).TotalHours);
                int unique = mine.Select(r => r.UserSid).Distinct().Count();
                return new SessionSummary
                {
                    Id = group.Id,
                    DesktopGroup = new DesktopGroupDataTransfer { Id = group.Id, Name = group.Name },
                    AverageSessionCount = hours.Count == 0 ? 0 : Math.Round(hours.Average(t => at(t).Count()), 2),
                    AverageUserCount = hours.Count == 0 ? 0 : Math.Round(hours.Average(t => at(t).Select(r => r.UserSid).Distinct().Count()), 2),
                    PeakUserCount = Peak(mine, Changes, window.Start, window.End, t => at(t).Select(r => r.UserSid).Distinct().Count()),
                    UniqueUserCount = unique,
                    AverageHoursPerDay = unique == 0 ? 0 : Math.Round(sessionHours / days / unique, 2),
                };
            });
            var groups = Values(request.StringParameter("desktopGroupsFilter"));
            return Feed(summaries.Where(s => In(groups, s.Id)));
        }

        private ODataResult LogOnTrend(ODataRequest request, bool latest, bool count)
        {
            var window = this.Window(request, latest);
            var records = this.Sessions(request).ToList();
            return Feed(window.Intervals().Select(i =>
            {
                var logOns = this.LogOns(records, i.Key, i.Value).ToList();
                return new TrendItem { Date = i.Key, Value = count ? logOns.Count : Average(logOns.Select(l => l.LogOnDuration.Value)) };
            }));
        }

        private ODataResult LogOnDetailsTrend(ODataRequest request)
        {
            var window = this.Window(request, false);
            var records = this.Sessions(request).ToList();
            return Feed(window.Intervals().Select(i =>
            {
                var logOns = this.LogOns(records, i.Key, i.Value).ToList();
                return new LogOnDurationTrendItem
                {
                    Date = i.Key,
                    Duration = Average(logOns.Select(l => l.LogOnDuration.Value)),
                    Breakdown = logOns.Count == 0 ? Collection(Enumerable.Empty<LogOnStepItem>()) : Steps(logOns),
                };
            }));
        }

        /// <summary>Average log-ons grouped by hour of day, day of week, month, ... (GroupByInterval).</summary>
        private ODataResult LogOnDurationAverageTrend(ODataRequest request)
        {
            var window = this.Window(request, false);
            var groupBy = (Enums.GroupByInterval)request.IntParameter("groupByInterval");
            Func<DateTime, int> key = t =>
            {
                switch (groupBy)
                {
                    case Enums.GroupByInterval.TimeOfDay: return t.Hour;
                    case Enums.GroupByInterval.DayOfWeek: return (int)t.DayOfWeek;
                    case Enums.GroupByInterval.Month: return t.Month;
                    case Enums.GroupByInterval.Year: return t.Year;
                    case Enums.GroupByInterval.Day: return t.Day;
                    case Enums.GroupByInterval.Week: return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(t, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                    case Enums.GroupByInterval.Trimester: return (t.Month - 1) / 3;
                    default: return 0;
                }
            };
            return Feed(this.LogOns(this.Sessions(request), window.Start, window.End).GroupBy(l => key(l.Start)).OrderBy(g => g.Key).Select(g => new GroupedLogOnDurationTrendItem
            {
                GroupByDate = g.Key,
                Value = Average(g.Select(l => l.LogOnDuration.Value)),
                Breakdown = Steps(g.ToList()),
            }));
        }

        private double AverageLogOn(Window window)
        {
            return Average(this.LogOns(this.snapshot.Records, window.Start, window.End).Select(l => l.LogOnDuration.Value)) ?? 0;
        }

        private ODataResult SessionLogOnBreakdown(ODataRequest request)
        {
            Guid key = request.GuidParameter("sessionKey");
            var logOns = this.snapshot.Records.Where(r => r.Key == key && r.LogOn != null && !r.Failed).ToList();
            return Feed(logOns.Count == 0 ? new LogOnBreakdown[0] : new[] { Breakdown(Enums.LogOnBreakdownType.None, logOns) });
        }

        private ODataResult LastSessionLogOnBreakdown(ODataRequest request)
        {
            string userSid = request.StringParameter("userSid"), machineSid = request.StringParameter("machineSid");
            Guid group = request.GuidParameter("desktopGroupUid");
            var last = this.snapshot.Records
                .Where(r => r.LogOn != null && !r.Failed && string.Equals(r.UserSid, userSid, StringComparison.OrdinalIgnoreCase)
                    && (group == Guid.Empty || (r.Group != null && r.Group.Uuid == group))
                    && (string.IsNullOrEmpty(machineSid) || (r.Machine != null && string.Equals(r.Machine.Sid, machineSid, StringComparison.OrdinalIgnoreCase))))
                .OrderByDescending(r => r.Start).Take(1).ToList();
            return Feed(last.Count == 0 ? new LogOnBreakdown[0] : new[] { Breakdown(Enums.LogOnBreakdownType.UsersLastSession, last) });
        }

        /// <summary>The user's average log-on in the delivery group, and the delivery group's.</summary>
        private ODataResult AverageLogOnBreakdown(ODataRequest request)
        {
            var window = this.Window(request, false);
            string userSid = request.StringParameter("userSid");
            Guid group = request.GuidParameter("desktopGroupUid");
            var inGroup = this.LogOns(this.snapshot.Records, window.Start, window.End).Where(r => group == Guid.Empty || (r.Group != null && r.Group.Uuid == group)).ToList();
            var users = inGroup.Where(r => string.Equals(r.UserSid, userSid, StringComparison.OrdinalIgnoreCase)).ToList();
            return Feed(new[] { Breakdown(Enums.LogOnBreakdownType.UsersSessionAverage, users), Breakdown(Enums.LogOnBreakdownType.DesktopGroupAverage, inGroup) });
        }

        private IEnumerable<SessionRecord> ConnectionFailures(Window window)
        {
            return this.snapshot.Records.Where(r => r.Failed && r.Start >= window.Start && r.Start < window.End);
        }

        /// <summary>One row per failure type asked for (all types for 0) and the row of all types (-1).</summary>
        private ODataResult ConnectionFailureTrends(ODataRequest request, bool latest)
        {
            var window = this.Window(request, latest);
            int asked = request.IntParameter("connectionFailureType");
            var failures = this.ConnectionFailures(window).ToList();
            var types = Enum.GetValues(typeof(Enums.ConnectionFailureType)).Cast<int>().Where(t => t != 0 && (asked == 0 || t == asked)).Concat(new[] { AllTypes });
            return Feed(types.Select(type =>
            {
                var mine = failures.Where(f => type == AllTypes || f.FailureType == type).ToList();
                return new ConnectionFailureTrend
                {
                    ConnectionFailureCode = type,
                    TotalFailureCount = mine.Count,
                    TotalFailureDate = window.End,
                    FailureTrend = Collection(window.Intervals().Select(i => new TrendItem { Date = i.Key, Value = mine.Count(f => f.Start >= i.Key && f.Start < i.Value) })),
                    DesktopGroupBreakdown = this.Breakdown(mine.Select(f => this.snapshot.MachineOf(f.Machine))),
                };
            }));
        }

        private ODataResult ConnectionFailureTrend(ODataRequest request)
        {
            var window = this.Window(request, false);
            var types = Values(request.StringParameter("connectionFailureTypeFilter"));
            var failures = this.Sessions(request).Where(r => r.Failed && In(types, r.FailureType)).ToList();
            return Feed(window.Intervals().Select(i => new TrendItem { Date = i.Key, Value = failures.Count(f => f.Start >= i.Key && f.Start < i.Value) }));
        }

        /// <summary>The failed machines counted per delivery group (the groups with failures).</summary>
        private DataServiceCollection<DesktopGroupBreakdown> Breakdown(IEnumerable<Data.Machine> failedMachines)
        {
            return Collection(failedMachines.Where(m => m != null && m.DesktopGroup != null).GroupBy(m => m.DesktopGroup).Select(g => new DesktopGroupBreakdown
            {
                Id = g.Key.Id,
                Count = g.Count(),
                DesktopGroup = new DesktopGroupDataTransfer { Id = g.Key.Id, Name = g.Key.Name },
            }));
        }

        /// <summary>The machine failures that overlap a time (or interval), of machines of a session support (0: all).</summary>
        private IEnumerable<Data.MachineFailureLog> MachineFailures(int sessionSupport, DateTime from, DateTime to)
        {
            return this.snapshot.MachineFailures.Where(f => f.FailureStartDate < to && (f.FailureEndDate == null || f.FailureEndDate > from)
                && (sessionSupport == 0 || (f.Machine.DesktopGroup != null && f.Machine.DesktopGroup.SessionSupport == sessionSupport)));
        }

        /// <summary>One row per fault state asked for (all for 0) and the row of all states (-1): machines failed in each interval.
        /// Single-session machines have no load, so they have no MaxCapacity row.</summary>
        private ODataResult MachineFailureTrends(ODataRequest request, bool latest)
        {
            var window = this.Window(request, latest);
            int asked = request.IntParameter("machineFailureType");
            int sessionSupport = request.IntParameter("sessionSupport");
            var failures = this.MachineFailures(sessionSupport, window.Start, window.End).ToList();
            var types = new[] { Enums.MachineFaultStateCode.FailedToStart, Enums.MachineFaultStateCode.StuckOnBoot, Enums.MachineFaultStateCode.Unregistered, Enums.MachineFaultStateCode.MaxCapacity }
                .Where(t => t != Enums.MachineFaultStateCode.MaxCapacity || sessionSupport != (int)Enums.SessionSupportCode.SingleSession)
                .Cast<int>().Where(t => asked == 0 || t == asked).Concat(new[] { AllTypes });
            return Feed(types.Select(type =>
            {
                var mine = failures.Where(f => type == AllTypes || f.FaultState == type).ToList();
                return new MachineFailureTrend
                {
                    MachineFailureType = type,
                    TotalFailureCount = mine.Select(f => f.MachineId).Distinct().Count(),
                    TotalFailureDate = window.End,
                    FailureTrend = Collection(window.Intervals().Select(i => new TrendItem
                    {
                        Date = i.Key,
                        Value = mine.Where(f => f.FailureStartDate < i.Value && (f.FailureEndDate == null || f.FailureEndDate > i.Key)).Select(f => f.MachineId).Distinct().Count(),
                    })),
                    DesktopGroupBreakdown = this.Breakdown(mine.GroupBy(f => f.MachineId).Select(g => g.First().Machine)),
                };
            }));
        }

        private ODataResult MachineFailureTrend(ODataRequest request)
        {
            var window = this.Window(request, false);
            var types = Values(request.StringParameter("machineFailureTypeFilter"));
            var groups = Values(request.StringParameter("desktopGroupsFilter"));
            var support = Values(request.StringParameter("sessionSupportFilter"));
            var failures = this.MachineFailures(0, window.Start, window.End)
                .Where(f => In(types, f.FaultState) && In(groups, f.Machine.DesktopGroupId) && In(support, f.Machine.DesktopGroup == null ? null : (object)f.Machine.DesktopGroup.SessionSupport)).ToList();
            return Feed(window.Intervals().Select(i => new TrendItem
            {
                Date = i.Key,
                Value = failures.Where(f => f.FailureStartDate < i.Value && (f.FailureEndDate == null || f.FailureEndDate > i.Key)).Select(f => f.MachineId).Distinct().Count(),
            }));
        }

        private ODataResult MachineFailureCount(ODataRequest request)
        {
            DateTime at = request.DateParameter("date") ?? this.snapshot.Now;
            return Primitive(this.MachineFailures(request.IntParameter("sessionSupport"), at, at.AddTicks(1)).Select(f => f.MachineId).Distinct().Count());
        }

        private ODataResult LastConnection(Func<SessionRecord, bool> which)
        {
            var last = this.snapshot.Records.Where(which).OrderByDescending(r => r.Start).Take(1);
            return Feed(last.Select(r => new ConnectionDetail
            {
                SessionKey = r.Key,
                ClientIP = r.ClientAddress,
                ConnectionDateTime = r.Start,
                Failed = r.Failed,
                ConnectionFailureCode = r.FailureType,
            }));
        }

        /// <summary>The load samples of the machines filtered on, per interval (the latest earlier sample of a machine when it has none inside).</summary>
        private IEnumerable<KeyValuePair<DateTime, List<Data.LoadIndex>>> LoadSamples(ODataRequest request)
        {
            var window = this.Window(request, false);
            var groups = Values(request.StringParameter("desktopGroupsFilter"));
            var machines = Values(request.StringParameter("machineSidFilter"));
            var samples = this.snapshot.LoadIndexes.Where(l => In(groups, l.Machine.DesktopGroupId) && In(machines, l.Machine.Sid, l.Machine.Id)).ToList();
            foreach (var interval in window.Intervals())
            {
                var inside = samples.Where(l => l.CreatedDate >= interval.Key && l.CreatedDate < interval.Value).ToList();
                var held = samples.Where(l => l.CreatedDate < interval.Key && l.CreatedDate >= interval.Key.AddHours(-3) && !inside.Any(x => x.MachineId == l.MachineId))
                    .GroupBy(l => l.MachineId).Select(g => g.OrderBy(l => l.CreatedDate).Last());
                yield return new KeyValuePair<DateTime, List<Data.LoadIndex>>(interval.Key, inside.Concat(held).ToList());
            }
        }

        private ODataResult EffectiveLoadIndexTrend(ODataRequest request)
        {
            return Feed(this.LoadSamples(request).Select(s =>
            {
                var item = new LoadIndexTrendItem { Date = s.Key, EffectiveLoadIndex = s.Value.Count == 0 ? (int?)null : (int)Math.Round(s.Value.Average(l => l.EffectiveLoadIndex)) };
                if (s.Value.Count > 0)
                {
                    foreach (var part in LoadParts())
                    {
                        item.Breakdown.Add(new KeyValuePair { Key = (int)part.Key, Value = (int)Math.Round(s.Value.Average(l => part.Value(l))) });
                    }
                }

                return item;
            }));
        }

        private static IEnumerable<KeyValuePair<Enums.LoadIndexType, Func<Data.LoadIndex, double>>> LoadParts()
        {
            yield return new KeyValuePair<Enums.LoadIndexType, Func<Data.LoadIndex, double>>(Enums.LoadIndexType.Cpu, l => l.Cpu ?? 0);
            yield return new KeyValuePair<Enums.LoadIndexType, Func<Data.LoadIndex, double>>(Enums.LoadIndexType.Memory, l => l.Memory ?? 0);
            yield return new KeyValuePair<Enums.LoadIndexType, Func<Data.LoadIndex, double>>(Enums.LoadIndexType.SessionCount, l => l.SessionCount ?? 0);
            yield return new KeyValuePair<Enums.LoadIndexType, Func<Data.LoadIndex, double>>(Enums.LoadIndexType.Disk, l => l.Disk ?? 0);
            yield return new KeyValuePair<Enums.LoadIndexType, Func<Data.LoadIndex, double>>(Enums.LoadIndexType.Network, l => l.Network ?? 0);
        }

        /// <summary>One trend per load index type asked for (indexTypeFilter; empty: all).</summary>
        private ODataResult LoadIndexTrends(ODataRequest request)
        {
            var types = Values(request.StringParameter("indexTypeFilter"));
            var samples = this.LoadSamples(request).ToList();
            var parts = new[] { new KeyValuePair<Enums.LoadIndexType, Func<Data.LoadIndex, double>>(Enums.LoadIndexType.EffectiveLoadIndex, l => l.EffectiveLoadIndex) }.Concat(LoadParts());
            return Feed(parts.Where(p => In(types, (int)p.Key)).Select(p => new LoadIndexTrend
            {
                LoadIndexType = (int)p.Key,
                Trend = Collection(samples.Select(s => new TrendItem { Date = s.Key, Value = s.Value.Count == 0 ? (double?)null : Math.Round(s.Value.Average(p.Value), 1) })),
            }));
        }

        /// <summary>The application instances of the sessions filtered on (delivery group), of one application when given, that overlap a window.</summary>
        private List<Data.ApplicationInstance> Instances(ODataRequest request, string application, Window window)
        {
            var groups = Values(request.StringParameter("desktopGroupFilterString"));
            var applications = Values(application);
            return this.snapshot.ApplicationInstances.Where(i => In(groups, i.Session.Machine == null ? null : i.Session.Machine.DesktopGroupId) && In(applications, i.ApplicationId)
                && i.StartDate < window.End && (i.EndDate == null || i.EndDate > window.Start)).ToList();
        }

        private static int PeakInstances(IList<Data.ApplicationInstance> instances, DateTime from, DateTime to)
        {
            return Peak(instances, i => new[] { i.StartDate }, from, to, t => instances.Count(i => i.StartDate <= t && (i.EndDate == null || i.EndDate > t)));
        }

        private double Hours(Data.ApplicationInstance instance, Window window)
        {
            DateTime start = instance.StartDate > window.Start ? instance.StartDate : window.Start;
            DateTime end = (instance.EndDate ?? this.snapshot.Now) < window.End ? (instance.EndDate ?? this.snapshot.Now) : window.End;
            return Math.Max(0, (end - start).TotalHours);
        }

        private ODataResult ApplicationUsageTrend(ODataRequest request, string application)
        {
            var window = this.Window(request, false);
            var instances = this.Instances(request, application, window);
            return Feed(window.Intervals().Select(i => new TrendItem { Date = i.Key, Value = PeakInstances(instances, i.Key, i.Value) }));
        }

        private List<ApplicationUsage> ApplicationUsageRows(ODataRequest request, Window window)
        {
            var instances = this.Instances(request, null, window);
            return instances.GroupBy(i => i.ApplicationId).Select(g =>
            {
                var mine = g.ToList();
                return new ApplicationUsage
                {
                    Id = window.Start,
                    ApplicationId = g.Key,
                    ApplicationName = mine[0].Application.Name,
                    ApplicationFolder = mine[0].Application.AdminFolder,
                    PeakConcurrentApplicationInstances = PeakInstances(mine, window.Start, window.End),
                    TotalApplicationInstances = mine.Count,
                    TotalApplicationLaunches = mine.Count(i => i.StartDate >= window.Start),
                    ApplicationUsageDurationInHours = Math.Round(mine.Sum(i => this.Hours(i, window)), 2),
                    DistinctUsers = mine.Select(i => i.Session.UserId).Distinct().Count(),
                };
            }).ToList();
        }

        private ODataResult ApplicationUsages(ODataRequest request)
        {
            var result = Feed(this.ApplicationUsageRows(request, this.Window(request, false)));
            result.Offset = request.IntParameter("offset");
            result.Count = request.Query["count"] == null ? (int?)null : request.IntParameter("count");
            return result;
        }

        private ODataResult ApplicationUsageSummaryOf(ODataRequest request)
        {
            var window = this.Window(request, false);
            var rows = this.ApplicationUsageRows(request, window);
            var instances = this.Instances(request, null, window);
            return new ODataResult
            {
                ComplexValue = new ApplicationUsageSummary
                {
                    Id = window.Start,
                    ApplicationUsageCount = rows.Count,
                    PeakConcurrentApplicationInstances = PeakInstances(instances, window.Start, window.End),
                    TotalApplicationInstances = rows.Sum(r => r.TotalApplicationInstances),
                    TotalApplicationLaunches = rows.Sum(r => r.TotalApplicationLaunches),
                    ApplicationUsageDurationInHours = Math.Round(rows.Sum(r => r.ApplicationUsageDurationInHours), 2),
                    DistinctUsers = instances.Select(i => i.Session.UserId).Distinct().Count(),
                },
            };
        }

        private List<UserApplicationUsage> UserApplicationUsageRows(ODataRequest request, Window window)
        {
            var instances = this.Instances(request, request.StringParameter("applicationFilterString"), window);
            return instances.GroupBy(i => i.Session.User).Where(g => g.Key != null).Select(g =>
            {
                double hours = Math.Round(g.Sum(i => this.Hours(i, window)), 2);
                return new UserApplicationUsage
                {
                    Id = window.Start,
                    UserName = g.Key.Domain + "\\" + g.Key.UserName,
                    TotalApplicationInstances = g.Count(),
                    TotalApplicationLaunches = g.Count(i => i.StartDate >= window.Start),
                    ApplicationUsageDurationInHours = hours,
                    AverageApplicationUsageInHours = Math.Round(hours / g.Count(), 2),
                };
            }).ToList();
        }

        private ODataResult UserApplicationUsages(ODataRequest request)
        {
            var result = Feed(this.UserApplicationUsageRows(request, this.Window(request, false)));
            result.Offset = request.IntParameter("offset");
            result.Count = request.Query["count"] == null ? (int?)null : request.IntParameter("count");
            return result;
        }

        private ODataResult UserApplicationUsageSummaryOf(ODataRequest request)
        {
            var window = this.Window(request, false);
            var rows = this.UserApplicationUsageRows(request, window);
            int instances = rows.Sum(r => r.TotalApplicationInstances);
            double hours = Math.Round(rows.Sum(r => r.ApplicationUsageDurationInHours), 2);
            return new ODataResult
            {
                ComplexValue = new UserApplicationUsageSummary
                {
                    Id = window.Start,
                    UserApplicationUsageCount = rows.Count,
                    TotalApplicationInstances = instances,
                    TotalApplicationLaunches = rows.Sum(r => r.TotalApplicationLaunches),
                    ApplicationUsageDurationInHours = hours,
                    AverageApplicationUsageInHours = instances == 0 ? 0 : Math.Round(hours / instances, 2),
                },
            };
        }
    }

    /// <summary>A trend's time window and the length of its intervals (minutes).</summary>
    internal sealed class Window
    {
        public Window(DateTime start, DateTime end, int intervalMinutes)
        {
            this.Start = start;
            this.End = end;
            this.IntervalMinutes = intervalMinutes;
        }

        public DateTime Start { get; private set; }

        public DateTime End { get; private set; }

        public int IntervalMinutes { get; private set; }

        /// <summary>The intervals (start, end) from Start to End; one interval when no length is given.</summary>
        public IEnumerable<KeyValuePair<DateTime, DateTime>> Intervals()
        {
            if (this.IntervalMinutes <= 0)
            {
                yield return new KeyValuePair<DateTime, DateTime>(this.Start, this.End);
                yield break;
            }

            int n = 0;
            for (DateTime t = this.Start; t < this.End && n < 5000; t = t.AddMinutes(this.IntervalMinutes), n++)
            {
                DateTime next = t.AddMinutes(this.IntervalMinutes);
                yield return new KeyValuePair<DateTime, DateTime>(t, next < this.End ? next : this.End);
            }
        }
    }
}
