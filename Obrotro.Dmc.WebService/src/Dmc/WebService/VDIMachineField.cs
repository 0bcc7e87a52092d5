/*
 * Names the twenty-eight fields of a VDI machine, each fixed to an explicit integer from 0 to 27
 * without gaps, so a field kept as its number, such as 8, casts back to IPAddress.
 */
namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// The fields of a VDI machine.
    /// </summary>
    public enum VDIMachineField
    {
        MachineName = 0,
        DnsName = 1,
        CatalogName = 2,
        IsPhysical = 3,
        PersistUserChanges = 4,
        ProvisioningType = 5,
        DesktopKind = 6,
        IsAssigned = 7,
        IPAddress = 8,
        AgentVersion = 9,
        IsRemotePC = 10,
        DeliveryGroupName = 11,
        MachineFailureType = 12,
        MachineFailureReason = 13,
        MachineFailureTime = 14,
        IsPreparing = 15,
        PowerState = 16,
        AssociatedUserNames = 17,
        AssociatedUserUpns = 18,
        AssociatedUserFullNames = 19,
        NumberOfSessions = 20,
        OSType = 21,
        MaintenanceMode = 22,
        ControllerDnsName = 23,
        HypervisorConnectionName = 24,
        HostingServerName = 25,
        HostedMachineName = 26,
        /// <summary>
        /// Highest value, 27; the explicit numbers keep each stored value stable even if members
        /// are reordered.
        /// </summary>
        ImageOutOfDate = 27
    }
}
