/*
 * A serializable name/value string pair, used for channel, device, component-version and status
 * properties across these contracts.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Hdx
{
    [DataContract]
    public class NameValueData
    {
        public NameValueData(string name, string value)
        {
            Name = name;
            Value = value;
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }
    }

}
