namespace Obrotro.WmiProxyPlugin
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Output of a method call: "ReturnValue" and the output parameters, by name.
    /// </summary>
    [DataContract]
    public class WmiCallResultSet
    {
        /// <summary>
        /// Gets or sets the output of the method.
        /// </summary>
        [DataMember]
        public Dictionary<string, object> Result { get; set; }
    }
}
