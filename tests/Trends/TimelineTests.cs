/*
 * Tests LinqHelper's timeline arithmetic: rounding a range out to whole interval buckets, picking
 * a granularity from the interval length, and two ways of joining configuration operations to
 * buckets. Op gives each operation the text "changed by" plus the user, so the tests can see which
 * field fills the description.
 */
namespace Obrotro.Dmc.Tests.Trends
{
    using System;
    using System.Linq;
    using Obrotro.Dmc.Connector.ConfigLogging.Wcf;
    using Obrotro.Dmc.WebService;
    using Xunit;

    /// <summary>
    /// The configuration-change timeline: buckets rounded down to the interval, and events joined
    /// to a bucket either at its exact start or anywhere inside it.
    /// </summary>
    public class TimelineTests
    {
        private static DateTime At(int hour, int minute, int second = 0)
        {
            return new DateTime(2026, 3, 5, hour, minute, second);
        }

        private static HighLevelOperation Op(DateTime start, string user)
        {
            return new HighLevelOperation { Id = Guid.NewGuid(), StartTime = start, User = user, Text = "changed by " + user };
        }

        [Fact]
        public void QueryBoundsAndGranularityFollowTheInterval()
        {
            // With a 5-minute interval, 10:07:45 rounds down to 10:05 for the start and up to
            // 10:10 for the end.
            Assert.Equal(At(10, 5), LinqHelper.GetQueryStartDate(At(10, 7, 45), 5));
            Assert.Equal(At(10, 10), LinqHelper.GetQueryEndDate(At(10, 7, 45), 5));

            // Intervals below 60 give 1, from 60 through 1439 give 60, and 1440 gives 1440.
            Assert.Equal(new[] { 1, 60, 60, 1440 }, new[] { 59, 60, 1439, 1440 }.Select(LinqHelper.GetGranularity));
        }

        [Fact]
        public void EventsJoinTheirBucketExactlyOrByRange()
        {
            var events = new[] { Op(At(10, 10), "ann"), Op(At(10, 12, 30), "bob") };

            // The range 10:07:45–10:17:45 gives buckets at 10:05, 10:10 and 10:15. Ann's operation
            // at 10:10 falls exactly on a bucket start and joins it, while bob's at 10:12:30
            // matches no start and is left out.
            var exact = LinqHelper.GroupByTimeline(At(10, 7, 45), At(10, 17, 45), 5, events).ToList();
            Assert.Equal(new[] { At(10, 5), At(10, 10), At(10, 15) }, exact.Select(d => d.Date));
            Assert.Null(exact[0].EventData);
            Assert.Equal("ann", exact[1].EventData.Admin);
            Assert.Equal("changed by ann", exact[1].EventData.Description);
            Assert.Equal(DateTimeHelper.ConvertToEpochMilliseconds(At(10, 10)), exact[1].EventData.Date);
            Assert.Null(exact[2].EventData);

            // The ranged join gives one entry per operation, dated with its bucket start and
            // leaving out empty buckets. Both operations fall in the 10:10–10:15 bucket.
            var ranged = LinqHelper.GroupByTimelineUsingUnion(At(10, 7, 45), At(10, 17, 45), 5, events).ToList();
            Assert.Equal(new[] { At(10, 10), At(10, 10) }, ranged.Select(d => d.Date));
            Assert.Equal(new[] { "ann", "bob" }, ranged.Select(d => d.EventData.Admin));
        }
    }
}
