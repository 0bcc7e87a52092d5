using System.Runtime.Serialization;
using Obrotro.Dmc.Common.Utilities;

namespace Obrotro.Dmc.Hdx
{
    [DataContract]
    public class ChannelData
    {
        /// <summary>
        /// A null properties array throws here, since Length is read before anything else. More
        /// than two entries are logged as an error but still kept as they are.
        /// </summary>
        public ChannelData(string id, AlertStatus alertStatus, NameValueData[] properties)
        {
            Id = id;
            AlertStatus = alertStatus;
            if (properties.Length > 2)
            {
                Log.TraceErr("Passed in properties for ChannelData have more than 2 properties.");
            }
            StatusProperties = properties;
        }

        [DataMember]
        public string Id { get; set; }

        // JSON Serializer will break if serializing an enum directly, need to pass it as a string
        // doesn't break datacontractserializer serializing to opjson
        public AlertStatus AlertStatus { get; set; }

        // Name need to exactly match all properties/field names from other Class AlertStatus
        [DataMember(Name = "AlertStatus")]
        public string AlertStatusString
        {
            get
            {
                return AlertStatus.ToString();
            }
            set
            {
                // Enum.Parse throws on a name that is not an AlertStatus member, so a bad payload
                // fails deserialization rather than defaulting.
                AlertStatus = (AlertStatus)System.Enum.Parse(typeof(AlertStatus), value); 
            }
        }

        [DataMember]
        public NameValueData[] StatusProperties { get; set; }

    }
}
