/*
 * Serializable record of whether additional resources are available to a user in one FMA session.
 * It is keyed by user, site, delivery group, machine and session ids.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class UserAdditionalResourcesAvailabilityForFMA
    {
        #region construction

        public UserAdditionalResourcesAvailabilityForFMA()
        {
        }


        /// <summary>
        /// Copies all six arguments unchanged. The parameterless constructor leaves every id null
        /// and AdditionalResourceAvailable false.
        /// </summary>
        public UserAdditionalResourcesAvailabilityForFMA(string userId, string siteId, string deliveryGroupId, string machineId, string sessionId,
            bool additionalResourceAvailable)
        {
            UserId = userId;
            SiteId = siteId;
            DeliveryGroupId = deliveryGroupId;
            MachineId = machineId;
            SessionId = sessionId;
            AdditionalResourceAvailable = additionalResourceAvailable;
        }
        #endregion //construction

        #region properties

        [DataMember]
        public string UserId { get; set; }

        [DataMember]
        public string SiteId { get; set; }

        [DataMember]
        public string DeliveryGroupId { get; set; }

        [DataMember]
        public string MachineId { get; set; }

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public bool AdditionalResourceAvailable { get; set; }

        #endregion //properties
    }
}
