namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Runtime.Serialization;
    using BrokerDTO = Obrotro.Dmc.Connector.Broker;

    /// <summary>
    /// Data type used to supply dynamic Machine's data
    /// </summary>
    [DataContract]
    public class MachineDynamicData
    {
        /// <summary>
        /// Gets or sets machine identifier
        /// </summary>
        [DataMember]
        public string MachineId { get; set; }

        /// <summary>
        /// Gets or sets system identifier
        /// </summary>
        [DataMember]
        public string SiteId { get; set; }

        /// <summary>
        /// Gets or sets Machine powerState
        /// </summary>
        public BrokerDTO.MachinePowerState PowerState { get; set; }

        /// <summary>
        /// Gets or sets Machine powerState
        /// </summary>
        [DataMember(Name = "PowerState")]
        public string PowerStateString
        {
            // The enum travels as its name rather than its number, so the browser gets "On" or
            // "Off"; renaming a broker enum member changes the wire value.
            get { return this.PowerState.ToString(); }
            // Enum.Parse throws on null or on a name the enum lacks, so an unknown state sent back
            // fails deserialization instead of being ignored.
            set { this.PowerState = (BrokerDTO.MachinePowerState)Enum.Parse(typeof(BrokerDTO.MachinePowerState), value); }
        }

        /// <summary>
        /// Gets or sets Registration state of machine
        /// </summary>
        public BrokerDTO.MachineRegistrationState RegistrationState { get; set; }

        /// <summary>
        /// Gets or sets Registration state of machine
        /// </summary>
        [DataMember(Name = "RegistrationState")]
        public string RegistrationStateString
        {
            // Sent as the enum name, like PowerState, so the browser compares against names and
            // not numeric values.
            get { return this.RegistrationState.ToString(); }
            // Throws for null or unknown names, the same as the PowerState setter.
            set { this.RegistrationState = (BrokerDTO.MachineRegistrationState)Enum.Parse(typeof(BrokerDTO.MachineRegistrationState), value); }
        }

        /// <summary>
        /// Gets or sets maintenance mode
        /// </summary>
        [DataMember]
        public Nullable<bool> InMaintenanceMode { get; set; }

        /// <summary>
        /// Gets or sets iP address
        /// </summary>
        [DataMember]
        public string IPAddress { get; set; }

        /// <summary>
        /// Gets or sets the host server
        /// </summary>
        [DataMember]
        public string HostingServerName { get; set; }

        /// <summary>
        /// Gets or sets agent version
        /// </summary>
        [DataMember]
        public string AgentVersion { get; set; }

        /// <summary>
        /// Gets or sets power control capabilities
        /// </summary>
        [DataMember]
        public Map<PowerControlOperation, bool> PowerControlOperationAvailability { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MachineDynamicData" /> class
        /// </summary>
        public MachineDynamicData()
        {
            // An empty map rather than null, so a deserialized or bare instance always serializes
            // an empty set of operations.
            this.PowerControlOperationAvailability = new Map<PowerControlOperation, bool>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MachineDynamicData" /> class
        /// </summary>
        /// <param name="machineId">Machine id</param>
        /// <param name="siteId">Site Id</param>
        /// <param name="machine">Machine</param>
        /// <param name="connection">hypervisor connection</param>
        public MachineDynamicData(string machineId, string siteId, BrokerDTO.Machine machine, BrokerDTO.HypervisorConnection connection)
        {
            // machineId must not be null here; calling ToString on a null string throws before any
            // field is set.
            this.MachineId = machineId.ToString();
            this.SiteId = siteId;
            this.PowerState = machine.PowerState;
            this.RegistrationState = machine.RegistrationState;
            this.IPAddress = machine.IPAddress;
            this.HostingServerName = machine.HostingServerName;
            this.AgentVersion = machine.AgentVersion;
            this.InMaintenanceMode = machine.InMaintenanceMode;
            // The machine's own SupportedPowerActions win when non-empty; otherwise the
            // connection's capabilities are used, and with no connection the map stays empty.
            this.PowerControlOperationAvailability = CreatePowerControlMap(this.PowerState, machine.SupportedPowerActions != null && machine.SupportedPowerActions.Length > 0 ? machine.SupportedPowerActions : (connection == null ? null : connection.Capabilities));
        }

        /// <summary>
        /// Builds the operations the UI may offer for the current power state; each entry is true
        /// only when a matching capability name is present.
        /// </summary>
        private static Map<PowerControlOperation, bool> CreatePowerControlMap(BrokerDTO.MachinePowerState state, string[] capabilities)
        {
            var map = new Map<PowerControlOperation, bool>();

            // No capabilities means no entries at all, which differs from entries set to false:
            // the UI gets nothing to show.
            if (capabilities == null)
            {
                return map;
            }

            // Capability lookups are by exact, case-sensitive enum name, so "start" would not
            // match Start; duplicate names collapse harmlessly.
            var capabilitiesHashSet = new System.Collections.Generic.HashSet<string>(capabilities);

            // Power states with no case here, and anything not listed, produce an empty map.
            switch (state)
            {
                case BrokerDTO.MachinePowerState.Off:
                    // An off machine can only be started, with TurnOn or PowerOn.
                    map.Add(PowerControlOperation.Start, capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.TurnOn.ToString()) || capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.PowerOn.ToString()));
                    break;

                // Mid-transition states offer only the forced actions, since a graceful action
                // cannot be issued while the machine is changing state.
                case BrokerDTO.MachinePowerState.TurningOn:
                case BrokerDTO.MachinePowerState.TurningOff:
                case BrokerDTO.MachinePowerState.Suspending:
                case BrokerDTO.MachinePowerState.Resuming:
                    map.Add(PowerControlOperation.ForcedRestart, capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.Reset.ToString()));
                    map.Add(PowerControlOperation.ForcedShutdown, capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.TurnOff.ToString()) || capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.PowerOff.ToString()));
                    break;

                case BrokerDTO.MachinePowerState.On:
                    map.Add(PowerControlOperation.ForcedRestart, capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.Reset.ToString()));
                    map.Add(PowerControlOperation.ForcedShutdown, capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.TurnOff.ToString()) || capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.PowerOff.ToString()));
                    map.Add(PowerControlOperation.Restart, capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.Restart.ToString()));
                    map.Add(PowerControlOperation.Shutdown, capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.Shutdown.ToString()));
                    // Suspend is offered when either Suspend or SuspendResume is supported.
                    map.Add(PowerControlOperation.Suspend, capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.Suspend.ToString()) || capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.SuspendResume.ToString()));
                    break;

                case BrokerDTO.MachinePowerState.Suspended:
                    // Resume is offered when Suspend is supported as well as when Resume is, so a
                    // machine able to suspend is assumed able to resume.
                    map.Add(PowerControlOperation.Resume, capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.Suspend.ToString()) || capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.Resume.ToString()));
                    map.Add(PowerControlOperation.ForcedRestart, capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.Reset.ToString()));
                    map.Add(PowerControlOperation.ForcedShutdown, capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.TurnOff.ToString()) || capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.PowerOff.ToString()));
                    break;

                // When the state is unknown every operation is offered that the capabilities
                // allow, leaving the broker to reject what does not apply.
                case BrokerDTO.MachinePowerState.Unknown:
                    map.Add(PowerControlOperation.Start, capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.TurnOn.ToString()) || capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.PowerOn.ToString()));
                    map.Add(PowerControlOperation.ForcedShutdown, capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.TurnOff.ToString()) || capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.PowerOff.ToString()));
                    map.Add(PowerControlOperation.ForcedRestart, capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.Reset.ToString()));
                    map.Add(PowerControlOperation.Resume, capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.Suspend.ToString()) || capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.Resume.ToString()));
                    map.Add(PowerControlOperation.Restart, capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.Restart.ToString()));
                    map.Add(PowerControlOperation.Shutdown, capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.Shutdown.ToString()));
                    map.Add(PowerControlOperation.Suspend, capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.Suspend.ToString()) || capabilitiesHashSet.Contains(BrokerDTO.PowerCapability.SuspendResume.ToString()));
                    break;
            }

            return map;
        }
    }

    /// <summary>
    /// Data type used to supply complete Machine's data
    /// This includes dynamic data - which does not change
    /// </summary>
    [DataContract]
    public class MachineCompleteData : MachineDynamicData
    {
        /// <summary>
        /// Gets or sets machine OU
        /// </summary>
        [DataMember]
        public string OrganizationalUnit { get; set; }

        /// <summary>
        /// Gets or sets machine desktop kind
        /// </summary>
        public BrokerDTO.DesktopKind? DesktopKind { get; set; }

        /// <summary>
        /// Gets or sets machine desktop kind
        /// </summary>
        [DataMember(Name = "DesktopKind")]
        public string DesktopKindString
        {
            // Null is sent when no desktop kind is known, so the browser must accept a missing
            // value.
            get { return this.DesktopKind.HasValue ? this.DesktopKind.ToString() : null; }
            // A null string clears the kind; any other string must name a DesktopKind member or
            // Enum.Parse throws.
            set { this.DesktopKind = value == null ? (BrokerDTO.DesktopKind?)null : (BrokerDTO.DesktopKind)Enum.Parse(typeof(BrokerDTO.DesktopKind), value); }
        }

        /// <summary>
        /// Gets or sets machine catalog
        /// </summary>
        [DataMember]
        public string CatalogName { get; set; }

        /// <summary>
        /// Gets or sets machine hypervisor connection
        /// </summary>
        [DataMember]
        public string HypervisorConnectionName { get; set; }

        /// <summary>
        /// Gets or sets machine's hosted name
        /// </summary>
        [DataMember]
        public string HostedMachineName { get; set; }

        /// <summary>
        /// Gets or sets machine's operating system type
        /// </summary>
        [DataMember]
        public string OSType { get; set; }

        /// <summary>
        /// Gets or sets a flag which indicates is the admin authorized for Power Control actions of the Machine
        /// </summary>
        [DataMember]
        public bool PowerControlActionsAuthorized { get; set; }

        /// <summary>
        /// Gets or sets a flag which indicates is the admin authorized for maintenance mode of the Machine
        /// </summary>
        [DataMember]
        public bool SettingMaintenanceModeAuthorized { get; set; }

        /// <summary>
        /// Gets or sets a collection of hotfixes installed on the machine
        /// </summary>
        [DataMember]
        public System.Collections.ObjectModel.Collection<string> HotfixesInstalled { get; set; }

        /// <summary>
        /// Gets or sets a flag which indicates is machine a remote PC machine 
        /// </summary>
        [DataMember]
        public bool RemotePC { get; set; }

        /// <summary>
        /// Gets or sets a flag which indicates is the admin authorized for user management actions of the Machine - AssignUsers/Unassign users ,etc.
        /// </summary>
        [DataMember]
        public bool UserManagementActionsAuthorized { get; set; }

        /// <summary>
        /// Gets or sets a flag which indicates is there any hosted desktops in "Desktop Unassigned" state (where user unassigned/direct managed
        /// machine unassigned/private machine with assigned user logged out or machine restarted after migration). If the value is true then
        /// the PC can be assigned to a user from the respective DG
        /// </summary>
        [DataMember]
        public bool AssignUsersActionAvailable { get; set; }

        /// <summary>
        /// Gets or sets a flag which indicates is there any hosted assigned desktops (Unassigned toolbar option is already enabled).
        /// If the value is true then the PC can be Unassigned to a user from the respective DG
        /// </summary>
        [DataMember]
        public bool UnassignUsersActionAvailable { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MachineCompleteData" /> class
        /// </summary>
        public MachineCompleteData()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MachineCompleteData" /> class
        /// </summary>
        /// <param name="machineId">Machine id</param>
        /// <param name="siteId">Site Id</param>
        /// <param name="machine">Machine</param>
        /// <param name="connection">hypervisor connection</param>
        /// <param name="organizationalUnit">machine OU</param>
        /// <param name="powerControlActionsAuthorized">Power control action authorization flag</param>
        /// <param name="settingMaintenanceModeAuthorized">Maintenance mode authorization flag</param>
        /// <param name="hotfixList">Hotfixes installed on machine</param>
        /// <param name="remotePC">RemotePC flag</param>
        /// <param name="isAdminCanAssignUserToMachine">AssignUsers admin privilege</param>
        /// <param name="isAdminCanUnassignUserFromMachine">UnassignUsers admin privilege</param>
        public MachineCompleteData(string machineId, string siteId, BrokerDTO.Machine machine, BrokerDTO.HypervisorConnection connection, string organizationalUnit, bool powerControlActionsAuthorized, bool settingMaintenanceModeAuthorized, System.Collections.ObjectModel.Collection<string> hotfixList, bool remotePC, bool isAdminCanAssignUserToMachine, bool isAdminCanUnassignUserFromMachine)
            : base(machineId, siteId, machine, connection)
        {
            this.OrganizationalUnit = organizationalUnit;
            this.DesktopKind = machine.DesktopKind;
            this.CatalogName = machine.CatalogName;
            this.HypervisorConnectionName = machine.HypervisorConnectionName;
            this.HostedMachineName = machine.HostedMachineName;
            this.OSType = machine.OSType;
            this.PowerControlActionsAuthorized = powerControlActionsAuthorized;
            this.SettingMaintenanceModeAuthorized = settingMaintenanceModeAuthorized;
            this.HotfixesInstalled = hotfixList;
            this.RemotePC = remotePC;

            // Assigning users is offered only for Permanent allocation; for any other allocation type
            // it is false whatever the admin's rights.
            this.AssignUsersActionAvailable = machine.AllocationType != BrokerDTO.AllocationType.Permanent ? false : isAdminCanAssignUserToMachine;
            this.UnassignUsersActionAvailable = machine.AllocationType != BrokerDTO.AllocationType.Permanent ? false : isAdminCanUnassignUserFromMachine;

            // True only for Permanent allocation where the admin may assign or unassign; this is the
            // OR of the two flags above.
            this.UserManagementActionsAuthorized = machine.AllocationType != BrokerDTO.AllocationType.Permanent ? false : (isAdminCanAssignUserToMachine || isAdminCanUnassignUserFromMachine ? true : false);
        }
    }
}
