/*
 * Reports how long one user's logon took in a session, against averages for that user and for the
 * delivery group. Each total is in milliseconds and has a matching breakdown map keyed by logon
 * step. LogonTime is a long, unlike the int durations.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class UserLogonDurationData
    {
        [DataMember]
        public string UserId { get; set; }

        [DataMember]
        public string SiteId { get; set; }

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public long LogonTime { get; set; }

        [DataMember]
        public int LogonDurationInMS { get; set; }

        [DataMember]
        public int AverageLogonDurationForUserInMS { get; set; }

        [DataMember]
        public int AverageLogonDurationForDeliveryGroupInMS { get; set; }

        [DataMember]
        public Map<LogonStep, int> LogonDurationBreakdownInMS { get; set; }

        [DataMember]
        public Map<LogonStep, int> AverageLogonDurationForUserBreakdownInMS { get; set; }

        [DataMember]
        public Map<LogonStep, int> AverageLogonDurationForDeliveryGroupBreakdownInMS { get; set; }

        public UserLogonDurationData()
        {
        }
    }
}
