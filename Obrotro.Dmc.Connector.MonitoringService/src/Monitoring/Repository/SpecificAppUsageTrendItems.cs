using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository
{
    /// <summary>
    /// Entity type SpecificAppUsageTrendItems of the monitoring service model (Obrotro.Monitor.Repository.SpecificAppUsageTrendItems).
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    public class SpecificAppUsageTrendItems : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<TrendItem> _PeakConcurrentApplicationInstances = new DataServiceCollection<TrendItem>(null, TrackingMode.None);

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<TrendItem> _PeakDistinctUsers = new DataServiceCollection<TrendItem>(null, TrackingMode.None);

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
        /// Navigation PeakConcurrentApplicationInstances.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<TrendItem> PeakConcurrentApplicationInstances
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
        /// Navigation PeakDistinctUsers.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<TrendItem> PeakDistinctUsers
        {
            get
            {
                return this._PeakDistinctUsers;
            }
            set
            {
                this._PeakDistinctUsers = value;
                this.OnPropertyChanged("PeakDistinctUsers");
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
