/*
 * Represents one past session as shown to clients: user, machine, delivery group, start and end
 * times, and duration.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class HistoricalSessionData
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

        [DataMember]
        public long SessionStartTime
        {
            get;
            set;
        }

        [DataMember]
        public long SessionEndTime
        {
            get;
            set;
        }

        /// <summary>
        /// Carried as given; nothing here derives it from SessionStartTime and SessionEndTime, so a
        /// caller can set values that disagree.
        /// </summary>
        [DataMember]
        public int SessionDurationInMin
        {
            get;
            set;
        }
    }
}
