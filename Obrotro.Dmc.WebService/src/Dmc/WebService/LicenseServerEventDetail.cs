/*
 * A serializable pair of strings, a name and a value, describing one detail of a license server
 * event.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class LicenseServerEventDetail
    {
        public LicenseServerEventDetail()
        {
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
