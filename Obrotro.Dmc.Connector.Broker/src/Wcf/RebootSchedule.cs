using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "RebootSchedule", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class RebootSchedule : IExtensibleDataObject
    {
        [DataMember(EmitDefaultValue = false)]
        public bool Active { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Wcf.RebootScheduleDays Day { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string DesktopGroupName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int DesktopGroupUid { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool Enabled { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Wcf.RebootScheduleFrequency Frequency { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int RebootDuration { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public TimeSpan StartTime { get; set; }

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
