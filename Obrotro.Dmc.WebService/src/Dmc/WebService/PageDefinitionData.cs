namespace Obrotro.Dmc.WebService
{
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents information defining the layout of the UI
    /// </summary>
    [DataContract]
    [KnownType(typeof(Collection<RowDefinitionData>))]
    public class PageDefinitionData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PageDefinitionData" /> class
        /// </summary>
        public PageDefinitionData()
        {
            // Id has no DataMember, so it is never sent; Rows starts empty and has only a private
            // setter, so callers add to the collection rather than replace it.
            this.Rows = new Collection<RowDefinitionData>();
        }

        /// <summary>
        /// Gets or sets the unique page identifier
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the number of panels that can be displayed on a single row
        /// </summary>
        [DataMember]
        public int NumberOfColumns { get; set; }

        /// <summary>
        /// Gets the rows containing panel definitions
        /// </summary>
        [DataMember]
        public Collection<RowDefinitionData> Rows { get; private set; }
    }
    
}
