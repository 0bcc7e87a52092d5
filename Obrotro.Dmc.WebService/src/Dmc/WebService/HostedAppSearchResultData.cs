/*
 * A search hit for a hosted app: the base search result plus the app's folder path.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class HostedAppSearchResultData : SearchResultData
    {
        public HostedAppSearchResultData()
        {
        }

        /// <summary>
        /// Copies the four base properties from searchData, which must not be null, and adds
        /// folderPath.
        /// </summary>
        public HostedAppSearchResultData(string folderPath, SearchResultData searchData)
        {
            FolderPath = folderPath;
            Id = searchData.Id;
            Name = searchData.Name;
            SearchError = searchData.SearchError;
            LastAndMoreAvailable = searchData.LastAndMoreAvailable;
        }

        [DataMember]
        public string FolderPath
        {
            get;
            set;
        }
    }
}
