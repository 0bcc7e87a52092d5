namespace Obrotro.WmiProxyPlugin
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// One instance returned by a select: property name to value.
    /// </summary>
    [DataContract]
    public class WmiProxySelectReply
    {
        /// <summary>
        /// Gets or sets the properties of the instance.
        /// </summary>
        [DataMember]
        public Dictionary<string, object> Result { get; set; }
    }
}
