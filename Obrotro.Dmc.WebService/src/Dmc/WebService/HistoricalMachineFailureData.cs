/*
 * Represents one past machine failure: id, machine, delivery group, time and reason. Subclasses
 * add a FailureType of their own enum; this base class has none.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class HistoricalMachineFailureData
    {
        [DataMember]
        public string Id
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
        /// A raw long, passed through unchanged.
        /// </summary>
        [DataMember]
        public long FailureTime
        {
            get;
            set;
        }

        /// <summary>
        /// Sent as FailureReasonString under the name FailureReason; the setter needs an exact,
        /// case-sensitive MachineFailureReason name.
        /// </summary>
        public MachineFailureReason FailureReason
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
                FailureReason = (MachineFailureReason)System.Enum.Parse(typeof(MachineFailureReason), value);
            }
        }
    }
}
