using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository.Data
{
    /// <summary>
    /// Entity type ApplicationInstance of the monitoring service model (Obrotro.Monitor.Repository.ApplicationInstance).
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    [EntitySetAttribute("ApplicationInstances")]
    public class ApplicationInstance : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private long _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _ApplicationId;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _SessionKey;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _StartDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _EndDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _CreatedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _ModifiedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private Application _Application;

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
        /// Property ApplicationId.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.Guid ApplicationId
        {
            get
            {
                return this._ApplicationId;
            }
            set
            {
                this._ApplicationId = value;
                this.OnPropertyChanged("ApplicationId");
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
        /// Property StartDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime StartDate
        {
            get
            {
                return this._StartDate;
            }
            set
            {
                this._StartDate = value;
                this.OnPropertyChanged("StartDate");
            }
        }

        /// <summary>
        /// Property EndDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? EndDate
        {
            get
            {
                return this._EndDate;
            }
            set
            {
                this._EndDate = value;
                this.OnPropertyChanged("EndDate");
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
        /// Navigation Application.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public Application Application
        {
            get
            {
                return this._Application;
            }
            set
            {
                this._Application = value;
                this.OnPropertyChanged("Application");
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
