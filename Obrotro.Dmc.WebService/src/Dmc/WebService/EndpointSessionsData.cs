/*
 * Groups the VDI machines, connected RDS machines and published-app sessions found for one
 * endpoint, together with a flag telling whether loading is still under way.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class EndpointSessionsData
    {
        /// <summary>
        /// All four collections start empty rather than null, so callers can add to them at once.
        /// LoadInProgress starts true, and whoever fills the object has to set it to false when
        /// loading is done.
        /// </summary>
        public EndpointSessionsData(string endpointId)
        {
            EndpointId = endpointId;
            VDIMachines = new Collection<VDIMachineData>();
            ConnectedRDSMachines = new Collection<RDSMachineData>();
            RDSPublishedAppsSessions = new Collection<RDSPublishedAppsSessionData>();
            VDIPublishedAppsSessions = new Collection<VDIPublishedAppsSessionData>();
            LoadInProgress = true;
        }

        [DataMember]
        public string EndpointId
        {
            get;
            set;
        }

        [DataMember]
        public Collection<VDIMachineData> VDIMachines
        {
            get;
            set;
        }

        [DataMember]
        public Collection<RDSMachineData> ConnectedRDSMachines
        {
            get;
            set;
        }

        [DataMember]
        public Collection<RDSPublishedAppsSessionData> RDSPublishedAppsSessions
        {
            get;
            set;
        }

        [DataMember]
        public Collection<VDIPublishedAppsSessionData> VDIPublishedAppsSessions
        {
            get;
            set;
        }

        [DataMember]
        public bool LoadInProgress
        {
            get;
            set;
        }
    }
}
