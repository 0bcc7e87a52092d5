/*
 * Lists the delivery groups, as id-name pairs, that are linked to one hosted application in a
 * site.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class HostedAppDeliveryGroupsData
    {
        public HostedAppDeliveryGroupsData()
        {
        }

        /// <summary>
        /// Stores the given collection itself rather than a copy, so later changes to it show
        /// through.
        /// </summary>
        public HostedAppDeliveryGroupsData(string siteId, string appId, Collection<IdNameData> deliveryGroups)
        {
            SiteId = siteId;
            AppId = appId;
            DeliveryGroups = deliveryGroups;
        }

        [DataMember]
        public string SiteId
        {
            get;
            set;
        }

        [DataMember]
        public string AppId
        {
            get;
            set;
        }

        [DataMember]
        public Collection<IdNameData> DeliveryGroups
        {
            get;
            set;
        }
    }
}
