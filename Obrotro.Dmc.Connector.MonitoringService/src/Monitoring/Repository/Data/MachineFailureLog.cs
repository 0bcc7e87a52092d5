using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository.Data
{
    /// <summary>
    /// Entity type MachineFailureLog of the monitoring service model (Obrotro.Monitor.Repository.MachineFailureLog).
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    [EntitySetAttribute("MachineFailureLogs")]
    public class MachineFailureLog : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private long _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _MachineId;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _FailureStartDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _FailureEndDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _FaultState;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _LastDeregisteredCode;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _CreatedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _ModifiedDate;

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
        /// Property FailureStartDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime FailureStartDate
        {
            get
            {
                return this._FailureStartDate;
            }
            set
            {
                this._FailureStartDate = value;
                this.OnPropertyChanged("FailureStartDate");
            }
        }

        /// <summary>
        /// Property FailureEndDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? FailureEndDate
        {
            get
            {
                return this._FailureEndDate;
            }
            set
            {
                this._FailureEndDate = value;
                this.OnPropertyChanged("FailureEndDate");
            }
        }

        /// <summary>
        /// Property FaultState.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int FaultState
        {
            get
            {
                return this._FaultState;
            }
            set
            {
                this._FaultState = value;
                this.OnPropertyChanged("FaultState");
            }
        }

        /// <summary>
        /// Property LastDeregisteredCode.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int LastDeregisteredCode
        {
            get
            {
                return this._LastDeregisteredCode;
            }
            set
            {
                this._LastDeregisteredCode = value;
                this.OnPropertyChanged("LastDeregisteredCode");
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
        /// Property ModifiedDate.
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
