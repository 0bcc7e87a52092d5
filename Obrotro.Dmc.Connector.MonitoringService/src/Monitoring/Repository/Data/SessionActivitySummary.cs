using System;
using System.ComponentModel;
using System.Data.Services;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository.Data
{
    /// <summary>
    /// There are no comments for Obrotro.Monitoring.Repository.Data.SessionActivitySummary in the schema.
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    [EntitySetAttribute("SessionActivitySummaries")]
    public class SessionActivitySummary : INotifyPropertyChanged
    {
        #region Primitive Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int64 _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _SummaryDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _DesktopGroupId;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int32 _ConnectedSessionCount;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int32 _DisconnectedSessionCount;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Double _TotalLogOnDuration;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int32 _TotalLogOnCount;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int32 _Granularity;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _CreatedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _ModifiedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DesktopGroup _DesktopGroup;

        /// <summary>
        /// Create a new SessionActivitySummary object.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public static SessionActivitySummary CreateSessionActivitySummary(long ID, global::System.DateTime summaryDate, global::System.Guid desktopGroupId, int connectedSessionCount, int disconnectedSessionCount, double totalLogOnDuration, int totalLogOnCount, int granularity, global::System.DateTime createdDate, global::System.DateTime modifiedDate)
        {
            SessionActivitySummary sessionActivitySummary = new SessionActivitySummary();
            sessionActivitySummary.Id = ID;
            sessionActivitySummary.SummaryDate = summaryDate;
            sessionActivitySummary.DesktopGroupId = desktopGroupId;
            sessionActivitySummary.ConnectedSessionCount = connectedSessionCount;
            sessionActivitySummary.DisconnectedSessionCount = disconnectedSessionCount;
            sessionActivitySummary.TotalLogOnDuration = totalLogOnDuration;
            sessionActivitySummary.TotalLogOnCount = totalLogOnCount;
            sessionActivitySummary.Granularity = granularity;
            sessionActivitySummary.CreatedDate = createdDate;
            sessionActivitySummary.ModifiedDate = modifiedDate;
            return sessionActivitySummary;
        }

        /// <summary>
        /// There are no comments for Property Id in the schema.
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
        /// There are no comments for Property SummaryDate in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime SummaryDate
        {
            get
            {
                return this._SummaryDate;
            }
            set
            {
                this._SummaryDate = value;
                this.OnPropertyChanged("SummaryDate");
            }
        }
        
        /// <summary>
        /// There are no comments for Property DesktopGroupId in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.Guid DesktopGroupId
        {
            get
            {
                return this._DesktopGroupId;
            }
            set
            {
                this._DesktopGroupId = value;
                this.OnPropertyChanged("DesktopGroupId");
            }
        }
        
        /// <summary>
        /// There are no comments for Property ConnectedSessionCount in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int ConnectedSessionCount
        {
            get
            {
                return this._ConnectedSessionCount;
            }
            set
            {
                this._ConnectedSessionCount = value;
                this.OnPropertyChanged("ConnectedSessionCount");
            }
        }
        
        /// <summary>
        /// There are no comments for Property DisconnectedSessionCount in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int DisconnectedSessionCount
        {
            get
            {
                return this._DisconnectedSessionCount;
            }
            set
            {
                this._DisconnectedSessionCount = value;
                this.OnPropertyChanged("DisconnectedSessionCount");
            }
        }
        
        /// <summary>
        /// There are no comments for Property TotalLogOnDuration in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public double TotalLogOnDuration
        {
            get
            {
                return this._TotalLogOnDuration;
            }
            set
            {
                this._TotalLogOnDuration = value;
                this.OnPropertyChanged("TotalLogOnDuration");
            }
        }
        
        /// <summary>
        /// There are no comments for Property TotalLogOnCount in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int TotalLogOnCount
        {
            get
            {
                return this._TotalLogOnCount;
            }
            set
            {
                this._TotalLogOnCount = value;
                this.OnPropertyChanged("TotalLogOnCount");
            }
        }
        
        /// <summary>
        /// There are no comments for Property Granularity in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int Granularity
        {
            get
            {
                return this._Granularity;
            }
            set
            {
                this._Granularity = value;
                this.OnPropertyChanged("Granularity");
            }
        }
        
        /// <summary>
        /// There are no comments for Property CreatedDate in the schema.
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
        /// There are no comments for Property ModifiedDate in the schema.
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

        #endregion
        #region Navigation Properties
        /// <summary>
        /// There are no comments for DesktopGroup in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DesktopGroup DesktopGroup
        {
            get
            {
                return this._DesktopGroup;
            }
            set
            {
                this._DesktopGroup = value;
                this.OnPropertyChanged("DesktopGroup");
            }
        }

        #endregion
        #region Event handling
        /// <summary>
        /// There are no comments for PropertyChanged in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
        /// <summary>
        /// There are no comments for OnPropertyChanged(String) in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        protected virtual void OnPropertyChanged(string property)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }

        #endregion
    }
}
