namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Runtime.Serialization;
    using BrokerDTO = Obrotro.Dmc.Connector.Broker;

    /// <summary>
    /// Represents rds dynamic data
    /// </summary>
    [DataContract]
    public class RDSMachineDynamicData : MachineDynamicData
    {
        /// <summary>
        /// Gets or sets windows connection setting
        /// </summary>
        [DataMember(Name = "WindowsConnectionSetting")]
        public string WindowsConnectionSettingString
        {
            // Null when the setting is unknown; otherwise the enum name, as in
            // RDSMachineCompleteData.
            get { return this.WindowsConnectionSetting != null ? this.WindowsConnectionSetting.Value.ToString() : null; }
            set { this.WindowsConnectionSetting = value == null ? (BrokerDTO.WindowsConnectionSetting?)null : (BrokerDTO.WindowsConnectionSetting)Enum.Parse(typeof(BrokerDTO.WindowsConnectionSetting), value); }
        }

        /// <summary>
        /// Gets or sets windows connection setting
        /// </summary>
        public BrokerDTO.WindowsConnectionSetting? WindowsConnectionSetting { get; set; }

        /// <summary>
        /// Gets or sets load evaluator data
        /// </summary>
        [DataMember(Name = "LoadEvaluatorData")]
        public LoadEvaluatorData LoadEvaluatorData { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RDSMachineDynamicData" /> class
        /// </summary>
        public RDSMachineDynamicData()
        {
            // Starts with all loads at zero so a bare instance never sends a null
            // LoadEvaluatorData.
            this.LoadEvaluatorData = new LoadEvaluatorData();
            this.LoadEvaluatorData.TotalLoad = 0;
            this.LoadEvaluatorData.CPULoad = 0;
            this.LoadEvaluatorData.MemoryLoad = 0;
            this.LoadEvaluatorData.DiskLoad = 0;
            this.LoadEvaluatorData.SessionCountLoad = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RDSMachineDynamicData" /> class
        /// </summary>
        /// <param name="machineId">Machine id</param>
        /// <param name="siteId">Site Id</param>
        /// <param name="machine">Machine</param>
        /// <param name="connection">hypervisor connection</param>
        public RDSMachineDynamicData(string machineId, string siteId, BrokerDTO.Machine machine, BrokerDTO.HypervisorConnection connection)
            : base(machineId, siteId, machine, connection)
        {
            this.WindowsConnectionSetting = machine.WindowsConnectionSetting;

            this.LoadEvaluatorData = new LoadEvaluatorData();
            // A missing TotalLoad becomes 0, the same as for complete data.
            this.LoadEvaluatorData.TotalLoad = !machine.TotalLoad.HasValue ? 0 : machine.TotalLoad.Value;
            this.LoadEvaluatorData.CPULoad = 0;
            this.LoadEvaluatorData.MemoryLoad = 0;
            this.LoadEvaluatorData.DiskLoad = 0;
            this.LoadEvaluatorData.SessionCountLoad = 0;

            // Uses the same parser as complete data, so both views read load indexes the same way.
            RDSMachineCompleteData.GetLoadEvaluatorData(machine, this.LoadEvaluatorData);
        }
    }
}
