using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository
{
    /// <summary>
    /// Entity type LoadIndexTrend of the monitoring service model (Obrotro.Monitor.Repository.LoadIndexTrend).
    /// </summary>
    [DataServiceKeyAttribute("LoadIndexType")]
    public class LoadIndexTrend : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _LoadIndexType;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<TrendItem> _Trend = new DataServiceCollection<TrendItem>(null, TrackingMode.None);

        /// <summary>
        /// Property LoadIndexType.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int LoadIndexType
        {
            get
            {
                return this._LoadIndexType;
            }
            set
            {
                this._LoadIndexType = value;
                this.OnPropertyChanged("LoadIndexType");
            }
        }

        /// <summary>
        /// Navigation Trend.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<TrendItem> Trend
        {
            get
            {
                return this._Trend;
            }
            set
            {
                this._Trend = value;
                this.OnPropertyChanged("Trend");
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
