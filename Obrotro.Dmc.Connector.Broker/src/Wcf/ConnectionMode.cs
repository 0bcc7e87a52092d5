using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Connector.Broker.Wcf
{
	[DataContract(Name = "ConnectionMode", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	public enum ConnectionMode
	{
		[EnumMember]
		Undefined = -1,
		[EnumMember]
		Brokered,
		[EnumMember]
		Unbrokered,
		[EnumMember]
		ThirdPartyBroker,
		[EnumMember]
		ThirdPartyBrokerWithLicensing,
		[EnumMember]
		LeasedConnection,
		[EnumMember]
		VdaHighAvailabilityMode
	}
}
