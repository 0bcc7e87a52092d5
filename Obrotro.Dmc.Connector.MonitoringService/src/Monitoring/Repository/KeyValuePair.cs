using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository
{
    /// <summary>
    /// Complex type KeyValuePair of the monitoring service model (Obrotro.Monitor.Repository.KeyValuePair).
    /// </summary>
    public class KeyValuePair : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _Value;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _Key;

        /// <summary>
        /// Property Value.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                this._Value = value;
                this.OnPropertyChanged("Value");
            }
        }

        /// <summary>
        /// Property Key.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int Key
        {
            get
            {
                return this._Key;
            }
            set
            {
                this._Key = value;
                this.OnPropertyChanged("Key");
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
