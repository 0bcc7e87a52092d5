/*
 * One row of a machine search across sites, carrying machine id and name, its site, and flags for
 * more results and for a failed search.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class MachineSearchResultData
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string SiteId { get; set; }

        [DataMember]
        public string SiteName { get; set; }

        [DataMember]
        public bool LastAndMoreAvailable { get; set; }

        [DataMember]
        public bool SearchError { get; set; }

        /// <summary>
        /// Error rows have an empty id and SearchError true; name and site fields stay null.
        /// </summary>
        public static MachineSearchResultData CreateErrorRecord()
        {
            return new MachineSearchResultData { Id = string.Empty, SearchError = true };
        }
    }
}
