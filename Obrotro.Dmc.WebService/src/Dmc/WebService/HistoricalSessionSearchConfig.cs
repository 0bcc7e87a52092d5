/*
 * Holds search parameters for past sessions: site, delivery group and user filters, a time window,
 * offset and limit, and a sort field with direction.
 */
using System.Runtime.Serialization;
using Obrotro.Dmc.Connector.Broker;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class HistoricalSessionSearchConfig
    {
        [DataMember]
        public string SiteId
        {
            get;
            set;
        }

        [DataMember]
        public string DeliveryGroupId
        {
            get;
            set;
        }
        
        [DataMember]
        public string AssociatedUserId
        {
            get;
            set;
        }

        /// <summary>
        /// The time bounds are raw longs; this class checks neither their unit nor that StartTime
        /// comes before EndTime.
        /// </summary>
        [DataMember]
        public long StartTime
        {
            get;
            set;
        }

        [DataMember]
        public long EndTime
        {
            get;
            set;
        }

        [DataMember]
        public int Offset
        {
            get;
            set;
        }

        [DataMember]
        public int Limit
        {
            get;
            set;
        }

        /// <summary>
        /// Not serialized directly; SortFieldString carries it under the name SortField.
        /// </summary>
        public HistoricalSessionField SortField
        {
            get;
            set;
        }

        [DataMember(Name="SortField")]
        public string SortFieldString
        {
            get
            {
                return SortField.ToString();
            }
            set
            {
                // Needs an exact, case-sensitive HistoricalSessionField name; anything else makes
                // Enum.Parse throw ArgumentException.
                SortField = (HistoricalSessionField)System.Enum.Parse(typeof(HistoricalSessionField), value);
            }
        }

        [DataMember]
        public bool Ascending
        {
            get;
            set;
        }
    }

}
