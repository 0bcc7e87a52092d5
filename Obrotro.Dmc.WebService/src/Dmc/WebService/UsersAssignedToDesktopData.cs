/*
 * Lists the users assigned to one machine in a site.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class UsersAssignedToDesktopData
    {
        public UsersAssignedToDesktopData()
        {
        }

        /// <summary>
        /// Stores the given collection itself rather than a copy, so later changes to it show
        /// through AssignedUsers; a null argument leaves AssignedUsers null.
        /// </summary>
        public UsersAssignedToDesktopData(string siteId, string machineId, Collection<UserData> assignedUsers)
        {
            SiteId = siteId;
            MachineId = machineId;
            AssignedUsers = assignedUsers;
        }

        [DataMember]
        public string SiteId { get; set; }

        [DataMember]
        public string MachineId { get; set; }

        [DataMember]
        public Collection<UserData> AssignedUsers { get; set; }
    }
}
