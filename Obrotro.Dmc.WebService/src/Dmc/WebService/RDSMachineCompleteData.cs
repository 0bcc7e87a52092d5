/*
 * Extends the complete machine data with the Windows connection setting and a set of load figures.
 * The constructor that takes a broker machine lets the base constructors fill the shared fields.
 * It then copies the connection setting and seeds LoadEvaluatorData with TotalLoad and zeros.
 * Finally it hands that object to GetLoadEvaluatorData, which parses the machine's load index
 * strings into CPU, memory, disk and session count loads. RDSMachineDynamicData reuses that same
 * static parser. The enum setting travels only through its string property, because the enum
 * property carries no DataMember.
 */
namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Runtime.Serialization;
    using BrokerDTO = Obrotro.Dmc.Connector.Broker;

    /// <summary>
    /// Represents rds complete data
    /// </summary>
    [DataContract]
    public class RDSMachineCompleteData : MachineCompleteData
    {
        /// <summary>
        /// Gets or sets windows connection setting
        /// </summary>
        /// RDS Server Connection mode related changes 
        [DataMember(Name = "WindowsConnectionSetting")]
        public string WindowsConnectionSettingString
        {
            // Yields null when no setting is held; otherwise it yields the enum member name.
            get { return this.WindowsConnectionSetting != null ? this.WindowsConnectionSetting.Value.ToString() : null; }
            // Null maps back to null. Any other string must be a member name of the enum, or
            // Enum.Parse throws.
            set { this.WindowsConnectionSetting = value == null ? (BrokerDTO.WindowsConnectionSetting?)null : (BrokerDTO.WindowsConnectionSetting)Enum.Parse(typeof(BrokerDTO.WindowsConnectionSetting), value); }
        }

        /// <summary>
        /// Gets or sets windows connection setting
        /// </summary>
        /// RDS Server Connection mode related changes 
        public BrokerDTO.WindowsConnectionSetting? WindowsConnectionSetting { get; set; }

        /// <summary>
        /// Gets or sets load evaluator data
        /// </summary>
        [DataMember(Name = "LoadEvaluatorData")]
        public LoadEvaluatorData LoadEvaluatorData { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RDSMachineCompleteData" /> class
        /// </summary>
        public RDSMachineCompleteData()
        {
            // Gives the parameterless form a non-null LoadEvaluatorData with every load at zero,
            // so readers of the loads need no null check.
            this.LoadEvaluatorData = new LoadEvaluatorData();
            this.LoadEvaluatorData.TotalLoad = 0;
            this.LoadEvaluatorData.CPULoad = 0;
            this.LoadEvaluatorData.MemoryLoad = 0;
            this.LoadEvaluatorData.DiskLoad = 0;
            this.LoadEvaluatorData.SessionCountLoad = 0;

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RDSMachineCompleteData" /> class
        /// </summary>
        /// <param name="machineId">Machine id</param>
        /// <param name="siteId">Site Id</param>
        /// <param name="machine">Machine</param>
        /// <param name="connection">hypervisor connection</param>
        /// <param name="organizationalUnit">machine OU</param>
        /// <param name="powerControlActionsAuthorized">Power control action authorization flag</param>
        /// <param name="settingMaintenanceModeAuthorized">Maintenance mode authorization flag</param>
        /// <param name="hotfixList">Hotfixes installed on machine</param>
        /// <param name="remotePC">RemotePC flag</param>
        /// <param name="isAdminCanAssignUserToMachine">AssignUsers admin privilege</param>
        /// <param name="isAdminCanUnassignUserFromMachine">UnassignUsers admin privilege</param>
        public RDSMachineCompleteData(string machineId, string siteId, BrokerDTO.Machine machine, BrokerDTO.HypervisorConnection connection, string organizationalUnit, bool powerControlActionsAuthorized, bool settingMaintenanceModeAuthorized, Collection<string> hotfixList, bool remotePC, bool isAdminCanAssignUserToMachine, bool isAdminCanUnassignUserFromMachine)
            : base(machineId, siteId, machine, connection, organizationalUnit, powerControlActionsAuthorized, settingMaintenanceModeAuthorized, hotfixList, remotePC, isAdminCanAssignUserToMachine, isAdminCanUnassignUserFromMachine)
        {
            this.WindowsConnectionSetting = machine.WindowsConnectionSetting;

            // Each load starts at zero and is overwritten only by an entry the parser accepts.
            // TotalLoad falls back to 0 when the machine reports none.
            this.LoadEvaluatorData = new LoadEvaluatorData();
            this.LoadEvaluatorData.TotalLoad = !machine.TotalLoad.HasValue ? 0 : machine.TotalLoad.Value;
            this.LoadEvaluatorData.CPULoad = 0;
            this.LoadEvaluatorData.MemoryLoad = 0;
            this.LoadEvaluatorData.DiskLoad = 0;
            this.LoadEvaluatorData.SessionCountLoad = 0;

            // Must follow the seeding above, because the parser writes into this same object;
            // seeding afterwards would reset the parsed values to zero.
            GetLoadEvaluatorData(machine, this.LoadEvaluatorData);
        }

        /// <summary>
        /// Gets load evalutor data
        /// </summary>
        /// <param name="machine">Machine object</param>
        /// <param name="loadEvaluatorData">LoadEvaluatorData object</param>
        internal static void GetLoadEvaluatorData(BrokerDTO.Machine machine, LoadEvaluatorData loadEvaluatorData)
        {
            Obrotro.Dmc.Common.Utilities.Log.TraceEntryExit("ENTRY: GetLoadEvaluatorData function called");
            // A null LoadIndexes leaves every load at its zero default.
            if (machine.LoadIndexes != null)
            {
                StringComparison stringComparison = StringComparison.OrdinalIgnoreCase;
                foreach (string loadIndex in machine.LoadIndexes)
                {
                    // Null entries and entries without a colon are logged and skipped; they never
                    // reach the parsing below.
                    if (loadIndex != null && loadIndex.Contains(":"))
                    {
                        // Splits on every colon, so "cpu:45" gives ["cpu", "45"]. Any parts after
                        // the second are ignored, so "cpu:45:x" still reads 45.
                        string[] loadIndexParts = loadIndex.Split(':');
                        try
                        {
                            // Keys match ignoring case, with or without surrounding dollar signs,
                            // so "CPU" and "$cpu$" both set CPULoad. Unknown keys are skipped
                            // silently. If a key repeats, the later entry wins.
                            if (loadIndexParts[0].Equals("cpu", stringComparison) || loadIndexParts[0].Equals("$cpu$", stringComparison))
                            {
                                // The value is parsed with the invariant culture, so the decimal
                                // separator is '.', and it is then divided by 100: "cpu:4500"
                                // gives 45 and "cpu:50" gives 0.5.
                                loadEvaluatorData.CPULoad = (Convert.ToDouble(loadIndexParts[1], CultureInfo.InvariantCulture)) / 100;
                            }
                            else if (loadIndexParts[0].Equals("memory", stringComparison) || loadIndexParts[0].Equals("$memory$", stringComparison))
                            {
                                loadEvaluatorData.MemoryLoad = (Convert.ToDouble(loadIndexParts[1], CultureInfo.InvariantCulture)) / 100;
                            }
                            else if (loadIndexParts[0].Equals("disk", stringComparison) || loadIndexParts[0].Equals("$disk$", stringComparison))
                            {
                                loadEvaluatorData.DiskLoad = (Convert.ToDouble(loadIndexParts[1], CultureInfo.InvariantCulture)) / 100;
                            }
                            else if (loadIndexParts[0].Equals("sessioncount", stringComparison) || loadIndexParts[0].Equals("$sessioncount$", stringComparison))
                            {
                                loadEvaluatorData.SessionCountLoad = (Convert.ToDouble(loadIndexParts[1], CultureInfo.InvariantCulture)) / 100;
                            }
                        }
                        catch (Exception exception)
                        {
                            // A value that fails to convert, such as "cpu:" or "cpu:abc", is
                            // logged here. That load keeps its earlier value, and the loop goes on
                            // to the next entry.
                            Obrotro.Dmc.Common.Utilities.Log.TraceMsg("String to Double conversion of {0} fails with error {1}  ", loadIndex, exception.Message);
                        }
                    }
                    else
                    {
                        Obrotro.Dmc.Common.Utilities.Log.TraceMsg("loadIndex {0} is not in proper format ", loadIndex);
                    }
                }
            }

            Obrotro.Dmc.Common.Utilities.Log.TraceEntryExit("EXIT: GetLoadEvaluatorData function returning..");
            return;
        }
    }
}
