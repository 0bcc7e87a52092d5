/*
 * Extends the session action availability contract with a map of the IMA actions the caller is
 * authorized to perform.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class IMASessionActionAuthorizationAndAvailabilityData : IMASessionActionAvailabilityData
    {
        #region constructor

        public IMASessionActionAuthorizationAndAvailabilityData()
        {
        }

        /// <summary>
        /// The terminateEnabled argument goes into the base's logOffEnabled position, so it is
        /// exposed as LogOffEnabled.
        /// </summary>
        public IMASessionActionAuthorizationAndAvailabilityData(HashSet<AuthorizableIMAAction> actionAuthorizationData, string farmId, string machineId, string sessionId, bool terminateEnabled, bool shadowEnabled)
            : base(farmId, machineId, sessionId, terminateEnabled, shadowEnabled)
        {
            // Only actions in the set are added, each mapped to true; absent actions are simply
            // missing keys. A HashSet holds no duplicates, and a null set throws at the foreach.
            ActionAuthorizationData = new Map<AuthorizableIMAAction, bool>();
            foreach (AuthorizableIMAAction element in actionAuthorizationData)
            {
                ActionAuthorizationData.Add(element, true);
            }

        }

        #endregion

        #region properties

        [DataMember]
        public Map<AuthorizableIMAAction, bool> ActionAuthorizationData
        {
            get;
            set;
        }

        #endregion
    }
}
