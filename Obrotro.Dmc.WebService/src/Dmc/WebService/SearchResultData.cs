/*
 * A base search result: an id and a name plus two status flags.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class SearchResultData
    {
        /// <summary>
        /// Sets both flags to false explicitly, the same as their defaults; Id and Name stay null.
        /// </summary>
        public SearchResultData()
        {
            SearchError = false;
            LastAndMoreAvailable = false;
        }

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
        public bool LastAndMoreAvailable
        {
            get;
            set;
        }
        
        [DataMember]
        public bool SearchError
        {
            get;
            set;
        }
    }
}
