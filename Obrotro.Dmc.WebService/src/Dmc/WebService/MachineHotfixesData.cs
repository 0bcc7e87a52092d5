using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// The hotfixes installed on one machine of a site.
    /// </summary>
    [DataContract]
    public class MachineHotfixesData
    {
        /// <summary>
        /// Both constructors create the list, so Hotfixes is never null on a new object.
        /// </summary>
        public MachineHotfixesData(string machineId, string siteId)
        {
            MachineId = machineId;
            SiteId = siteId;
            Hotfixes = new Collection<HotfixData>();
        }

        public MachineHotfixesData()
        {
            Hotfixes = new Collection<HotfixData>();
        }

        [DataMember]
        public string MachineId { get; set; }

        [DataMember]
        public string SiteId { get; set; }

        [DataMember]
        public Collection<HotfixData> Hotfixes { get; set; }
    }
}
