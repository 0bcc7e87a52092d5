using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Connector.Broker.Wcf
{
	[DataContract(Name = "AlertMetric", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	public enum AlertMetric
	{
		[EnumMember]
		Cpu,
		[EnumMember]
		Memory,
		[EnumMember]
		Network,
		[EnumMember]
		Disk
	}
}
