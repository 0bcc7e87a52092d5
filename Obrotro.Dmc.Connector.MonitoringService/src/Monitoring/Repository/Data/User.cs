using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository.Data
{
    /// <summary>
    /// Entity type User of the monitoring service model (Obrotro.Monitor.Repository.User).
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    [EntitySetAttribute("Users")]
    public class User : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private long _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _Sid;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _Upn;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _UserName;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _FullName;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _Domain;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _CreatedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _ModifiedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<Session> _Sessions = new DataServiceCollection<Session>(null, TrackingMode.None);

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
        /// Property Sid.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string Sid
        {
            get
            {
                return this._Sid;
            }
            set
            {
                this._Sid = value;
                this.OnPropertyChanged("Sid");
            }
        }

        /// <summary>
        /// Property Upn.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string Upn
        {
            get
            {
                return this._Upn;
            }
            set
            {
                this._Upn = value;
                this.OnPropertyChanged("Upn");
            }
        }

        /// <summary>
        /// Property UserName.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                this._UserName = value;
                this.OnPropertyChanged("UserName");
            }
        }

        /// <summary>
        /// Property FullName.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string FullName
        {
            get
            {
                return this._FullName;
            }
            set
            {
                this._FullName = value;
                this.OnPropertyChanged("FullName");
            }
        }

        /// <summary>
        /// Property Domain.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string Domain
        {
            get
            {
                return this._Domain;
            }
            set
            {
                this._Domain = value;
                this.OnPropertyChanged("Domain");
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
        /// Navigation Sessions.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<Session> Sessions
        {
            get
            {
                return this._Sessions;
            }
            set
            {
                this._Sessions = value;
                this.OnPropertyChanged("Sessions");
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
