/*
 * Builds OData service-operation requests on a shared DataServiceContext, with one method per
 * server operation. Methods that return a DataServiceQuery only attach the operation name and its
 * arguments as query options, so no request goes out until the caller enumerates or executes the
 * query. Methods that return a number, a flag or a single summary call Execute at once with a
 * hand-built relative URI and take the first element of the reply. Dates travel as datetime'...'
 * literals in the sortable pattern, GUIDs as guid'...' literals, strings between single quotes and
 * integers as bare text.
 */
namespace Obrotro.Monitoring.Repository.Methods
{
    /// <summary>
    /// Holds no state apart from the context, so one instance can build any number of independent
    /// queries.
    /// </summary>
    public class ServiceOperationClient
    {
        /// <summary>
        /// Keeps the supplied context, whose base URI is what every operation name and relative URI
        /// below resolves against; a null context is accepted here and only fails, with a
        /// NullReferenceException, when a method first uses it.
        /// </summary>
        public ServiceOperationClient(System.Data.Services.Client.DataServiceContext dataServiceContext)
        {
            this.DataServiceContext = (System.Data.Services.Client.DataServiceContext)dataServiceContext;
        }
        /// <summary>
        /// Settable, so the context can be replaced; a query already built keeps the context it was
        /// created from, and only later calls use the new one.
        /// </summary>
        public System.Data.Services.Client.DataServiceContext DataServiceContext
        {
            get;
            set;
        }
        /// <summary>
        /// Deferred query for the concurrent-sessions trend over the latest window, which is given
        /// only by interval length and interval count; for example, 60 and 24 are sent as
        /// intervalLength=60 and numberOfIntervals=24.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> GetConcurrentSessionsTrendLatest(int intervalLength, int numberOfIntervals)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.TrendItem>("GetConcurrentSessionsTrendLatest");
            // AddQueryOption returns a new query rather than changing the old one, which is why
            // each result is assigned back; dropping an assignment would silently drop that
            // option.
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("numberOfIntervals", (object)numberOfIntervals.ToString());
            return dataServiceQuery;
        }
        /// <summary>
        /// Concurrent-sessions trend over an explicit range: startDate is always sent, and endDate
        /// may be null.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> GetConcurrentSessionsTrend(System.DateTime startDate, System.DateTime? endDate, int intervalLength)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.TrendItem>("GetConcurrentSessionsTrend");
            // The "s" pattern is culture-independent and gives year-month-day, a T, then
            // hours:minutes:seconds, so fractions of a second and the DateTimeKind are lost and
            // the server sees only the bare clock time.
            dataServiceQuery = dataServiceQuery.AddQueryOption("startDate", (object)("datetime\'" + startDate.ToString("s") + "\'"));
            // A null endDate still sends the option, with an empty value, instead of leaving it
            // out.
            dataServiceQuery = dataServiceQuery.AddQueryOption("endDate", (endDate == null) ? (object)"" : (object)("datetime\'" + endDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            return dataServiceQuery;
        }
        /// <summary>
        /// Session count trend over a range, narrowed by three text filters; each filter string is
        /// placed unchanged between single quotes.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> GetSessionCountTrend(System.DateTime startDate, System.DateTime? endDate, int intervalLength, string desktopGroupsFilter, string sessionSupportFilter, string connectionStateFilter)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.TrendItem>("GetSessionCountTrend");
            dataServiceQuery = dataServiceQuery.AddQueryOption("startDate", (object)("datetime\'" + startDate.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("endDate", (endDate == null) ? (object)"" : (object)("datetime\'" + endDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            // A null filter becomes '' because concatenation treats null as an empty string, so
            // null and "" reach the server identically.
            dataServiceQuery = dataServiceQuery.AddQueryOption("desktopGroupsFilter", (object)"\'" + desktopGroupsFilter + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("sessionSupportFilter", (object)"\'" + sessionSupportFilter + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("connectionStateFilter", (object)"\'" + connectionStateFilter + "\'");
            return dataServiceQuery;
        }
        /// <summary>
        /// Session summary rows for the range and the three filters; unlike the trend operations it
        /// sends no interval length and has no offset or count option of its own.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.SessionSummary> GetSessionSummary(System.DateTime startDate, System.DateTime? endDate, string desktopGroupsFilter, string sessionSupportFilter, string connectionStateFilter)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.SessionSummary> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.SessionSummary>("GetSessionSummary");
            dataServiceQuery = dataServiceQuery.AddQueryOption("startDate", (object)("datetime\'" + startDate.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("endDate", (endDate == null) ? (object)"" : (object)("datetime\'" + endDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("desktopGroupsFilter", (object)"\'" + desktopGroupsFilter + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("sessionSupportFilter", (object)"\'" + sessionSupportFilter + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("connectionStateFilter", (object)"\'" + connectionStateFilter + "\'");
            return dataServiceQuery;
        }
        /// <summary>
        /// Connected-users trend over a range with an interval length, filtered by desktop groups,
        /// machine SIDs and session support, all three as quoted text.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> GetConnectedUsersTrend(System.DateTime startDate, System.DateTime? endDate, int intervalLength, string desktopGroupsFilter, string machineSidFilter, string sessionSupportFilter)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.TrendItem>("GetConnectedUsersTrend");
            dataServiceQuery = dataServiceQuery.AddQueryOption("startDate", (object)("datetime\'" + startDate.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("endDate", (endDate == null) ? (object)"" : (object)("datetime\'" + endDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("desktopGroupsFilter", (object)"\'" + desktopGroupsFilter + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("machineSidFilter", (object)"\'" + machineSidFilter + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("sessionSupportFilter", (object)"\'" + sessionSupportFilter + "\'");
            return dataServiceQuery;
        }
        /// <summary>
        /// Latest-window logon duration trend; like every other "Latest" method here it takes no
        /// dates, only the interval length and count.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> GetLogOnDurationTrendLatest(int intervalLength, int numberOfIntervals)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.TrendItem>("GetLogOnDurationTrendLatest");
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("numberOfIntervals", (object)numberOfIntervals.ToString());
            return dataServiceQuery;
        }
        /// <summary>
        /// Logon duration trend over a date range with the same start and end handling as the
        /// concurrent-sessions trend.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> GetLogOnDurationTrend(System.DateTime startDate, System.DateTime? endDate, int intervalLength)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.TrendItem>("GetLogOnDurationTrend");
            dataServiceQuery = dataServiceQuery.AddQueryOption("startDate", (object)("datetime\'" + startDate.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("endDate", (endDate == null) ? (object)"" : (object)("datetime\'" + endDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            return dataServiceQuery;
        }
        /// <summary>
        /// Detailed logon duration trend that yields LogOnDurationTrendItem rows instead of
        /// TrendItem, narrowed by a single quoted desktop-group filter.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.LogOnDurationTrendItem> GetLogOnDurationDetailsTrend(System.DateTime startDate, System.DateTime? endDate, int intervalLength, string desktopGroupsFilter)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.LogOnDurationTrendItem> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.LogOnDurationTrendItem>("GetLogOnDurationDetailsTrend");
            dataServiceQuery = dataServiceQuery.AddQueryOption("startDate", (object)("datetime\'" + startDate.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("endDate", (endDate == null) ? (object)"" : (object)("datetime\'" + endDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("desktopGroupsFilter", (object)"\'" + desktopGroupsFilter + "\'");
            return dataServiceQuery;
        }
        /// <summary>
        /// Latest-window logon count trend, built exactly like the latest logon duration query
        /// apart from the operation name.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> GetLogOnCountTrendLatest(int intervalLength, int numberOfIntervals)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.TrendItem>("GetLogOnCountTrendLatest");
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("numberOfIntervals", (object)numberOfIntervals.ToString());
            return dataServiceQuery;
        }
        /// <summary>
        /// Logon count trend over a date range with no filters.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> GetLogOnCountTrend(System.DateTime startDate, System.DateTime? endDate, int intervalLength)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.TrendItem>("GetLogOnCountTrend");
            dataServiceQuery = dataServiceQuery.AddQueryOption("startDate", (object)("datetime\'" + startDate.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("endDate", (endDate == null) ? (object)"" : (object)("datetime\'" + endDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            return dataServiceQuery;
        }
        /// <summary>
        /// Logon count trend over a date range, narrowed by one quoted desktop-group filter.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> GetLogOnCountTrendFiltered(System.DateTime startDate, System.DateTime? endDate, int intervalLength, string desktopGroupsFilter)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.TrendItem>("GetLogOnCountTrendFiltered");
            dataServiceQuery = dataServiceQuery.AddQueryOption("startDate", (object)("datetime\'" + startDate.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("endDate", (endDate == null) ? (object)"" : (object)("datetime\'" + endDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("desktopGroupsFilter", (object)"\'" + desktopGroupsFilter + "\'");
            return dataServiceQuery;
        }
        /// <summary>
        /// Latest-window connection failure trends for one failure type; the type is sent as a bare
        /// integer, not quoted.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.ConnectionFailureTrend> GetConnectionFailureTrendsByTypeLatest(int intervalLength, int numberOfIntervals, int connectionFailureType)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.ConnectionFailureTrend> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.ConnectionFailureTrend>("GetConnectionFailureTrendsByTypeLatest");
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("numberOfIntervals", (object)numberOfIntervals.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("connectionFailureType", (object)connectionFailureType.ToString());
            return dataServiceQuery;
        }
        /// <summary>
        /// Connection failure trends by type over a date range; the type is again a bare integer,
        /// and endDate may be empty.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.ConnectionFailureTrend> GetConnectionFailureTrendsByType(System.DateTime startDate, System.DateTime? endDate, int intervalLength, int connectionFailureType)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.ConnectionFailureTrend> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.ConnectionFailureTrend>("GetConnectionFailureTrendsByType");
            dataServiceQuery = dataServiceQuery.AddQueryOption("startDate", (object)("datetime\'" + startDate.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("endDate", (endDate == null) ? (object)"" : (object)("datetime\'" + endDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("connectionFailureType", (object)connectionFailureType.ToString());
            return dataServiceQuery;
        }
        /// <summary>
        /// Connection failure trend as TrendItem rows, where the failure types, desktop groups and
        /// session support are all quoted text filters rather than a single integer type.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> GetConnectionFailureTrend(System.DateTime startDate, System.DateTime? endDate, int intervalLength, string connectionFailureTypeFilter, string desktopGroupsFilter, string sessionSupportFilter)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.TrendItem>("GetConnectionFailureTrend");
            dataServiceQuery = dataServiceQuery.AddQueryOption("startDate", (object)("datetime\'" + startDate.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("endDate", (endDate == null) ? (object)"" : (object)("datetime\'" + endDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("connectionFailureTypeFilter", (object)"\'" + connectionFailureTypeFilter + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("desktopGroupsFilter", (object)"\'" + desktopGroupsFilter + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("sessionSupportFilter", (object)"\'" + sessionSupportFilter + "\'");
            return dataServiceQuery;
        }
        /// <summary>
        /// Machine failure trend with the same option layout as the connection failure trend, but
        /// with a machine failure type filter.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> GetMachineFailureTrend(System.DateTime startDate, System.DateTime? endDate, int intervalLength, string machineFailureTypeFilter, string desktopGroupsFilter, string sessionSupportFilter)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.TrendItem>("GetMachineFailureTrend");
            dataServiceQuery = dataServiceQuery.AddQueryOption("startDate", (object)("datetime\'" + startDate.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("endDate", (endDate == null) ? (object)"" : (object)("datetime\'" + endDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("machineFailureTypeFilter", (object)"\'" + machineFailureTypeFilter + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("desktopGroupsFilter", (object)"\'" + desktopGroupsFilter + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("sessionSupportFilter", (object)"\'" + sessionSupportFilter + "\'");
            return dataServiceQuery;
        }
        /// <summary>
        /// Latest-window machine failure trends for one integer failure type and an optional
        /// session-support value.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.MachineFailureTrend> GetMachineFailureTrendsByTypeLatest(int intervalLength, int numberOfIntervals, int machineFailureType, int? sessionSupport)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.MachineFailureTrend> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.MachineFailureTrend>("GetMachineFailureTrendsByTypeLatest");
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("numberOfIntervals", (object)numberOfIntervals.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("machineFailureType", (object)machineFailureType.ToString());
            // Nullable int ToString gives empty text when there is no value, so null sends an
            // empty sessionSupport option, while 2 sends sessionSupport=2.
            dataServiceQuery = dataServiceQuery.AddQueryOption("sessionSupport", (object)sessionSupport.ToString());
            return dataServiceQuery;
        }
        /// <summary>
        /// Machine failure trends by type over a range where, unlike the other range operations,
        /// the start date is nullable as well.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.MachineFailureTrend> GetMachineFailureTrendsByType(System.DateTime? startDate, System.DateTime? endDate, int intervalLength, int machineFailureType, int? sessionSupport)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.MachineFailureTrend> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.MachineFailureTrend>("GetMachineFailureTrendsByType");
            // A null startDate is sent as an empty option in the same way as a null endDate.
            dataServiceQuery = dataServiceQuery.AddQueryOption("startDate", startDate == null ? (object)"" : (object)("datetime\'" + startDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("endDate", endDate == null ? (object)"" : (object)("datetime\'" + endDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("machineFailureType", (object)machineFailureType.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("sessionSupport", (object)sessionSupport.ToString());
            return dataServiceQuery;
        }
        /// <summary>
        /// Runs the connection failure count operation at once through Execute and returns the
        /// count as an int instead of a deferred query.
        /// </summary>
        public int GetConnectionFailureCount(System.DateTime startDate, System.DateTime? endDate)
        {
            System.Collections.Generic.IEnumerable<int> dtItr;
            // The URI is built by hand: with a null endDate it ends in "&endDate" with no equals
            // sign, otherwise in "&endDate=datetime'...'".
            dtItr = this.DataServiceContext.Execute<int>(new System.Uri("GetConnectionFailureCount?startDate=datetime\'" + startDate.ToString("s") + "\'&endDate" + (endDate == null ? "" : "=datetime\'" + endDate.Value.ToString("s") + "\'"), System.UriKind.Relative));
            System.Collections.IEnumerator ptr;
            ptr = dtItr.GetEnumerator();
            // Only the first element of the reply is read and unboxed as the count; any further
            // elements are ignored.
            ptr.MoveNext();
            return (int)ptr.Current;
        }
        /// <summary>
        /// Runs the machine failure count operation at once for an optional date and optional
        /// session-support value.
        /// </summary>
        public int GetMachineFailureCount(System.DateTime? date, int? sessionSupport)
        {
            System.Collections.Generic.IEnumerable<int> dtItr;
            // A null date leaves "date" with no "=", while a null sessionSupport leaves
            // "sessionSupport=" with nothing after it, because a null nullable concatenates as
            // empty; a value of 1 gives "sessionSupport=1".
            dtItr = this.DataServiceContext.Execute<int>(new System.Uri("GetMachineFailureCount?date" + (date == null ? "" : "=datetime\'" + date.Value.ToString("s") + "\'") + "&sessionSupport=" + sessionSupport, System.UriKind.Relative));
            System.Collections.IEnumerator ptr;
            ptr = dtItr.GetEnumerator();
            ptr.MoveNext();
            return (int)ptr.Current;
        }
        /// <summary>
        /// Logon breakdown for one session, identified by its GUID key.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.LogOnBreakdown> GetSessionLogOnBreakdown(System.Guid sessionKey)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.LogOnBreakdown> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.LogOnBreakdown>("GetSessionLogOnBreakdown");
            // Guid.ToString() with no format gives lowercase hex in hyphenated 8-4-4-4-12 groups
            // without braces, wrapped here as a guid'...' literal.
            dataServiceQuery = dataServiceQuery.AddQueryOption("sessionKey", (object)("guid\'" + sessionKey.ToString() + "\'"));
            return dataServiceQuery;
        }
        /// <summary>
        /// Logon breakdown of the last session matching a user SID, a desktop group and a machine
        /// SID; both SIDs are quoted text and the group is a guid literal.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.LogOnBreakdown> GetLastSessionLogOnBreakdown(string userSid, System.Guid desktopGroupUid, string machineSid)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.LogOnBreakdown> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.LogOnBreakdown>("GetLastSessionLogOnBreakdown");
            dataServiceQuery = dataServiceQuery.AddQueryOption("userSid", (object)"\'" + userSid + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("desktopGroupUid", (object)("guid\'" + desktopGroupUid.ToString() + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("machineSid", (object)"\'" + machineSid + "\'");
            return dataServiceQuery;
        }
        /// <summary>
        /// Average logon breakdown for one user in one desktop group over a date range that may be
        /// open-ended.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.LogOnBreakdown> GetAverageLogOnBreakdown(System.DateTime startDate, System.DateTime? endDate, string userSid, System.Guid desktopGroupUid)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.LogOnBreakdown> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.LogOnBreakdown>("GetAverageLogOnBreakdown");
            dataServiceQuery = dataServiceQuery.AddQueryOption("startDate", (object)("datetime\'" + startDate.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("endDate", (endDate == null) ? (object)"" : (object)("datetime\'" + endDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("userSid", (object)"\'" + userSid + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("desktopGroupUid", (object)("guid\'" + desktopGroupUid.ToString() + "\'"));
            return dataServiceQuery;
        }
        /// <summary>
        /// Runs at once and returns the first double of the reply as the average logon duration for
        /// the latest window.
        /// </summary>
        public double GetAverageLogOnDurationLatest(int intervalLength, int numberOfIntervals)
        {
            System.Collections.Generic.IEnumerable<double> dtItr;
            // The integers are joined straight into the query string; this call has no dates, so
            // there is no empty-value case.
            dtItr = this.DataServiceContext.Execute<double>(new System.Uri("GetAverageLogOnDurationLatest?intervalLength=" + intervalLength + "&numberOfIntervals=" + numberOfIntervals, System.UriKind.Relative));
            System.Collections.IEnumerator ptr;
            ptr = dtItr.GetEnumerator();
            ptr.MoveNext();
            return (double)ptr.Current;
        }
        /// <summary>
        /// Average logon duration over a range; a null endDate leaves a bare "endDate" key, as in
        /// GetConnectionFailureCount.
        /// </summary>
        public double GetAverageLogOnDuration(System.DateTime startDate, System.DateTime? endDate)
        {
            System.Collections.Generic.IEnumerable<double> dtItr;
            dtItr = this.DataServiceContext.Execute<double>(new System.Uri("GetAverageLogOnDuration?startDate=datetime\'" + startDate.ToString("s") + "\'&endDate" + (endDate == null ? "" : "=datetime\'" + endDate.Value.ToString("s") + "\'"), System.UriKind.Relative));
            System.Collections.IEnumerator ptr;
            ptr = dtItr.GetEnumerator();
            ptr.MoveNext();
            return (double)ptr.Current;
        }
        /// <summary>
        /// Averaged logon duration trend grouped by groupByInterval, which takes the place of the
        /// interval length the other trends send.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.GroupedLogOnDurationTrendItem> GetLogOnDurationAverageTrend(System.DateTime startDate, System.DateTime? endDate, int groupByInterval, string desktopGroupsFilter)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.GroupedLogOnDurationTrendItem> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.GroupedLogOnDurationTrendItem>("GetLogOnDurationAverageTrend");
            dataServiceQuery = dataServiceQuery.AddQueryOption("startDate", (object)("datetime\'" + startDate.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("endDate", (endDate == null) ? (object)"" : (object)("datetime\'" + endDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("groupByInterval", (object)groupByInterval.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("desktopGroupsFilter", (object)"\'" + desktopGroupsFilter + "\'");
            return dataServiceQuery;
        }
        /// <summary>
        /// Deferred query for the last connection in one desktop group, which is passed as a guid
        /// literal.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.ConnectionDetail> GetLastDesktopGroupConnection(System.Guid desktopGroupId)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.ConnectionDetail> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.ConnectionDetail>("GetLastDesktopGroupConnection");
            dataServiceQuery = dataServiceQuery.AddQueryOption("desktopGroupId", (object)("guid\'" + desktopGroupId.ToString() + "\'"));
            return dataServiceQuery;
        }
        /// <summary>
        /// Deferred query for the last connection to one machine, with the SID sent as quoted text.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.ConnectionDetail> GetLastMachineConnection(string machineSid)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.ConnectionDetail> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.ConnectionDetail>("GetLastMachineConnection");
            dataServiceQuery = dataServiceQuery.AddQueryOption("machineSid", (object)"\'" + machineSid + "\'");
            return dataServiceQuery;
        }
        /// <summary>
        /// Effective load index trend over a range, filterable by quoted desktop-group and machine
        /// SID lists.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.LoadIndexTrendItem> GetEffectiveLoadIndexTrend(System.DateTime startDate, System.DateTime? endDate, int intervalLength, string desktopGroupsFilter, string machineSidFilter)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.LoadIndexTrendItem> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.LoadIndexTrendItem>("GetEffectiveLoadIndexTrend");
            dataServiceQuery = dataServiceQuery.AddQueryOption("startDate", (object)("datetime\'" + startDate.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("endDate", (endDate == null) ? (object)"" : (object)("datetime\'" + endDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("desktopGroupsFilter", (object)"\'" + desktopGroupsFilter + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("machineSidFilter", (object)"\'" + machineSidFilter + "\'");
            return dataServiceQuery;
        }
        /// <summary>
        /// Load index trend with the same filters as the effective trend, plus a quoted index type
        /// filter.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.LoadIndexTrend> GetLoadIndexTrend(System.DateTime startDate, System.DateTime? endDate, int intervalLength, string desktopGroupsFilter, string machineSidFilter, string indexTypeFilter)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.LoadIndexTrend> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.LoadIndexTrend>("GetLoadIndexTrend");
            dataServiceQuery = dataServiceQuery.AddQueryOption("startDate", (object)("datetime\'" + startDate.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("endDate", (endDate == null) ? (object)"" : (object)("datetime\'" + endDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("desktopGroupsFilter", (object)"\'" + desktopGroupsFilter + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("machineSidFilter", (object)"\'" + machineSidFilter + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("indexTypeFilter", (object)"\'" + indexTypeFilter + "\'");
            return dataServiceQuery;
        }
        /// <summary>
        /// Application usage count trend; here the filter option is named desktopGroupFilterString,
        /// and it is added before the interval length.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> GetApplicationUsageCountTrend(System.DateTime startDate, System.DateTime? endDate, string desktopGroupFilterString, int intervalLength)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.TrendItem>("GetApplicationUsageCountTrend");
            dataServiceQuery = dataServiceQuery.AddQueryOption("startDate", (object)("datetime\'" + startDate.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("endDate", (endDate == null) ? (object)"" : (object)("datetime\'" + endDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("desktopGroupFilterString", (object)"\'" + desktopGroupFilterString + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            return dataServiceQuery;
        }
        /// <summary>
        /// One page of application usage rows, where offset and count are sent as bare integers to
        /// select the page.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.ApplicationUsage> GetApplicationUsage(System.DateTime startDate, System.DateTime? endDate, string desktopGroupFilterString, int intervalLength, int offset, int count)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.ApplicationUsage> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.ApplicationUsage>("GetApplicationUsage");
            dataServiceQuery = dataServiceQuery.AddQueryOption("startDate", (object)("datetime\'" + startDate.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("endDate", (endDate == null) ? (object)"" : (object)("datetime\'" + endDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("desktopGroupFilterString", (object)"\'" + desktopGroupFilterString + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("offset", (object)offset.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("count", (object)count.ToString());
            return dataServiceQuery;
        }
        /// <summary>
        /// Runs the application usage summary at once and returns the single summary it reads from
        /// the reply.
        /// </summary>
        public Obrotro.Monitoring.Repository.ApplicationUsageSummary GetApplicationUsageSummary(System.DateTime startDate, System.DateTime? endDate, string desktopGroupFilterString, int intervalLength)
        {
            System.Collections.Generic.IEnumerable<Obrotro.Monitoring.Repository.ApplicationUsageSummary> dtItr;
            // The whole request is one hand-built relative URI, with the desktop-group filter
            // placed between quotes in the same way as the query-option methods.
            dtItr = this.DataServiceContext.Execute<Obrotro.Monitoring.Repository.ApplicationUsageSummary>(new System.Uri("GetApplicationUsageSummary?startDate=datetime\'" + startDate.ToString("s") + "\'&endDate" + (endDate == null ? "" : "=datetime\'" + endDate.Value.ToString("s") + "\'") + "&desktopGroupFilterString=\'" + desktopGroupFilterString + "\'&intervalLength=" + intervalLength, System.UriKind.Relative));
            System.Collections.IEnumerator ptr;
            ptr = dtItr.GetEnumerator();
            ptr.MoveNext();
            // Only the first element is taken and cast to the summary type.
            return (Obrotro.Monitoring.Repository.ApplicationUsageSummary)ptr.Current;
        }
        /// <summary>
        /// Usage trend for one application, narrowed by desktop groups and by a quoted application
        /// filter.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> GetUserApplicationUsageTrend(System.DateTime startDate, System.DateTime? endDate, string desktopGroupFilterString, string applicationFilterString, int intervalLength)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.TrendItem> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.TrendItem>("GetUserApplicationUsageTrend");
            dataServiceQuery = dataServiceQuery.AddQueryOption("startDate", (object)("datetime\'" + startDate.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("endDate", (endDate == null) ? (object)"" : (object)("datetime\'" + endDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("desktopGroupFilterString", (object)"\'" + desktopGroupFilterString + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("applicationFilterString", (object)"\'" + applicationFilterString + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            return dataServiceQuery;
        }
        /// <summary>
        /// One page of per-user usage rows for one application, paged by bare offset and count
        /// values.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.UserApplicationUsage> GetUserApplicationUsage(System.DateTime startDate, System.DateTime? endDate, string desktopGroupFilterString, string applicationFilterString, int intervalLength, int offset, int count)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.UserApplicationUsage> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.UserApplicationUsage>("GetUserApplicationUsage");
            dataServiceQuery = dataServiceQuery.AddQueryOption("startDate", (object)("datetime\'" + startDate.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("endDate", (endDate == null) ? (object)"" : (object)("datetime\'" + endDate.Value.ToString("s") + "\'"));
            dataServiceQuery = dataServiceQuery.AddQueryOption("desktopGroupFilterString", (object)"\'" + desktopGroupFilterString + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("applicationFilterString", (object)"\'" + applicationFilterString + "\'");
            dataServiceQuery = dataServiceQuery.AddQueryOption("intervalLength", (object)intervalLength.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("offset", (object)offset.ToString());
            dataServiceQuery = dataServiceQuery.AddQueryOption("count", (object)count.ToString());
            return dataServiceQuery;
        }
        /// <summary>
        /// Runs the per-user usage summary for one application at once, building the URI like
        /// GetApplicationUsageSummary plus an application filter.
        /// </summary>
        public Obrotro.Monitoring.Repository.UserApplicationUsageSummary GetUserApplicationUsageSummary(System.DateTime startDate, System.DateTime? endDate, string desktopGroupFilterString, string applicationFilterString, int intervalLength)
        {
            System.Collections.Generic.IEnumerable<Obrotro.Monitoring.Repository.UserApplicationUsageSummary> dtItr;
            // The application filter follows the desktop-group filter, and intervalLength ends the
            // URI with no trailing separator.
            dtItr = this.DataServiceContext.Execute<Obrotro.Monitoring.Repository.UserApplicationUsageSummary>(new System.Uri("GetUserApplicationUsageSummary?startDate=datetime\'" + startDate.ToString("s") + "\'&endDate" + (endDate == null ? "" : "=datetime\'" + endDate.Value.ToString("s") + "\'") + "&desktopGroupFilterString=\'" + desktopGroupFilterString + "\'&applicationFilterString=\'" + applicationFilterString + "\'&intervalLength=" + intervalLength, System.UriKind.Relative));
            System.Collections.IEnumerator ptr;
            ptr = dtItr.GetEnumerator();
            ptr.MoveNext();
            return (Obrotro.Monitoring.Repository.UserApplicationUsageSummary)ptr.Current;
        }
        /// <summary>
        /// Asks the server at once, with no parameters, whether application usage monitoring is on,
        /// and returns the first boolean in the reply.
        /// </summary>
        public bool GetIsApplicationUsageMonitoringEnabled()
        {
            System.Collections.Generic.IEnumerable<bool> dtItr;
            dtItr = this.DataServiceContext.Execute<bool>(new System.Uri("GetIsApplicationUsageMonitoringEnabled", System.UriKind.Relative));
            System.Collections.IEnumerator ptr;
            ptr = dtItr.GetEnumerator();
            ptr.MoveNext();
            return (bool)ptr.Current;
        }
        /// <summary>
        /// Deferred query for the enumeration entries of one type, with the type name sent as
        /// quoted text.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.MonitoringEnumeration> GetMonitoringEnum(string typeName)
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.MonitoringEnumeration> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.MonitoringEnumeration>("GetMonitoringEnum");
            dataServiceQuery = dataServiceQuery.AddQueryOption("typeName", (object)"\'" + typeName + "\'");
            return dataServiceQuery;
        }
        /// <summary>
        /// Deferred query for every monitoring enumeration; it needs no options, so the bare
        /// operation name is returned.
        /// </summary>
        public System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.MonitoringEnumeration> GetAllMonitoringEnums()
        {
            System.Data.Services.Client.DataServiceQuery<Obrotro.Monitoring.Repository.MonitoringEnumeration> dataServiceQuery;
            dataServiceQuery = this.DataServiceContext.CreateQuery<Obrotro.Monitoring.Repository.MonitoringEnumeration>("GetAllMonitoringEnums");
            return dataServiceQuery;
        }
    }
}
