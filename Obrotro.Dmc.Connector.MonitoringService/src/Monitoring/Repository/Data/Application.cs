using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository.Data
{
    /// <summary>
    /// Entity type Application of the monitoring service model (Obrotro.Monitor.Repository.Application).
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    [EntitySetAttribute("Applications")]
    public class Application : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _Name;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _PublishedName;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _ApplicationType;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private bool _Enabled;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _AdminFolder;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _LifecycleState;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _CreatedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _ModifiedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<ApplicationInstance> _ApplicationInstances = new DataServiceCollection<ApplicationInstance>(null, TrackingMode.None);

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<DesktopGroup> _DesktopGroups = new DataServiceCollection<DesktopGroup>(null, TrackingMode.None);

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
        /// Property PublishedName.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string PublishedName
        {
            get
            {
                return this._PublishedName;
            }
            set
            {
                this._PublishedName = value;
                this.OnPropertyChanged("PublishedName");
            }
        }

        /// <summary>
        /// Property ApplicationType.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int ApplicationType
        {
            get
            {
                return this._ApplicationType;
            }
            set
            {
                this._ApplicationType = value;
                this.OnPropertyChanged("ApplicationType");
            }
        }

        /// <summary>
        /// Property Enabled.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public bool Enabled
        {
            get
            {
                return this._Enabled;
            }
            set
            {
                this._Enabled = value;
                this.OnPropertyChanged("Enabled");
            }
        }

        /// <summary>
        /// Property AdminFolder.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string AdminFolder
        {
            get
            {
                return this._AdminFolder;
            }
            set
            {
                this._AdminFolder = value;
                this.OnPropertyChanged("AdminFolder");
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
        /// Navigation DesktopGroups.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<DesktopGroup> DesktopGroups
        {
            get
            {
                return this._DesktopGroups;
            }
            set
            {
                this._DesktopGroups = value;
                this.OnPropertyChanged("DesktopGroups");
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
