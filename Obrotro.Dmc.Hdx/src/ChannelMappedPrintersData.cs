/*
 * Carries a channel's mapped printer names as one serializable string collection; the setter is
 * private, so only the constructor assigns it in code.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Hdx
{
    [DataContract]
    public class ChannelMappedPrintersData
    {
        public ChannelMappedPrintersData(Collection<string> printers)
        {
            MappedPrinters = printers;
        }

        [DataMember]
        public Collection<string> MappedPrinters { get; private set; }
    }

}
