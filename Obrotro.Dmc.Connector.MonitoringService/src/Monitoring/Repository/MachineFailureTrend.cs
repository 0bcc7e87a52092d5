using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository
{
    /// <summary>
    /// Entity type MachineFailureTrend of the monitoring service model (Obrotro.Monitor.Repository.MachineFailureTrend).
    /// </summary>
    [DataServiceKeyAttribute("MachineFailureType")]
    public class MachineFailureTrend : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _MachineFailureType;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _TotalFailureCount;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _TotalFailureDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<TrendItem> _FailureTrend = new DataServiceCollection<TrendItem>(null, TrackingMode.None);

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<DesktopGroupBreakdown> _DesktopGroupBreakdown = new DataServiceCollection<DesktopGroupBreakdown>(null, TrackingMode.None);

        /// <summary>
        /// Property MachineFailureType.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int MachineFailureType
        {
            get
            {
                return this._MachineFailureType;
            }
            set
            {
                this._MachineFailureType = value;
                this.OnPropertyChanged("MachineFailureType");
            }
        }

        /// <summary>
        /// Property TotalFailureCount.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int TotalFailureCount
        {
            get
            {
                return this._TotalFailureCount;
            }
            set
            {
                this._TotalFailureCount = value;
                this.OnPropertyChanged("TotalFailureCount");
            }
        }

        /// <summary>
        /// Property TotalFailureDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime TotalFailureDate
        {
            get
            {
                return this._TotalFailureDate;
            }
            set
            {
                this._TotalFailureDate = value;
                this.OnPropertyChanged("TotalFailureDate");
            }
        }

        /// <summary>
        /// Navigation FailureTrend.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<TrendItem> FailureTrend
        {
            get
            {
                return this._FailureTrend;
            }
            set
            {
                this._FailureTrend = value;
                this.OnPropertyChanged("FailureTrend");
            }
        }

        /// <summary>
        /// Navigation DesktopGroupBreakdown.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<DesktopGroupBreakdown> DesktopGroupBreakdown
        {
            get
            {
                return this._DesktopGroupBreakdown;
            }
            set
            {
                this._DesktopGroupBreakdown = value;
                this.OnPropertyChanged("DesktopGroupBreakdown");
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
