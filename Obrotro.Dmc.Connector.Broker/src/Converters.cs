/*
 * Translates values between the broker SDK's WCF enums and status strings and the connector's own
 * enums, and derives one user connection state from a session state and two progress flags. Each
 * converter is a static readonly SdkValueConverter set up by an object initializer with a Mapping
 * dictionary and, for the nullable ones, null-handling settings. Every field is declared with its
 * Mapping key type first and its value type second. The aliases above pair each Sdk type with its
 * Return counterpart, so the generic arguments read as source and target. GetUserConnectionState
 * is independent of the converters and keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using Obrotro.Dmc.Common;

using SdkPowerState = Obrotro.Dmc.Connector.Broker.Wcf.PowerState;
using ReturnPowerState = Obrotro.Dmc.Connector.Broker.MachinePowerState;
using SdkRegistrationState = Obrotro.Dmc.Connector.Broker.Wcf.RegistrationState;
using ReturnRegistrationState = Obrotro.Dmc.Connector.Broker.MachineRegistrationState;
using SdkSessionAppState = Obrotro.Dmc.Connector.Broker.Wcf.SessionAppState;
using ReturnSessionAppState = Obrotro.Dmc.Connector.Broker.ApplicationsState;
using SdkSessionState = Obrotro.Dmc.Connector.Broker.Wcf.SessionState;
using ReturnSessionState = Obrotro.Dmc.Connector.Broker.SessionState;
using SdkSessionSupport = Obrotro.Dmc.Connector.Broker.Wcf.SessionSupport;
using ReturnSessionSupport = Obrotro.Dmc.Connector.Broker.SessionSupport;
using SdkDesktopSummaryState = Obrotro.Dmc.Connector.Broker.Wcf.DesktopSummaryState;
using ReturnDesktopSummaryState = Obrotro.Dmc.Connector.Broker.MachineSummaryState;
using SdkSessionType = Obrotro.Dmc.Connector.Broker.Wcf.SessionType;
using ReturnSessionType = Obrotro.Dmc.Connector.Broker.SessionType;
using SdkDesktopKind = Obrotro.Dmc.Connector.Broker.Wcf.DesktopKind;
using ReturnDesktopKind = Obrotro.Dmc.Connector.Broker.DesktopKind;
using SdkDeliveryType = Obrotro.Dmc.Connector.Broker.Wcf.DeliveryType;
using ReturnDeliveryType = Obrotro.Dmc.Connector.Broker.DeliveryType;
using SdkWindowsConnectionSetting = Obrotro.Dmc.Connector.Broker.Wcf.WindowsConnectionSetting;
using ReturnWindowsConnectionSetting = Obrotro.Dmc.Connector.Broker.WindowsConnectionSetting;
using SdkAlertMetric = Obrotro.Dmc.Connector.Broker.Wcf.AlertMetric;
using ReturnAlertMetric = Obrotro.Dmc.Connector.Broker.AlertMetric;
using SdkFunctionalLevel = Obrotro.Dmc.Connector.Broker.Wcf.FunctionalLevel;
using ReturnVdaFunctionalLevel = Obrotro.Dmc.Connector.Broker.VdaFunctionalLevel;
using SdkAlertSeverity = Obrotro.Dmc.Connector.Broker.Wcf.AlertSeverity;
using ReturnAlertSeverity = Obrotro.Dmc.Connector.Broker.AlertSeverity;
using ReturnServiceStatus = Obrotro.Dmc.Connector.Broker.ServiceStatus;
using SdkHypervisorConnectionState = Obrotro.Dmc.Connector.Broker.Wcf.HypervisorConnectionState;
using ReturnHypervisorConnectionState = Obrotro.Dmc.Connector.Broker.HypervisorConnectionState;
using SdkLicenseServerEvent = Obrotro.Dmc.Connector.Broker.Wcf.LicensingServerEvent;
using ReturnLicenseServerEvent = Obrotro.Dmc.Connector.Broker.LicenseServerEvent;
using SdkLicenseGraceState = Obrotro.Dmc.Connector.Broker.Wcf.LicensingGraceState;
using ReturnLicenseGraceState = Obrotro.Dmc.Connector.Broker.LicenseGraceState;
using SdkLicensingGracePeriodReason = Obrotro.Dmc.Connector.Broker.Wcf.LicensingGracePeriodReason;
using ReturnLicensingGracePeriodReason = Obrotro.Dmc.Connector.Broker.LicensingGracePeriodReason;
using SdkLicenseServerState = Obrotro.Dmc.Connector.Broker.Wcf.LicensingServerState;
using ReturnLicenseServerState = Obrotro.Dmc.Connector.Broker.LicenseServerState;
using SdkAllocationType = Obrotro.Dmc.Connector.Broker.Wcf.AllocationType;
using ReturnAllocationType = Obrotro.Dmc.Connector.Broker.AllocationType;
using SdkDeliveryGroupPropertyName = System.String;
using ReturnDeliveryGroupProperty = Obrotro.Dmc.Connector.Broker.DeliveryGroupProperty;

namespace Obrotro.Dmc.Connector.Broker
{
    /// <summary>
    /// Has only static members, so every field is built once when the type is first initialized and
    /// the same instances serve all callers; the class is internal and so is reachable only inside
    /// this assembly.
    /// </summary>
    internal static class Converters
    {
        #region Enum Converters

        /// <summary>
        /// Maps each of the eleven SDK power states to the connector value with the same name. An
        /// SDK value that has no key here has no entry in Mapping, so any new SDK member needs its
        /// own line.
        /// </summary>
        public static readonly SdkValueConverter<SdkPowerState, ReturnPowerState> PowerStateEnum = new SdkValueConverter<SdkPowerState, ReturnPowerState>
        {
            Mapping = new Dictionary<SdkPowerState, ReturnPowerState>
            {
                { SdkPowerState.Off, ReturnPowerState.Off },
                { SdkPowerState.TurningOn, ReturnPowerState.TurningOn },
                { SdkPowerState.On, ReturnPowerState.On },
                { SdkPowerState.TurningOff, ReturnPowerState.TurningOff },
                { SdkPowerState.Suspending, ReturnPowerState.Suspending },
                { SdkPowerState.Suspended, ReturnPowerState.Suspended },
                { SdkPowerState.Resuming, ReturnPowerState.Resuming },
                { SdkPowerState.Unmanaged, ReturnPowerState.Unmanaged },
                { SdkPowerState.Unknown, ReturnPowerState.Unknown },
                { SdkPowerState.Unavailable, ReturnPowerState.Unavailable },
                { SdkPowerState.NotSupported, ReturnPowerState.NotSupported }
            }
        };

        /// <summary>
        /// Runs the other way from the other converters. Keys are connector property identifiers
        /// and values are SDK property-name strings. Most strings repeat the member name, but
        /// DeliveryGroupName becomes "Name" and Uuid becomes "UUID", so the string cannot be built
        /// from ToString() and must be listed here.
        /// </summary>
        public static readonly SdkValueConverter<ReturnDeliveryGroupProperty, SdkDeliveryGroupPropertyName> DeliveryGroupPropertyEnum = new SdkValueConverter<ReturnDeliveryGroupProperty, SdkDeliveryGroupPropertyName>
        {
            Mapping = new Dictionary<ReturnDeliveryGroupProperty, SdkDeliveryGroupPropertyName>
            {
                { ReturnDeliveryGroupProperty.DeliveryGroupName, "Name" },
                { ReturnDeliveryGroupProperty.PublishedName, "PublishedName" },
                { ReturnDeliveryGroupProperty.Uuid, "UUID" },
                { ReturnDeliveryGroupProperty.SessionSupport, "SessionSupport" },
                { ReturnDeliveryGroupProperty.DesktopsAvailable, "DesktopsAvailable" },
                { ReturnDeliveryGroupProperty.DesktopsInUse, "DesktopsInUse" },
                { ReturnDeliveryGroupProperty.DesktopsDisconnected, "DesktopsDisconnected" },
                { ReturnDeliveryGroupProperty.DesktopsUnregistered, "DesktopsUnregistered" },
                { ReturnDeliveryGroupProperty.DesktopsNeverRegistered, "DesktopsNeverRegistered" },
                { ReturnDeliveryGroupProperty.DesktopsPreparing, "DesktopsPreparing" },
                { ReturnDeliveryGroupProperty.TotalDesktops, "TotalDesktops" }
            },
        };

        /// <summary>
        /// Four registration states, matched by name. Collection initializers call Dictionary.Add,
        /// so a repeated key in any of these tables throws ArgumentException during static
        /// initialization, and the first use of Converters then fails with a
        /// TypeInitializationException.
        /// </summary>
        public static readonly SdkValueConverter<SdkRegistrationState, ReturnRegistrationState> RegistrationStateEnum = new SdkValueConverter<SdkRegistrationState, ReturnRegistrationState>
        {
            Mapping = new Dictionary<SdkRegistrationState, ReturnRegistrationState>
            {
                { SdkRegistrationState.Registered, ReturnRegistrationState.Registered },
                { SdkRegistrationState.Initializing, ReturnRegistrationState.Initializing },
                { SdkRegistrationState.AgentError, ReturnRegistrationState.AgentError },
                { SdkRegistrationState.Unregistered, ReturnRegistrationState.Unregistered }
            }
        };

        /// <summary>
        /// Eight session states, matched by name. The connector SessionState produced here is the
        /// input type of GetUserConnectionState, where Other and Unknown both become Unknown.
        /// </summary>
        public static readonly SdkValueConverter<SdkSessionState, ReturnSessionState> SessionStateEnum = new SdkValueConverter<SdkSessionState, ReturnSessionState>
        {
            Mapping = new Dictionary<SdkSessionState, ReturnSessionState>
            {
                { SdkSessionState.Active, ReturnSessionState.Active },
                { SdkSessionState.Connected, ReturnSessionState.Connected },
                { SdkSessionState.Disconnected, ReturnSessionState.Disconnected },
                { SdkSessionState.NonBrokeredSession, ReturnSessionState.NonBrokeredSession },
                { SdkSessionState.Other, ReturnSessionState.Other },
                { SdkSessionState.PreparingSession, ReturnSessionState.PreparingSession },
                { SdkSessionState.Reconnecting, ReturnSessionState.Reconnecting },
                { SdkSessionState.Unknown, ReturnSessionState.Unknown }
            }
        };

        /// <summary>
        /// Six application states within a session, matched by name, from pre-logon through
        /// lingering to no applications.
        /// </summary>
        public static readonly SdkValueConverter<SdkSessionAppState, ReturnSessionAppState> SessionAppStateEnum = new SdkValueConverter<SdkSessionAppState, ReturnSessionAppState>
        {
            Mapping = new Dictionary<SdkSessionAppState, ReturnSessionAppState>
            {
                { SdkSessionAppState.PreLogon, ReturnSessionAppState.PreLogon },
                { SdkSessionAppState.PreLaunched, ReturnSessionAppState.PreLaunched },
                { SdkSessionAppState.Active, ReturnSessionAppState.Active },
                { SdkSessionAppState.Desktop, ReturnSessionAppState.Desktop },
                { SdkSessionAppState.Lingering, ReturnSessionAppState.Lingering },
                { SdkSessionAppState.NoApps, ReturnSessionAppState.NoApps }
            }
        };

        /// <summary>
        /// Six desktop summary states, matched one to one by name.
        /// </summary>
        public static readonly SdkValueConverter<SdkDesktopSummaryState, ReturnDesktopSummaryState> SummaryStateEnum = new SdkValueConverter<SdkDesktopSummaryState, ReturnDesktopSummaryState>
        {
            Mapping = new Dictionary<SdkDesktopSummaryState, ReturnDesktopSummaryState>
            {
                { SdkDesktopSummaryState.Off, ReturnDesktopSummaryState.Off },
                { SdkDesktopSummaryState.Unregistered, ReturnDesktopSummaryState.Unregistered },
                { SdkDesktopSummaryState.Available, ReturnDesktopSummaryState.Available },
                { SdkDesktopSummaryState.Disconnected, ReturnDesktopSummaryState.Disconnected },
                { SdkDesktopSummaryState.InUse, ReturnDesktopSummaryState.InUse },
                { SdkDesktopSummaryState.Preparing, ReturnDesktopSummaryState.Preparing }
            }
        };

        /// <summary>
        /// Two session support modes, single and multi, matched by name.
        /// </summary>
        public static readonly SdkValueConverter<SdkSessionSupport, ReturnSessionSupport> SessionSupportEnum = new SdkValueConverter<SdkSessionSupport, ReturnSessionSupport>
        {
            Mapping = new Dictionary<SdkSessionSupport, ReturnSessionSupport>
            {
                { SdkSessionSupport.SingleSession, ReturnSessionSupport.SingleSession },
                { SdkSessionSupport.MultiSession, ReturnSessionSupport.MultiSession }
            }
        };

        /// <summary>
        /// Two session types, desktop and application, matched by name.
        /// </summary>
        public static readonly SdkValueConverter<SdkSessionType, ReturnSessionType> SessionTypeEnum = new SdkValueConverter<SdkSessionType, ReturnSessionType>
        {
            Mapping = new Dictionary<SdkSessionType, ReturnSessionType>
            {
                { SdkSessionType.Desktop, ReturnSessionType.Desktop },
                { SdkSessionType.Application, ReturnSessionType.Application }
            }
        };

        /// <summary>
        /// Both sides are nullable so that an absent desktop kind can be represented. Dictionary
        /// rejects a null key, so the null case cannot be a Mapping entry and is declared through
        /// HasConversionForNull instead.
        /// </summary>
        public static readonly SdkValueConverter<SdkDesktopKind?, ReturnDesktopKind?> DesktopKindEnum = new SdkValueConverter<SdkDesktopKind?, ReturnDesktopKind?>
        {
            Mapping = new Dictionary<SdkDesktopKind?, ReturnDesktopKind?>
            {
                { SdkDesktopKind.Private, ReturnDesktopKind.Private },
                { SdkDesktopKind.Shared, ReturnDesktopKind.Shared }
            },
            HasConversionForNull = true
        };

        /// <summary>
        /// Three delivery types, matched by name, with no null handling because neither side is
        /// nullable.
        /// </summary>
        public static readonly SdkValueConverter<SdkDeliveryType, ReturnDeliveryType> DeliveryTypeEnum = new SdkValueConverter<SdkDeliveryType, ReturnDeliveryType>
        {
            Mapping = new Dictionary<SdkDeliveryType, ReturnDeliveryType>
            {
                { SdkDeliveryType.AppsOnly, ReturnDeliveryType.AppsOnly },
                { SdkDeliveryType.DesktopsAndApps, ReturnDeliveryType.DesktopsAndApps },
                { SdkDeliveryType.DesktopsOnly, ReturnDeliveryType.DesktopsOnly }
            },
        };

        /// <summary>
        /// Nullable on both sides like DesktopKindEnum, with four drain and logon settings matched
        /// by name and the null case declared through HasConversionForNull.
        /// </summary>
        public static readonly SdkValueConverter<SdkWindowsConnectionSetting?, ReturnWindowsConnectionSetting?> WindowsConnectionSettingEnum = new SdkValueConverter<SdkWindowsConnectionSetting?, ReturnWindowsConnectionSetting?>
        {
            Mapping = new Dictionary<SdkWindowsConnectionSetting?, ReturnWindowsConnectionSetting?>
            {
                { SdkWindowsConnectionSetting.Draining, ReturnWindowsConnectionSetting.Draining },
                { SdkWindowsConnectionSetting.DrainingUntilRestart, ReturnWindowsConnectionSetting.DrainingUntilRestart },
                { SdkWindowsConnectionSetting.LogonDisabled, ReturnWindowsConnectionSetting.LogonDisabled },
                { SdkWindowsConnectionSetting.LogonEnabled, ReturnWindowsConnectionSetting.LogonEnabled }
            },
            HasConversionForNull = true
        };

        /// <summary>
        /// Four alert metrics (CPU, disk, memory, network), matched by name.
        /// </summary>
        public static readonly SdkValueConverter<SdkAlertMetric, ReturnAlertMetric> AlertMetricEnum = new SdkValueConverter<SdkAlertMetric, ReturnAlertMetric>
        {
            Mapping = new Dictionary<SdkAlertMetric, ReturnAlertMetric>
            {
                { SdkAlertMetric.Cpu, ReturnAlertMetric.Cpu },
                { SdkAlertMetric.Disk, ReturnAlertMetric.Disk },
                { SdkAlertMetric.Memory, ReturnAlertMetric.Memory },
                { SdkAlertMetric.Network, ReturnAlertMetric.Network }
            }
        };

        /// <summary>
        /// This is the only converter with a nullable source and a non-nullable target, so null
        /// must be given a concrete value. DmcValueForNull is set to Level7_6, which is also what
        /// L7_6 maps to, so a missing level and an explicit L7_6 give the same result. The SDK
        /// members are named L5, L7 and L7_6, while the connector members carry a Level prefix.
        /// </summary>
        public static readonly SdkValueConverter<SdkFunctionalLevel?, ReturnVdaFunctionalLevel> FunctionalLevelEnum = new SdkValueConverter<SdkFunctionalLevel?, ReturnVdaFunctionalLevel>
        {
            Mapping = new Dictionary<SdkFunctionalLevel?, ReturnVdaFunctionalLevel>
            {
                { SdkFunctionalLevel.L5, ReturnVdaFunctionalLevel.Level5 },
                { SdkFunctionalLevel.L7, ReturnVdaFunctionalLevel.Level7 },
                { SdkFunctionalLevel.L7_6, ReturnVdaFunctionalLevel.Level7_6 }
            },
            HasConversionForNull = true,
            DmcValueForNull = ReturnVdaFunctionalLevel.Level7_6
        };

        /// <summary>
        /// Two alert severities, red and yellow, matched by name.
        /// </summary>
        public static readonly SdkValueConverter<SdkAlertSeverity, ReturnAlertSeverity> AlertSeverityEnum = new SdkValueConverter<SdkAlertSeverity, ReturnAlertSeverity>
        {
            Mapping = new Dictionary<SdkAlertSeverity, ReturnAlertSeverity>
            {
                { SdkAlertSeverity.Red, ReturnAlertSeverity.Red },
                { SdkAlertSeverity.Yellow, ReturnAlertSeverity.Yellow }
            }
        };

        /// <summary>
        /// Keyed by status text instead of an SDK enum. The Dictionary is built without a comparer,
        /// so the default string comparison applies: ordinal and case-sensitive. "OK" matches, but
        /// "Ok" and "ok" do not. "OK" maps to ServiceStatus.Ok; every other key is spelled exactly
        /// like its target member. No null handling is set, and null cannot be a key.
        /// </summary>
        public static readonly SdkValueConverter<string, ReturnServiceStatus> ServiceStatusEnum = new SdkValueConverter<string, ReturnServiceStatus>
        {
            Mapping = new Dictionary<string, ReturnServiceStatus>
            {
                { "DBVersionChangeInProgress", ReturnServiceStatus.DBVersionChangeInProgress },
                { "DBNewerVersionThanService", ReturnServiceStatus.DBNewerVersionThanService },
                { "DBOlderVersionThanService", ReturnServiceStatus.DBOlderVersionThanService },
                { "Failed", ReturnServiceStatus.Failed },
                { "InvalidDBConfigured", ReturnServiceStatus.InvalidDBConfigured },
                { "OK", ReturnServiceStatus.Ok },
                { "PendingFailure", ReturnServiceStatus.PendingFailure },
                { "DBRejectedConnection", ReturnServiceStatus.DBRejectedConnection },
                { "Stopped", ReturnServiceStatus.Stopped },
                { "DBUnconfigured", ReturnServiceStatus.DBUnconfigured },
                { "Unknown", ReturnServiceStatus.Unknown },
                { "DBMissingOptionalFeature", ReturnServiceStatus.DBMissingOptionalFeature },
                { "DBNotFound", ReturnServiceStatus.DBNotFound },
                { "DBMissingMandatoryFeature", ReturnServiceStatus.DBMissingMandatoryFeature }
            }
        };

        /// <summary>
        /// Three hypervisor connection states (maintenance mode, on, unavailable), matched by name.
        /// </summary>
        public static readonly SdkValueConverter<SdkHypervisorConnectionState, ReturnHypervisorConnectionState> HypervisorConnectionStateEnum = new SdkValueConverter<SdkHypervisorConnectionState, ReturnHypervisorConnectionState>
        {
            Mapping = new Dictionary<SdkHypervisorConnectionState, ReturnHypervisorConnectionState>
            {
                { SdkHypervisorConnectionState.InMaintenanceMode, ReturnHypervisorConnectionState.InMaintenanceMode },
                { SdkHypervisorConnectionState.On, ReturnHypervisorConnectionState.On },
                { SdkHypervisorConnectionState.Unavailable, ReturnHypervisorConnectionState.Unavailable }
            }
        };

        /// <summary>
        /// Twenty-one license server events, nullable on both sides with the null case declared
        /// separately. The SDK type is named LicensingServerEvent and the connector type
        /// LicenseServerEvent, but the member names match one to one.
        /// </summary>
        public static readonly SdkValueConverter<SdkLicenseServerEvent?, ReturnLicenseServerEvent?> LicenseServerEventEnum = new SdkValueConverter<SdkLicenseServerEvent?, ReturnLicenseServerEvent?>
        {
            Mapping = new Dictionary<SdkLicenseServerEvent?, ReturnLicenseServerEvent?>
            {
                { SdkLicenseServerEvent.ServerOK, ReturnLicenseServerEvent.ServerOK },
                { SdkLicenseServerEvent.IncompleteConfiguration, ReturnLicenseServerEvent.IncompleteConfiguration },
                { SdkLicenseServerEvent.ServerIncompatible, ReturnLicenseServerEvent.ServerIncompatible },
                { SdkLicenseServerEvent.StartupLicenseNotInstalled, ReturnLicenseServerEvent.StartupLicenseNotInstalled },
                { SdkLicenseServerEvent.ProductLicenseNotInstalled, ReturnLicenseServerEvent.ProductLicenseNotInstalled },
                { SdkLicenseServerEvent.OverdraftGranted, ReturnLicenseServerEvent.OverdraftGranted },
                { SdkLicenseServerEvent.LicenseExpired, ReturnLicenseServerEvent.LicenseExpired },
                { SdkLicenseServerEvent.OutOfBoxGracePeriodEntered, ReturnLicenseServerEvent.OutOfBoxGracePeriodEntered },
                { SdkLicenseServerEvent.SupplementalGracePeriodEntered, ReturnLicenseServerEvent.SupplementalGracePeriodEntered },
                { SdkLicenseServerEvent.EmergencyGracePeriodEntered, ReturnLicenseServerEvent.EmergencyGracePeriodEntered },
                { SdkLicenseServerEvent.EmergencyGracePeriodExpired, ReturnLicenseServerEvent.EmergencyGracePeriodExpired },
                { SdkLicenseServerEvent.OutOfBoxGracePeriodExpired, ReturnLicenseServerEvent.OutOfBoxGracePeriodExpired },
                { SdkLicenseServerEvent.SupplementalGracePeriodExpired, ReturnLicenseServerEvent.SupplementalGracePeriodExpired },
                { SdkLicenseServerEvent.InitializationError, ReturnLicenseServerEvent.InitializationError },
                { SdkLicenseServerEvent.ReinitializationError, ReturnLicenseServerEvent.ReinitializationError },
                { SdkLicenseServerEvent.ShutdownError, ReturnLicenseServerEvent.ShutdownError },
                { SdkLicenseServerEvent.LicenseAvailabilityCheckError, ReturnLicenseServerEvent.LicenseAvailabilityCheckError },
                { SdkLicenseServerEvent.NotificationProfileReadError, ReturnLicenseServerEvent.NotificationProfileReadError },
                { SdkLicenseServerEvent.NoLicenseAvailable, ReturnLicenseServerEvent.NoLicenseAvailable },
                { SdkLicenseServerEvent.CheckoutFailed, ReturnLicenseServerEvent.CheckoutFailed },
                { SdkLicenseServerEvent.CheckinFailed, ReturnLicenseServerEvent.CheckinFailed }
            },
            HasConversionForNull = true
        };

        /// <summary>
        /// Three grace states, nullable on both sides; null is not one of them and is declared
        /// through HasConversionForNull.
        /// </summary>
        public static readonly SdkValueConverter<SdkLicenseGraceState?, ReturnLicenseGraceState?> LicenseGraceStateEnum = new SdkValueConverter<SdkLicenseGraceState?, ReturnLicenseGraceState?>
        {
            Mapping = new Dictionary<SdkLicenseGraceState?, ReturnLicenseGraceState?>
            {
                { SdkLicenseGraceState.NotActive, ReturnLicenseGraceState.NotActive },
                { SdkLicenseGraceState.Expired, ReturnLicenseGraceState.Expired },
                { SdkLicenseGraceState.Active, ReturnLicenseGraceState.Active }
            },
            HasConversionForNull = true
        };

        /// <summary>
        /// Four grace period reasons. Unknown is an ordinary mapped value, separate from null, so
        /// an SDK Unknown and a missing reason stay distinct on the input side.
        /// </summary>
        public static readonly SdkValueConverter<SdkLicensingGracePeriodReason?, ReturnLicensingGracePeriodReason?> LicensingGracePeriodReasonEnum = new SdkValueConverter<SdkLicensingGracePeriodReason?, ReturnLicensingGracePeriodReason?>
        {
            Mapping = new Dictionary<SdkLicensingGracePeriodReason?, ReturnLicensingGracePeriodReason?>
            {
                { SdkLicensingGracePeriodReason.OutOfBox, ReturnLicensingGracePeriodReason.OutOfBox },
                { SdkLicensingGracePeriodReason.LicensesExhausted, ReturnLicensingGracePeriodReason.LicensesExhausted },
                { SdkLicensingGracePeriodReason.ServerUnavailable, ReturnLicensingGracePeriodReason.ServerUnavailable },
                { SdkLicensingGracePeriodReason.Unknown, ReturnLicensingGracePeriodReason.Unknown }
            },
            HasConversionForNull = true
        };

        /// <summary>
        /// Six license server states, nullable on both sides. SDK OK maps to connector Ok, which
        /// differs only in case; the rest match exactly.
        /// </summary>
        public static readonly SdkValueConverter<SdkLicenseServerState?, ReturnLicenseServerState?> LicenseServerStateEnum = new SdkValueConverter<SdkLicenseServerState?, ReturnLicenseServerState?>
        {
            Mapping = new Dictionary<SdkLicenseServerState?, ReturnLicenseServerState?>
            {
                { SdkLicenseServerState.IncompleteConfiguration, ReturnLicenseServerState.IncompleteConfiguration },
                { SdkLicenseServerState.NotConnected, ReturnLicenseServerState.NotConnected },
                { SdkLicenseServerState.OK, ReturnLicenseServerState.Ok },
                { SdkLicenseServerState.StartupLicenseNotInstalled, ReturnLicenseServerState.StartupLicenseNotInstalled },
                { SdkLicenseServerState.Incompatible, ReturnLicenseServerState.Incompatible },
                { SdkLicenseServerState.Failed, ReturnLicenseServerState.Failed }
            },
            HasConversionForNull = true
        };

        /// <summary>
        /// Two allocation types, permanent and random, matched by name with no null handling.
        /// </summary>
        public static readonly SdkValueConverter<SdkAllocationType, ReturnAllocationType> AllocationTypeEnum = new SdkValueConverter<SdkAllocationType, ReturnAllocationType>
        {
            Mapping = new Dictionary<SdkAllocationType, ReturnAllocationType>
            {
                { SdkAllocationType.Permanent, ReturnAllocationType.Permanent },
                { SdkAllocationType.Random, ReturnAllocationType.Random }
            }
        };
        #endregion

        #region Session Connection State
        /// <summary>
        /// Combines a nullable session state with the log-on and log-off flags into one
        /// UserConnectionState. A null state gives NotConnected. Other and Unknown give Unknown
        /// whatever the flags are. Every other state is tested against the branches below in order,
        /// and the first match wins, so the order of those branches decides which flag takes
        /// priority.
        /// </summary>
        public static UserConnectionState GetUserConnectionState(ReturnSessionState? sessionState, bool logOffInProgress, bool logOnInProgress)
        {
            // Starts as Unknown, so a state value that none of the branches accepts still returns
            // Unknown instead of an uninitialized result.
            UserConnectionState userConnectionState = UserConnectionState.Unknown;
            // HasValue separates "no session" from every real state, including the explicit
            // Unknown value.
            if (sessionState.HasValue)
            {
                switch (sessionState.Value)
                {
                    // Other and Unknown ignore both progress flags. For example, Unknown with
                    // logOnInProgress true still yields Unknown, not LoggingOn.
                    case ReturnSessionState.Other:
                    case ReturnSessionState.Unknown:
                        userConnectionState = UserConnectionState.Unknown;
                        break;
                    default:
                        // && binds tighter than ||, so this reads logOnInProgress ||
                        // ((PreparingSession or Connected or Reconnecting) && !logOffInProgress).
                        // A log-on in progress therefore wins over everything, even a log-off in
                        // progress. Example: Active with both flags true gives LoggingOn;
                        // Connected with only logOffInProgress true fails this test and ends as
                        // LoggingOff.
                        if (logOnInProgress
                            || (sessionState == ReturnSessionState.PreparingSession
                            || sessionState == ReturnSessionState.Connected
                            || sessionState == ReturnSessionState.Reconnecting) && !logOffInProgress)
                        {
                            // Covers both a flagged log-on in any session state and an unflagged
                            // session that is still being prepared, connected or reconnected.
                            userConnectionState = UserConnectionState.LoggingOn;
                        }
                        else if (sessionState == ReturnSessionState.Disconnected && !logOffInProgress)
                        {
                            // Reached only when logOnInProgress is false. Disconnected with both
                            // flags false gives Disconnected, while Disconnected with
                            // logOffInProgress true moves on to LoggingOff.
                            userConnectionState = UserConnectionState.Disconnected;
                        }
                        else if (logOffInProgress)
                        {
                            // Any remaining state with a log-off pending becomes LoggingOff. For
                            // example, Active with logOffInProgress true and logOnInProgress false
                            // lands here.
                            userConnectionState = UserConnectionState.LoggingOff;
                        }
                        else if ((sessionState == ReturnSessionState.Active || sessionState == ReturnSessionState.NonBrokeredSession) && !logOffInProgress && !logOnInProgress)
                        {
                            // By this point both flags are already false from the earlier
                            // branches, so Active and NonBrokeredSession map straight to
                            // Connected; a non-brokered session counts as connected just like a
                            // brokered active one.
                            userConnectionState = UserConnectionState.Connected;
                        }
                        // If no branch matched, the initial Unknown stays. With both flags false,
                        // PreparingSession, Connected and Reconnecting have already become
                        // LoggingOn above.
                        break;
                }
            }
            else
            {
                // With no session state at all, the user is reported as not connected, whatever
                // the two progress flags say.
                userConnectionState = UserConnectionState.NotConnected;
            }
            // The single exit returns whichever value the branches assigned, or the Unknown
            // default.
            return userConnectionState;
        }
        #endregion
    }
}
