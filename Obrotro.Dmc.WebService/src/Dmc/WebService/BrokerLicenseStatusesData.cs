/*
 * Wraps one site's per-broker license statuses for serialization.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class BrokerLicenseStatusesData
    {
        public BrokerLicenseStatusesData(string siteId)
        {
            SiteId = siteId;
            // LicenseStatuses starts null, not empty, until a caller assigns the collection.
            LicenseStatuses = null;
        }

        [DataMember]
        public string SiteId { get; set; }

        [DataMember]
        public Collection<BrokerLicenseStatusData> LicenseStatuses { get; set; }
    }
}
