using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository
{
    /// <summary>
    /// Entity type MonitoringEnumeration of the monitoring service model (Obrotro.Monitor.Repository.MonitoringEnumeration).
    /// </summary>
    [DataServiceKeyAttribute("TypeName")]
    public class MonitoringEnumeration : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _TypeName;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<MonitoringEnumItem> _Values = new DataServiceCollection<MonitoringEnumItem>(null, TrackingMode.None);

        /// <summary>
        /// Property TypeName.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string TypeName
        {
            get
            {
                return this._TypeName;
            }
            set
            {
                this._TypeName = value;
                this.OnPropertyChanged("TypeName");
            }
        }

        /// <summary>
        /// Navigation Values.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<MonitoringEnumItem> Values
        {
            get
            {
                return this._Values;
            }
            set
            {
                this._Values = value;
                this.OnPropertyChanged("Values");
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
