/*
 * Serializable record saying which session actions (log off, shadow) are available for one
 * session, identified by farm, machine and session ids.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class IMASessionActionAvailabilityData
    {
        #region constructor

        public IMASessionActionAvailabilityData()
        {
        }

        /// <summary>
        /// Copies the arguments as given; the parameterless constructor leaves the ids null and
        /// both flags false.
        /// </summary>
        public IMASessionActionAvailabilityData(string farmId, string machineId, string sessionId, bool logOffEnabled, bool shadowEnabled)
        {
            FarmId = farmId;
            MachineId = machineId;
            SessionId = sessionId;
            LogOffEnabled = logOffEnabled;
            ShadowEnabled = shadowEnabled;
        }

        #endregion //constructor

        #region properties

        [DataMember]
        public string FarmId
        {
            get;
            set;
        }

        [DataMember]
        public string MachineId
        {
            get;
            set;
        }

        [DataMember]
        public string SessionId
        {
            get;
            set;
        }

        [DataMember]
        public bool LogOffEnabled
        {
            get;
            set;
        }

        [DataMember]
        public bool ShadowEnabled
        {
            get;
            set;
        }

        #endregion //properties
    }
}
