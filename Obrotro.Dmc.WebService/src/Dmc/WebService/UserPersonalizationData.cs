/*
 * Carries three lists of saved views, one per page kind; no constructor fills them, so each list
 * is null until set.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// The administrator's saved filter views, per page.
    /// </summary>
    [DataContract]
    public class UserPersonalizationData
    {
        [DataMember]
        public Collection<ViewDefinition<MachineField>> CustomMachinesViews { get; set; }

        [DataMember]
        public Collection<ViewDefinition<SessionField>> CustomSessionsViews { get; set; }

        [DataMember]
        public Collection<ConnectionsViewDefinition> CustomConnectionsViews { get; set; }
    }
}
