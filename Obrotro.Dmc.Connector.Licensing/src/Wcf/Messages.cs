namespace Obrotro.Dmc.Connector.Licensing.Wcf {

    /// <summary>
    /// Request of the licence server's information (no arguments).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ListServerInfo", WrapperNamespace="", IsWrapped=true)]
    public partial class ListServerInfo {
    }

    /// <summary>
    /// The licence server's information: its versions, host, caller and the capabilities (name and
    /// relative uri of each optional service) it offers.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ServerInfo", WrapperNamespace="", IsWrapped=true)]
    public partial class ServerInfo {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string version_sls;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string version_flexera;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string locale;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string host_name;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string host_ip;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public string host_ethernet;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=6)]
        public string user_name;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=7)]
        public string user_domain;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=8)]
        public string user_privileges;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=9)]
        [System.Xml.Serialization.XmlArrayItemAttribute("capability", Namespace="", IsNullable=false)]
        public TypeCapability[] capabilities;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=10)]
        public string error;
    }

    /// <summary>
    /// One optional service of the licence server: its name and its uri relative to the server.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="")]
    public partial class TypeCapability {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string name;

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string uri;
    }

    /// <summary>
    /// Request of the alerts for one product-edition-model (PEM) and burn-in (SA) date.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WSLGetAlertsRequest", WrapperNamespace="", IsWrapped=true)]
    public partial class WSLGetAlertsRequest {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string loc;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string PEM;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string SADate;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string annoyanceRequester;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public uint usageFilterThreshold;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public string metadata;
    }

    /// <summary>
    /// The alerts of the licence server: the request's values echoed, the messages and a return
    /// code ("WSL_SUCCESS" on success).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WSLGetAlertsResult", WrapperNamespace="", IsWrapped=true)]
    public partial class WSLGetAlertsResult {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string loc;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string PEM;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string SADate;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string annoyanceRequester;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string metadata;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("message", Namespace="", IsNullable=false)]
        public TypeMessage[] messages;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=6)]
        public string retCode;
    }

    /// <summary>
    /// One alert: its level ("Alert" or "Alarm"), priority, the action to take and its details.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="")]
    public partial class TypeMessage {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string level;

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string priority;

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string action;

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string details;
    }

    /// <summary>
    /// Detail of a fault the licence server returns.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="")]
    public partial class error {

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
}
