/*
 * Adds an RDSMachineFailureType FailureType to the base machine-failure record.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class HistoricalRDSMachineFailureData : HistoricalMachineFailureData
    {
        public RDSMachineFailureType FailureType
        {
            get;
            set;
        }

        /// <summary>
        /// Serialized under the name FailureType alongside the base class's members; the setter
        /// needs an exact member name.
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
                FailureType = (RDSMachineFailureType)System.Enum.Parse(typeof(RDSMachineFailureType), value);
            }
        }
    }

}
