/*
 * Carries, for one endpoint, whether an additional session is available on a given machine and
 * session within a site.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class EndpointAdditionalSessionsAvailability
    {
        /// <summary>
        /// Leaves the strings null and AdditionalSessionAvailable false.
        /// </summary>
        public EndpointAdditionalSessionsAvailability()
        {
        }

        /// <summary>
        /// Assigns each argument unchanged to its matching property; the argument order is
        /// endpoint, site, machine, session, then the flag.
        /// </summary>
        public EndpointAdditionalSessionsAvailability(string endpointId, string siteId, string machineId, string sessionId, bool additionalSessionAvailable)
        {
            EndpointId = endpointId;
            SiteId = siteId;
            MachineId = machineId;
            SessionId = sessionId;
            AdditionalSessionAvailable = additionalSessionAvailable;
        }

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
        public string MachineId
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
        public bool AdditionalSessionAvailable
        {
            get;
            set;
        }
    }
}
