/*
 * Reports one round-trip time measurement for a session within a site.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class RoundTripData
    {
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
        public int Time
        {
            get;
            set;
        }

        /// <summary>
        /// Parameters come in the order session, site, time, which is not the property order. Time
        /// is an int, and no unit is stated here.
        /// </summary>
        public RoundTripData(string sessionId, string siteId, int time)
        {
            SessionId = sessionId;
            SiteId = siteId;
            Time = time;
        }
    }
}
