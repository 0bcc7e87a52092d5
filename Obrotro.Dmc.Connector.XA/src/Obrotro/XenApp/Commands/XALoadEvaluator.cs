namespace Obrotro.XenApp.Commands {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XALoadEvaluator", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public class XALoadEvaluator : XAObject {

        private string ApplicationBrowserNameField;

        private System.Nullable<int> ApplicationUserLoadField;

        private bool ApplicationUserLoadEnabledField;

        private int[] ContextSwitchesField;

        private bool ContextSwitchesEnabledField;

        private int[] CpuUtilizationField;

        private bool CpuUtilizationEnabledField;

        private string DescriptionField;

        private int[] DiskDataIOField;

        private bool DiskDataIOEnabledField;

        private int[] DiskOperationsField;

        private bool DiskOperationsEnabledField;

        private string[] FridayScheduleField;

        private string[] IPRangesField;

        private System.Nullable<bool> IPRangesAllowedField;

        private bool IPRangesEnabledField;

        private bool IsBuiltInField;

        private string LoadEvaluatorIdField;

        private string LoadEvaluatorNameField;

        private System.Nullable<LogOnImpact> LoadThrottlingField;

        private bool LoadThrottlingEnabledField;

        private int[] MemoryUsageField;

        private bool MemoryUsageEnabledField;

        private string[] MondayScheduleField;

        private int[] PageFaultsField;

        private bool PageFaultsEnabledField;

        private int[] PageSwapsField;

        private bool PageSwapsEnabledField;

        private string[] SaturdayScheduleField;

        private bool ScheduleEnabledField;

        private System.Nullable<int> ServerUserLoadField;

        private bool ServerUserLoadEnabledField;

        private string[] SundayScheduleField;

        private string[] ThursdayScheduleField;

        private string[] TuesdayScheduleField;

        private string[] WednesdayScheduleField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplicationBrowserName {
            get {
                return this.ApplicationBrowserNameField;
            }
            set {
                this.ApplicationBrowserNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ApplicationUserLoad {
            get {
                return this.ApplicationUserLoadField;
            }
            set {
                this.ApplicationUserLoadField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplicationUserLoadEnabled {
            get {
                return this.ApplicationUserLoadEnabledField;
            }
            set {
                this.ApplicationUserLoadEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] ContextSwitches {
            get {
                return this.ContextSwitchesField;
            }
            set {
                this.ContextSwitchesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ContextSwitchesEnabled {
            get {
                return this.ContextSwitchesEnabledField;
            }
            set {
                this.ContextSwitchesEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] CpuUtilization {
            get {
                return this.CpuUtilizationField;
            }
            set {
                this.CpuUtilizationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CpuUtilizationEnabled {
            get {
                return this.CpuUtilizationEnabledField;
            }
            set {
                this.CpuUtilizationEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] DiskDataIO {
            get {
                return this.DiskDataIOField;
            }
            set {
                this.DiskDataIOField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DiskDataIOEnabled {
            get {
                return this.DiskDataIOEnabledField;
            }
            set {
                this.DiskDataIOEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] DiskOperations {
            get {
                return this.DiskOperationsField;
            }
            set {
                this.DiskOperationsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DiskOperationsEnabled {
            get {
                return this.DiskOperationsEnabledField;
            }
            set {
                this.DiskOperationsEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] FridaySchedule {
            get {
                return this.FridayScheduleField;
            }
            set {
                this.FridayScheduleField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] IPRanges {
            get {
                return this.IPRangesField;
            }
            set {
                this.IPRangesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IPRangesAllowed {
            get {
                return this.IPRangesAllowedField;
            }
            set {
                this.IPRangesAllowedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IPRangesEnabled {
            get {
                return this.IPRangesEnabledField;
            }
            set {
                this.IPRangesEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsBuiltIn {
            get {
                return this.IsBuiltInField;
            }
            set {
                this.IsBuiltInField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoadEvaluatorId {
            get {
                return this.LoadEvaluatorIdField;
            }
            set {
                this.LoadEvaluatorIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoadEvaluatorName {
            get {
                return this.LoadEvaluatorNameField;
            }
            set {
                this.LoadEvaluatorNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<LogOnImpact> LoadThrottling {
            get {
                return this.LoadThrottlingField;
            }
            set {
                this.LoadThrottlingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LoadThrottlingEnabled {
            get {
                return this.LoadThrottlingEnabledField;
            }
            set {
                this.LoadThrottlingEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] MemoryUsage {
            get {
                return this.MemoryUsageField;
            }
            set {
                this.MemoryUsageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MemoryUsageEnabled {
            get {
                return this.MemoryUsageEnabledField;
            }
            set {
                this.MemoryUsageEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] MondaySchedule {
            get {
                return this.MondayScheduleField;
            }
            set {
                this.MondayScheduleField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] PageFaults {
            get {
                return this.PageFaultsField;
            }
            set {
                this.PageFaultsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PageFaultsEnabled {
            get {
                return this.PageFaultsEnabledField;
            }
            set {
                this.PageFaultsEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] PageSwaps {
            get {
                return this.PageSwapsField;
            }
            set {
                this.PageSwapsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PageSwapsEnabled {
            get {
                return this.PageSwapsEnabledField;
            }
            set {
                this.PageSwapsEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] SaturdaySchedule {
            get {
                return this.SaturdayScheduleField;
            }
            set {
                this.SaturdayScheduleField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduleEnabled {
            get {
                return this.ScheduleEnabledField;
            }
            set {
                this.ScheduleEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ServerUserLoad {
            get {
                return this.ServerUserLoadField;
            }
            set {
                this.ServerUserLoadField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServerUserLoadEnabled {
            get {
                return this.ServerUserLoadEnabledField;
            }
            set {
                this.ServerUserLoadEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] SundaySchedule {
            get {
                return this.SundayScheduleField;
            }
            set {
                this.SundayScheduleField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ThursdaySchedule {
            get {
                return this.ThursdayScheduleField;
            }
            set {
                this.ThursdayScheduleField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] TuesdaySchedule {
            get {
                return this.TuesdayScheduleField;
            }
            set {
                this.TuesdayScheduleField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] WednesdaySchedule {
            get {
                return this.WednesdayScheduleField;
            }
            set {
                this.WednesdayScheduleField = value;
            }
        }
    }
}
