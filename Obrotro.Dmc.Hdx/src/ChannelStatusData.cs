/*
 * Describes a channel's status for serialization: its name/value properties, its devices, and a
 * device category chosen from the channel id. The nullable DeviceType enum is kept out of the
 * contract and travels only through DeviceTypeString, which converts it to and from its member
 * name.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Hdx
{
    [DataContract]
    public class ChannelStatusData
    {
        public ChannelStatusData()
        {
        }

        public ChannelStatusData(Collection<NameValueData> properties, Collection<DeviceStatusData> devices,
                                 string channelId)
        {
            ChannelProperties = properties;
            Devices = devices;
            // Channel ids are matched ordinally, ignoring case: "thinwiredataprovider" gives
            // Monitor, the four providers below give Generic, and any other id, including null,
            // leaves DeviceType null.
            if (string.Compare(channelId, "ThinwireDataProvider", System.StringComparison.OrdinalIgnoreCase) == 0)
            {
                DeviceType = Obrotro.Dmc.Hdx.DeviceType.Monitor;
            }
            else if (string.Compare(channelId, "SmartCardDataProvider", System.StringComparison.OrdinalIgnoreCase) == 0 
                ||
                string.Compare(channelId, "AudioDataProviderXA", System.StringComparison.OrdinalIgnoreCase) == 0 ||
                string.Compare(channelId, "AudioDataProviderXD", System.StringComparison.OrdinalIgnoreCase) == 0 ||
                string.Compare(channelId, "CDMDataProvider", System.StringComparison.OrdinalIgnoreCase) == 0)
            {
                DeviceType = Obrotro.Dmc.Hdx.DeviceType.Generic;
            }
            else
            {
                DeviceType = null;
            }
        }

        [DataMember]
        public Collection<NameValueData> ChannelProperties { get; set; }

        [DataMember]
        public Collection<DeviceStatusData> Devices { get; set; }

        public DeviceType? DeviceType { get; set; }

        /// <summary>
        /// Serialized under the name DeviceType; a null enum is written as null, and reading null
        /// clears the enum again.
        /// </summary>
        [DataMember(Name = "DeviceType")]
        public string DeviceTypeString
        {
            get
            {
                if (DeviceType == null)
                {
                    return null;
                }
                else
                {
                    return DeviceType.ToString();
                }
            }
            set
            {
                if (value == null)
                {
                    DeviceType = null;
                }
                else
                {
                    // Enum.Parse is case-sensitive here and throws for a name that is not a
                    // DeviceType member.
                    DeviceType = (DeviceType)System.Enum.Parse(typeof(DeviceType), value);
                }
            }
        }
    }
}
