using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository.Data
{
    /// <summary>
    /// Entity type Connection of the monitoring service model (Obrotro.Monitor.Repository.Connection).
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    [EntitySetAttribute("Connections")]
    public class Connection : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private long _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _ClientName;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _ClientAddress;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _ClientVersion;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _ConnectedViaHostName;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _ConnectedViaIPAddress;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _LaunchedViaHostName;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _LaunchedViaIPAddress;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private bool _IsReconnect;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private bool? _IsSecureIca;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _Protocol;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _LogOnStartDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _LogOnEndDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private long? _BrokeringDuration;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _BrokeringDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private long? _DisconnectCode;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _DisconnectDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _VMStartStartDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _VMStartEndDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _ClientSessionValidateDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _ServerSessionValidateDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _EstablishmentDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _HdxStartDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _HdxEndDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int? _AuthenticationDuration;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _GpoStartDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _GpoEndDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _LogOnScriptsStartDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _LogOnScriptsEndDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _ProfileLoadStartDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _ProfileLoadEndDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _InteractiveStartDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime? _InteractiveEndDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _SessionKey;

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
        /// Property ClientName.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string ClientName
        {
            get
            {
                return this._ClientName;
            }
            set
            {
                this._ClientName = value;
                this.OnPropertyChanged("ClientName");
            }
        }

        /// <summary>
        /// Property ClientAddress.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string ClientAddress
        {
            get
            {
                return this._ClientAddress;
            }
            set
            {
                this._ClientAddress = value;
                this.OnPropertyChanged("ClientAddress");
            }
        }

        /// <summary>
        /// Property ClientVersion.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string ClientVersion
        {
            get
            {
                return this._ClientVersion;
            }
            set
            {
                this._ClientVersion = value;
                this.OnPropertyChanged("ClientVersion");
            }
        }

        /// <summary>
        /// Property ConnectedViaHostName.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string ConnectedViaHostName
        {
            get
            {
                return this._ConnectedViaHostName;
            }
            set
            {
                this._ConnectedViaHostName = value;
                this.OnPropertyChanged("ConnectedViaHostName");
            }
        }

        /// <summary>
        /// Property ConnectedViaIPAddress.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string ConnectedViaIPAddress
        {
            get
            {
                return this._ConnectedViaIPAddress;
            }
            set
            {
                this._ConnectedViaIPAddress = value;
                this.OnPropertyChanged("ConnectedViaIPAddress");
            }
        }

        /// <summary>
        /// Property LaunchedViaHostName.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string LaunchedViaHostName
        {
            get
            {
                return this._LaunchedViaHostName;
            }
            set
            {
                this._LaunchedViaHostName = value;
                this.OnPropertyChanged("LaunchedViaHostName");
            }
        }

        /// <summary>
        /// Property LaunchedViaIPAddress.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string LaunchedViaIPAddress
        {
            get
            {
                return this._LaunchedViaIPAddress;
            }
            set
            {
                this._LaunchedViaIPAddress = value;
                this.OnPropertyChanged("LaunchedViaIPAddress");
            }
        }

        /// <summary>
        /// Property IsReconnect.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public bool IsReconnect
        {
            get
            {
                return this._IsReconnect;
            }
            set
            {
                this._IsReconnect = value;
                this.OnPropertyChanged("IsReconnect");
            }
        }

        /// <summary>
        /// Property IsSecureIca.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public bool? IsSecureIca
        {
            get
            {
                return this._IsSecureIca;
            }
            set
            {
                this._IsSecureIca = value;
                this.OnPropertyChanged("IsSecureIca");
            }
        }

        /// <summary>
        /// Property Protocol.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string Protocol
        {
            get
            {
                return this._Protocol;
            }
            set
            {
                this._Protocol = value;
                this.OnPropertyChanged("Protocol");
            }
        }

        /// <summary>
        /// Property LogOnStartDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? LogOnStartDate
        {
            get
            {
                return this._LogOnStartDate;
            }
            set
            {
                this._LogOnStartDate = value;
                this.OnPropertyChanged("LogOnStartDate");
            }
        }

        /// <summary>
        /// Property LogOnEndDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? LogOnEndDate
        {
            get
            {
                return this._LogOnEndDate;
            }
            set
            {
                this._LogOnEndDate = value;
                this.OnPropertyChanged("LogOnEndDate");
            }
        }

        /// <summary>
        /// Property BrokeringDuration.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public long? BrokeringDuration
        {
            get
            {
                return this._BrokeringDuration;
            }
            set
            {
                this._BrokeringDuration = value;
                this.OnPropertyChanged("BrokeringDuration");
            }
        }

        /// <summary>
        /// Property BrokeringDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? BrokeringDate
        {
            get
            {
                return this._BrokeringDate;
            }
            set
            {
                this._BrokeringDate = value;
                this.OnPropertyChanged("BrokeringDate");
            }
        }

        /// <summary>
        /// Property DisconnectCode.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public long? DisconnectCode
        {
            get
            {
                return this._DisconnectCode;
            }
            set
            {
                this._DisconnectCode = value;
                this.OnPropertyChanged("DisconnectCode");
            }
        }

        /// <summary>
        /// Property DisconnectDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? DisconnectDate
        {
            get
            {
                return this._DisconnectDate;
            }
            set
            {
                this._DisconnectDate = value;
                this.OnPropertyChanged("DisconnectDate");
            }
        }

        /// <summary>
        /// Property VMStartStartDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? VMStartStartDate
        {
            get
            {
                return this._VMStartStartDate;
            }
            set
            {
                this._VMStartStartDate = value;
                this.OnPropertyChanged("VMStartStartDate");
            }
        }

        /// <summary>
        /// Property VMStartEndDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? VMStartEndDate
        {
            get
            {
                return this._VMStartEndDate;
            }
            set
            {
                this._VMStartEndDate = value;
                this.OnPropertyChanged("VMStartEndDate");
            }
        }

        /// <summary>
        /// Property ClientSessionValidateDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? ClientSessionValidateDate
        {
            get
            {
                return this._ClientSessionValidateDate;
            }
            set
            {
                this._ClientSessionValidateDate = value;
                this.OnPropertyChanged("ClientSessionValidateDate");
            }
        }

        /// <summary>
        /// Property ServerSessionValidateDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? ServerSessionValidateDate
        {
            get
            {
                return this._ServerSessionValidateDate;
            }
            set
            {
                this._ServerSessionValidateDate = value;
                this.OnPropertyChanged("ServerSessionValidateDate");
            }
        }

        /// <summary>
        /// Property EstablishmentDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? EstablishmentDate
        {
            get
            {
                return this._EstablishmentDate;
            }
            set
            {
                this._EstablishmentDate = value;
                this.OnPropertyChanged("EstablishmentDate");
            }
        }

        /// <summary>
        /// Property HdxStartDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? HdxStartDate
        {
            get
            {
                return this._HdxStartDate;
            }
            set
            {
                this._HdxStartDate = value;
                this.OnPropertyChanged("HdxStartDate");
            }
        }

        /// <summary>
        /// Property HdxEndDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? HdxEndDate
        {
            get
            {
                return this._HdxEndDate;
            }
            set
            {
                this._HdxEndDate = value;
                this.OnPropertyChanged("HdxEndDate");
            }
        }

        /// <summary>
        /// Property AuthenticationDuration.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int? AuthenticationDuration
        {
            get
            {
                return this._AuthenticationDuration;
            }
            set
            {
                this._AuthenticationDuration = value;
                this.OnPropertyChanged("AuthenticationDuration");
            }
        }

        /// <summary>
        /// Property GpoStartDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? GpoStartDate
        {
            get
            {
                return this._GpoStartDate;
            }
            set
            {
                this._GpoStartDate = value;
                this.OnPropertyChanged("GpoStartDate");
            }
        }

        /// <summary>
        /// Property GpoEndDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? GpoEndDate
        {
            get
            {
                return this._GpoEndDate;
            }
            set
            {
                this._GpoEndDate = value;
                this.OnPropertyChanged("GpoEndDate");
            }
        }

        /// <summary>
        /// Property LogOnScriptsStartDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? LogOnScriptsStartDate
        {
            get
            {
                return this._LogOnScriptsStartDate;
            }
            set
            {
                this._LogOnScriptsStartDate = value;
                this.OnPropertyChanged("LogOnScriptsStartDate");
            }
        }

        /// <summary>
        /// Property LogOnScriptsEndDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? LogOnScriptsEndDate
        {
            get
            {
                return this._LogOnScriptsEndDate;
            }
            set
            {
                this._LogOnScriptsEndDate = value;
                this.OnPropertyChanged("LogOnScriptsEndDate");
            }
        }

        /// <summary>
        /// Property ProfileLoadStartDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? ProfileLoadStartDate
        {
            get
            {
                return this._ProfileLoadStartDate;
            }
            set
            {
                this._ProfileLoadStartDate = value;
                this.OnPropertyChanged("ProfileLoadStartDate");
            }
        }

        /// <summary>
        /// Property ProfileLoadEndDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? ProfileLoadEndDate
        {
            get
            {
                return this._ProfileLoadEndDate;
            }
            set
            {
                this._ProfileLoadEndDate = value;
                this.OnPropertyChanged("ProfileLoadEndDate");
            }
        }

        /// <summary>
        /// Property InteractiveStartDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? InteractiveStartDate
        {
            get
            {
                return this._InteractiveStartDate;
            }
            set
            {
                this._InteractiveStartDate = value;
                this.OnPropertyChanged("InteractiveStartDate");
            }
        }

        /// <summary>
        /// Property InteractiveEndDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime? InteractiveEndDate
        {
            get
            {
                return this._InteractiveEndDate;
            }
            set
            {
                this._InteractiveEndDate = value;
                this.OnPropertyChanged("InteractiveEndDate");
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
