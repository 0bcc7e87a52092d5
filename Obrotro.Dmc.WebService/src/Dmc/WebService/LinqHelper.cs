/*
 * Buckets high-level configuration operations onto a timeline of fixed-length intervals.
 * BuildTimeline snaps the start and end dates down to interval boundaries with AdjustTimelineDate
 * and steps between them. The two grouping methods pair each timeline slot with operations:
 * GroupByTimeline by exact start-time match, and GroupByTimelineUsingUnion by a start time falling
 * inside the slot. The remaining helpers give query-window boundaries and a minute, hour or day
 * granularity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obrotro.Dmc.Connector.ConfigLogging.Wcf;

namespace Obrotro.Dmc.WebService
{
    public static class LinqHelper
    {
        public static IQueryable<ConfigurationEventTimeData> GroupByTimeline(DateTime startDate, DateTime endDate,
                                                                             int intervalLength, HighLevelOperation[] queryResults)
        {
            List<DateTime> timeline = BuildTimeline(startDate, endDate, intervalLength);

            // GroupJoin matches operations whose StartTime equals a slot exactly. DefaultIfEmpty
            // keeps a slot with no match as one entry with null EventData, so every slot appears
            // at least once. StartTime.Value throws if an operation has no StartTime.
            var query = timeline
                .GroupJoin(queryResults, time => time, hlOp => hlOp.StartTime.Value,
                           (time, timeWithData) => new { time, timeWithData })
                .SelectMany(d => d.timeWithData.DefaultIfEmpty(), (d, timeJoined) =>
                    new ConfigurationEventTimeData
                    {
                        Date = d.time,
                        EventData = (timeJoined == null) ? null : new ConfigurationEventData
                            {
                                Date = DateTimeHelper.ConvertToEpochMilliseconds(timeJoined.StartTime).Value,
                                Admin = timeJoined.User,
                                Description = timeJoined.Text
                            }
                    }
                );

            return query.AsQueryable();
        }

        public static IQueryable<ConfigurationEventTimeData> GroupByTimelineUsingUnion(DateTime startDate, DateTime endDate, 
            int intervalLength, HighLevelOperation[] queryResults)
        {
            List<DateTime> timeline = BuildTimeline(startDate, endDate, intervalLength);
            
            // An operation falls in a slot when slot <= start < slot + intervalLength minutes; for
            // example, slot 10:00 with 15 minutes covers 10:00 up to 10:14:59. A slot with no
            // operations yields no entry here, unlike in GroupByTimeline.
            IEnumerable<ConfigurationEventTimeData> query = timeline.SelectMany(time => queryResults.Where(hlOp => time.Ticks <= hlOp.StartTime.Value.Ticks && time.Ticks + intervalLength*TimeSpan.TicksPerMinute > hlOp.StartTime.Value.Ticks),
                           (time, hlData) => new ConfigurationEventTimeData
                           {
                               Date = time,
                               EventData = (hlData == null) ? null : new ConfigurationEventData
                                   {
                                       Date = DateTimeHelper.ConvertToEpochMilliseconds(hlData.StartTime).Value,
                                       Admin = hlData.User,
                                       Description = hlData.Text
                                   }
                           });

            return query.AsQueryable();
        }

        private static List<DateTime> BuildTimeline(DateTime startDate, DateTime endDate, int intervalLength)
        {
            List<DateTime> timeline = new List<DateTime>();

            DateTime startTimeStamp = AdjustTimelineDate(startDate, intervalLength);
            DateTime endTimeStamp = AdjustTimelineDate(endDate, intervalLength);

            // Both ends are inclusive, so 10:07 to 10:40 with 15 minutes gives 10:00, 10:15 and
            // 10:30. intervalLength must be positive for the loop to advance.
            for (var currentTimeStamp = startTimeStamp; currentTimeStamp <= endTimeStamp; currentTimeStamp = currentTimeStamp.AddMinutes(intervalLength))
            {
                timeline.Add(currentTimeStamp);
            }

            return timeline;
        }

        public static DateTime AdjustTimelineDate(DateTime date, int intervalLength)
        {
            // Seconds and sub-second ticks are dropped first. Then the tick remainder modulo the
            // interval is subtracted, aligning to multiples of the interval counted from
            // DateTime.MinValue; for example, 10:07:42 with 15 minutes gives 10:00. An
            // intervalLength of zero throws DivideByZeroException.
            DateTime result = new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, 0);
            return result.AddTicks((result.Ticks%(intervalLength*TimeSpan.TicksPerMinute)) * -1);
        }

        public static DateTime GetQueryStartDate(DateTime date, int intervalLength)
        {
            DateTime result = AdjustTimelineDate(date, intervalLength);
            return result;
        }

        public static DateTime GetQueryEndDate(DateTime date, int intervalLength)
        {
            DateTime result = AdjustTimelineDate(date, intervalLength);
            // The end is the boundary after the interval that contains date, so the whole interval
            // is covered; 10:07 with 15 minutes gives 10:15.
            return result.AddMinutes(intervalLength);
        }

        public static int GetGranularity(int intervalLength)
        {
            // Determine the granularity (in minutes):
            // if interval < 1 hour, we need minute granularity
            // else if interval < 1 day, we need hour granularity
            // else we need day granularity

            const int MINUTES_IN_DAY = 60 * 24;
            // For example, 30 gives 1, 90 gives 60, and 1440 or more gives 1440.
            int granularity;
            if (intervalLength < 60)
            {
                granularity = 1;
            }
            else if (intervalLength < MINUTES_IN_DAY)
            {
                granularity = 60;
            }
            else
            {
                granularity = MINUTES_IN_DAY;
            }
            return granularity;
        }
    }
}
