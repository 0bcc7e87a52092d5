/*
 * Holds search parameters for past machine failures and is generic over the failure-type enum T.
 * The filters, time window, offset, limit and sort direction are plain members. FailureType and
 * SortField travel as their names through string properties.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class HistoricalMachineFailureSearchConfig<T>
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
        public string MachineId
        {
            get;
            set;
        }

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
        /// T has no constraint, yet the setter below parses with Enum.Parse(typeof(T), value).
        /// Deserializing therefore works only when T is an enum type; for any other T, Enum.Parse
        /// throws ArgumentException.
        /// </summary>
        public T FailureType
        {
            get;
            set;
        }

        [DataMember(Name = "FailureType")]
        public string FailureTypeString
        {
            get
            {
                return FailureType.ToString();
            }
            set
            {
                FailureType = (T)System.Enum.Parse(typeof(T), value);
            }
        }

        /// <summary>
        /// Unlike FailureType, this is a fixed enum, HistoricalMachineFailureField.
        /// </summary>
        public HistoricalMachineFailureField SortField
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
                SortField = (HistoricalMachineFailureField)System.Enum.Parse(typeof(HistoricalMachineFailureField), value);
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
