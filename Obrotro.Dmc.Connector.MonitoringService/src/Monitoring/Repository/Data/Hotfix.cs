using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository.Data
{
    /// <summary>
    /// Entity type Hotfix of the monitoring service model (Obrotro.Monitor.Repository.Hotfix).
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    [EntitySetAttribute("Hotfixes")]
    public class Hotfix : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _Name;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _Article;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _ArticleName;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _FileName;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _FileFormat;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _Version;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _ComponentName;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _ComponentVersion;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _CreatedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _ModifiedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<MachineHotfixLog> _MachineHotfixLogs = new DataServiceCollection<MachineHotfixLog>(null, TrackingMode.None);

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
        /// Property Article.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string Article
        {
            get
            {
                return this._Article;
            }
            set
            {
                this._Article = value;
                this.OnPropertyChanged("Article");
            }
        }

        /// <summary>
        /// Property ArticleName.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string ArticleName
        {
            get
            {
                return this._ArticleName;
            }
            set
            {
                this._ArticleName = value;
                this.OnPropertyChanged("ArticleName");
            }
        }

        /// <summary>
        /// Property FileName.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string FileName
        {
            get
            {
                return this._FileName;
            }
            set
            {
                this._FileName = value;
                this.OnPropertyChanged("FileName");
            }
        }

        /// <summary>
        /// Property FileFormat.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string FileFormat
        {
            get
            {
                return this._FileFormat;
            }
            set
            {
                this._FileFormat = value;
                this.OnPropertyChanged("FileFormat");
            }
        }

        /// <summary>
        /// Property Version.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string Version
        {
            get
            {
                return this._Version;
            }
            set
            {
                this._Version = value;
                this.OnPropertyChanged("Version");
            }
        }

        /// <summary>
        /// Property ComponentName.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string ComponentName
        {
            get
            {
                return this._ComponentName;
            }
            set
            {
                this._ComponentName = value;
                this.OnPropertyChanged("ComponentName");
            }
        }

        /// <summary>
        /// Property ComponentVersion.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string ComponentVersion
        {
            get
            {
                return this._ComponentVersion;
            }
            set
            {
                this._ComponentVersion = value;
                this.OnPropertyChanged("ComponentVersion");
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
