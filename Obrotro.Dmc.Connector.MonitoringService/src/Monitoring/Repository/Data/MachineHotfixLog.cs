using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository.Data
{
    /// <summary>
    /// Entity type MachineHotfixLog of the monitoring service model (Obrotro.Monitor.Repository.MachineHotfixLog).
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    [EntitySetAttribute("MachineHotfixLogs")]
    public class MachineHotfixLog : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private long _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _MachineId;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _HotfixId;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _ChangeType;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private bool _CurrentState;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _CreatedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _ModifiedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private Hotfix _Hotfix;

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
        /// Property HotfixId.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.Guid HotfixId
        {
            get
            {
                return this._HotfixId;
            }
            set
            {
                this._HotfixId = value;
                this.OnPropertyChanged("HotfixId");
            }
        }

        /// <summary>
        /// Property ChangeType.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int ChangeType
        {
            get
            {
                return this._ChangeType;
            }
            set
            {
                this._ChangeType = value;
                this.OnPropertyChanged("ChangeType");
            }
        }

        /// <summary>
        /// Property CurrentState.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public bool CurrentState
        {
            get
            {
                return this._CurrentState;
            }
            set
            {
                this._CurrentState = value;
                this.OnPropertyChanged("CurrentState");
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
        /// Navigation Hotfix.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public Hotfix Hotfix
        {
            get
            {
                return this._Hotfix;
            }
            set
            {
                this._Hotfix = value;
                this.OnPropertyChanged("Hotfix");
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
