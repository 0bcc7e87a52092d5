using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository.Data
{
    /// <summary>
    /// Entity type Catalog of the monitoring service model (Obrotro.Monitor.Repository.Catalog).
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    [EntitySetAttribute("Catalogs")]
    public class Catalog : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _Name;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _LifecycleState;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _ProvisioningType;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _PersistentUserChanges;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private bool? _IsMachinePhysical;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _AllocationType;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _SessionSupport;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid? _ProvisioningSchemeId;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _CreatedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _ModifiedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<Machine> _Machines = new DataServiceCollection<Machine>(null, TrackingMode.None);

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
        /// Property ProvisioningType.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int ProvisioningType
        {
            get
            {
                return this._ProvisioningType;
            }
            set
            {
                this._ProvisioningType = value;
                this.OnPropertyChanged("ProvisioningType");
            }
        }

        /// <summary>
        /// Property PersistentUserChanges.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int PersistentUserChanges
        {
            get
            {
                return this._PersistentUserChanges;
            }
            set
            {
                this._PersistentUserChanges = value;
                this.OnPropertyChanged("PersistentUserChanges");
            }
        }

        /// <summary>
        /// Property IsMachinePhysical.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public bool? IsMachinePhysical
        {
            get
            {
                return this._IsMachinePhysical;
            }
            set
            {
                this._IsMachinePhysical = value;
                this.OnPropertyChanged("IsMachinePhysical");
            }
        }

        /// <summary>
        /// Property AllocationType.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int AllocationType
        {
            get
            {
                return this._AllocationType;
            }
            set
            {
                this._AllocationType = value;
                this.OnPropertyChanged("AllocationType");
            }
        }

        /// <summary>
        /// Property SessionSupport.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int SessionSupport
        {
            get
            {
                return this._SessionSupport;
            }
            set
            {
                this._SessionSupport = value;
                this.OnPropertyChanged("SessionSupport");
            }
        }

        /// <summary>
        /// Property ProvisioningSchemeId.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.Guid? ProvisioningSchemeId
        {
            get
            {
                return this._ProvisioningSchemeId;
            }
            set
            {
                this._ProvisioningSchemeId = value;
                this.OnPropertyChanged("ProvisioningSchemeId");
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
        /// Navigation Machines.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<Machine> Machines
        {
            get
            {
                return this._Machines;
            }
            set
            {
                this._Machines = value;
                this.OnPropertyChanged("Machines");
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
