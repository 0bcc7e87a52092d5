/*
 * Holds session counts for one machine in a site: total, connected and disconnected. The counts
 * start at zero, and the total is whatever the caller sets rather than a sum of the other two.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class MachineSessionsCountData
    {
        public MachineSessionsCountData(string machineId, string siteId)
        {
            MachineId = machineId;
            SiteId = siteId;
        }

        public MachineSessionsCountData()
        {
        }

        [DataMember]
        public string MachineId { get; set; }

        [DataMember]
        public string SiteId { get; set; }

        [DataMember]
        public int TotalSessions { get; set; }

        [DataMember]
        public int ConnectedSessions { get; set; }

        [DataMember]
        public int DisconnectedSessions { get; set; }
    }
}
