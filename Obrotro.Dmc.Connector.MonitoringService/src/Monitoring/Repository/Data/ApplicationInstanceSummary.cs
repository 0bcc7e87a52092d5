using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository.Data
{
    /// <summary>
    /// Entity type ApplicationInstanceSummary of the monitoring service model (Obrotro.Monitor.Repository.ApplicationInstanceSummary).
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    [EntitySetAttribute("ApplicationActivitySummaries")]
    public class ApplicationInstanceSummary : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private long _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _SummaryDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _ApplicationId;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _DesktopGroupId;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _PeakConcurrentInstanceCount;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private double _TotalUsageDuration;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _TotalLaunchesCount;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _StartingInstanceCount;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _Granularity;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _CreatedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _ModifiedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private Application _Application;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DesktopGroup _DesktopGroup;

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
        /// Property SummaryDate.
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
        /// Property DesktopGroupId.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.Guid DesktopGroupId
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
        /// Property PeakConcurrentInstanceCount.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int PeakConcurrentInstanceCount
        {
            get
            {
                return this._PeakConcurrentInstanceCount;
            }
            set
            {
                this._PeakConcurrentInstanceCount = value;
                this.OnPropertyChanged("PeakConcurrentInstanceCount");
            }
        }

        /// <summary>
        /// Property TotalUsageDuration.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public double TotalUsageDuration
        {
            get
            {
                return this._TotalUsageDuration;
            }
            set
            {
                this._TotalUsageDuration = value;
                this.OnPropertyChanged("TotalUsageDuration");
            }
        }

        /// <summary>
        /// Property TotalLaunchesCount.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int TotalLaunchesCount
        {
            get
            {
                return this._TotalLaunchesCount;
            }
            set
            {
                this._TotalLaunchesCount = value;
                this.OnPropertyChanged("TotalLaunchesCount");
            }
        }

        /// <summary>
        /// Property StartingInstanceCount.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int StartingInstanceCount
        {
            get
            {
                return this._StartingInstanceCount;
            }
            set
            {
                this._StartingInstanceCount = value;
                this.OnPropertyChanged("StartingInstanceCount");
            }
        }

        /// <summary>
        /// Property Granularity.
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
        /// Navigation Application.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public Application Application
        {
            get
            {
                return this._Application;
            }
            set
            {
                this._Application = value;
                this.OnPropertyChanged("Application");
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
