using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository
{
    /// <summary>
    /// Entity type SessionSummary of the monitoring service model (Obrotro.Monitor.Repository.SessionSummary).
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    public class SessionSummary : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private double _AverageSessionCount;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private double _AverageUserCount;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _PeakUserCount;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _UniqueUserCount;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private double _AverageHoursPerDay;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DesktopGroupDataTransfer _DesktopGroup;

        /// <summary>
        /// Property AverageSessionCount.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public double AverageSessionCount
        {
            get
            {
                return this._AverageSessionCount;
            }
            set
            {
                this._AverageSessionCount = value;
                this.OnPropertyChanged("AverageSessionCount");
            }
        }

        /// <summary>
        /// Property AverageUserCount.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public double AverageUserCount
        {
            get
            {
                return this._AverageUserCount;
            }
            set
            {
                this._AverageUserCount = value;
                this.OnPropertyChanged("AverageUserCount");
            }
        }

        /// <summary>
        /// Property PeakUserCount.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int PeakUserCount
        {
            get
            {
                return this._PeakUserCount;
            }
            set
            {
                this._PeakUserCount = value;
                this.OnPropertyChanged("PeakUserCount");
            }
        }

        /// <summary>
        /// Property UniqueUserCount.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int UniqueUserCount
        {
            get
            {
                return this._UniqueUserCount;
            }
            set
            {
                this._UniqueUserCount = value;
                this.OnPropertyChanged("UniqueUserCount");
            }
        }

        /// <summary>
        /// Property AverageHoursPerDay.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public double AverageHoursPerDay
        {
            get
            {
                return this._AverageHoursPerDay;
            }
            set
            {
                this._AverageHoursPerDay = value;
                this.OnPropertyChanged("AverageHoursPerDay");
            }
        }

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
        /// Navigation DesktopGroup.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DesktopGroupDataTransfer DesktopGroup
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
