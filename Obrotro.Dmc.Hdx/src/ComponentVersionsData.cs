/*
 * Serializes component versions as name/value pairs; the parameterless constructor leaves
 * ComponentVersions null until a caller or deserializer sets it.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Hdx
{
	[DataContract]
	public class ComponentVersionsData
	{
		public ComponentVersionsData()
		{
		}

		public ComponentVersionsData(Collection<NameValueData> componentVersions)
		{
			ComponentVersions = componentVersions;
		}

		[DataMember]
		public Collection<NameValueData> ComponentVersions { get; set; }
	}
}
