/*
 * Translates enum values between the broker connector's types in Connector.Broker and the
 * monitoring repository's types in Monitoring.Repository.Enums, plus one pair that maps an enum to
 * a bool. Each concept has two SdkValueConverter fields. The forward one is keyed by the broker
 * value. The Rev one is keyed by the repository value and yields the broker value. Every field is
 * static readonly, and its Mapping dictionary is filled by a collection initializer when the class
 * is first used, so callers need no setup and no call order. Most pairs match by member name, but
 * some tables rename members and some send a value to null, so a round trip is not always the
 * identity.
 */
using System.Collections.Generic;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Connector.Broker;
using Obrotro.Monitoring.Repository.Enums;


namespace Obrotro.Dmc.WebService.SliceAndDice
{
    /// <summary>
    /// The collection initializers call Dictionary.Add once per pair during static initialization.
    /// A repeated key in any one table therefore throws and leaves the whole class unusable, not
    /// just that table. When a member is added to either enum, its pair belongs in both the forward
    /// table and the Rev table. A value that is not a key in a table has no entry there. The first
    /// type argument of each converter is always the key type of its Mapping and the second is the
    /// value type.
    /// </summary>
    public static class Converters
    {
        /// <summary>
        /// The broker and store enums use the same member names, and each maps to its namesake.
        /// These pairs are fixed by the two enums and must stay aligned with
        /// WindowsConnectionSettingEnumRev. There is no Unknown broker member, so this table never
        /// produces WindowsConnectionSettingCode.Unknown.
        /// </summary>
        public static readonly SdkValueConverter<WindowsConnectionSetting, WindowsConnectionSettingCode> WindowsConnectionSettingEnum = new SdkValueConverter<WindowsConnectionSetting, WindowsConnectionSettingCode>
        {
            Mapping = new Dictionary<WindowsConnectionSetting, WindowsConnectionSettingCode>
            {
                { WindowsConnectionSetting.LogonEnabled, WindowsConnectionSettingCode.LogonEnabled },
                { WindowsConnectionSetting.Draining, WindowsConnectionSettingCode.Draining },
                { WindowsConnectionSetting.DrainingUntilRestart, WindowsConnectionSettingCode.DrainingUntilRestart },
                { WindowsConnectionSetting.LogonDisabled, WindowsConnectionSettingCode.LogonDisabled },
            }
        };
        /// <summary>
        /// This table is keyed by the store code and has five entries against the forward table's
        /// four. Its extra key is Unknown, which maps to null, so the value type is nullable and
        /// callers must handle null. The four named settings map back to their namesakes. For
        /// example, Draining goes forward to Draining and comes back as Draining. A store Unknown,
        /// by contrast, comes back as null and has no broker value to send forward again.
        /// </summary>
        public static readonly SdkValueConverter<WindowsConnectionSettingCode, WindowsConnectionSetting?> WindowsConnectionSettingEnumRev = new SdkValueConverter<WindowsConnectionSettingCode, WindowsConnectionSetting?>
        {
            Mapping = new Dictionary<WindowsConnectionSettingCode, WindowsConnectionSetting?>
            {
                { WindowsConnectionSettingCode.Unknown, null },
                { WindowsConnectionSettingCode.LogonEnabled, WindowsConnectionSetting.LogonEnabled },
                { WindowsConnectionSettingCode.Draining, WindowsConnectionSetting.Draining },
                { WindowsConnectionSettingCode.DrainingUntilRestart, WindowsConnectionSetting.DrainingUntilRestart },
                { WindowsConnectionSettingCode.LogonDisabled, WindowsConnectionSetting.LogonDisabled },
            }
        };

        /// <summary>
        /// Each state maps to its namesake in the store enum. All eleven pairs are one to one, so
        /// PowerStateEnumRev can invert them exactly.
        /// </summary>
        public static readonly SdkValueConverter<MachinePowerState, PowerStateCode> PowerStateEnum = new SdkValueConverter<MachinePowerState, PowerStateCode>
        {
            Mapping = new Dictionary<MachinePowerState, PowerStateCode>
            {
                { MachinePowerState.Unknown, PowerStateCode.Unknown },
                { MachinePowerState.Unmanaged, PowerStateCode.Unmanaged },
                { MachinePowerState.Off, PowerStateCode.Off },
                { MachinePowerState.On, PowerStateCode.On },
                { MachinePowerState.Suspended, PowerStateCode.Suspended },
                { MachinePowerState.TurningOff, PowerStateCode.TurningOff },
                { MachinePowerState.TurningOn, PowerStateCode.TurningOn },
                { MachinePowerState.Suspending, PowerStateCode.Suspending },
                { MachinePowerState.Resuming, PowerStateCode.Resuming },
                { MachinePowerState.NotSupported, PowerStateCode.NotSupported },
                { MachinePowerState.Unavailable, PowerStateCode.Unavailable }
            }
        };
        /// <summary>
        /// This is the exact inverse of PowerStateEnum; for example, Suspended maps back to
        /// Suspended. Because no entry maps to null, the value type is not nullable. Adding a code
        /// without a broker counterpart would need a nullable value type, as in the other Rev
        /// tables.
        /// </summary>
        public static readonly SdkValueConverter<PowerStateCode, MachinePowerState> PowerStateEnumRev = new SdkValueConverter<PowerStateCode, MachinePowerState>
        {
            Mapping = new Dictionary<PowerStateCode, MachinePowerState>
            {
                { PowerStateCode.Unknown, MachinePowerState.Unknown },
                { PowerStateCode.Unmanaged, MachinePowerState.Unmanaged },
                { PowerStateCode.Off, MachinePowerState.Off },
                { PowerStateCode.On, MachinePowerState.On },
                { PowerStateCode.Suspended, MachinePowerState.Suspended },
                { PowerStateCode.TurningOff, MachinePowerState.TurningOff },
                { PowerStateCode.TurningOn, MachinePowerState.TurningOn },
                { PowerStateCode.Suspending, MachinePowerState.Suspending },
                { PowerStateCode.Resuming, MachinePowerState.Resuming },
                { PowerStateCode.NotSupported, MachinePowerState.NotSupported },
                { PowerStateCode.Unavailable, MachinePowerState.Unavailable }
            }
        };

        /// <summary>
        /// The four pairs match by name except for the casing of the last one: the broker's OnPvD
        /// maps to the store's OnPvd. Both sides have an Unknown member, and it maps straight
        /// across rather than to null. That is why this table and its reverse can use non-nullable
        /// value types.
        /// </summary>
        public static readonly SdkValueConverter<PersistUserChanges, PersistentUserChangesType> PersistUserChangesEnum = new SdkValueConverter<PersistUserChanges, PersistentUserChangesType>
        {
            Mapping = new Dictionary<PersistUserChanges, PersistentUserChangesType>
            {
                { PersistUserChanges.Unknown, PersistentUserChangesType.Unknown },
                { PersistUserChanges.Discard, PersistentUserChangesType.Discard },
                { PersistUserChanges.OnLocal, PersistentUserChangesType.OnLocal },
                { PersistUserChanges.OnPvD, PersistentUserChangesType.OnPvd },
            }
        };
        /// <summary>
        /// This table is the exact inverse of PersistUserChangesEnum. OnPvd turns back into the
        /// broker's OnPvD, so a round trip in either direction returns the starting value. Every
        /// store key that the forward table can produce is present here, so a value that came from
        /// the forward table always finds an entry.
        /// </summary>
        public static readonly SdkValueConverter<PersistentUserChangesType, PersistUserChanges> PersistUserChangesEnumRev = new SdkValueConverter<PersistentUserChangesType, PersistUserChanges>
        {
            Mapping = new Dictionary<PersistentUserChangesType, PersistUserChanges>
            {
                { PersistentUserChangesType.Unknown, PersistUserChanges.Unknown },
                { PersistentUserChangesType.Discard, PersistUserChanges.Discard },
                { PersistentUserChangesType.OnLocal, PersistUserChanges.OnLocal },
                { PersistentUserChangesType.OnPvd, PersistUserChanges.OnPvD },
            }
        };

        /// <summary>
        /// The unqualified ProvisioningType on the key side is the broker's type. The repository
        /// type of the same name is spelled with its namespace so the two stay apart in this file.
        /// The four members Unknown, MCS, PVS and Manual each map to their namesake, and Unknown
        /// maps straight across instead of to null.
        /// </summary>
        public static readonly SdkValueConverter<ProvisioningType, Monitoring.Repository.Enums.ProvisioningType> ProvisioningTypeEnum = new SdkValueConverter<ProvisioningType, Monitoring.Repository.Enums.ProvisioningType>
        {
            Mapping = new Dictionary<ProvisioningType, Monitoring.Repository.Enums.ProvisioningType>
            {
                { ProvisioningType.Unknown, Monitoring.Repository.Enums.ProvisioningType.Unknown },
                { ProvisioningType.MCS, Monitoring.Repository.Enums.ProvisioningType.MCS },
                { ProvisioningType.PVS, Monitoring.Repository.Enums.ProvisioningType.PVS },
                { ProvisioningType.Manual, Monitoring.Repository.Enums.ProvisioningType.Manual },
            }
        };
        /// <summary>
        /// This table is the exact inverse of ProvisioningTypeEnum, with the same four namesake
        /// pairs. For example, the repository's PVS comes back as the broker's PVS and goes forward
        /// again to PVS. The value type is not nullable because no key needs a null result.
        /// </summary>
        public static readonly SdkValueConverter<Monitoring.Repository.Enums.ProvisioningType, ProvisioningType> ProvisioningTypeEnumRev = new SdkValueConverter<Monitoring.Repository.Enums.ProvisioningType, ProvisioningType>
        {
            Mapping = new Dictionary<Monitoring.Repository.Enums.ProvisioningType, ProvisioningType>
            {
                { Monitoring.Repository.Enums.ProvisioningType.Unknown, ProvisioningType.Unknown },
                { Monitoring.Repository.Enums.ProvisioningType.MCS, ProvisioningType.MCS },
                { Monitoring.Repository.Enums.ProvisioningType.PVS, ProvisioningType.PVS },
                { Monitoring.Repository.Enums.ProvisioningType.Manual, ProvisioningType.Manual },
            }
        };

        /// <summary>
        /// Both DesktopKind types are written with their namespaces because the two usings would
        /// otherwise make the bare name ambiguous. There are only two pairs, Private and Shared.
        /// There is no Unknown entry on either side, so a broker value other than these two has no
        /// key here.
        /// </summary>
        public static readonly SdkValueConverter<Connector.Broker.DesktopKind, Monitoring.Repository.Enums.DesktopKind> DesktopKindEnum = new SdkValueConverter<Connector.Broker.DesktopKind, Monitoring.Repository.Enums.DesktopKind>
        {
            Mapping = new Dictionary<Connector.Broker.DesktopKind, Monitoring.Repository.Enums.DesktopKind>
            {
                { Connector.Broker.DesktopKind.Private, Monitoring.Repository.Enums.DesktopKind.Private },
                { Connector.Broker.DesktopKind.Shared, Monitoring.Repository.Enums.DesktopKind.Shared }
            }
        };
        /// <summary>
        /// This table is the inverse of DesktopKindEnum and holds the same two namesake pairs. For
        /// example, the repository's Shared maps back to the broker's Shared. A new repository
        /// member would need an entry both here and in the forward table to convert in either
        /// direction.
        /// </summary>
        public static readonly SdkValueConverter<Monitoring.Repository.Enums.DesktopKind, Connector.Broker.DesktopKind> DesktopKindEnumRev = new SdkValueConverter<Monitoring.Repository.Enums.DesktopKind, Connector.Broker.DesktopKind>
        {
            Mapping = new Dictionary<Monitoring.Repository.Enums.DesktopKind, Connector.Broker.DesktopKind>
            {
                { Monitoring.Repository.Enums.DesktopKind.Private, Connector.Broker.DesktopKind.Private },
                { Monitoring.Repository.Enums.DesktopKind.Shared, Connector.Broker.DesktopKind.Shared }
            }
        };

        /// <summary>
        /// Any maps to the store's Unknown (no failure filter) and MaxLoad to MaxCapacity. None also maps straight across in this direction; only the
        /// reverse table treats None specially.
        /// </summary>
        public static readonly SdkValueConverter<MachineFailureType, MachineFaultStateCode> MachineFailureTypeEnum = new SdkValueConverter<MachineFailureType, MachineFaultStateCode>
        {
            Mapping = new Dictionary<MachineFailureType, MachineFaultStateCode>
            {
                { MachineFailureType.Any, MachineFaultStateCode.Unknown },
                { MachineFailureType.None, MachineFaultStateCode.None },
                { MachineFailureType.FailedToStart, MachineFaultStateCode.FailedToStart },
                { MachineFailureType.StuckOnBoot, MachineFaultStateCode.StuckOnBoot },
                { MachineFailureType.Unregistered, MachineFaultStateCode.Unregistered },
                { MachineFailureType.MaxLoad, MachineFaultStateCode.MaxCapacity }
            }
        };
        /// <summary>
        /// The reverse table is not a plain inverse: MachineFaultStateCode.None maps to null, while
        /// the forward table sends MachineFailureType.None to MachineFaultStateCode.None. A round
        /// trip of None therefore comes back as null, not MachineFailureType.None. Unknown comes
        /// back as Any. The value type is nullable for this reason, so callers must handle null and
        /// must not assume every code yields a broker value.
        /// </summary>
        public static readonly SdkValueConverter<MachineFaultStateCode, MachineFailureType?> MachineFailureTypeEnumRev = new SdkValueConverter<MachineFaultStateCode, MachineFailureType?>
        {
            Mapping = new Dictionary<MachineFaultStateCode, MachineFailureType?>
            {
                { MachineFaultStateCode.Unknown, MachineFailureType.Any },
                { MachineFaultStateCode.None, null },
                { MachineFaultStateCode.FailedToStart, MachineFailureType.FailedToStart },
                { MachineFaultStateCode.StuckOnBoot, MachineFailureType.StuckOnBoot },
                { MachineFaultStateCode.Unregistered, MachineFailureType.Unregistered },
                { MachineFaultStateCode.MaxCapacity, MachineFailureType.MaxLoad }
            }
        };

        /// <summary>
        /// All thirty-four reasons map by identical member name, except that the store names
        /// FunctionalLevelTooLowForDeliveryGroup, MachineRestart and MachineRemoved
        /// FunctionalLevelTooLowForDesktopGroup, DesktopRestart and DesktopRemoved. None, Unknown
        /// and UnknownError are separate entries. UnknownError and Unknown are distinct keys and must
        /// not be merged, or Dictionary.Add throws during type initialization. The list is kept in
        /// the same order as MachineFailureReasonEnumRev so the two are easy to compare when a
        /// reason is added.
        /// </summary>
        public static readonly SdkValueConverter<MachineFailureReason, DeregistrationReasonCode> MachineFailureReasonEnum = new SdkValueConverter<MachineFailureReason, DeregistrationReasonCode>
        {
            Mapping = new Dictionary<MachineFailureReason, DeregistrationReasonCode>
            {
                { MachineFailureReason.AgentShutdown, DeregistrationReasonCode.AgentShutdown },
                { MachineFailureReason.AgentSuspended, DeregistrationReasonCode.AgentSuspended },
                { MachineFailureReason.AgentRequested, DeregistrationReasonCode.AgentRequested },
                { MachineFailureReason.AgentNotContactable, DeregistrationReasonCode.AgentNotContactable },
                { MachineFailureReason.AgentAddressResolutionFailed, DeregistrationReasonCode.AgentAddressResolutionFailed },
                { MachineFailureReason.AgentWrongActiveDirectoryOU, DeregistrationReasonCode.AgentWrongActiveDirectoryOU },
                { MachineFailureReason.EmptyRegistrationRequest, DeregistrationReasonCode.EmptyRegistrationRequest },
                { MachineFailureReason.MissingRegistrationCapabilities, DeregistrationReasonCode.MissingRegistrationCapabilities },
                { MachineFailureReason.MissingAgentVersion, DeregistrationReasonCode.MissingAgentVersion },
                { MachineFailureReason.InconsistentRegistrationCapabilities, DeregistrationReasonCode.InconsistentRegistrationCapabilities },
                { MachineFailureReason.IncompatibleVersion, DeregistrationReasonCode.IncompatibleVersion },
                { MachineFailureReason.UnsupportedCredentialSecurityVersion, DeregistrationReasonCode.UnsupportedCredentialSecurityVersion },
                { MachineFailureReason.NotLicensedForFeature, DeregistrationReasonCode.NotLicensedForFeature },
                { MachineFailureReason.SingleMultiSessionMismatch, DeregistrationReasonCode.SingleMultiSessionMismatch },
                { MachineFailureReason.FunctionalLevelTooLowForCatalog, DeregistrationReasonCode.FunctionalLevelTooLowForCatalog },
                { MachineFailureReason.FunctionalLevelTooLowForDeliveryGroup, DeregistrationReasonCode.FunctionalLevelTooLowForDesktopGroup },
                { MachineFailureReason.InvalidRegistrationRequest, DeregistrationReasonCode.InvalidRegistrationRequest },
                { MachineFailureReason.PowerOff, DeregistrationReasonCode.PowerOff },
                { MachineFailureReason.MachineRestart, DeregistrationReasonCode.DesktopRestart },
                { MachineFailureReason.MachineRemoved, DeregistrationReasonCode.DesktopRemoved },
                { MachineFailureReason.AgentRejectedSettingsUpdate, DeregistrationReasonCode.AgentRejectedSettingsUpdate },
                { MachineFailureReason.SendSettingsFailure, DeregistrationReasonCode.SendSettingsFailure },
                { MachineFailureReason.SessionAuditFailure, DeregistrationReasonCode.SessionAuditFailure },
                { MachineFailureReason.SessionPrepareFailure, DeregistrationReasonCode.SessionPrepareFailure },
                { MachineFailureReason.ContactLost, DeregistrationReasonCode.ContactLost },
                { MachineFailureReason.SettingsCreationFailure, DeregistrationReasonCode.SettingsCreationFailure },
                { MachineFailureReason.UnknownError, DeregistrationReasonCode.UnknownError },
                { MachineFailureReason.BrokerRegistrationLimitReached, DeregistrationReasonCode.BrokerRegistrationLimitReached },
                { MachineFailureReason.HypervisorReportedFailure, DeregistrationReasonCode.HypervisorReportedFailure },
                { MachineFailureReason.HypervisorRateLimitExceeded, DeregistrationReasonCode.HypervisorRateLimitExceeded },
                { MachineFailureReason.None, DeregistrationReasonCode.None },
                { MachineFailureReason.HardRegistrationPending, DeregistrationReasonCode.HardRegistrationPending },
                { MachineFailureReason.SoftRegistered, DeregistrationReasonCode.SoftRegistered },
                { MachineFailureReason.Unknown, DeregistrationReasonCode.Unknown },
            }
        };
        /// <summary>
        /// This table is the exact inverse of MachineFailureReasonEnum. It has all thirty-four
        /// entries in the same order, and the three renamed members turn back to the broker names.
        /// For example, DesktopRestart becomes MachineRestart and DesktopRemoved becomes
        /// MachineRemoved. None maps back to None rather than to null, unlike
        /// MachineFailureTypeEnumRev, so the value type stays non-nullable. A round trip in either
        /// direction therefore returns the starting reason.
        /// </summary>
        public static readonly SdkValueConverter<DeregistrationReasonCode, MachineFailureReason> MachineFailureReasonEnumRev = new SdkValueConverter<DeregistrationReasonCode, MachineFailureReason>
        {
            Mapping = new Dictionary<DeregistrationReasonCode, MachineFailureReason>
            {
                { DeregistrationReasonCode.AgentShutdown, MachineFailureReason.AgentShutdown },
                { DeregistrationReasonCode.AgentSuspended, MachineFailureReason.AgentSuspended },
                { DeregistrationReasonCode.AgentRequested, MachineFailureReason.AgentRequested },
                { DeregistrationReasonCode.AgentNotContactable, MachineFailureReason.AgentNotContactable },
                { DeregistrationReasonCode.AgentAddressResolutionFailed, MachineFailureReason.AgentAddressResolutionFailed },
                { DeregistrationReasonCode.AgentWrongActiveDirectoryOU, MachineFailureReason.AgentWrongActiveDirectoryOU },
                { DeregistrationReasonCode.EmptyRegistrationRequest, MachineFailureReason.EmptyRegistrationRequest },
                { DeregistrationReasonCode.MissingRegistrationCapabilities, MachineFailureReason.MissingRegistrationCapabilities },
                { DeregistrationReasonCode.MissingAgentVersion, MachineFailureReason.MissingAgentVersion },
                { DeregistrationReasonCode.InconsistentRegistrationCapabilities, MachineFailureReason.InconsistentRegistrationCapabilities },
                { DeregistrationReasonCode.IncompatibleVersion, MachineFailureReason.IncompatibleVersion },
                { DeregistrationReasonCode.UnsupportedCredentialSecurityVersion, MachineFailureReason.UnsupportedCredentialSecurityVersion },
                { DeregistrationReasonCode.NotLicensedForFeature, MachineFailureReason.NotLicensedForFeature },
                { DeregistrationReasonCode.SingleMultiSessionMismatch, MachineFailureReason.SingleMultiSessionMismatch },
                { DeregistrationReasonCode.FunctionalLevelTooLowForCatalog, MachineFailureReason.FunctionalLevelTooLowForCatalog },
                { DeregistrationReasonCode.FunctionalLevelTooLowForDesktopGroup, MachineFailureReason.FunctionalLevelTooLowForDeliveryGroup },
                { DeregistrationReasonCode.InvalidRegistrationRequest, MachineFailureReason.InvalidRegistrationRequest },
                { DeregistrationReasonCode.PowerOff, MachineFailureReason.PowerOff },
                { DeregistrationReasonCode.DesktopRestart, MachineFailureReason.MachineRestart },
                { DeregistrationReasonCode.DesktopRemoved, MachineFailureReason.MachineRemoved },
                { DeregistrationReasonCode.AgentRejectedSettingsUpdate, MachineFailureReason.AgentRejectedSettingsUpdate },
                { DeregistrationReasonCode.SendSettingsFailure, MachineFailureReason.SendSettingsFailure },
                { DeregistrationReasonCode.SessionAuditFailure, MachineFailureReason.SessionAuditFailure },
                { DeregistrationReasonCode.SessionPrepareFailure, MachineFailureReason.SessionPrepareFailure },
                { DeregistrationReasonCode.ContactLost, MachineFailureReason.ContactLost },
                { DeregistrationReasonCode.SettingsCreationFailure, MachineFailureReason.SettingsCreationFailure },
                { DeregistrationReasonCode.UnknownError, MachineFailureReason.UnknownError },
                { DeregistrationReasonCode.BrokerRegistrationLimitReached, MachineFailureReason.BrokerRegistrationLimitReached },
                { DeregistrationReasonCode.HypervisorReportedFailure, MachineFailureReason.HypervisorReportedFailure },
                { DeregistrationReasonCode.HypervisorRateLimitExceeded, MachineFailureReason.HypervisorRateLimitExceeded },
                { DeregistrationReasonCode.None, MachineFailureReason.None },
                { DeregistrationReasonCode.HardRegistrationPending, MachineFailureReason.HardRegistrationPending },
                { DeregistrationReasonCode.SoftRegistered, MachineFailureReason.SoftRegistered },
                { DeregistrationReasonCode.Unknown, MachineFailureReason.Unknown },
            }
        };

        /// <summary>
        /// The states map by identical name. Disconnected here is a session state; it is a separate enum from
        /// the Disconnected machine power state.
        /// </summary>
        public static readonly SdkValueConverter<SessionState, ConnectionState> SessionStateEnum = new SdkValueConverter<SessionState, ConnectionState>
        {
            Mapping = new Dictionary<SessionState, ConnectionState>
            {
                { SessionState.Unknown, ConnectionState.Unknown },
                { SessionState.Connected, ConnectionState.Connected },
                { SessionState.Active, ConnectionState.Active },
                { SessionState.Disconnected, ConnectionState.Disconnected },
                { SessionState.Terminated, ConnectionState.Terminated },
                { SessionState.Pending, ConnectionState.Pending },
                { SessionState.PreparingSession, ConnectionState.PreparingSession },
                { SessionState.Failed, ConnectionState.Failed },
                { SessionState.Reconnecting, ConnectionState.Reconnecting },
                { SessionState.Other, ConnectionState.Other }
            }
        };
        /// <summary>
        /// This table is the exact inverse of SessionStateEnum and has all ten pairs. For example,
        /// the repository's Reconnecting comes back as the broker's Reconnecting. Both Unknown and
        /// Other have real entries, so no key maps to null and the value type is not nullable.
        /// </summary>
        public static readonly SdkValueConverter<ConnectionState, SessionState> SessionStateEnumRev = new SdkValueConverter<ConnectionState, SessionState>
        {
            Mapping = new Dictionary<ConnectionState, SessionState>
            {
                { ConnectionState.Unknown, SessionState.Unknown },
                { ConnectionState.Connected, SessionState.Connected },
                { ConnectionState.Active, SessionState.Active },
                { ConnectionState.Disconnected, SessionState.Disconnected },
                { ConnectionState.Terminated, SessionState.Terminated },
                { ConnectionState.Pending, SessionState.Pending },
                { ConnectionState.PreparingSession, SessionState.PreparingSession },
                { ConnectionState.Failed, SessionState.Failed },
                { ConnectionState.Reconnecting, SessionState.Reconnecting },
                { ConnectionState.Other, SessionState.Other }
            }
        };

        /// <summary>
        /// Each value maps to its namesake: MultiSession, SingleSession and Unknown.
        /// </summary>
        public static readonly SdkValueConverter<SessionSupport, SessionSupportCode> SessionSupportEnum = new SdkValueConverter<SessionSupport, SessionSupportCode>
        {
            Mapping = new Dictionary<SessionSupport, SessionSupportCode>
            {
                { SessionSupport.Unknown, SessionSupportCode.Unknown },
                { SessionSupport.MultiSession, SessionSupportCode.MultiSession },
                { SessionSupport.SingleSession, SessionSupportCode.SingleSession },
            }
        };
        /// <summary>
        /// This table is the inverse of SessionSupportEnum, covering Unknown, MultiSession and
        /// SingleSession. For example, the code SingleSession maps back to SingleSession and
        /// forward again to SingleSession, so a round trip is the identity in both directions.
        /// </summary>
        public static readonly SdkValueConverter<SessionSupportCode, SessionSupport> SessionSupportEnumRev = new SdkValueConverter<SessionSupportCode, SessionSupport>
        {
            Mapping = new Dictionary<SessionSupportCode, SessionSupport>
            {
                { SessionSupportCode.Unknown, SessionSupport.Unknown },
                { SessionSupportCode.MultiSession, SessionSupport.MultiSession },
                { SessionSupportCode.SingleSession, SessionSupport.SingleSession },
            }
        };

        /// <summary>
        /// None of the five pairs match by name. The broker's plural ClientConnectionFailures and
        /// MachineFailures become the singular ClientConnectionFailure and MachineFailure.
        /// UnavailableCapacity becomes NoCapacityAvailable, NoLicenseAvailable becomes
        /// NoLicensesAvailable, and ConfigurationErrors becomes Configuration. Neither side has an
        /// Unknown or None entry, so an unlisted value has no key here. A rename on either side
        /// must be made in this table and in its reverse.
        /// </summary>
        public static readonly SdkValueConverter<ConnectionFailureType, Monitoring.Repository.Enums.ConnectionFailureType> ConnectionFailureTypeEnum = new SdkValueConverter<ConnectionFailureType, Monitoring.Repository.Enums.ConnectionFailureType>
        {
            Mapping = new Dictionary<ConnectionFailureType, Monitoring.Repository.Enums.ConnectionFailureType>
            {
                { ConnectionFailureType.ClientConnectionFailures, Monitoring.Repository.Enums.ConnectionFailureType.ClientConnectionFailure },
                { ConnectionFailureType.MachineFailures, Monitoring.Repository.Enums.ConnectionFailureType.MachineFailure },
                { ConnectionFailureType.UnavailableCapacity, Monitoring.Repository.Enums.ConnectionFailureType.NoCapacityAvailable },
                { ConnectionFailureType.NoLicenseAvailable, Monitoring.Repository.Enums.ConnectionFailureType.NoLicensesAvailable },
                { ConnectionFailureType.ConfigurationErrors, Monitoring.Repository.Enums.ConnectionFailureType.Configuration }
            }
        };
        /// <summary>
        /// This table is the exact inverse of ConnectionFailureTypeEnum and restores the broker
        /// spellings. For example, the repository's NoCapacityAvailable maps back to
        /// UnavailableCapacity, which goes forward again to NoCapacityAvailable. With five
        /// one-to-one pairs, a round trip in either direction returns the starting value.
        /// </summary>
        public static readonly SdkValueConverter<Monitoring.Repository.Enums.ConnectionFailureType, ConnectionFailureType> ConnectionFailureTypeEnumRev = new SdkValueConverter<Monitoring.Repository.Enums.ConnectionFailureType, ConnectionFailureType>
        {
            Mapping = new Dictionary<Monitoring.Repository.Enums.ConnectionFailureType, ConnectionFailureType>
            {
                { Monitoring.Repository.Enums.ConnectionFailureType.ClientConnectionFailure, ConnectionFailureType.ClientConnectionFailures },
                { Monitoring.Repository.Enums.ConnectionFailureType.MachineFailure, ConnectionFailureType.MachineFailures },
                { Monitoring.Repository.Enums.ConnectionFailureType.NoCapacityAvailable, ConnectionFailureType.UnavailableCapacity },
                { Monitoring.Repository.Enums.ConnectionFailureType.NoLicensesAvailable, ConnectionFailureType.NoLicenseAvailable },
                { Monitoring.Repository.Enums.ConnectionFailureType.Configuration, ConnectionFailureType.ConfigurationErrors }
            }
        };

        /// <summary>
        /// All twenty-one broker reasons map to their namesakes, None included. The broker side has
        /// no Unknown member, so this table never produces the repository's Unknown code. That code
        /// appears only as a key in the reverse table.
        /// </summary>
        public static readonly SdkValueConverter<ConnectionFailureReason, SessionFailureCode> ConnectionFailureReasonEnum = new SdkValueConverter<ConnectionFailureReason, SessionFailureCode>
        {
            Mapping = new Dictionary<ConnectionFailureReason, SessionFailureCode>
            {
                { ConnectionFailureReason.None, SessionFailureCode.None },
                { ConnectionFailureReason.SessionPreparation, SessionFailureCode.SessionPreparation },
                { ConnectionFailureReason.RegistrationTimeout, SessionFailureCode.RegistrationTimeout },
                { ConnectionFailureReason.ConnectionTimeout, SessionFailureCode.ConnectionTimeout },
                { ConnectionFailureReason.Licensing, SessionFailureCode.Licensing },
                { ConnectionFailureReason.Ticketing, SessionFailureCode.Ticketing },
                { ConnectionFailureReason.Other, SessionFailureCode.Other },
                { ConnectionFailureReason.GeneralFail, SessionFailureCode.GeneralFail },
                { ConnectionFailureReason.MaintenanceMode, SessionFailureCode.MaintenanceMode },
                { ConnectionFailureReason.ApplicationDisabled, SessionFailureCode.ApplicationDisabled },
                { ConnectionFailureReason.LicenseFeatureRefused, SessionFailureCode.LicenseFeatureRefused },
                { ConnectionFailureReason.NoMachineAvailable, SessionFailureCode.NoMachineAvailable },
                { ConnectionFailureReason.MachineNotFunctional, SessionFailureCode.MachineNotFunctional },
                { ConnectionFailureReason.SessionLimitReached, SessionFailureCode.SessionLimitReached },
                { ConnectionFailureReason.DisallowedProtocol, SessionFailureCode.DisallowedProtocol },
                { ConnectionFailureReason.ResourceUnavailable, SessionFailureCode.ResourceUnavailable },
                { ConnectionFailureReason.ActiveSessionReconnectDisabled, SessionFailureCode.ActiveSessionReconnectDisabled },
                { ConnectionFailureReason.NoSessionToReconnect, SessionFailureCode.NoSessionToReconnect },
                { ConnectionFailureReason.SpinUpFailed, SessionFailureCode.SpinUpFailed },
                { ConnectionFailureReason.Refused, SessionFailureCode.Refused },
                { ConnectionFailureReason.ConfigurationSetFailure, SessionFailureCode.ConfigurationSetFailure }
            }
        };
        /// <summary>
        /// This table has twenty-two keys, one more than the forward table. The extra key is
        /// Unknown, which maps to null, so the value type is nullable. Here None maps to
        /// ConnectionFailureReason.None, unlike the machine failure tables, where None maps to
        /// null. Callers must treat null as the Unknown case and not as None. For example, Refused
        /// comes back as Refused, while Unknown comes back as null.
        /// </summary>
        public static readonly SdkValueConverter<SessionFailureCode, ConnectionFailureReason?> ConnectionFailureReasonEnumRev = new SdkValueConverter<SessionFailureCode, ConnectionFailureReason?>
        {
            Mapping = new Dictionary<SessionFailureCode, ConnectionFailureReason?>
            {
                { SessionFailureCode.None, ConnectionFailureReason.None },
                { SessionFailureCode.SessionPreparation, ConnectionFailureReason.SessionPreparation },
                { SessionFailureCode.RegistrationTimeout, ConnectionFailureReason.RegistrationTimeout },
                { SessionFailureCode.ConnectionTimeout, ConnectionFailureReason.ConnectionTimeout },
                { SessionFailureCode.Licensing, ConnectionFailureReason.Licensing },
                { SessionFailureCode.Ticketing, ConnectionFailureReason.Ticketing },
                { SessionFailureCode.Other, ConnectionFailureReason.Other },
                { SessionFailureCode.GeneralFail, ConnectionFailureReason.GeneralFail },
                { SessionFailureCode.MaintenanceMode, ConnectionFailureReason.MaintenanceMode },
                { SessionFailureCode.ApplicationDisabled, ConnectionFailureReason.ApplicationDisabled },
                { SessionFailureCode.LicenseFeatureRefused, ConnectionFailureReason.LicenseFeatureRefused },
                { SessionFailureCode.NoMachineAvailable, ConnectionFailureReason.NoMachineAvailable },
                { SessionFailureCode.MachineNotFunctional, ConnectionFailureReason.MachineNotFunctional },
                { SessionFailureCode.SessionLimitReached, ConnectionFailureReason.SessionLimitReached },
                { SessionFailureCode.DisallowedProtocol, ConnectionFailureReason.DisallowedProtocol },
                { SessionFailureCode.ResourceUnavailable, ConnectionFailureReason.ResourceUnavailable },
                { SessionFailureCode.ActiveSessionReconnectDisabled, ConnectionFailureReason.ActiveSessionReconnectDisabled },
                { SessionFailureCode.NoSessionToReconnect, ConnectionFailureReason.NoSessionToReconnect },
                { SessionFailureCode.SpinUpFailed, ConnectionFailureReason.SpinUpFailed },
                { SessionFailureCode.Refused, ConnectionFailureReason.Refused },
                { SessionFailureCode.ConfigurationSetFailure, ConnectionFailureReason.ConfigurationSetFailure },
                { SessionFailureCode.Unknown, null }
            }
        };

        /// <summary>
        /// The enum maps to a bool: On gives true and Off gives false. Only On and Off are keys, so
        /// no other MaintenanceMode value has an entry in this table.
        /// </summary>
        public static readonly SdkValueConverter<MaintenanceMode, bool> MaintenanceModeEnum = new SdkValueConverter<MaintenanceMode, bool> {
            Mapping = new Dictionary<MaintenanceMode, bool> {
                { MaintenanceMode.On, true },
                { MaintenanceMode.Off, false }
            }
        };
        /// <summary>
        /// Because bool has exactly two values and both are keys, every bool input finds an entry
        /// here. For example, true maps back to MaintenanceMode.On, which goes forward again to
        /// true. This table is the exact inverse of MaintenanceModeEnum.
        /// </summary>
        public static readonly SdkValueConverter<bool, MaintenanceMode> MaintenanceModeEnumRev = new SdkValueConverter<bool, MaintenanceMode> {
            Mapping = new Dictionary<bool, MaintenanceMode> {
                { true, MaintenanceMode.On },
                { false, MaintenanceMode.Off }
            }
        };
    }
}
