/*
 * Serializable record of whether the caller may end applications or end processes from the task
 * manager view of one session. The session is identified by farm, machine and session ids.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class IMASessionTaskManagerActionAuthorizationData
    {
        #region constructor

        public IMASessionTaskManagerActionAuthorizationData()
        {
        }

        /// <summary>
        /// Copies the arguments unchanged. The parameterless constructor leaves both authorization
        /// flags false, so an unfilled instance reports both actions as not authorized.
        /// </summary>
        public IMASessionTaskManagerActionAuthorizationData(string farmId, string machineId, string sessionId, bool endApplicationAuthorized, bool endProcessAuthorized)
        {
            FarmId = farmId;
            MachineId = machineId;
            SessionId = sessionId;
            EndApplicationAuthorized = endApplicationAuthorized;
            EndProcessAuthorized = endProcessAuthorized;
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
        public bool EndApplicationAuthorized
        {
            get;
            set;
        }

        [DataMember]
        public bool EndProcessAuthorized
        {
            get;
            set;
        }

        #endregion //properties
    }
}
