/*
 * Pairs a device id with its name/value status properties for serialization;
 * ChannelStatusData.Devices holds these. Properties are set in code only through the constructor,
 * which stores the collection as given.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Hdx
{
    [DataContract]
    public class DeviceStatusData
    {
        public DeviceStatusData(string deviceId, Collection<NameValueData> properties)
        {
            DeviceId = deviceId;
            DeviceProperties = properties;
        }

        [DataMember]
        public string DeviceId { get; set; }

        [DataMember]
        public Collection<NameValueData> DeviceProperties { get; private set; }
    }

}
