using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository.Data
{
    /// <summary>
    /// Entity type LoadIndex of the monitoring service model (Obrotro.Monitor.Repository.LoadIndex).
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    [EntitySetAttribute("LoadIndexes")]
    public class LoadIndex : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private long _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _EffectiveLoadIndex;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int? _Cpu;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int? _Memory;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int? _Disk;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int? _Network;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int? _SessionCount;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _MachineId;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _CreatedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private Machine _Machine;

        /// <summary>
        /// Property Id.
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
        /// Property EffectiveLoadIndex.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int EffectiveLoadIndex
        {
            get
            {
                return this._EffectiveLoadIndex;
            }
            set
            {
                this._EffectiveLoadIndex = value;
                this.OnPropertyChanged("EffectiveLoadIndex");
            }
        }

        /// <summary>
        /// Property Cpu.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int? Cpu
        {
            get
            {
                return this._Cpu;
            }
            set
            {
                this._Cpu = value;
                this.OnPropertyChanged("Cpu");
            }
        }

        /// <summary>
        /// Property Memory.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int? Memory
        {
            get
            {
                return this._Memory;
            }
            set
            {
                this._Memory = value;
                this.OnPropertyChanged("Memory");
            }
        }

        /// <summary>
        /// Property Disk.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int? Disk
        {
            get
            {
                return this._Disk;
            }
            set
            {
                this._Disk = value;
                this.OnPropertyChanged("Disk");
            }
        }

        /// <summary>
        /// Property Network.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int? Network
        {
            get
            {
                return this._Network;
            }
            set
            {
                this._Network = value;
                this.OnPropertyChanged("Network");
            }
        }

        /// <summary>
        /// Property SessionCount.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int? SessionCount
        {
            get
            {
                return this._SessionCount;
            }
            set
            {
                this._SessionCount = value;
                this.OnPropertyChanged("SessionCount");
            }
        }

        /// <summary>
        /// Property MachineId.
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
        /// Property CreatedDate.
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
        /// Navigation Machine.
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
        /// Raised when a property value changes.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises <see cref="PropertyChanged"/> for the named property.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        protected virtual void OnPropertyChanged(string property)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        #endregion
    }
}
