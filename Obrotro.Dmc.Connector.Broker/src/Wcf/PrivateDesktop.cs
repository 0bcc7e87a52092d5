using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "PrivateDesktop", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class PrivateDesktop : IExtensibleDataObject
    {
        [DataMember(EmitDefaultValue = false)]
        public string AgentVersion { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string AssignedClientName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string AssignedIPAddress { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Wcf.ColorDepth? ColorDepth { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ControllerDNSName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string DNSName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int DesktopGroupUid { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string HostedMachineId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string HostedMachineName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string HostingServerName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? HypervisorConnectionUid { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string IPAddress { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? IconUid { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool InMaintenanceMode { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool IsAssigned { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Wcf.DeregistrationReason? LastDeregistrationReason { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime? LastDeregistrationTime { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime? LastHostingUpdateTime { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string MachineName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string OSType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string OSVersion { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Wcf.PowerState PowerState { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string PublishedName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Wcf.RegistrationState RegistrationState { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string SID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool? SecureIcaRequired { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Uid { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool WillShutdownAfterUse { get; set; }

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get;
            set;
        }
    }
}
