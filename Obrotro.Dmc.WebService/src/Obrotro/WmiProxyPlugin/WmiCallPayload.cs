namespace Obrotro.WmiProxyPlugin
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Payload of a "WmiProxy" call command: the method's input parameters and the instance the
    /// method runs on (null or empty for a static method).
    /// </summary>
    [DataContract]
    public class WmiCallPayload
    {
        /// <summary>
        /// Input parameters of the method, by name.
        /// </summary>
        [DataMember]
        public Dictionary<string, object> callData { get; set; }

        /// <summary>
        /// Gets or sets the WMI object path of the instance.
        /// </summary>
        [DataMember]
        public string InstancePath { get; set; }
    }
}
