/*
 * Names one device and its type for serialization; both are plain strings, stored as given, with
 * no validation or enum mapping.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Hdx
{
    [DataContract]
    public class DeviceData
    {
        public DeviceData(string deviceName, string deviceType)
        {
            DeviceName = deviceName;
            DeviceType = deviceType;
        }

		[DataMember]
		public string DeviceName { get; set; }
		[DataMember]
		public string DeviceType { get; set; }
    }
}
