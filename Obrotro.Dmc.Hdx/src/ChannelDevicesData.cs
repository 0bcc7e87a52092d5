/*
 * Wraps a channel's DeviceData list in a data contract so it serializes under the name Devices,
 * set only by the constructor.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Hdx
{
    [DataContract]
    public class ChannelDevicesData
    {
        public ChannelDevicesData(Collection<DeviceData> devices)
        {
            Devices = devices;
        }

        [DataMember]
        public Collection<DeviceData> Devices { get; private set; }
    }
}
