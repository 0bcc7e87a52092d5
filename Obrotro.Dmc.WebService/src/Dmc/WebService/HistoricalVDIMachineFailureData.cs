/*
 * Adds a VDIMachineFailureType FailureType to the base machine-failure record.
 */
using System.Runtime.Serialization;
using Obrotro.Dmc.Connector.Broker;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class HistoricalVDIMachineFailureData : HistoricalMachineFailureData
    {
        public VDIMachineFailureType FailureType
        {
            get;
            set;
        }

        /// <summary>
        /// Serialized under the name FailureType next to the inherited members; Enum.Parse requires
        /// an exact VDIMachineFailureType name.
        /// </summary>
        [DataMember(Name = "FailureType")]
        public string FailureTypeString
        {
            get
            {
                return FailureType.ToString();
            }
            set
            {
                FailureType = (VDIMachineFailureType)System.Enum.Parse(typeof(VDIMachineFailureType), value);
            }
        }
    }

}
