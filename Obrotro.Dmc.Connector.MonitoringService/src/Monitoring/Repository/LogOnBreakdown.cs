using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository
{
    /// <summary>
    /// Entity type LogOnBreakdown of the monitoring service model (Obrotro.Monitor.Repository.LogOnBreakdown).
    /// </summary>
    [DataServiceKeyAttribute("BreakdownType")]
    public class LogOnBreakdown : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _BreakdownType;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _LogOnDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<LogOnStepItem> _LogOnStepItems = new DataServiceCollection<LogOnStepItem>(null, TrackingMode.None);

        /// <summary>
        /// Property BreakdownType.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int BreakdownType
        {
            get
            {
                return this._BreakdownType;
            }
            set
            {
                this._BreakdownType = value;
                this.OnPropertyChanged("BreakdownType");
            }
        }

        /// <summary>
        /// Property LogOnDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? LogOnDate
        {
            get
            {
                return this._LogOnDate;
            }
            set
            {
                this._LogOnDate = value;
                this.OnPropertyChanged("LogOnDate");
            }
        }

        /// <summary>
        /// Navigation LogOnStepItems.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<LogOnStepItem> LogOnStepItems
        {
            get
            {
                return this._LogOnStepItems;
            }
            set
            {
                this._LogOnStepItems = value;
                this.OnPropertyChanged("LogOnStepItems");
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
