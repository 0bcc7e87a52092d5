/*
 * Carries a channel's MessageData items for serialization under the name Messages; the
 * constructor's alertData argument becomes that collection as passed.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Hdx
{
    [DataContract]
    public class ChannelNotificationsData
    {
        public ChannelNotificationsData(Collection<MessageData> alertData)
        {
            Messages = alertData;
        }

        [DataMember]
        public Collection<MessageData> Messages { get; private set; }
    }
}
