namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents information about Panel
    /// </summary>
    [DataContract]
    public class PanelDefinitionData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PanelDefinitionData" /> class
        /// </summary>
        public PanelDefinitionData()
        {
        }

        /// <summary>
        /// Gets or sets panel type       
        /// </summary>
        [DataMember(Name = "Type")]
        public string PanelType { get; set; }

        /// <summary>
        /// Gets or sets panel id
        /// </summary>
        [DataMember]
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets title
        /// </summary>
        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets url
        /// </summary>
        [DataMember(Name = "Url")]
        public string UniqueResourceLocation { get; set; }

        /// <summary>
        /// Gets or sets column span
        /// </summary>
        [DataMember]
        public int ColSpan { get; set; }

        /// <summary>
        /// Gets or sets detials view url
        /// </summary>
        [DataMember(Name = "DetailedViewUrl")]
        public string DetailedViewUniqueResourceLocation { get; set; }

        /// <summary>
        /// Gets or sets the number of rows the panel is to span across
        /// </summary>
        [DataMember]
        public int Height { get; set; }

        /// <summary>
        /// Gets or sets Plugin error
        /// </summary>
        public PluginError? PluginError { get; set; }

        /// <summary>
        /// Gets or sets PluginError as a string
        /// </summary>
        [DataMember(Name = "PluginError")]
        public string PluginErrorString
        {
            // Null when there is no plugin error; otherwise the enum name.
            get { return this.PluginError != null ? this.PluginError.ToString() : null; }
            // A null string clears the error; an unknown name makes Enum.Parse throw.
            set { this.PluginError = value == null ? (PluginError?)null : (PluginError)Enum.Parse(typeof(PluginError), value); }
        }
    }
}
