using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Connector.Broker.Wcf
{
	[DataContract(Name = "FunctionalLevel", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	public enum FunctionalLevel
	{
		[EnumMember]
		L5,
		[EnumMember]
		L7,
		[EnumMember]
		L7_6,
		[EnumMember]
		LMIN = 0,
		[EnumMember]
		LMAX = 2
	}
}
