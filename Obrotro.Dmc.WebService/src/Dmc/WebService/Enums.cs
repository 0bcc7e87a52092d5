using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Represents the different time ranges that can be used by the monitor in its charts.
    /// </summary>
    public enum TimeRange
    {
        /// <summary>
        /// Members have implicit values 0 to 9, so inserting one renumbers the members after it.
        /// </summary>
        LastMinute, Last5Minutes, Last30Minutes, LastHour, Last12Hours, Last24Hours, Today, Yesterday, LastWeek, LastMonth
    }

    public enum SliceNDicePageView
    {
        VDIMachines, RDSMachines, Sessions, Connections, Undefined
    }

    public enum UserConnectionState
    {
        Unknown, NotConnected, LoggingOn, Disconnected, LoggingOff, Connected
    }

    /// <summary>
    /// Represents the units in which a session can be controlled.
    /// </summary>
    public enum SessionControlOperation
    {
        LogOff, Disconnect
    }


    public enum MachineFailureType
    {
        /// <summary>
        /// The first four names match VDIMachineFailureType and the first five match
        /// RDSMachineFailureType at the same values. None is 5 and exists only here.
        /// </summary>
        Any, FailedToStart, StuckOnBoot, Unregistered, MaxLoad, None
    }

    public enum MachineBasedDesktopsUsageStatisticsField
    {
        MachineName, TotalDesktopsInstances, TotalDesktopsLaunches,
        TotalDesktopsUsageDurationInMinutes, AverageDesktopsUsageDurationInMinutes,
        MaxConcurrentInstances, TotalDistinctUsers
    }

    public enum ServerOSVMUsageStatisticsField
    {
        DeliveryGroupName, Available, Unavailable, Unregistered, InUse
    }

    public enum UserBasedDesktopsUsageStatisticsField
    {
        UserName, TotalDesktopsInstances, TotalDesktopsLaunches, TotalDesktopsUsageDurationInMinutes, AverageDesktopsUsageDurationInMinutes
    }

    public enum UserBasedHostedAppUsageStatisticsField
    {
        UserName, MaxConcurrentAppInstances, TotalAppInstances, TotalAppLaunches, TotalAppUsageDurationInMinutes, AverageAppUsageDurationInMinutes
    }

    /// <summary>
    /// Represents the units in which a machine can be controlled.
    /// </summary>
    public enum PowerControlOperation
    {
        Restart, ForcedRestart, Shutdown, ForcedShutdown, Suspend, Resume, Start
    }

    /// <summary>
    /// Represents the different maintenance modes.
    /// </summary>
    public enum MaintenanceMode
    {
        Off, On
    }

    /// <summary>
    /// Represents the different fields on which session search can be based on.
    /// </summary>
    public enum SessionField
    {
        /// <summary>
        /// Implicit numbering: adding a field anywhere except the end shifts every later value.
        /// </summary>
        AssociatedUserName, AssociatedUserUpn, AssociatedUserFullName, SessionState, StartTime, SessionStateChangeTime,
        ClientName, ClientAddress, ClientVersion, Protocol, MachineName, DnsName, CatalogName, IPAddress,
        AgentVersion, DeliveryGroupName, SessionSupport, OSType,Anonymous
    }

    public enum MachineField
    {
        MachineName, DnsName, CatalogName, IsPhysical, PersistUserChanges, ProvisioningType, DesktopKind,
        IsAssigned, IPAddress, AgentVersion, IsRemotePC, DeliveryGroupName, MachineFailureType, MachineFailureReason,
        MachineFailureTime, IsPreparing, PowerState, AssociatedUserNames, AssociatedUserUpns, AssociatedUserFullNames,
        NumberOfSessions, OSType, LoadEvaluator, MaintenanceMode, WindowsConnectionSetting, ControllerDnsName,
        HypervisorConnectionName, HostingServerName, HostedMachineName, ImageOutOfDate
    }

    /// <summary>
    /// Represents the types of machines.
    /// </summary>
    public enum MachineType
    {
        All, VDI, RDS
    }

    public enum PluginEnabledPage
    {
        Dashboard, ClientDetails, MachineDetails, Trends
    }

    public enum PluginError
    {
        MissingConfiguration, AuthenticationFailure
    }

    /// <summary>
    /// Represents the different fields on which RDS machine search can be based on.
    /// </summary>
    public enum RDSMachineField
    {
        MachineName, DnsName, CatalogName, IsPhysical, ProvisioningType, DesktopKind, IPAddress,
        AgentVersion, DeliveryGroupName, MachineFailureType, MachineFailureReason, MachineFailureTime,
        PowerState, NumberOfSessions, OSType, LoadEvaluator, MaintenanceMode, ControllerDnsName, WindowsConnectionSetting,
        HypervisorConnectionName, HostingServerName, HostedMachineName, ImageOutOfDate
    }
    /// <summary>
    /// Represents the different types of logon operations.
    /// </summary>
    public enum LogonStep
    {
        Brokering, VMStart, HDXConnection, Authentication, GPOs, LogonScripts, ProfileLoad, InteractiveSession
    }

    /// <summary>
    /// Represents the baseline time ranges for the logon performance trend.
    /// </summary>
    public enum LogonPerformanceBaselineTimeRange
    {
        Last24Hours, Last7Days, Last4Weeks, Last1Year
    }

    /// <summary>
    /// Represents the error reasons relating to power control actions.
    /// </summary>
    public enum PowerControlActionFailureReason
    {
        /// <summary>
        /// Placeholder names. Only the order gives their values of 0 and 1.
        /// </summary>
        Reason1,Reason2
    }

    /// <summary>
    /// Represents the error resons relating to session control actions.
    /// </summary>
    public enum SessionControlActionFailureReason
    {
        Reason1, Reason2
    }

    /// <summary>
    /// Represents the machine failure reasons as obtained from the database.
    /// </summary>
    public enum MachineFailureReason
    {
        /// <summary>
        /// Values are read from the database, so the order sets the stored numbers: AgentShutdown
        /// is 0 and BrokerRegistrationLimitReached is 27. Insert only where later values do not
        /// move.
        /// </summary>
        AgentShutdown, AgentSuspended, AgentRequested, IncompatibleVersion, AgentAddressResolutionFailed,
        AgentNotContactable, AgentWrongActiveDirectoryOU, EmptyRegistrationRequest, MissingRegistrationCapabilities,
        MissingAgentVersion, InconsistentRegistrationCapabilities, NotLicensedForFeature,
        UnsupportedCredentialSecurityVersion, InvalidRegistrationRequest, SingleMultiSessionMismatch,
        FunctionalLevelTooLowForCatalog, FunctionalLevelTooLowForDeliveryGroup, PowerOff, MachineRestart, MachineRemoved, 
        AgentRejectedSettingsUpdate, SendSettingsFailure, SessionAuditFailure, SessionPrepareFailure,
        /// <summary>
        /// None is pinned at 400, so the members after it follow as 401 to 405, ending with Unknown
        /// at 405.
        /// </summary>
        ContactLost, SettingsCreationFailure, UnknownError, BrokerRegistrationLimitReached, None = 400,
        HypervisorReportedFailure, HypervisorRateLimitExceeded, HardRegistrationPending, SoftRegistered, Unknown
    }

    public enum VDIMachineFailureType
    {
        /// <summary>
        /// Values 0 to 3 match RDSMachineFailureType, so a cast between the two keeps the meaning.
        /// MaxLoad is 4 and exists only in RDSMachineFailureType.
        /// </summary>
        Any, FailedToStart, StuckOnBoot, Unregistered
    }

    public enum RDSMachineFailureType
    {
        Any, FailedToStart, StuckOnBoot, Unregistered, MaxLoad
    }

    /// <summary>
    /// Represents the state of the operating system.
    /// </summary>
    public enum OSState
    {
        State1, State2
    }

    /// <summary>
    /// Represents the persist user changes properties of the machine.
    /// </summary>
    public enum PersistUserChanges
    {
        Discard, OnLocal, OnPvD, Unknown
    }

    /// <summary>
    /// Represents the provisioning types of the machine.
    /// </summary>
    public enum ProvisioningType
    {
        MCS, PVS, Manual, Unknown
    }

    /// <summary>
    /// Represents the types of user profiles that can be reset.
    /// </summary>
    [DataContract]
    public enum ProfileType
    {
        /// <summary>
        /// Marked as data contract members, so the names are what travel over the wire. Renaming
        /// one breaks clients that expect it.
        /// </summary>
        [EnumMember]ObrotroRoamingProfile, [EnumMember]MicrosoftRoamingProfile, [EnumMember]Other
    }

    /// <summary>
    /// Represents the running application status.
    /// </summary>
    public enum RunningApplicationStatus
    {
        Running, NotResponding
    }

    /// <summary>
    /// Represents the running application type.
    /// </summary>
    public enum RunningApplicationType
    {
        Local, Hosted, AppV
    }

    /// <summary>
    /// Represents the spool health.
    /// </summary>
    public enum SpoolHealth
    {
        Unknown, Ready, NotReady
    }

    /// <summary>
    /// Represents the spool health state.
    /// </summary>
    public enum SpoolHealthState
    {
        Unknown, Ready, NotReady
    }

    /// <summary>
    /// Contract enum: member names are serialized, so keep them stable.
    /// </summary>
    [DataContract]
    public enum StorageStatus
    {
        [EnumMember]Online, [EnumMember]Offline
    }
    
    /// <summary>
    /// Internal, so code outside this assembly cannot see it.
    /// </summary>
    internal enum TargetType
    {
        None, Application, Desktop, UserProfile, vDisk
    }

}
