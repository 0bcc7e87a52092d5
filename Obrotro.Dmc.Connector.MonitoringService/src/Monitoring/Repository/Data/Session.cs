using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository.Data
{
    /// <summary>
    /// Entity type Session of the monitoring service model (Obrotro.Monitor.Repository.Session).
    /// </summary>
    [DataServiceKeyAttribute("SessionKey")]
    [EntitySetAttribute("Sessions")]
    public class Session : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _SessionKey;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _StartDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int? _LogOnDuration;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _EndDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _ExitCode;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _FailureDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _ConnectionState;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _ConnectionStateChangeDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _LifecycleState;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private long? _CurrentConnectionId;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private long? _UserId;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid? _MachineId;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _SessionType;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private bool _IsAnonymous;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _CreatedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _ModifiedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<ApplicationInstance> _ApplicationInstances = new DataServiceCollection<ApplicationInstance>(null, TrackingMode.None);

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<Connection> _Connections = new DataServiceCollection<Connection>(null, TrackingMode.None);

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private Connection _CurrentConnection;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private ConnectionFailureCategory _Failure;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private Machine _Machine;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private User _User;

        /// <summary>
        /// Property SessionKey.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.Guid SessionKey
        {
            get
            {
                return this._SessionKey;
            }
            set
            {
                this._SessionKey = value;
                this.OnPropertyChanged("SessionKey");
            }
        }

        /// <summary>
        /// Property StartDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? StartDate
        {
            get
            {
                return this._StartDate;
            }
            set
            {
                this._StartDate = value;
                this.OnPropertyChanged("StartDate");
            }
        }

        /// <summary>
        /// Property LogOnDuration.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int? LogOnDuration
        {
            get
            {
                return this._LogOnDuration;
            }
            set
            {
                this._LogOnDuration = value;
                this.OnPropertyChanged("LogOnDuration");
            }
        }

        /// <summary>
        /// Property EndDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? EndDate
        {
            get
            {
                return this._EndDate;
            }
            set
            {
                this._EndDate = value;
                this.OnPropertyChanged("EndDate");
            }
        }

        /// <summary>
        /// Property ExitCode.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int ExitCode
        {
            get
            {
                return this._ExitCode;
            }
            set
            {
                this._ExitCode = value;
                this.OnPropertyChanged("ExitCode");
            }
        }

        /// <summary>
        /// Property FailureDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? FailureDate
        {
            get
            {
                return this._FailureDate;
            }
            set
            {
                this._FailureDate = value;
                this.OnPropertyChanged("FailureDate");
            }
        }

        /// <summary>
        /// Property ConnectionState.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int ConnectionState
        {
            get
            {
                return this._ConnectionState;
            }
            set
            {
                this._ConnectionState = value;
                this.OnPropertyChanged("ConnectionState");
            }
        }

        /// <summary>
        /// Property ConnectionStateChangeDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime ConnectionStateChangeDate
        {
            get
            {
                return this._ConnectionStateChangeDate;
            }
            set
            {
                this._ConnectionStateChangeDate = value;
                this.OnPropertyChanged("ConnectionStateChangeDate");
            }
        }

        /// <summary>
        /// Property LifecycleState.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int LifecycleState
        {
            get
            {
                return this._LifecycleState;
            }
            set
            {
                this._LifecycleState = value;
                this.OnPropertyChanged("LifecycleState");
            }
        }

        /// <summary>
        /// Property CurrentConnectionId.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public long? CurrentConnectionId
        {
            get
            {
                return this._CurrentConnectionId;
            }
            set
            {
                this._CurrentConnectionId = value;
                this.OnPropertyChanged("CurrentConnectionId");
            }
        }

        /// <summary>
        /// Property UserId.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public long? UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                this._UserId = value;
                this.OnPropertyChanged("UserId");
            }
        }

        /// <summary>
        /// Property MachineId.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.Guid? MachineId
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
        /// Property SessionType.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int SessionType
        {
            get
            {
                return this._SessionType;
            }
            set
            {
                this._SessionType = value;
                this.OnPropertyChanged("SessionType");
            }
        }

        /// <summary>
        /// Property IsAnonymous.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public bool IsAnonymous
        {
            get
            {
                return this._IsAnonymous;
            }
            set
            {
                this._IsAnonymous = value;
                this.OnPropertyChanged("IsAnonymous");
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
        /// Navigation ApplicationInstances.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<ApplicationInstance> ApplicationInstances
        {
            get
            {
                return this._ApplicationInstances;
            }
            set
            {
                this._ApplicationInstances = value;
                this.OnPropertyChanged("ApplicationInstances");
            }
        }

        /// <summary>
        /// Navigation Connections.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<Connection> Connections
        {
            get
            {
                return this._Connections;
            }
            set
            {
                this._Connections = value;
                this.OnPropertyChanged("Connections");
            }
        }

        /// <summary>
        /// Navigation CurrentConnection.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public Connection CurrentConnection
        {
            get
            {
                return this._CurrentConnection;
            }
            set
            {
                this._CurrentConnection = value;
                this.OnPropertyChanged("CurrentConnection");
            }
        }

        /// <summary>
        /// Navigation Failure.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public ConnectionFailureCategory Failure
        {
            get
            {
                return this._Failure;
            }
            set
            {
                this._Failure = value;
                this.OnPropertyChanged("Failure");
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

        /// <summary>
        /// Navigation User.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public User User
        {
            get
            {
                return this._User;
            }
            set
            {
                this._User = value;
                this.OnPropertyChanged("User");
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
