/*
 * Holds search parameters for past connection failures: site, optional machine type and failure
 * type, delivery group, user, time window, offset and limit, plus sort field and direction. The
 * optional enum filters are nullable and paired with string properties that map null both ways,
 * while the sort field's string has no null case.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class HistoricalConnectionFailureSearchConfig
    {
        [DataMember]
        public string SiteId
        {
            get;
            set;
        }
        
        public MachineType? MachineType
        {
            get;
            set;
        }

        [DataMember(Name = "MachineType")]
        public string MachineTypeString
        {
            get
            {
                return MachineType == null ? null : MachineType.ToString();
            }
            set
            {
                // A null string sets the filter to null. Any other value must be an exact,
                // case-sensitive MachineType name, or Enum.Parse throws ArgumentException.
                MachineType = value == null ? (MachineType?)null : (MachineType)System.Enum.Parse(typeof(MachineType), value);
            }
        }

        public ConnectionFailureType? FailureType
        {
            get;
            set;
        }

        [DataMember(Name = "FailureType")]
        public string FailureTypeString
        {
            get
            {
                return FailureType == null ? null : FailureType.ToString();
            }
            set
            {
                // Uses the same null-to-null mapping as MachineType, so a null string leaves
                // FailureType null.
                FailureType = value == null ? (ConnectionFailureType?)null : (ConnectionFailureType)System.Enum.Parse(typeof(ConnectionFailureType), value);
            }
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

        public HistoricalConnectionFailureField SortField
        {
            get;
            set;
        }

        [DataMember(Name="SortField")]
        public string SortFieldString
        {
            get
            {
                // SortField is a non-nullable enum, so an unset value serializes as the text of
                // its zero value.
                return SortField.ToString();
            }
            set
            {
                SortField = (HistoricalConnectionFailureField)System.Enum.Parse(typeof(HistoricalConnectionFailureField), value);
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
