/*
 * Pairs an endpoint id with one session's MachinePrimaryData.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class EndpointSessionData
    {
        /// <summary>
        /// Session stays null until a caller assigns it.
        /// </summary>
        public EndpointSessionData(string endpointId)
        {
            EndpointId = endpointId;
        }

        [DataMember]
        public string EndpointId
        {
            get;
            set;
        }

        [DataMember]
        public MachinePrimaryData Session
        {
            get;
            set;
        }
    }
}
