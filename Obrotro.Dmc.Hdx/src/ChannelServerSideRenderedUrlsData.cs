/*
 * Holds the URLs a channel reports as rendered server side, exposed as one serialized string
 * collection; the constructor stores the given collection as passed.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Hdx
{
    [DataContract]
    public class ChannelServerSideRenderedUrlsData
    {
        public ChannelServerSideRenderedUrlsData(Collection<string> renderedUrls)
        {
            ServerSideRenderedUrls = renderedUrls;
        }

        [DataMember]
        public Collection<string> ServerSideRenderedUrls { get; private set; }
    }
}
