/*
 * Extends the machine hardware record with a farm id. The hardware spec and disk counters go to
 * the base constructor unchanged, and the farm id is set afterwards.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Obrotro.Dmc.WebService.Wmi;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class IMAMachineHardwareData : MachineHardwareData
    {
        public IMAMachineHardwareData()
        {
        }

        public IMAMachineHardwareData(string farmId, string machineId, HardwareSpec spec,
            double averageDiskSecondsPerTransfer, int diskQueueLength)
            : base(machineId, spec, averageDiskSecondsPerTransfer, diskQueueLength)
        {
            FarmId = farmId;
        }

        [DataMember]
        public string FarmId { get; set; }
    }
}
