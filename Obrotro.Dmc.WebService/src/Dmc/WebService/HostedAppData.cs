/*
 * Identifies one hosted application by id, name, admin name and folder path.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class HostedAppData
    {
        [DataMember]
        public string Id
        {
            get;
            set;
        }

        [DataMember]
        public string Name
        {
            get;
            set;
        }

        [DataMember]
        public string AdminName
        {
            get;
            set;
        }

        [DataMember]
        public string FolderPath
        {
            get;
            set;
        }

        /// <summary>
        /// Every property starts null; callers fill them one by one.
        /// </summary>
        public HostedAppData()
        {
        }
    }
}
