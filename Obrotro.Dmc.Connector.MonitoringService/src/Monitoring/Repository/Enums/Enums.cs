using System;
using System.Linq;

namespace Obrotro.Monitoring.Repository.Enums
{
    /// <summary>
    /// Enum for desktop type 
    /// AllocationType is a property of Desktop Group.
    /// </summary>
    public enum AllocationType
    {
        /// <summary>
        /// The numeric values are stored and sent by the service, so keep them unchanged.
        /// </summary>
        Unknown = 0,
        Static = 1,
        Random = 2,
        Permanent = 3
    }

    /// <summary>
    /// Enum for app type 
    /// </summary>
    public enum ApplicationType
    {
        /// <summary>
        /// Hosted Application type.
        /// </summary>
        HostedOnDesktop = 0,

        /// <summary>
        /// Streamed Application type. (Not used in MSR)
        /// </summary>
        InstalledOnClient = 1
    }
    
    /// <summary>
    /// Catalog type. "Machine Type".
    /// </summary>
    public enum CatalogType
    {
        /// <summary>
        /// Statically assigned pool of machines. User changes are not persisted.
        /// </summary>
        ThinCloned = 0,

        /// <summary>
        /// Single machine->User assignment. MCS provisioned - User Changes are persisted.
        /// </summary>
        SingleImage = 1,

        /// <summary>
        /// A pool of existing machines that can be powered managed.
        /// </summary>
        PowerManaged = 2,

        /// <summary>
        /// An existing set of machines that are not power managed.
        /// </summary>
        Unmanaged = 3,

        /// <summary>
        /// Provisioning services catalog type.
        /// </summary>
        Pvs = 4,

        /// <summary>
        /// Pvd - Application isolation type
        /// </summary>
        Pvd = 5,

        /// <summary>
        /// Pvs + Pvd Catalog type
        /// </summary>
        PvsPvd = 6
    }


    /// <summary>
    /// Enum for failure types in Connection failures.
    /// Connection failures by failure type.
    /// </summary>
    public enum ConnectionFailureType
    {
        /// <summary>
        /// None (0) means no failure. Values 1 to 5 are the failure kinds that trend queries filter
        /// on.
        /// </summary>
        None = 0,
        ClientConnectionFailure = 1,
        MachineFailure = 2,
        NoCapacityAvailable = 3,
        NoLicensesAvailable = 4,
        Configuration = 5
    }

    /// <summary>
    /// Enum for connection state.
    /// </summary>
    public enum ConnectionState
    {
        /// <summary>
        /// Reserved to indicate a new connection state has been added in the future 
        /// without having to alter the SDK. In this case, the State property will 
        /// report the underlying value.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Active (non-disconnected) agent connection.
        /// </summary>
        Connected = 1,

        /// <summary>
        /// Inactive connection.  The connection will be terminated after the disconnect timeout expires.
        /// </summary>
        Disconnected = 2,

        /// <summary>
        /// The connection has been terminated. Either through the broker through timeout or shortage of resources, 
        /// via the agent due to user logoff, or through the direct connection if the DDC loses the machine.
        /// </summary>
        Terminated = 3,

        // Versions L5.0 and above of the broker will never report these states - but they are enumerated to 
        // support compatibility with L4.X versions of the broker.
        /// <summary>
        /// Indicates that the DDC is preparing the session - this is a transient state.
        /// </summary>
        PreparingSession = 4,

        /// <summary>
        /// Indicates an active (non-disconnected) connection.
        /// </summary>
        Active = 5,

        /// <summary>
        /// Indicates that the DDC is reconnecting - this is a transient state.
        /// </summary>
        Reconnecting = 6,

        /// <summary>
        /// The session is a non-brokered session
        /// </summary>
        NonBrokeredSession = 7,

        /// <summary>
        /// No meaningful value for the state
        /// </summary>
        Other = 8,

        /// <summary>
        /// Pending connection state. Means the broker has determined that it will need to prepare the session,
        /// this doesn't yet count as a concurrent user (you certainly can't verify it here)
        /// </summary>
        Pending = 9,

        /// <summary>
        /// The connection failed.
        /// </summary>
        Failed = 10
    }

    /// <summary>
    /// Enum for the Data Management tasks.
    /// </summary>
    public enum DataManagementTask
    {
        /// <summary>
        /// No valid task
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Perfom consolidations for summary creation for machine activity
        /// </summary>
        ConsolidateSessionActivity = 1,

        /// <summary>
        /// Perform consolidation for summary creation for load indexes
        /// </summary>
        ConsolidateLoadIndexes = 2,

        /// <summary>
        /// Perform consolidation for summary creation for failure logs
        /// </summary>
        ConsolidateFailureLogs = 3,

        /// <summary>
        /// Groom the session details
        /// </summary>
        GroomSessions = 4,

        /// <summary>
        /// Groom the load index details
        /// </summary>
        GroomLoadIndexes = 5,

        /// <summary>
        /// Groom the summary details
        /// </summary>
        GroomSummaries = 6,

        /// <summary>
        /// Reap machines
        /// </summary>
        ReapMachines = 7,

        /// <summary>
        /// Reap session
        /// </summary>
        ReapSessions = 8,

        /// <summary>
        /// Reap catalogs
        /// </summary>
        ReapCatalogs = 9,

        /// <summary>
        /// Reap delivery groups
        /// </summary>
        ReapDesktopGroups = 10,

        /// <summary>
        /// Reap hypervisors
        /// </summary>
        ReapHypervisors = 11,

        /// <summary>
        /// Groom the failure logs
        /// </summary>
        GroomFailureLogs = 12,

        /// <summary>
        /// Groom database entries marked deleted 
        /// </summary>
        GroomDeleted = 13,

        /// <summary>
        /// Groom the task logs
        /// </summary>
        GroomTaskLog = 14,

        /// <summary>
        /// Groom the machine cache
        /// </summary>
        GroomMachineHotfixLog = 15,

        /// <summary>
        /// Consolidates the Machine Session count
        /// </summary>
        ConsolidateMachineSessionCount = 16,

        /// <summary>
        /// Groom session application instance snapshots.
        /// </summary>
        GroomApplicationInstances = 17,

        /// <summary>
        /// Consolidates the user and machine summaries for application instance snapshots.
        /// </summary>
        ConsolidateApplicationActivity = 18
    }

    /// <summary>
    /// Enum for delivery group type.
    /// </summary>
    public enum DeliveryType
    {
        /// <summary>
        /// Values match the delivery group type stored by the service and must not be renumbered.
        /// </summary>
        DesktopsOnly = 0,
        AppsOnly = 1,
        DesktopsAndApps = 2
    }

    /// <summary>
    /// Enum for De Registration reason code.
    /// </summary>
    public enum DeregistrationReasonCode
    {
        #region Agent Shutdown
        /// <summary>
        /// Agent machine shutdown, and therefore the agent's registration has been removed.
        /// </summary>
        AgentShutdown = 0x0000,

        /// <summary>
        /// Agent suspended - realistically an invalid response as we won't get it from a sleeping agent 
        /// (power management will suspend machines so this can be useful if rendered in the DMC thought...)
        /// </summary>
        AgentSuspended = 0x0001,
        
        /// <summary>
        /// The agent has requested the machine to de-register.
        /// </summary>
        AgentRequested = 0x0002,
        #endregion

        #region Controller errors
        /// <summary>
        /// The broker won't register a machine with an incompatible agent version.
        /// </summary>
        IncompatibleVersion = 0x0064,

        /// <summary>
        /// Address resolution of the agent, from the information provided in the agents registration request didn't 
        /// resolve to a known machine instance. Either the agent became visible at an unexpected IP address 
        /// (maybe they edited the registry to disable IPFilters) OR we couldn't identify the processes ID of the 
        /// connection to resolve it to a machine instance.
        /// </summary>
        AgentAddressResolutionFailed = 0x0065,

        /// <summary>
        /// Contact with the had been lost, resulting in the agent being deregistered
        /// </summary>
        AgentNotContactable = 0x0066,

        /// <summary>
        /// The broker won't register an agent that's part of the wrong active directory container.
        /// </summary>
        AgentWrongActiveDirectoryOU = 0x0067,

        /// <summary>
        /// Something is attempting to register using an empty BrokerRegistrationRequest. This is not supported.
        /// </summary>
        EmptyRegistrationRequest = 0x0068,

        /// <summary>
        /// The broker could not register the machine as the agent's capabilities were not provided
        /// </summary>
        MissingRegistrationCapabilities = 0x0069,
        /// <summary>
        /// The broker could not register the machine as the agent's version was not provided 
        /// </summary>
        MissingAgentVersion = 0x006A,

        /// <summary>
        /// The broker could not register the machine as the agent's capabilities are inconsistent with 
        /// its claimed version
        /// e.g. it may claim functional level 0x0665 (a mid functional level5 feature), 
        /// but claim to be on LCVer 525 (in which case functional level should be  0x0300)
        /// </summary>
        InconsistentRegistrationCapabilities = 0x006B,

        /// <summary>
        /// The agent supports functionality that the controller is not licensed for
        /// </summary>
        NotLicensedForFeature = 0x006C,

        /// <summary>
        /// The agent does not meet security requirements that are in effect
        /// </summary>
        UnsupportedCredentialSecurityVersion = 0x006D,

        /// <summary>
        /// The registration information provided by the agent was invalid for its claimed capabilities
        /// and version
        /// </summary>
        InvalidRegistrationRequest = 0x006E,

        /// <summary>
        /// The agent has claimed singleSessionOSConfigured while the broker is configured for MultiSessionOS
        /// or the agent has claimed multiSessionOSConfigured while the broker is configured for SingleSessionOS
        /// </summary>
        SingleMultiSessionMismatch = 0x006F,

        /// <summary>
        /// De-Registration due to catalog functional level being lower than that of agent
        /// </summary>
        FunctionalLevelTooLowForCatalog = 0x0070,

        /// <summary>
        /// De-Registration due to delivery group functional level being lower than that of agent
        /// </summary>
        FunctionalLevelTooLowForDesktopGroup = 0x0071,
        #endregion

        #region Desktop Assignment Removed
        /// <summary>
        /// Machine had been powered off in the power policy, or during a reset operation.
        /// </summary>
        PowerOff = 0x00C8,

        /// <summary>
        /// Machine had been restarted by the administration UI or power policy.
        /// </summary>
        DesktopRestart = 0x00C9,

        /// <summary>
        /// Machine has been removed from a desktop grouping for some reason, this could be through the UI, or 
        /// as an autoreset to return the machine to initialstate.
        /// </summary>
        DesktopRemoved = 0x00CA,

        /// <summary>
        /// Agent did not accept the settings from a DDC
        /// </summary>
        AgentRejectedSettingsUpdate = 0x00CB,

        /// <summary>
        /// Machine agent could not be contacted to send settings to
        /// </summary>
        SendSettingsFailure = 0x00CC,

        /// <summary>
        /// Machine agent could not be contacted to perform a session audit
        /// </summary>
        SessionAuditFailure = 0x00CD,

        /// <summary>
        /// Machine agent could not be contacted to perform a session preparation
        /// </summary>
        SessionPrepareFailure = 0x00CE,

        /// <summary>
        /// Contact with Target instance has been lost
        /// </summary>
        ContactLost = 0x00CF,

        /// <summary>
        /// A internal failure during settings create prevented a session prepare
        /// </summary>
        SettingsCreationFailure = 0x00D0,
        #endregion

        #region Broker Lifecycle
        /// <summary>
        /// The broker has stopped monitoring either by shutdown or by failure. 
        /// To understand why the broker stopped check the systemlog (in the database) 
        /// for the reason.
        /// </summary>
        UnknownError = 0x012C,

        /// <summary>
        /// The broker has reached its license limit on the number of machines it can manage.
        /// </summary>
        BrokerRegistrationLimitReached = 0x012D,
        #endregion

        #region Unknown
        /// <summary>
        /// Components other than the broker (i.e. the agent or desktop AD plugin) do not always know why a 
        /// machine is deregistered and will just say they don't know with this code.
        /// </summary>
        None = 0x0190,
        /// <summary>
        /// A hypervisor operation failed (recorded with a ComTask)
        /// </summary>
        HypervisorReportedFailure = 0x0191,
        /// <summary>
        /// A hypervisor operation failed, and was reported as rate-limit-exceeded
        /// </summary>
        HypervisorRateLimitExceeded = 0x0192,
        #endregion

        #region Information (non-error)
        /// <summary>
        /// This machine has only been soft-registered - i.e. we know who should be in the database
        /// (you are in the directory that maps to the desktop group) - but you have not yet registered.
        /// </summary>
        HardRegistrationPending  = 0x03E8,

        /// <summary>
        /// This machine has been entered into the database, but it's never processed a registration
        /// request.
        /// </summary>
        SoftRegistered = 0x03E9,

        /// <summary>
        /// No deregistration condition. This should never be returned unless you have specified it
        /// in the command.
        /// </summary>
        Unknown = 0x03EA
        #endregion
    }

    /// <summary>
    /// Enum for desktop type.
    /// </summary>
    public enum DesktopKind
    {
        /// <summary>
        /// Desktop group private desktop - Machine to User assignment is Private. Machines can be static or random only.
        /// </summary>
        Private = 0,

        /// <summary>
        /// Desktop Group shared/remote pc desktop.
        /// </summary>
        Shared = 1
    }

    /// <summary>
    /// Enum to specify the failure category.
    /// 
    /// FailureCategory is one of ConnectionFailure or MachineFailure.
    /// Connection Failures - 
    ///     The user is unable to launch a session. This may be due to failures on the client, 
    ///     the broker or the machine they were placed on.
    /// 
    /// Machine Failures - 
    ///     The machine is unavailable. This may be due to failures during power operations, 
    ///     agent provisioning, user customization or service powerup.
    /// </summary>
    public enum FailureCategory
    {
        /// <summary>
        /// Shares its values with the failure categories in the monitoring data, so keep them
        /// unchanged.
        /// </summary>
        Unknown = 0,
        Connection = 1,
        Machine = 2
    }

    /// <summary>
    /// Functional level enums.
    /// The functional level that was applied to use Broker, Desktop group and catalog.
    /// </summary>
    public enum FunctionalLevelCode
    {
        /// <summary>
        /// LMAX below is an alias of L7_6 and has no value of its own. Add new levels after L7_6
        /// and move LMAX to the new highest value.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Functional Level 5.X is supported.
        /// </summary>
        L5 = 1,

        /// <summary>
        /// Functional Level 7 is supported.
        /// </summary>
        L7 = 2,

        /// <summary>
        /// Functional Level 7.6 is supported.
        /// </summary>
        L7_6 = 3,

        /// <summary>
        /// Alias for the highest enum value
        /// </summary>
        LMAX = L7_6
    }

    /// <summary>
    /// Different types of group.
    /// </summary>
    public enum GroupByInterval
    {
        /// <summary>
        /// Passed as an int in groupByInterval. None, value 0, means no grouping.
        /// </summary>
        None = 0,
        TimeOfDay = 1,
        DayOfWeek = 2,
        Month = 3,
        Year = 4,
        Day = 5,
        Week = 6,
        Trimester = 7
    }

    /// <summary>
    /// This enum defines change type for individual Hotfix.
    /// </summary>
    public enum HotfixChangeType
    {
        /// <summary>
        /// The values are fixed by the service data: Add is 1 and Remove is 0.
        /// </summary>
        Remove = 0,
        Add = 1
    }

    /// <summary>
    /// Lifecycle state of database entry state.
    /// </summary>
    public enum LifecycleState
    {
        /// <summary>
        /// Entry is active.
        /// </summary>
        Active = 0,

        /// <summary>
        /// Entry has been deleted.
        /// </summary>
        Deleted = 1,

        /// <summary>
        /// The database entry requires resolution. This happens when summary creation is unable to find 
        /// managed instances for this managed instance. If the missing instances get created, re-adding 
        /// the LifecycleEvents will then cause the old instance to have a reference to the new instances.
        /// </summary>
        RequiresResolution = 2,

        /// <summary>
        /// Entry is inserted by the datafeed cleaner to allow creation of summaries from orphaned lifecycle states.
        /// This will happen when summary creation is unable to find managed instances for this managed instance.
        /// </summary>
        Stub = 3
    }

    /// <summary>
    /// Load index type.
    /// "EffectiveLoadIndex" if load index, summary property returns the average of the indexes collected from the HWC. 
    /// "Cpu" if load index, summary property returns the cpu load index 
    /// "Memory" if load index, summary property returns the memory load index 
    /// "SessionCount" if load index, summary property returns the session count load index 
    /// "Disk" if load index, summary property returns the disk load index 
    /// "Network" if load index, summary property returns the network load index 
    /// </summary>
    public enum LoadIndexType
    {
        /// <summary>
        /// The numbering matters because the service reports load index type by number.
        /// EffectiveLoadIndex is the average of the other indexes.
        /// </summary>
        EffectiveLoadIndex = 0,
        Cpu = 1,
        Memory = 2,
        SessionCount = 3,
        Disk = 4,
        Network = 5
    }

    /// <summary>
    /// Types of logonBreakdown.
    /// </summary>
    public enum LogOnBreakdownType
    {
        /// <summary>
        /// Value 0 means no breakdown type. Each other value names the scope the breakdown is
        /// averaged over.
        /// </summary>
        None = 0,
        UsersLastSession = 1,
        UsersSessionAverage = 2,
        DesktopGroupAverage = 3
    }

    /// <summary>
    /// The various steps of LogOn.
    /// </summary>
    public enum LogOnStep
    {
        /// <summary>
        /// Total time of LogOn.
        /// </summary>
        Total = 0,

        /// <summary>
        /// Time taken to broker the connection.
        /// </summary>
        Brokering = 1,

        /// <summary>
        /// Time taken to start the Virtual machine.
        /// </summary>
        VMStart = 2,

        /// <summary>
        /// Time between end of VmStart to LSA up.
        /// </summary>
        Hdx = 3,

        /// <summary>
        /// Authentication.
        /// </summary>
        Authentication = 4,

        /// <summary>
        /// Gpos.
        /// </summary>
        Gpos = 5,

        /// <summary>
        /// Time taken for logon scripts
        /// </summary>
        LogOnScripts = 6,

        /// <summary>
        /// Time taken for profile load.
        /// </summary>
        ProfileLoad = 7,

        /// <summary>
        /// Interactive session time.
        /// </summary>
        Interactive = 8
    }

    /// <summary>
    /// MachineFaultState codes.
    /// </summary>
    public enum MachineFaultStateCode
    {
        /// <summary>
        /// Unknown state.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Machine is not in a fault state.
        /// </summary>
        None = 1,

        /// <summary>
        /// The power manager was unable to start the machine.
        /// </summary>
        FailedToStart = 2,

        /// <summary>
        /// The power manager started the machine, but it did not register within the pvm StuckOnBootMinutes period
        /// </summary>
        StuckOnBoot = 3,

        /// <summary>
        /// The machine failed to register within the configured period.
        /// </summary>
        Unregistered = 4,

        /// <summary>
        /// The machine has reached it's maximum power-on threshold.
        /// </summary>
        MaxCapacity = 5
    }

    /// <summary>
    /// Machine role types.
    /// </summary>
    public enum MachineRole
    {
        /// <summary>
        /// Both (2) is for a machine that acts as a VDA and a DDC at once, so tests for either role
        /// must also accept Both.
        /// </summary>
        Vda = 0,
        Ddc = 1,

        /// <summary>
        /// A Windows Single OS machine, backed by a desktop OS that can act as both a VDA and DDC.
        /// </summary>
        Both = 2
    }

    /// <summary>
    /// Persistent user changes type.
    /// </summary>
    public enum PersistentUserChangesType
    {
        /// <summary>
        /// User changes not logged via database. So we cannot determine the type of user changes.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// User changes are discarded.
        /// </summary>
        Discard = 1,

        /// <summary>
        /// User changes are persisted on Local storage.
        /// </summary>
        OnLocal = 2,

        /// <summary>
        /// User changes are persisted on Personal vDisk.
        /// </summary>
        OnPvd = 3
    }

    /// <summary>
    /// Determines the reason for power actions for machine.
    /// e.g. PowerOnDelayReason
    /// </summary>
    public enum PowerActionReasonCode
    {
        /// <summary>
        /// Unknown power action.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Reset power action.
        /// </summary>
        Reset = 1,

        /// <summary>
        /// Personal vDisk power action.
        /// </summary>
        Pvd = 2,

        /// <summary>
        /// Schedule power action.
        /// </summary>
        Schedule = 3,

        /// <summary>
        /// Launch power action.
        /// </summary>
        Launch = 4,

        /// <summary>
        /// Admin power action.
        /// </summary>
        Admin = 5,

        /// <summary>
        /// Untaint power action.
        /// </summary>
        Untaint = 6,

        /// <summary>
        /// Policy power action.
        /// </summary>
        Policy = 7,

        /// <summary>
        /// Idle pool power action.
        /// </summary>
        IdlePool = 8
    }
}
