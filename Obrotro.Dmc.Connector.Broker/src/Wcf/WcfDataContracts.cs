using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Obrotro.Dmc.Connector.Broker.Wcf;

namespace Obrotro.Dmc.Connector.Broker.Wcf
{
	[DataContract(Name = "UserConnectionState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	public enum UserConnectionState
	{
		[EnumMember]
		Unknown,
		[EnumMember]
		NotConnected,
		[EnumMember]
		LoggingOn,
		[EnumMember]
		Disconnected,
		[EnumMember]
		LoggingOff,
		[EnumMember]
		Connected
	}
}

namespace Obrotro.Dmc.Connector.Broker
{
	public enum AlertMetric
	{
		Cpu,
		Memory,
		Network,
		Disk
	}

	public enum AlertSeverity
	{
		Red,
		Yellow
	}

	public enum AllocationType
	{
		Permanent,
		Static = 0,
		Random
	}

	public enum ApplicationsState
	{
		Desktop,
		PreLogon,
		PreLaunched,
		Active,
		Lingering,
		NoApps
	}

	public enum DeliveryGroupProperty
	{
		DeliveryGroupName,
		PublishedName,
		Uuid,
		SessionSupport,
		DesktopsAvailable,
		DesktopsInUse,
		DesktopsDisconnected,
		DesktopsUnregistered,
		DesktopsNeverRegistered,
		DesktopsPreparing,
		TotalDesktops
	}

	public enum DeliveryType
	{
		DesktopsOnly,
		AppsOnly,
		DesktopsAndApps
	}


	public enum DesktopKind
	{
		Private,
		Shared
	}

	public enum HypervisorConnectionState
	{
		Unavailable,
		InMaintenanceMode,
		On
	}

	public enum LicenseGraceState
	{
		NotActive,
		Active,
        Expired,
		Unlicensed
	}

	public enum LicensingGracePeriodReason
	{
		OutOfBox,
		ServerUnavailable,
		LicensesExhausted,
		Unknown
	}

	public enum LicenseServerEvent
	{
		ServerOK,
		IncompleteConfiguration,
		ServerIncompatible,
		StartupLicenseNotInstalled,
		ProductLicenseNotInstalled,
		OverdraftGranted,
		LicenseExpired,
		OutOfBoxGracePeriodEntered,
		SupplementalGracePeriodEntered,
		EmergencyGracePeriodEntered,
		OutOfBoxGracePeriodExpired,
		SupplementalGracePeriodExpired,
		EmergencyGracePeriodExpired,
		InitializationError,
		ReinitializationError,
		ShutdownError,

		LicenseAvailabilityCheckError,
		NotificationProfileReadError,
		NoLicenseAvailable,
		CheckoutFailed,
		CheckinFailed,
	}

	public enum LicenseServerState
	{
		IncompleteConfiguration,
		NotConnected,
		Ok,
		StartupLicenseNotInstalled,
		Incompatible,
		Failed,
	}

	public enum MachinePowerState
	{
		Off,
		TurningOn,
		On,
		TurningOff,
		Suspending,
		Suspended,
		Resuming,
		Unmanaged,
		Unknown,
		NotSupported,
		Unavailable
	}

	public enum MachineRegistrationState
	{
		Unregistered,
		Initializing,
		Registered,
		AgentError
	}

	public enum MachineSummaryState
	{
		Off,
		Unregistered,
		Available,
		Disconnected,
		InUse,
		Preparing
	}

	public enum PluginSynchronousMessageSuccessStatus
	{
		Ok,
		Fail,
        InvalidCommand
	}

	public enum PowerAction
	{
		Restart,
		ForcedRestart,
		Shutdown,
		ForcedShutdown,
		Suspend,
		Resume,
		Start
	}

	public enum PowerCapability
	{
		PowerOff,
		TurnOff,
		PowerOn,
		TurnOn,
		Reset,
		Restart,
		Shutdown,
		SuspendResume,
		Suspend,
		Resume
	}


	public enum ServiceStatus
	{
		DBVersionChangeInProgress,
		DBNewerVersionThanService,
		DBOlderVersionThanService,
		Failed,
		InvalidDBConfigured,
		Ok,
		PendingFailure,
		DBRejectedConnection,
		Stopped,
		DBUnconfigured,
		Unknown,
		DBMissingOptionalFeature,
		DBNotFound,
		DBMissingMandatoryFeature
	}

	public enum SessionState
	{
		PreparingSession,
		Reconnecting,
		Active,
		Disconnected,
		Connected,
		NonBrokeredSession,
		Unknown,
		Other,
		Terminated,
		Pending,
		Reset,
		Failed
	}

	public enum SessionSupport
	{
		SingleSession,
		MultiSession,
		Unknown
	}

	public enum SessionType
	{
		Desktop,
		Application
	}

	public enum UserConnectionState
	{
		Unknown,
		NotConnected,
		LoggingOn,
		Disconnected,
		LoggingOff,
		Connected
	}

	public enum VdaFunctionalLevel
	{
		Level5,
		Level7,
		Level7_6
	}


	public enum WindowsConnectionSetting
	{
		LogonEnabled,
		Draining,
		DrainingUntilRestart,
		LogonDisabled
	}

}
