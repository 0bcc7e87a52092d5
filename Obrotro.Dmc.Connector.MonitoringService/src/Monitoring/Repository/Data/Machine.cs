using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository.Data
{
    /// <summary>
    /// Entity type Machine of the monitoring service model (Obrotro.Monitor.Repository.Machine).
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    [EntitySetAttribute("Machines")]
    public class Machine : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _Sid;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _Name;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _DnsName;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _LifecycleState;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _IPAddress;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _HostedMachineId;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _HostingServerName;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _HostedMachineName;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private bool? _IsAssigned;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private bool? _IsInMaintenanceMode;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private bool? _IsPendingUpdate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _AgentVersion;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _AssociatedUserFullNames;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _AssociatedUserNames;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _AssociatedUserUPNs;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _CurrentRegistrationState;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _RegistrationStateChangeDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _LastDeregisteredCode;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _LastDeregisteredDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _CurrentPowerState;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _CurrentSessionCount;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _ControllerDnsName;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _PoweredOnDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _PowerStateChangeDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _FunctionalLevel;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _FailureDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _WindowsConnectionSetting;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private bool _IsPreparing;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _FaultState;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _OSType;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private long? _CurrentLoadIndexId;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid? _CatalogId;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid? _DesktopGroupId;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid? _HypervisorId;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _Hash;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _MachineRole;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _CreatedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _ModifiedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private Catalog _Catalog;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private LoadIndex _CurrentLoadIndex;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DesktopGroup _DesktopGroup;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private Hypervisor _Hypervisor;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<LoadIndex> _LoadIndex = new DataServiceCollection<LoadIndex>(null, TrackingMode.None);

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<MachineFailureLog> _MachineFailures = new DataServiceCollection<MachineFailureLog>(null, TrackingMode.None);

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<MachineHotfixLog> _MachineHotfixLogs = new DataServiceCollection<MachineHotfixLog>(null, TrackingMode.None);

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<Session> _Sessions = new DataServiceCollection<Session>(null, TrackingMode.None);

        /// <summary>
        /// Property Id.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.Guid Id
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
        /// Property Sid.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string Sid
        {
            get
            {
                return this._Sid;
            }
            set
            {
                this._Sid = value;
                this.OnPropertyChanged("Sid");
            }
        }

        /// <summary>
        /// Property Name.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
                this.OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Property DnsName.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string DnsName
        {
            get
            {
                return this._DnsName;
            }
            set
            {
                this._DnsName = value;
                this.OnPropertyChanged("DnsName");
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
        /// Property IPAddress.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string IPAddress
        {
            get
            {
                return this._IPAddress;
            }
            set
            {
                this._IPAddress = value;
                this.OnPropertyChanged("IPAddress");
            }
        }

        /// <summary>
        /// Property HostedMachineId.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string HostedMachineId
        {
            get
            {
                return this._HostedMachineId;
            }
            set
            {
                this._HostedMachineId = value;
                this.OnPropertyChanged("HostedMachineId");
            }
        }

        /// <summary>
        /// Property HostingServerName.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string HostingServerName
        {
            get
            {
                return this._HostingServerName;
            }
            set
            {
                this._HostingServerName = value;
                this.OnPropertyChanged("HostingServerName");
            }
        }

        /// <summary>
        /// Property HostedMachineName.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string HostedMachineName
        {
            get
            {
                return this._HostedMachineName;
            }
            set
            {
                this._HostedMachineName = value;
                this.OnPropertyChanged("HostedMachineName");
            }
        }

        /// <summary>
        /// Property IsAssigned.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public bool? IsAssigned
        {
            get
            {
                return this._IsAssigned;
            }
            set
            {
                this._IsAssigned = value;
                this.OnPropertyChanged("IsAssigned");
            }
        }

        /// <summary>
        /// Property IsInMaintenanceMode.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public bool? IsInMaintenanceMode
        {
            get
            {
                return this._IsInMaintenanceMode;
            }
            set
            {
                this._IsInMaintenanceMode = value;
                this.OnPropertyChanged("IsInMaintenanceMode");
            }
        }

        /// <summary>
        /// Property IsPendingUpdate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public bool? IsPendingUpdate
        {
            get
            {
                return this._IsPendingUpdate;
            }
            set
            {
                this._IsPendingUpdate = value;
                this.OnPropertyChanged("IsPendingUpdate");
            }
        }

        /// <summary>
        /// Property AgentVersion.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string AgentVersion
        {
            get
            {
                return this._AgentVersion;
            }
            set
            {
                this._AgentVersion = value;
                this.OnPropertyChanged("AgentVersion");
            }
        }

        /// <summary>
        /// Property AssociatedUserFullNames.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string AssociatedUserFullNames
        {
            get
            {
                return this._AssociatedUserFullNames;
            }
            set
            {
                this._AssociatedUserFullNames = value;
                this.OnPropertyChanged("AssociatedUserFullNames");
            }
        }

        /// <summary>
        /// Property AssociatedUserNames.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string AssociatedUserNames
        {
            get
            {
                return this._AssociatedUserNames;
            }
            set
            {
                this._AssociatedUserNames = value;
                this.OnPropertyChanged("AssociatedUserNames");
            }
        }

        /// <summary>
        /// Property AssociatedUserUPNs.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string AssociatedUserUPNs
        {
            get
            {
                return this._AssociatedUserUPNs;
            }
            set
            {
                this._AssociatedUserUPNs = value;
                this.OnPropertyChanged("AssociatedUserUPNs");
            }
        }

        /// <summary>
        /// Property CurrentRegistrationState.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int CurrentRegistrationState
        {
            get
            {
                return this._CurrentRegistrationState;
            }
            set
            {
                this._CurrentRegistrationState = value;
                this.OnPropertyChanged("CurrentRegistrationState");
            }
        }

        /// <summary>
        /// Property RegistrationStateChangeDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? RegistrationStateChangeDate
        {
            get
            {
                return this._RegistrationStateChangeDate;
            }
            set
            {
                this._RegistrationStateChangeDate = value;
                this.OnPropertyChanged("RegistrationStateChangeDate");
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
        /// Property LastDeregisteredDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? LastDeregisteredDate
        {
            get
            {
                return this._LastDeregisteredDate;
            }
            set
            {
                this._LastDeregisteredDate = value;
                this.OnPropertyChanged("LastDeregisteredDate");
            }
        }

        /// <summary>
        /// Property CurrentPowerState.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int CurrentPowerState
        {
            get
            {
                return this._CurrentPowerState;
            }
            set
            {
                this._CurrentPowerState = value;
                this.OnPropertyChanged("CurrentPowerState");
            }
        }

        /// <summary>
        /// Property CurrentSessionCount.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int CurrentSessionCount
        {
            get
            {
                return this._CurrentSessionCount;
            }
            set
            {
                this._CurrentSessionCount = value;
                this.OnPropertyChanged("CurrentSessionCount");
            }
        }

        /// <summary>
        /// Property ControllerDnsName.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string ControllerDnsName
        {
            get
            {
                return this._ControllerDnsName;
            }
            set
            {
                this._ControllerDnsName = value;
                this.OnPropertyChanged("ControllerDnsName");
            }
        }

        /// <summary>
        /// Property PoweredOnDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? PoweredOnDate
        {
            get
            {
                return this._PoweredOnDate;
            }
            set
            {
                this._PoweredOnDate = value;
                this.OnPropertyChanged("PoweredOnDate");
            }
        }

        /// <summary>
        /// Property PowerStateChangeDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? PowerStateChangeDate
        {
            get
            {
                return this._PowerStateChangeDate;
            }
            set
            {
                this._PowerStateChangeDate = value;
                this.OnPropertyChanged("PowerStateChangeDate");
            }
        }

        /// <summary>
        /// Property FunctionalLevel.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int FunctionalLevel
        {
            get
            {
                return this._FunctionalLevel;
            }
            set
            {
                this._FunctionalLevel = value;
                this.OnPropertyChanged("FunctionalLevel");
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
        /// Property WindowsConnectionSetting.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int WindowsConnectionSetting
        {
            get
            {
                return this._WindowsConnectionSetting;
            }
            set
            {
                this._WindowsConnectionSetting = value;
                this.OnPropertyChanged("WindowsConnectionSetting");
            }
        }

        /// <summary>
        /// Property IsPreparing.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public bool IsPreparing
        {
            get
            {
                return this._IsPreparing;
            }
            set
            {
                this._IsPreparing = value;
                this.OnPropertyChanged("IsPreparing");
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
        /// Property OSType.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string OSType
        {
            get
            {
                return this._OSType;
            }
            set
            {
                this._OSType = value;
                this.OnPropertyChanged("OSType");
            }
        }

        /// <summary>
        /// Property CurrentLoadIndexId.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public long? CurrentLoadIndexId
        {
            get
            {
                return this._CurrentLoadIndexId;
            }
            set
            {
                this._CurrentLoadIndexId = value;
                this.OnPropertyChanged("CurrentLoadIndexId");
            }
        }

        /// <summary>
        /// Property CatalogId.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.Guid? CatalogId
        {
            get
            {
                return this._CatalogId;
            }
            set
            {
                this._CatalogId = value;
                this.OnPropertyChanged("CatalogId");
            }
        }

        /// <summary>
        /// Property DesktopGroupId.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.Guid? DesktopGroupId
        {
            get
            {
                return this._DesktopGroupId;
            }
            set
            {
                this._DesktopGroupId = value;
                this.OnPropertyChanged("DesktopGroupId");
            }
        }

        /// <summary>
        /// Property HypervisorId.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.Guid? HypervisorId
        {
            get
            {
                return this._HypervisorId;
            }
            set
            {
                this._HypervisorId = value;
                this.OnPropertyChanged("HypervisorId");
            }
        }

        /// <summary>
        /// Property Hash.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string Hash
        {
            get
            {
                return this._Hash;
            }
            set
            {
                this._Hash = value;
                this.OnPropertyChanged("Hash");
            }
        }

        /// <summary>
        /// Property MachineRole.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int MachineRole
        {
            get
            {
                return this._MachineRole;
            }
            set
            {
                this._MachineRole = value;
                this.OnPropertyChanged("MachineRole");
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
        /// Navigation Catalog.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public Catalog Catalog
        {
            get
            {
                return this._Catalog;
            }
            set
            {
                this._Catalog = value;
                this.OnPropertyChanged("Catalog");
            }
        }

        /// <summary>
        /// Navigation CurrentLoadIndex.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public LoadIndex CurrentLoadIndex
        {
            get
            {
                return this._CurrentLoadIndex;
            }
            set
            {
                this._CurrentLoadIndex = value;
                this.OnPropertyChanged("CurrentLoadIndex");
            }
        }

        /// <summary>
        /// Navigation DesktopGroup.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DesktopGroup DesktopGroup
        {
            get
            {
                return this._DesktopGroup;
            }
            set
            {
                this._DesktopGroup = value;
                this.OnPropertyChanged("DesktopGroup");
            }
        }

        /// <summary>
        /// Navigation Hypervisor.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public Hypervisor Hypervisor
        {
            get
            {
                return this._Hypervisor;
            }
            set
            {
                this._Hypervisor = value;
                this.OnPropertyChanged("Hypervisor");
            }
        }

        /// <summary>
        /// Navigation LoadIndex.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<LoadIndex> LoadIndex
        {
            get
            {
                return this._LoadIndex;
            }
            set
            {
                this._LoadIndex = value;
                this.OnPropertyChanged("LoadIndex");
            }
        }

        /// <summary>
        /// Navigation MachineFailures.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<MachineFailureLog> MachineFailures
        {
            get
            {
                return this._MachineFailures;
            }
            set
            {
                this._MachineFailures = value;
                this.OnPropertyChanged("MachineFailures");
            }
        }

        /// <summary>
        /// Navigation MachineHotfixLogs.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<MachineHotfixLog> MachineHotfixLogs
        {
            get
            {
                return this._MachineHotfixLogs;
            }
            set
            {
                this._MachineHotfixLogs = value;
                this.OnPropertyChanged("MachineHotfixLogs");
            }
        }

        /// <summary>
        /// Navigation Sessions.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<Session> Sessions
        {
            get
            {
                return this._Sessions;
            }
            set
            {
                this._Sessions = value;
                this.OnPropertyChanged("Sessions");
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
