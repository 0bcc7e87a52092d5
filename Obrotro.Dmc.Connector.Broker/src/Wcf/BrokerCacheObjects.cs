using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Connector.Broker.Wcf
{
	[Flags]
	[DataContract(Name = "BrokerCacheObjects", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	public enum BrokerCacheObjects
	{
		[EnumMember]
		None = 0x0,
		[EnumMember]
		Applications = 0x1,
		[EnumMember]
		Desktops = 0x2,
		[EnumMember]
		Icons = 0x4,
		[EnumMember]
		Workers = 0x8,
		[EnumMember]
		Leases = 0x10
	}
}
