using System;
using System.ComponentModel;
using System.Data.Services;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository.Data
{
    /// <summary>
    /// There are no comments for Obrotro.Monitoring.Repository.Data.FailureLogSummary in the schema.
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    [EntitySetAttribute("FailureLogSummaries")]
    public class FailureLogSummary : INotifyPropertyChanged
    {
        #region Primitive Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int64 _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _SummaryDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _DesktopGroupId;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int32 _FailureCategory;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int32 _FailureCode;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int32 _FailureCount;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int32 _Granularity;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _CreatedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _ModifiedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DesktopGroup _DesktopGroup;

        /// <summary>
        /// Create a new FailureLogSummary object.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public static FailureLogSummary CreateFailureLogSummary(long ID, global::System.DateTime summaryDate, global::System.Guid desktopGroupId, int failureCategory, int failureCode, int failureCount, int granularity, global::System.DateTime createdDate, global::System.DateTime modifiedDate)
        {
            FailureLogSummary failureLogSummary = new FailureLogSummary();
            failureLogSummary.Id = ID;
            failureLogSummary.SummaryDate = summaryDate;
            failureLogSummary.DesktopGroupId = desktopGroupId;
            failureLogSummary.FailureCategory = failureCategory;
            failureLogSummary.FailureCode = failureCode;
            failureLogSummary.FailureCount = failureCount;
            failureLogSummary.Granularity = granularity;
            failureLogSummary.CreatedDate = createdDate;
            failureLogSummary.ModifiedDate = modifiedDate;
            return failureLogSummary;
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
        /// There are no comments for Property FailureCategory in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int FailureCategory
        {
            get
            {
                return this._FailureCategory;
            }
            set
            {
                this._FailureCategory = value;
                this.OnPropertyChanged("FailureCategory");
            }
        }
        
        /// <summary>
        /// There are no comments for Property FailureCode in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int FailureCode
        {
            get
            {
                return this._FailureCode;
            }
            set
            {
                this._FailureCode = value;
                this.OnPropertyChanged("FailureCode");
            }
        }
        
        /// <summary>
        /// There are no comments for Property FailureCount in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int FailureCount
        {
            get
            {
                return this._FailureCount;
            }
            set
            {
                this._FailureCount = value;
                this.OnPropertyChanged("FailureCount");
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
