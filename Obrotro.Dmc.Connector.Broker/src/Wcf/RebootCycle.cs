using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "RebootCycle", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class RebootCycle : IExtensibleDataObject
    {
        [DataMember(EmitDefaultValue = false)]
        public string CatalogName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? CatalogUid { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string DesktopGroupName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int DesktopGroupUid { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime? EndTime { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int MachinesCompleted { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int MachinesFailed { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int MachinesInProgress { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int MachinesPending { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int MachinesSkipped { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Dictionary<string, string> MetadataMap { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int RebootDuration { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime StartTime { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Wcf.RebootCycleState State { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public long Uid { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int WarningDuration { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string WarningMessage { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string WarningTitle { get; set; }

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get;
            set;
        }
    }
}
