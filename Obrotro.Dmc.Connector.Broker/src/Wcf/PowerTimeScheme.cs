namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Power time scheme.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="PowerTimeScheme", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class PowerTimeScheme : IExtensibleDataObject
    {
        /// <summary>
        /// Extension data holder.
        /// </summary>
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Days of week.
        /// </summary>
        private TimeSchemeDays DaysOfWeekField;
        
        /// <summary>
        /// Uid of desktop group this scheme applies to.
        /// </summary>
        private int DesktopGroupUidField;
        
        /// <summary>
        /// Display name.
        /// </summary>
        private string DisplayNameField;
        
        /// <summary>
        /// Meta data map.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        /// <summary>
        /// Name.
        /// </summary>
        private string NameField;
        
        /// <summary>
        /// Peak hours.
        /// </summary>
        private bool[] PeakHoursField;
        
        /// <summary>
        /// Pool size.
        /// </summary>
        private int[] PoolSizeField;
        
        /// <summary>
        /// Pool using percentage.
        /// </summary>
        private System.Nullable<bool> PoolUsingPercentageField;
        
        /// <summary>
        /// Uid.
        /// </summary>
        private int UidField;
        
        /// <summary>
        /// Gets or sets extension data.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }

            set
            {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets days of week.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue=false)]
        public TimeSchemeDays DaysOfWeek
        {
            get
            {
                return this.DaysOfWeekField;
            }

            set
            {
                this.DaysOfWeekField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets desktop group Uid
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopGroupUid
        {
            get
            {
                return this.DesktopGroupUidField;
            }

            set
            {
                this.DesktopGroupUidField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets display name.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue=false)]
        public string DisplayName
        {
            get
            {
                return this.DisplayNameField;
            }

            set
            {
                this.DisplayNameField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets meta data.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap
        {
            get
            {
                return this.MetadataMapField;
            }

            set
            {
                this.MetadataMapField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets name.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue=false)]
        public string Name
        {
            get
            {
                return this.NameField;
            }

            set
            {
                this.NameField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets peak hours.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue=false)]
        public bool[] PeakHours
        {
            get
            {
                return this.PeakHoursField;
            }

            set
            {
                this.PeakHoursField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets pool size.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue=false)]
        public int[] PoolSize
        {
            get
            {
                return this.PoolSizeField;
            }

            set
            {
                this.PoolSizeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets pool using percentage.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> PoolUsingPercentage
        {
            get
            {
                return this.PoolUsingPercentageField;
            }

            set
            {
                this.PoolUsingPercentageField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets uid.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue=false)]
        public int Uid
        {
            get
            {
                return this.UidField;
            }

            set
            {
                this.UidField = value;
            }
        }
    }
}
