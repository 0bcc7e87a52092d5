namespace Obrotro.WmiProxyPlugin
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Payload of a "WmiProxy" select command: the properties to read and the WQL where clause.
    /// The class and namespace come from the command name (WMIProxyConfig.xml).
    /// </summary>
    [DataContract]
    public class WmiSelectPayload
    {
        /// <summary>
        /// Gets or sets the properties to read; null reads every property.
        /// </summary>
        [DataMember]
        public List<string> Attributes { get; set; }

        /// <summary>
        /// Gets or sets the WQL where clause, without the WHERE keyword; null selects every instance.
        /// </summary>
        [DataMember]
        public string WhereClause { get; set; }
    }
}
