using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository
{
    /// <summary>
    /// Entity type ConnectionDetail of the monitoring service model (Obrotro.Monitor.Repository.ConnectionDetail).
    /// </summary>
    [DataServiceKeyAttribute("SessionKey")]
    public class ConnectionDetail : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _SessionKey;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _ClientIP;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _ConnectionDateTime;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private bool _Failed;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _ConnectionFailureCode;

        /// <summary>
        /// Property SessionKey.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.Guid SessionKey
        {
            get
            {
                return this._SessionKey;
            }
            set
            {
                this._SessionKey = value;
                this.OnPropertyChanged("SessionKey");
            }
        }

        /// <summary>
        /// Property ClientIP.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string ClientIP
        {
            get
            {
                return this._ClientIP;
            }
            set
            {
                this._ClientIP = value;
                this.OnPropertyChanged("ClientIP");
            }
        }

        /// <summary>
        /// Property ConnectionDateTime.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? ConnectionDateTime
        {
            get
            {
                return this._ConnectionDateTime;
            }
            set
            {
                this._ConnectionDateTime = value;
                this.OnPropertyChanged("ConnectionDateTime");
            }
        }

        /// <summary>
        /// Property Failed.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public bool Failed
        {
            get
            {
                return this._Failed;
            }
            set
            {
                this._Failed = value;
                this.OnPropertyChanged("Failed");
            }
        }

        /// <summary>
        /// Property ConnectionFailureCode.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int ConnectionFailureCode
        {
            get
            {
                return this._ConnectionFailureCode;
            }
            set
            {
                this._ConnectionFailureCode = value;
                this.OnPropertyChanged("ConnectionFailureCode");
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
