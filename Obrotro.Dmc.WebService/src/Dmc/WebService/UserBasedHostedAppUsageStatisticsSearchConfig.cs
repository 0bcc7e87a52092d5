/*
 * Serializable query parameters for per-user usage statistics of one application. It matches the
 * per-application search config, adding an AppId filter and sorting by a user-based field. The
 * sort enum crosses the wire as its name through a string shadow property.
 */
using Obrotro.Dmc.Connector.MonitoringService;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class UserBasedHostedAppUsageStatisticsSearchConfig
    {
        #region constructor

        public UserBasedHostedAppUsageStatisticsSearchConfig()
        {
        }

        /// <summary>
        /// appId sits second in the signature, and intervalInMin comes before offset and limit.
        /// Callers passing arguments by position must follow this order, which differs from the
        /// assignment order. No value is validated.
        /// </summary>
        public UserBasedHostedAppUsageStatisticsSearchConfig(string siteId, string appId, string deliveryGroupId,
            long startTime, long endTime, int intervalInMin, int offset, int limit,
            UserBasedHostedAppUsageStatisticsField sortField, bool ascending)
        {
            SiteId = siteId;
            AppId = appId;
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
        public string AppId { get; set; }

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
        /// Not serialized directly; SortFieldString carries it on the wire under the name
        /// "SortField". Left unset, it holds the enum's zero value.
        /// </summary>
        public UserBasedHostedAppUsageStatisticsField SortField { get; set; }

        [DataMember(Name = "SortField")]
        public string SortFieldString
        {
            get { return SortField.ToString(); }
            // Enum.Parse is case-sensitive and throws on null, an empty string or an unknown name,
            // which fails deserialization. It also accepts a numeric string.
            set { SortField = (UserBasedHostedAppUsageStatisticsField)System.Enum.Parse(typeof(UserBasedHostedAppUsageStatisticsField), value); }
        }

        [DataMember]
        public bool Ascending { get; set; }

        [DataMember]
        public int IntervalInMin { get; set; }

        #endregion //properties
    }
}
