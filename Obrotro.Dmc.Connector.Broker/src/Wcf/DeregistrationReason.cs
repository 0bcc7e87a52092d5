using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Connector.Broker.Wcf
{
	[DataContract(Name = "DeregistrationReason", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	public enum DeregistrationReason
	{
		[EnumMember]
		AgentShutdown,
		[EnumMember]
		AgentSuspended,
		[EnumMember]
		AgentRequested,
		[EnumMember]
		IncompatibleVersion = 100,
		[EnumMember]
		AgentAddressResolutionFailed,
		[EnumMember]
		AgentNotContactable,
		[EnumMember]
		AgentWrongActiveDirectoryOU,
		[EnumMember]
		EmptyRegistrationRequest,
		[EnumMember]
		MissingRegistrationCapabilities,
		[EnumMember]
		MissingAgentVersion,
		[EnumMember]
		InconsistentRegistrationCapabilities,
		[EnumMember]
		NotLicensedForFeature,
		[EnumMember]
		UnsupportedCredentialSecurityVersion,
		[EnumMember]
		InvalidRegistrationRequest,
		[EnumMember]
		SingleMultiSessionMismatch,
		[EnumMember]
		FunctionalLevelTooLowForCatalog,
		[EnumMember]
		FunctionalLevelTooLowForDesktopGroup,
		[EnumMember]
		PowerOff = 200,
		[EnumMember]
		DesktopRestart,
		[EnumMember]
		DesktopRemoved,
		[EnumMember]
		AgentRejectedSettingsUpdate,
		[EnumMember]
		SendSettingsFailure,
		[EnumMember]
		SessionAuditFailure,
		[EnumMember]
		SessionPrepareFailure,
		[EnumMember]
		ContactLost,
		[EnumMember]
		SettingsCreationFailure,
		[EnumMember]
		UnknownError = 300,
		[EnumMember]
		BrokerRegistrationLimitReached,
		[EnumMember]
		RegistrationStateMismatch
	}
}
