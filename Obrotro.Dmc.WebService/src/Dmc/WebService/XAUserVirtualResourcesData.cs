using System.Collections.ObjectModel;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// This class contains all the virtual resources, that is, Desktop and App sessions for the user.
    /// </summary>
    public class XAUserVirtualResourcesData
    {
        /// <summary>
        /// Both collections start empty and non-null, so callers can add sessions without checking.
        /// </summary>
        public XAUserVirtualResourcesData()
        {
            this.DesktopSessions = new Collection<IMAVirtualResourceData>();
            this.AppSessions = new Collection<IMAVirtualResourceData>();
        }

        /// <summary>
        /// The passed collections are stored as given and may be null; the second argument fills
        /// AppSessions.
        /// </summary>
        public XAUserVirtualResourcesData(Collection<IMAVirtualResourceData> desktopSessions, Collection<IMAVirtualResourceData> desktopAppSessions)
        {
            this.DesktopSessions = desktopSessions;
            this.AppSessions = desktopAppSessions;
        }
        /// <summary>
        /// Gets or sets Desktop Sessions, a list virtual resource data
        /// </summary>
        public Collection<IMAVirtualResourceData> DesktopSessions { get; set; }

        /// <summary>
        /// Gets or sets App Sessions
        /// </summary>
        public Collection<IMAVirtualResourceData> AppSessions { get; set; }
    }
}
