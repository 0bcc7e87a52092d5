/*
 * Reports one session's logon timing for an endpoint: the total in milliseconds and a breakdown
 * per LogonStep.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class EndpointLogonDurationData
    {
        [DataMember]
        public string EndpointId
        {
            get;
            set;
        }

        [DataMember]
        public string SiteId
        {
            get;
            set;
        }

        [DataMember]
        public string SessionId
        {
            get;
            set;
        }

        [DataMember]
        public long LogonTime
        {
            get;
            set;
        }

        [DataMember]
        public int LogonDurationInMS
        {
            get;
            set;
        }

        /// <summary>
        /// Keys are LogonStep values and values are per-step durations. Nothing here checks that
        /// the parts add up to LogonDurationInMS.
        /// </summary>
        [DataMember]
        public Map<LogonStep, int> LogonDurationBreakdownInMS
        {
            get;
            set;
        }

        public EndpointLogonDurationData()
        {
        }
    }
}
