using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository
{
    /// <summary>
    /// Entity type LogOnStepItem of the monitoring service model (Obrotro.Monitor.Repository.LogOnStepItem).
    /// </summary>
    [DataServiceKeyAttribute("LogOnStep")]
    public class LogOnStepItem : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _LogOnStep;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private double? _Duration;

        /// <summary>
        /// Property LogOnStep.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int LogOnStep
        {
            get
            {
                return this._LogOnStep;
            }
            set
            {
                this._LogOnStep = value;
                this.OnPropertyChanged("LogOnStep");
            }
        }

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
