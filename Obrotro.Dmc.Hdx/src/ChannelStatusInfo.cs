/*
 * Holds a channel's name, id and AlertStatus, which are set only by the constructor.
 */
namespace Obrotro.Dmc.Hdx
{
    public class ChannelStatusInfo
    {
        public ChannelStatusInfo(AlertStatus status, string channelName, string channelId)
        {
            this.Status = status;
            this.ChannelName = channelName;
            this.ChannelId = channelId;
        }

        public AlertStatus Status { get; private set; }

        public string ChannelName { get; private set; }

        public string ChannelId { get; private set; }
    }
}
