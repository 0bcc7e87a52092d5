/*
 * Checks the filter, order, projection and paging strings built by the view helpers by running
 * them with System.Linq.Dynamic.Core over in-memory model objects. The helpers are reached through
 * Internals.Call by type and method name, so renaming one breaks these tests only at run time. The
 * connection test builds a query, applies it to seven rows and feeds the projected page back into
 * the paging writer. Other tests check the Today bound against UTC offsets and the exact session
 * and machine filter strings.
 */
namespace Obrotro.Dmc.Tests.Trends
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.WebService;
    using Obrotro.Monitoring.Repository.Data;
    using Xunit;

    /// <summary>
    /// The filter, sort and projection strings the view helpers build, run with the dynamic-LINQ
    /// library over the monitoring model as the monitoring client runs them.
    /// </summary>
    public class DynamicQueryTests
    {
        private static SearchCriterion<T> C<T>(T field, FieldComparisonType type, string value)
        {
            return new SearchCriterion<T> { Field = field, ComparisonType = type, Value = value };
        }

        /// <summary>
        /// Each connection gets the Session.Machine.DesktopGroup chain the filter walks. The
        /// machine Sid is "S-" plus the id, so the paged row shows which connection came through.
        /// </summary>
        private static Connection Conn(long id, string client, long duration, bool secure, int sessionSupport, DateTime start)
        {
            var group = new DesktopGroup { SessionSupport = sessionSupport };
            var session = new Session { SessionKey = Guid.NewGuid(), Machine = new Machine { Sid = "S-" + id, DesktopGroup = group } };
            return new Connection { Id = id, ClientName = client, BrokeringDuration = duration, IsSecureIca = secure, LogOnStartDate = start, Session = session };
        }

        [Fact]
        public void ConnectionQueryWritesEachFieldTypeAndPagesTheProjectedRows()
        {
            // Each criterion uses a different comparison type, so one query string covers text,
            // number, boolean, enum and time-range writing. "1e1" must be written as 10 and "TRUE"
            // as lowercase true.
            var config = new ConnectionSearchConfig
            {
                TimeRange = HistoricalSearchTimeRange.Last24Hours,
                Filters = new Collection<SearchCriterion<ConnectionField>>
                {
                    C(ConnectionField.ClientName, FieldComparisonType.TextStartsWith, "client"),
                    C(ConnectionField.BrokeringDurationInMS, FieldComparisonType.NumberGreaterThan, "1e1"),
                    C(ConnectionField.SecureICAActive, FieldComparisonType.BooleanIs, "TRUE"),
                    C(ConnectionField.SessionSupport, FieldComparisonType.EnumIs, "MultiSession"),
                    C(ConnectionField.ConnectionStartTime, FieldComparisonType.TimeRangeWithin, "LastHour"),
                },
                VisibleColumns = new Collection<ConnectionField> { ConnectionField.ClientName, ConnectionField.BrokeringDurationInMS, ConnectionField.ConnectionStartTime },
                SortField = ConnectionField.ConnectionStartTime,
                Ascending = false,
                Limit = 1,
                Offset = 1,
            };

            var query = Internals.Call<DynamicQueryInput>("ConnectionViewDynamicLinqHelper", "ConvertToDynamicLinqQuery", config, 0);

            // The Last24Hours range comes first as a LogOnStartDate bound. The criteria follow in
            // order, and the LastHour criterion adds a second bound at the end.
            Assert.StartsWith("LogOnStartDate >= DateTime(", query.Filter);
            Assert.Contains(" and ClientName.StartsWith(\"client\") and BrokeringDuration > 10 and IsSecureIca == true and Session.Machine.DesktopGroup.SessionSupport == 2 and LogOnStartDate >= DateTime(", query.Filter);
            // Sorting on ConnectionStartTime is written as LogOnStartDate, and Ascending false
            // adds desc.
            Assert.Equal("LogOnStartDate desc", query.Orderby);
            Assert.Equal(1, query.Take);
            Assert.Equal(1, query.Skip);

            var now = DateTime.UtcNow;
            // Trace: row 3 fails duration > 10, row 4 the name, row 5 the secure flag, row 6
            // session support 2, and row 7 the last hour. Rows 1 (-10 min) and 2 (-20 min) remain,
            // the newest-first order puts row 1 first, and Skip 1 Take 1 leaves row 2.
            var rows = new[]
            {
                Conn(1, "client-a", 50, true, 2, now.AddMinutes(-10)),
                Conn(2, "client-b", 20, true, 2, now.AddMinutes(-20)),
                Conn(3, "client-c", 5, true, 2, now.AddMinutes(-5)),
                Conn(4, "other", 50, true, 2, now.AddMinutes(-5)),
                Conn(5, "client-d", 50, false, 2, now.AddMinutes(-5)),
                Conn(6, "client-e", 50, true, 1, now.AddMinutes(-5)),
                Conn(7, "client-f", 50, true, 2, now.AddHours(-2)),
            }.AsQueryable();
            var page = new Collection<object>();
            foreach (var item in rows.Where(query.Filter).OrderBy(query.Orderby).Select(query.Select).Skip(query.Skip).Take(query.Take))
            {
                page.Add(item);
            }

            // The total of 2 is passed in to match the two rows the filter kept, and the offset is
            // taken from the config.
            var result = Internals.Call<PagingResult<ConnectionDetailsData>>("ConnectionViewDynamicLinqHelper", "GetPagingConnectionDetailsData", config, page, 2);

            Assert.Equal(1, result.Offset);
            Assert.Equal(2, result.TotalLength);
            var row = Assert.Single(result.Items);
            Assert.Equal("2", row.Id);
            Assert.Equal("S-2", row.MachineId);
            Assert.Equal("client-b", row.Fields.ClientName);
            Assert.Equal(20L, row.Fields.BrokeringDurationInMS);
            // The start time appears as epoch milliseconds, not as a DateTime.
            Assert.Equal(DateTimeHelper.ConvertToEpochMilliseconds(now.AddMinutes(-20)), row.Fields.ConnectionStartTime);

            // No failure is a connection whose session has none; "is not None" is one that has one.
            config.Filters = new Collection<SearchCriterion<ConnectionField>> { C(ConnectionField.ConnectionFailureType, FieldComparisonType.EnumIs, "None") };
            // The "None" failure type becomes a null test on Session.Failure, not a comparison of
            // values.
            Assert.EndsWith(" and Session.Failure == null", Internals.Call<DynamicQueryInput>("ConnectionViewDynamicLinqHelper", "ConvertToDynamicLinqQuery", config, 0).Filter);
            config.Filters[0].ComparisonType = FieldComparisonType.EnumIsNot;
            Assert.EndsWith(" and Session.Failure != null", Internals.Call<DynamicQueryInput>("ConnectionViewDynamicLinqHelper", "ConvertToDynamicLinqQuery", config, 0).Filter);
        }

        [Fact]
        public void TodayStartsAtTheCallersLocalMidnight()
        {
            // Fourteen hours ahead of UTC and twelve behind: at any time of day one of them is on
            // another date than UTC.
            foreach (int utcOffset in new[] { 840, -720 })
            {
                // The offset is in minutes east of UTC, and the result is the UTC instant of the
                // caller's local midnight. For 840 at 15:00 UTC the local time is 05:00 the next
                // day, so the start is 10:00 UTC today. Adding 840 minutes back gives a time of
                // day of zero.
                DateTime start = Internals.Call<DateTime>("CommonDynamicLinqHelper", "ConvertToUtcDateTime", "Today", utcOffset);
                TimeSpan sinceStart = DateTime.UtcNow - start;
                Assert.True(sinceStart >= TimeSpan.Zero && sinceStart < TimeSpan.FromDays(1), utcOffset + ": " + start.ToString("o"));
                Assert.Equal(TimeSpan.Zero, start.AddMinutes(utcOffset).TimeOfDay);
            }
        }

        [Fact]
        public void SessionFilterLeavesOutPreparingAndFailedSessionsAndRejectsOtherComparisons()
        {
            // The session filter always starts with the lifecycle and two connection-state
            // exclusions. IsNull is written as == null, and criteria are joined with " and " in
            // the order given.
            var filter = Internals.Call<string>("SessionViewDynamicLinqHelper", "GetFilterString", new Collection<SearchCriterion<SessionField>>
            {
                C(SessionField.AssociatedUserName, FieldComparisonType.IsNull, null),
                C(SessionField.MachineName, FieldComparisonType.TextContains, "vda"),
            }, 0);

            Assert.Equal("LifecycleState == 0 and ConnectionState != 4 and ConnectionState != 10 and User.UserName == null and Machine.Name.Contains(\"vda\")", filter);
            // Parsing the string against Session proves that every member path in it exists on the
            // model.
            DynamicExpressionParser.ParseLambda(typeof(Session), typeof(bool), filter);

            // GuidIs is not accepted for a session text field. The ArgumentException arrives
            // unwrapped because Internals rethrows the inner exception.
            Assert.Throws<ArgumentException>(() => Internals.Call<string>("SessionViewDynamicLinqHelper", "GetFilterString",
                new Collection<SearchCriterion<SessionField>> { C(SessionField.MachineName, FieldComparisonType.GuidIs, "x") }, 0));
        }

        [Fact]
        public void MachineFilterExpandsStringListsAndTheAnyFailureType()
        {
            var filter = Internals.Call<string>("SliceAndDice.VDIViewDynamicLinqHelper", "GetFilterString", new Collection<SearchCriterion<VDIMachineField>>
            {
                C(VDIMachineField.AssociatedUserNames, FieldComparisonType.StringListIs, "ann"),
                C(VDIMachineField.MachineFailureType, FieldComparisonType.EnumIs, "Any"),
                C(VDIMachineField.MachineFailureType, FieldComparisonType.IsNull, null),
            }, 0);

            // StringListIs expands into four tests, so "ann" matches only as a whole
            // comma-separated entry: in the middle, first, last or alone. "Any" becomes an or over
            // four FaultState values, and IsNull on the failure type becomes FaultState == 1.
            Assert.Equal(
                "LifecycleState == 0 and DesktopGroup.SessionSupport == 1" +
                " and (AssociatedUserNames.Contains(\",ann,\") or AssociatedUserNames.StartsWith(\"ann,\") or AssociatedUserNames.EndsWith(\",ann\") or AssociatedUserNames.Equals(\"ann\"))" +
                " and (FaultState == 2 or FaultState == 5 or FaultState == 3 or FaultState == 4)" +
                " and FaultState == 1",
                filter);
            var machines = new[]
            {
                new Machine { Name = "a", AssociatedUserNames = "bob,ann", FaultState = 3, DesktopGroup = new DesktopGroup { SessionSupport = 1 } },
                new Machine { Name = "b", AssociatedUserNames = "joanne", FaultState = 3, DesktopGroup = new DesktopGroup { SessionSupport = 1 } },
            }.AsQueryable();
            // No machine matches the whole filter, since FaultState cannot be both one of the four
            // values and 1. Without the last clause only "a" matches, because "bob,ann" ends with
            // ",ann" while "joanne" holds "ann" but not as an entry.
            Assert.Empty(machines.Where(filter));
            Assert.Equal("a", machines.Where(filter.Substring(0, filter.LastIndexOf(" and ", StringComparison.Ordinal))).Single().Name);

            // "Is not Any" keeps the machines without a failure, on desktop and server OS alike.
            var notFailed = new[]
            {
                new Machine { Name = "failed", FaultState = 3, DesktopGroup = new DesktopGroup { SessionSupport = 1 } },
                new Machine { Name = "healthy", FaultState = 1, DesktopGroup = new DesktopGroup { SessionSupport = 1 } },
            }.AsQueryable();
            Assert.Equal("healthy", notFailed.Where(Internals.Call<string>("SliceAndDice.VDIViewDynamicLinqHelper", "GetFilterString",
                new Collection<SearchCriterion<VDIMachineField>> { C(VDIMachineField.MachineFailureType, FieldComparisonType.EnumIsNot, "Any") }, 0)).Single().Name);
            // The same two machines are moved to session support 2 before the RDS helper's filter
            // is applied, so "Is not Any" is checked on both helpers.
            foreach (Machine machine in notFailed)
            {
                machine.DesktopGroup.SessionSupport = 2;
            }

            Assert.Equal("healthy", notFailed.Where(Internals.Call<string>("SliceAndDice.RDSViewDynamicLinqHelper", "GetFilterString",
                new Collection<SearchCriterion<RDSMachineField>> { C(RDSMachineField.MachineFailureType, FieldComparisonType.EnumIsNot, "Any") }, 0)).Single().Name);
        }
    }
}
