/*
 * Adds a farm id to the dynamic hardware record; the machine id and disk operation figures go to
 * the base constructor, then the farm id is stored.
 */
using System.Runtime.Serialization;
using Obrotro.Dmc.Vda.Command;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class IMAMachineHardwareDynamicData : MachineHardwareDynamicData
    {
        public IMAMachineHardwareDynamicData()
        {
        }

        public IMAMachineHardwareDynamicData(string farmId, string machineId, DiskOperationSpec diskSpec)
            : base(machineId, diskSpec)
        {
            FarmId = farmId;
        }

        [DataMember]
        public string FarmId { get; set; }
    }
}
