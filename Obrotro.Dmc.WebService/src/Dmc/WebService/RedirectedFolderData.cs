namespace Obrotro.Dmc.WebService
{
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// Data type used to supply redirected folders data for Profile Details
    /// </summary>
    [DataContract]
    [KnownType(typeof(Collection<string>))]
    public class RedirectedFolderData : StorageData
    {
        /// <summary>
        /// Gets or sets list of redirected folders 
        /// </summary>
        [DataMember]
        public Collection<string> Folders { get; set; }
    }
}
