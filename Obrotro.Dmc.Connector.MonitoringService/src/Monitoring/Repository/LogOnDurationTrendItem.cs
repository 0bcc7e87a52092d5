using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository
{
    /// <summary>
    /// Entity type LogOnDurationTrendItem of the monitoring service model (Obrotro.Monitor.Repository.LogOnDurationTrendItem).
    /// </summary>
    [DataServiceKeyAttribute("Date")]
    public class LogOnDurationTrendItem : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private double? _Duration;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _Date;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<LogOnStepItem> _Breakdown = new DataServiceCollection<LogOnStepItem>(null, TrackingMode.None);

        /// <summary>
        /// Property Duration.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public double? Duration
        {
            get
            {
                return this._Duration;
            }
            set
            {
                this._Duration = value;
                this.OnPropertyChanged("Duration");
            }
        }

        /// <summary>
        /// Property Date.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime Date
        {
            get
            {
                return this._Date;
            }
            set
            {
                this._Date = value;
                this.OnPropertyChanged("Date");
            }
        }

        /// <summary>
        /// Navigation Breakdown.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<LogOnStepItem> Breakdown
        {
            get
            {
                return this._Breakdown;
            }
            set
            {
                this._Breakdown = value;
                this.OnPropertyChanged("Breakdown");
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
