using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository
{
    /// <summary>
    /// Entity type ApplicationUsage of the monitoring service model (Obrotro.Monitor.Repository.ApplicationUsage).
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    public class ApplicationUsage : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _ApplicationId;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _ApplicationName;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _ApplicationFolder;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _PeakConcurrentApplicationInstances;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _TotalApplicationInstances;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _TotalApplicationLaunches;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private double _ApplicationUsageDurationInHours;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int? _DistinctUsers;

        /// <summary>
        /// Property Id.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime Id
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
        /// Property ApplicationId.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.Guid ApplicationId
        {
            get
            {
                return this._ApplicationId;
            }
            set
            {
                this._ApplicationId = value;
                this.OnPropertyChanged("ApplicationId");
            }
        }

        /// <summary>
        /// Property ApplicationName.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string ApplicationName
        {
            get
            {
                return this._ApplicationName;
            }
            set
            {
                this._ApplicationName = value;
                this.OnPropertyChanged("ApplicationName");
            }
        }

        /// <summary>
        /// Property ApplicationFolder.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string ApplicationFolder
        {
            get
            {
                return this._ApplicationFolder;
            }
            set
            {
                this._ApplicationFolder = value;
                this.OnPropertyChanged("ApplicationFolder");
            }
        }

        /// <summary>
        /// Property PeakConcurrentApplicationInstances.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int PeakConcurrentApplicationInstances
        {
            get
            {
                return this._PeakConcurrentApplicationInstances;
            }
            set
            {
                this._PeakConcurrentApplicationInstances = value;
                this.OnPropertyChanged("PeakConcurrentApplicationInstances");
            }
        }

        /// <summary>
        /// Property TotalApplicationInstances.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int TotalApplicationInstances
        {
            get
            {
                return this._TotalApplicationInstances;
            }
            set
            {
                this._TotalApplicationInstances = value;
                this.OnPropertyChanged("TotalApplicationInstances");
            }
        }

        /// <summary>
        /// Property TotalApplicationLaunches.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int TotalApplicationLaunches
        {
            get
            {
                return this._TotalApplicationLaunches;
            }
            set
            {
                this._TotalApplicationLaunches = value;
                this.OnPropertyChanged("TotalApplicationLaunches");
            }
        }

        /// <summary>
        /// Property ApplicationUsageDurationInHours.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public double ApplicationUsageDurationInHours
        {
            get
            {
                return this._ApplicationUsageDurationInHours;
            }
            set
            {
                this._ApplicationUsageDurationInHours = value;
                this.OnPropertyChanged("ApplicationUsageDurationInHours");
            }
        }

        /// <summary>
        /// Property DistinctUsers.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int? DistinctUsers
        {
            get
            {
                return this._DistinctUsers;
            }
            set
            {
                this._DistinctUsers = value;
                this.OnPropertyChanged("DistinctUsers");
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
