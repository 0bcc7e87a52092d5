using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository.Data
{
    /// <summary>
    /// Entity type ConnectionFailureLog of the monitoring service model (Obrotro.Monitor.Repository.ConnectionFailureLog).
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    [EntitySetAttribute("ConnectionFailureLogs")]
    public class ConnectionFailureLog : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private long _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _SessionKey;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _FailureDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _ConnectionFailureEnumValue;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _CreatedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _ModifiedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private Session _Session;

        /// <summary>
        /// Property Id.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public long Id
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
        /// Property FailureDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime FailureDate
        {
            get
            {
                return this._FailureDate;
            }
            set
            {
                this._FailureDate = value;
                this.OnPropertyChanged("FailureDate");
            }
        }

        /// <summary>
        /// Property ConnectionFailureEnumValue.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int ConnectionFailureEnumValue
        {
            get
            {
                return this._ConnectionFailureEnumValue;
            }
            set
            {
                this._ConnectionFailureEnumValue = value;
                this.OnPropertyChanged("ConnectionFailureEnumValue");
            }
        }

        /// <summary>
        /// Property CreatedDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return this._CreatedDate;
            }
            set
            {
                this._CreatedDate = value;
                this.OnPropertyChanged("CreatedDate");
            }
        }

        /// <summary>
        /// Property ModifiedDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime ModifiedDate
        {
            get
            {
                return this._ModifiedDate;
            }
            set
            {
                this._ModifiedDate = value;
                this.OnPropertyChanged("ModifiedDate");
            }
        }

        /// <summary>
        /// Navigation Session.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public Session Session
        {
            get
            {
                return this._Session;
            }
            set
            {
                this._Session = value;
                this.OnPropertyChanged("Session");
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
