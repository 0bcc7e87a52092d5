/*
 * Reports whether ending applications and ending processes is authorized on one machine of a site.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class FMAResourceTaskManagerActionAuthorizationData
    {
        [DataMember]
        public string SiteId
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
 
        /// <summary>
        /// Both ids stay null and both flags false until callers set them; nothing here computes
        /// them.
        /// </summary>
        public FMAResourceTaskManagerActionAuthorizationData()
        {
        }
    }
}
