/*
 * Serializable query parameters for per-application usage statistics. They cover a site and
 * delivery group, a start and end time, a bucket interval in minutes, paging by offset and limit,
 * and a sort column with its direction. The sort enum crosses the wire as its name through a
 * string shadow property.
 */
using Obrotro.Dmc.Connector.MonitoringService;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class HostedAppsUsageStatisticsSearchConfig
    {
        #region constructor

        public HostedAppsUsageStatisticsSearchConfig()
        {
        }

        /// <summary>
        /// The parameter order (intervalInMin before offset) differs from the assignment order, so
        /// callers passing arguments by position must follow the signature. No value is validated.
        /// </summary>
        public HostedAppsUsageStatisticsSearchConfig(string siteId, string deliveryGroupId,
            long startTime, long endTime, int intervalInMin, int offset, int limit,
            HostedAppsUsageStatisticsField sortField, bool ascending)
        {
            SiteId = siteId;
            DeliveryGroupId = deliveryGroupId;
            StartTime = startTime;
            EndTime = endTime;
            Offset = offset;
            Limit = limit;
            SortField = sortField;
            Ascending = ascending;
            IntervalInMin = intervalInMin;
        }

        #endregion //constructor

        #region properties

        [DataMember]
        public string SiteId { get; set; }

        [DataMember]
        public string DeliveryGroupId { get; set; }

        [DataMember]
        public long StartTime { get; set; }

        [DataMember]
        public long EndTime { get; set; }

        [DataMember]
        public int Offset { get; set; }

        [DataMember]
        public int Limit { get; set; }

        /// <summary>
        /// Not a DataMember itself; it is serialized only through SortFieldString under the name
        /// "SortField".
        /// </summary>
        public HostedAppsUsageStatisticsField SortField { get; set; }

        [DataMember(Name = "SortField")]
        public string SortFieldString
        {
            get { return SortField.ToString(); }
            // Enum.Parse is case-sensitive. It throws on null, on an empty string or on a name the
            // enum lacks, which fails deserialization of the whole request. It also accepts a
            // numeric string.
            set { SortField = (HostedAppsUsageStatisticsField)System.Enum.Parse(typeof(HostedAppsUsageStatisticsField), value); }
        }

        [DataMember]
        public bool Ascending { get; set; }

        [DataMember]
        public int IntervalInMin { get; set; }

        #endregion //properties
    }
}
