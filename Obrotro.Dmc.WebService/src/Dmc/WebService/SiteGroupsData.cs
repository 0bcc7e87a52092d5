/*
 * Names a group of sites and lists their addresses for serialization.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class SiteGroupsData
    {
        [DataMember]
        public string GroupName { get; set; }

        [DataMember]
        public Collection<string> SiteAddresses { get; set; }

        /// <summary>
        /// Has no DataMember attribute, so site ids are not serialized and exist only in memory.
        /// </summary>
        public Collection<string> SiteIds { get; set; }
    }
}
