/*
 * Represents one past connection failure as sent to clients: the user, the machine and delivery
 * group, the time, and the failure's type and reason. The two enums travel as member names through
 * the string properties. Their setters need an exact, case-sensitive name and throw
 * ArgumentException otherwise.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class HistoricalConnectionFailureData
    {
        [DataMember]
        public string Id
        {
            get;
            set;
        }

        [DataMember]
        public string AssociatedUserName
        {
            get;
            set;
        }

        [DataMember]
        public string MachineName
        {
            get;
            set;
        }

        [DataMember]
        public string DeliveryGroupName
        {
            get;
            set;
        }

        /// <summary>
        /// A raw long; this class applies no time unit or conversion.
        /// </summary>
        [DataMember]
        public long FailureTime
        {
            get;
            set;
        }

        public ConnectionFailureType FailureType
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
                FailureType = (ConnectionFailureType)System.Enum.Parse(typeof(ConnectionFailureType), value);
            }
        }


        /// <summary>
        /// Not serialized directly; FailureReasonString carries it under the name FailureReason.
        /// </summary>
        public ConnectionFailureReason FailureReason
        {
            get;
            set;
        }

        [DataMember(Name = "FailureReason")]
        public string FailureReasonString
        {
            get
            {
                return FailureReason.ToString();
            }
            set
            {
                FailureReason = (ConnectionFailureReason)System.Enum.Parse(typeof(ConnectionFailureReason), value);
            }
        }
    }
}
