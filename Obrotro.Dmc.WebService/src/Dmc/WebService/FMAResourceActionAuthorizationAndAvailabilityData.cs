/*
 * Extends the action-availability record with the per-action authorization map, the vDisk flags
 * and the profile type. Its constructor derives the base class's two authorization inputs from the
 * map instead of taking them as separate arguments.
 */
using System.Runtime.Serialization;
using Obrotro.Dmc.Connector.Broker;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class FMAResourceActionAuthorizationAndAvailabilityData : FMAResourceActionAvailabilityData
    {
        public FMAResourceActionAuthorizationAndAvailabilityData()
        {
        }

        /// <summary>
        /// Shadowing authorization is read straight from the map. Profile reset counts as
        /// authorized only for a roaming profile: with MicrosoftRoamingProfile or
        /// ObrotroRoamingProfile and a true ProfileReset entry, true is passed. For any other
        /// profile type the &amp;&amp; stops before the ProfileReset entry is read, and false is
        /// passed.
        /// </summary>
        public FMAResourceActionAuthorizationAndAvailabilityData(string siteId, string machineId,
            string deliveryGroupId, string sessionId,
            Session session, Machine machine, bool isResetPvDEnable, Map<AuthorizableAction, bool> authorizationData, bool vDiskInUse,
            bool vDiskApplicable, ProfileType profileType)
            : base(siteId, machineId, deliveryGroupId, sessionId, session, machine, isResetPvDEnable, 
                    authorizationData[AuthorizableAction.Shadowing],
                    (profileType == ProfileType.MicrosoftRoamingProfile || profileType == ProfileType.ObrotroRoamingProfile) && 
                        authorizationData[AuthorizableAction.ProfileReset])
        {
            ActionAuthorizationData = authorizationData;
            VDiskApplicable = vDiskApplicable;
            VDiskInUse = vDiskInUse;
            ProfileType = profileType;
        }

        [DataMember]
        public Map<AuthorizableAction, bool> ActionAuthorizationData
        {
            get;
            set;
        }

        [DataMember]
        public bool VDiskApplicable
        {
            get;
            set;
        }

        [DataMember]
        public bool VDiskInUse
        {
            get;
            set;
        }

        /// <summary>
        /// Not serialized itself; it travels as ProfileTypeString under the name ProfileType, and
        /// the setter needs an exact enum member name.
        /// </summary>
        public ProfileType ProfileType
        {
            get;
            set;
        }

        [DataMember(Name = "ProfileType")]
        public string ProfileTypeString
        {
            get
            {
                return ProfileType.ToString();
            }
            set
            {
                ProfileType = (ProfileType)System.Enum.Parse(typeof(ProfileType), value);
            }
        }
    }
}
