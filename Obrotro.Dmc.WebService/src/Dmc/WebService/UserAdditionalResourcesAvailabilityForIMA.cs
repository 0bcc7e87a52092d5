/*
 * Serializable record of whether additional resources are available to a user in one IMA session.
 * It is keyed by user, farm, machine and session ids rather than by site and delivery group.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class UserAdditionalResourcesAvailabilityForIMA
    {
        #region construction

        public UserAdditionalResourcesAvailabilityForIMA()
        {
        }

        /// <summary>
        /// Copies all five arguments unchanged. The parameterless constructor leaves every id null
        /// and the flag false.
        /// </summary>
        public UserAdditionalResourcesAvailabilityForIMA(string userId, string farmId, string machineId, string sessionId,
            bool additionalResourceAvailable)
        {
            UserId = userId;
            FarmId = farmId;
            MachineId = machineId;
            SessionId = sessionId;
            AdditionalResourceAvailable = additionalResourceAvailable;
        }
        #endregion //construction

        #region properties

        [DataMember]
        public string UserId { get; set; }

        [DataMember]
        public string FarmId { get; set; }

        [DataMember]
        public string MachineId { get; set; }

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public bool AdditionalResourceAvailable { get; set; }

        #endregion //properties
    }
}
