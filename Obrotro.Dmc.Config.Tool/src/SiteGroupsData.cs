using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// A named group of sites, written to Config/SiteGroups.xml in the data contract the web
    /// service reads it with (Obrotro.Dmc.WebService.SiteGroupsData).
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Dmc.WebService")]
    public class SiteGroupsData
    {
        /// <summary>
        /// Gets or sets the GroupName
        /// </summary>
        [DataMember]
        public string GroupName { get; set; }

        /// <summary>
        /// Gets or sets the SiteAddresses, each an IPv4 address or a fully qualified domain name
        /// </summary>
        [DataMember]
        public Collection<string> SiteAddresses { get; set; }
    }
}
