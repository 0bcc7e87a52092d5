namespace Obrotro.Dmc.WebService
{
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents information defining the Panels in each row of the page
    /// </summary>
    [DataContract]
    [KnownType(typeof(Collection<PanelDefinitionData>))]
    public class RowDefinitionData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RowDefinitionData" /> class
        /// </summary>
        public RowDefinitionData()
        {
            // Panels starts empty and is filled in place, so a row never serializes a null panel
            // list.
            this.Panels = new Collection<PanelDefinitionData>();
        }

        /// <summary>
        /// Gets the list of panels defined for the row in the page
        /// </summary>
        [DataMember]
        public Collection<PanelDefinitionData> Panels { get; private set; }
    }
}
