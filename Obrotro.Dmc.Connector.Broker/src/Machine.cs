namespace Obrotro.Dmc.Connector.Broker
{
    using System;
    using System.Globalization;
    using System.Net;
    using Obrotro.Dmc.Common;
    using BrokerWcf = Wcf;

    /// <summary>
    /// A machine in a site.
    /// </summary>
    public class Machine
    {
        /// <summary>
        /// The PersistUserChanges setting on this machine.
        /// </summary>
        private BrokerWcf.PersistUserChanges persistUserChanges;

        /// <summary>
        /// The provisioning type of this machine.
        /// </summary>
        private BrokerWcf.ProvisioningType provisioningType;

        /// <summary>
        /// Initializes a new instance of the Machine class.
        /// </summary>
        /// <param name="brokerMachine">The broker machine object to translate from.</param>
        public Machine(BrokerWcf.Machine brokerMachine)
        {
            // The numeric Uid becomes an invariant-culture string so it keys the same way as the
            // other string Ids in this namespace.
            int machineId = brokerMachine.Uid;
            this.Id = machineId.ToString(CultureInfo.InvariantCulture);
            this.Sid = brokerMachine.SID;
            this.DnsName = brokerMachine.DNSName;
            this.DisplayName = brokerMachine.PublishedName;
            // A machine not assigned to a delivery group keeps a null DeliveryGroupId rather than
            // "0".
            this.DeliveryGroupId = brokerMachine.DesktopGroupUid == null ? null : brokerMachine.DesktopGroupUid.Value.ToString(CultureInfo.InvariantCulture);
            // Guid.Empty, not null, marks a machine with no delivery group UUID, so callers must
            // test for Guid.Empty.
            this.DeliveryGroupUUID = brokerMachine.DesktopGroupUUID == null ? Guid.Empty : brokerMachine.DesktopGroupUUID.Value;
            this.AgentVersion = brokerMachine.AgentVersion;
            this.IPAddress = brokerMachine.IPAddress;
            this.InMaintenanceMode = brokerMachine.InMaintenanceMode;
            this.IsPhysical = brokerMachine.IsPhysical;
            // Null for machines with no hypervisor connection, such as physical machines.
            this.HypervisorConnectionId = brokerMachine.HypervisorConnectionUid == null ? null : brokerMachine.HypervisorConnectionUid.Value.ToString(CultureInfo.InvariantCulture);
            this.HypervisorConnectionName = brokerMachine.HypervisorConnectionName;
            this.PowerState = Converters.PowerStateEnum[brokerMachine.PowerState];
            this.RegistrationState = Converters.RegistrationStateEnum[brokerMachine.RegistrationState];
            this.SummaryState = Converters.SummaryStateEnum[brokerMachine.SummaryState];
            this.HostedMachineName = brokerMachine.HostedMachineName;
            this.HostingServerName = brokerMachine.HostingServerName;
            this.StartTime = brokerMachine.SessionStartTime;                           // <-- internally, can be null
            this.SessionUserName = brokerMachine.SessionUserName;
            this.SessionSupport = Converters.SessionSupportEnum[brokerMachine.SessionSupport];
            this.OSType = brokerMachine.OSType;
            this.OSVersion = brokerMachine.OSVersion;
            this.CatalogName = brokerMachine.CatalogName;
            this.CatalogUid = brokerMachine.CatalogUid;
            this.DeliveryGroupName = brokerMachine.DesktopGroupName;
            this.MachineName = brokerMachine.MachineName;
            // This result is kept as nullable, unlike DeliveryGroup, which reads Value and would
            // throw on an unmapped kind.
            this.DesktopKind = Converters.DesktopKindEnum[brokerMachine.DesktopKind];  // a catalog's DesktopKind is always set, so this can never be null
            this.WindowsConnectionSetting = Converters.WindowsConnectionSettingEnum[brokerMachine.WindowsConnectionSetting];

            this.FunctionalLevel = Converters.FunctionalLevelEnum[brokerMachine.FunctionalLevel];
            // Provisioning type and PersistUserChanges are kept private in WCF form because they
            // are only used together to work out IsPvd.
            this.persistUserChanges = brokerMachine.PersistUserChanges;
            this.provisioningType = brokerMachine.ProvisioningType;
            this.ControllerDnsName = brokerMachine.ControllerDNSName;

            this.SupportedPowerActions = brokerMachine.SupportedPowerActions;
            int? brokerLoad = brokerMachine.LoadIndex;
            // The broker load index is scaled down by 10000, then multiplied by 100 below; e.g.
            // 2500 becomes 0.25 and then 25.0, so the full broker scale of 10000 maps to 100.
            double? decimalLoad = brokerLoad == null ? (double?)null : ((double)brokerLoad) / 10000;
            // A missing load index gives a null TotalLoad rather than 0, so an unknown load is not
            // shown as idle.
            this.TotalLoad = decimalLoad == null ? (double?)null : decimalLoad * 100; 
            this.LoadIndexes = brokerMachine.LoadIndexes;
            this.AssociatedUserSids = brokerMachine.AssociatedUserSIDs;
            this.AllocationType = Converters.AllocationTypeEnum[brokerMachine.AllocationType];
        }

        /// <summary>
        /// Gets the Id of the machine.
        /// </summary>
        public string Id { get; private set; }

        /// <summary>
        /// Gets the SID of the machine.
        /// </summary>
        public string Sid { get; private set; }

        /// <summary>
        /// Gets the DNS name of the machine.
        /// </summary>
        public string DnsName { get; private set; }

        /// <summary>
        /// Gets the DNS name of the controller currently managing this machine.
        /// </summary>
        public string ControllerDnsName { get; private set; }

        /// <summary>
        /// Gets the Uid of the DesktopGroup that this machine belongs to.
        /// </summary>
        public string DeliveryGroupId { get; private set; }

        /// <summary>
        /// Gets the UUID of the DesktopGroup that this machine belongs to.
        /// </summary>
        public Guid DeliveryGroupUUID { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the machine is a physical machine or resides on a hypervisor.
        /// </summary>
        public bool IsPhysical { get; private set; }

        /// <summary>
        /// Gets the version of the broker agent that is installed on this machine.
        /// </summary>
        public string AgentVersion { get; private set; }

        /// <summary>
        /// Gets the functional level of the machine functionality as allowed by its VDA version.
        /// </summary>
        public VdaFunctionalLevel FunctionalLevel { get; private set; }

        /// <summary>
        /// Gets the IP Address of the machine.
        /// </summary>
        public string IPAddress { get; private set; }

        /// <summary>
        /// Gets a value indicating whether there is a maintenance mode on the machine.
        /// </summary>
        public bool? InMaintenanceMode { get; private set; }

        /// <summary>
        /// Gets the Uid of the Hypervisor that the machine resides on.
        /// </summary>
        public string HypervisorConnectionId { get; private set; }

        /// <summary>
        /// Gets the Name of the Hypervisor that the machine resides on.
        /// </summary>
        public string HypervisorConnectionName { get; private set; }

        /// <summary>
        /// Gets the machine's power state.
        /// </summary>
        public MachinePowerState PowerState { get; private set; }

        /// <summary>
        /// Gets the agent's registration state. Denotes if the machine is registered and can accept connections.
        /// </summary>
        public MachineRegistrationState RegistrationState { get; private set; }

        /// <summary>
        /// Gets the machine's summary state provides information on what transient tasks are in progress on the machine.
        /// </summary>
        public MachineSummaryState SummaryState { get; private set; }

        /// <summary>
        /// Gets the name of the machine within its hypervisor.
        /// </summary>
        public string HostedMachineName { get; private set; }

        /// <summary>
        /// Gets the name of the machine within the named host/pool.
        /// </summary>
        public string HostingServerName { get; private set; }

        /// <summary>
        /// Gets the operating system for this machine.
        /// </summary>
        public string OSType { get; private set; }

        /// <summary>
        /// Gets the operating system version for this machine.
        /// </summary>
        public string OSVersion { get; private set; }

        /// <summary>
        /// Gets the name of the Catalog that this machine belongs to.
        /// </summary>
        public string CatalogName { get; private set; }

        /// <summary>
        /// Gets the Uid of the Catalog this machine belongs to.
        /// </summary>
        public int CatalogUid { get; private set; }

        /// <summary>
        /// Gets the machine's type, as determined by the applicable Catalog.
        /// </summary>
        public DesktopKind? DesktopKind { get; private set; }

        /// <summary>
        /// Gets the name of the DesktopGroup that this machine belongs to.
        /// </summary>
        public string DeliveryGroupName { get; private set; }

        /// <summary>
        /// Gets the machine name, as from Active Directory.
        /// </summary>
        public string MachineName { get; private set; }

        /// <summary>
        /// Gets the description of the machine.
        /// </summary>
        public string DisplayName { get; private set; }

        /// <summary>
        /// Gets the aggregate load index for this machine, between 0 and 100.  If -1, this machine is not available for sessions.
        /// </summary>
        public double? TotalLoad { get; private set; }

        /// <summary>
        /// Gets load indexes mapped as BrokerLoadIndex_<Metric>[:paragraph][:context], where value is an integer, where a value of -1 indicates that the metric is not available
        /// </summary>
        public string[] LoadIndexes { get; private set; }

        /// <summary>
        /// Gets a value indicating whether Desktops are shared multi-user or dedicated single-user.
        /// </summary>
        public SessionSupport? SessionSupport { get; private set; }

        /// <summary>
        /// Gets the start date and time of the earliest session on the machine.
        /// </summary>
        public DateTime? StartTime { get; private set; }

        /// <summary>
        /// Gets the username of the user in the earliest session on this machine.
        /// </summary>
        public string SessionUserName { get; private set; }

        /// <summary>
        /// Gets or sets Windows connection setting
        /// </summary>
        public WindowsConnectionSetting? WindowsConnectionSetting { get; private set; }
        
        /// <summary>
        /// Gets a value indicating whether gets the persist user changes state for PVD Machines
        /// </summary>
        public bool IsPvd
        {
            get { 
                // True only for MCS or PVS provisioning with changes persisted on PVD; any other
                // provisioning type is never PVD, whatever its persist setting.
                return (this.provisioningType == BrokerWcf.ProvisioningType.MCS || this.provisioningType == BrokerWcf.ProvisioningType.PVS) && this.persistUserChanges == BrokerWcf.PersistUserChanges.OnPvd;
            }
        }

        /// <summary>
        /// Gets supported power actions based on the machine's hypervisor or power agent's capabilities
        /// </summary>
        public string[] SupportedPowerActions { get; private set; }

        /// <summary>
        /// Gets the SIDs of the users associated with a machine.
        /// </summary>
        public string[] AssociatedUserSids { get; private set; }

        /// <summary>
        /// Gets allocation Type
        /// </summary>
        public AllocationType AllocationType { get; private set; }
    }
}
