using System;
using System.ComponentModel;
using System.Data.Services;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository.Data
{
    /// <summary>
    /// There are no comments for Obrotro.Monitoring.Repository.Data.LoadIndexSummary in the schema.
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    [EntitySetAttribute("LoadIndexSummaries")]
    public class LoadIndexSummary : INotifyPropertyChanged
    {
        #region Primitive Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int64 _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _SummaryDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _MachineId;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int32 _SumCount;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int32 _SumLoadIndex;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int32 _SumCpu;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int32 _SumNetwork;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int32 _SumDisk;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int32 _SumMemory;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int32 _SumSessionCount;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int32 _Granularity;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _CreatedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _ModifiedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private Machine _Machine;

        /// <summary>
        /// Create a new LoadIndexSummary object.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public static LoadIndexSummary CreateLoadIndexSummary(long ID, global::System.DateTime summaryDate, global::System.Guid machineId, int sumCount, int sumLoadIndex, int sumCpu, int sumNetwork, int sumDisk, int sumMemory, int sumSessionCount, int granularity, global::System.DateTime createdDate, global::System.DateTime modifiedDate)
        {
            LoadIndexSummary loadIndexSummary = new LoadIndexSummary();
            loadIndexSummary.Id = ID;
            loadIndexSummary.SummaryDate = summaryDate;
            loadIndexSummary.MachineId = machineId;
            loadIndexSummary.SumCount = sumCount;
            loadIndexSummary.SumLoadIndex = sumLoadIndex;
            loadIndexSummary.SumCpu = sumCpu;
            loadIndexSummary.SumNetwork = sumNetwork;
            loadIndexSummary.SumDisk = sumDisk;
            loadIndexSummary.SumMemory = sumMemory;
            loadIndexSummary.SumSessionCount = sumSessionCount;
            loadIndexSummary.Granularity = granularity;
            loadIndexSummary.CreatedDate = createdDate;
            loadIndexSummary.ModifiedDate = modifiedDate;
            return loadIndexSummary;
        }

        /// <summary>
        /// There are no comments for Property Id in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public long Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
                this.OnPropertyChanged("Id");
            }
        }
        
        /// <summary>
        /// There are no comments for Property SummaryDate in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime SummaryDate
        {
            get
            {
                return this._SummaryDate;
            }
            set
            {
                this._SummaryDate = value;
                this.OnPropertyChanged("SummaryDate");
            }
        }
        
        /// <summary>
        /// There are no comments for Property MachineId in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.Guid MachineId
        {
            get
            {
                return this._MachineId;
            }
            set
            {
                this._MachineId = value;
                this.OnPropertyChanged("MachineId");
            }
        }
        
        /// <summary>
        /// There are no comments for Property SumCount in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int SumCount
        {
            get
            {
                return this._SumCount;
            }
            set
            {
                this._SumCount = value;
                this.OnPropertyChanged("SumCount");
            }
        }
        
        /// <summary>
        /// There are no comments for Property SumLoadIndex in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int SumLoadIndex
        {
            get
            {
                return this._SumLoadIndex;
            }
            set
            {
                this._SumLoadIndex = value;
                this.OnPropertyChanged("SumLoadIndex");
            }
        }
        
        /// <summary>
        /// There are no comments for Property SumCpu in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int SumCpu
        {
            get
            {
                return this._SumCpu;
            }
            set
            {
                this._SumCpu = value;
                this.OnPropertyChanged("SumCpu");
            }
        }
        
        /// <summary>
        /// There are no comments for Property SumNetwork in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int SumNetwork
        {
            get
            {
                return this._SumNetwork;
            }
            set
            {
                this._SumNetwork = value;
                this.OnPropertyChanged("SumNetwork");
            }
        }
        
        /// <summary>
        /// There are no comments for Property SumDisk in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int SumDisk
        {
            get
            {
                return this._SumDisk;
            }
            set
            {
                this._SumDisk = value;
                this.OnPropertyChanged("SumDisk");
            }
        }
        
        /// <summary>
        /// There are no comments for Property SumMemory in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int SumMemory
        {
            get
            {
                return this._SumMemory;
            }
            set
            {
                this._SumMemory = value;
                this.OnPropertyChanged("SumMemory");
            }
        }
        
        /// <summary>
        /// There are no comments for Property SumSessionCount in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int SumSessionCount
        {
            get
            {
                return this._SumSessionCount;
            }
            set
            {
                this._SumSessionCount = value;
                this.OnPropertyChanged("SumSessionCount");
            }
        }
        
        /// <summary>
        /// There are no comments for Property Granularity in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int Granularity
        {
            get
            {
                return this._Granularity;
            }
            set
            {
                this._Granularity = value;
                this.OnPropertyChanged("Granularity");
            }
        }
        
        /// <summary>
        /// There are no comments for Property CreatedDate in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return this._CreatedDate;
            }
            set
            {
                this._CreatedDate = value;
                this.OnPropertyChanged("CreatedDate");
            }
        }
        
        /// <summary>
        /// There are no comments for Property ModifiedDate in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime ModifiedDate
        {
            get
            {
                return this._ModifiedDate;
            }
            set
            {
                this._ModifiedDate = value;
                this.OnPropertyChanged("ModifiedDate");
            }
        }

        #endregion
        #region Navigation Properties
        /// <summary>
        /// There are no comments for Machine in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public Machine Machine
        {
            get
            {
                return this._Machine;
            }
            set
            {
                this._Machine = value;
                this.OnPropertyChanged("Machine");
            }
        }

        #endregion
        #region Event handling
        /// <summary>
        /// There are no comments for PropertyChanged in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
        /// <summary>
        /// There are no comments for OnPropertyChanged(String) in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        protected virtual void OnPropertyChanged(string property)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }

        #endregion
    }
}
