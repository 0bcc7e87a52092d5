using System;
using System.ComponentModel;
using System.Data.Services;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository.Data
{
    /// <summary>
    /// There are no comments for Obrotro.Monitoring.Repository.Data.TaskLog in the schema.
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    [EntitySetAttribute("TaskLogs")]
    public class TaskLog : INotifyPropertyChanged
    {
        #region Primitive Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int64 _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _RunDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int32 _TaskCategory;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int32 _Task;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Int32 _Result;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.String _ErrorMessage;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _CreatedDate;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _ModifiedDate;

        /// <summary>
        /// Create a new TaskLog object.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public static TaskLog CreateTaskLog(long ID, global::System.DateTime runDate, int taskCategory, int task, int result, global::System.DateTime createdDate, global::System.DateTime modifiedDate)
        {
            TaskLog taskLog = new TaskLog();
            taskLog.Id = ID;
            taskLog.RunDate = runDate;
            taskLog.TaskCategory = taskCategory;
            taskLog.Task = task;
            taskLog.Result = result;
            taskLog.CreatedDate = createdDate;
            taskLog.ModifiedDate = modifiedDate;
            return taskLog;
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
        /// There are no comments for Property RunDate in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime RunDate
        {
            get
            {
                return this._RunDate;
            }
            set
            {
                this._RunDate = value;
                this.OnPropertyChanged("RunDate");
            }
        }
        
        /// <summary>
        /// There are no comments for Property TaskCategory in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int TaskCategory
        {
            get
            {
                return this._TaskCategory;
            }
            set
            {
                this._TaskCategory = value;
                this.OnPropertyChanged("TaskCategory");
            }
        }
        
        /// <summary>
        /// There are no comments for Property Task in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int Task
        {
            get
            {
                return this._Task;
            }
            set
            {
                this._Task = value;
                this.OnPropertyChanged("Task");
            }
        }
        
        /// <summary>
        /// There are no comments for Property Result in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int Result
        {
            get
            {
                return this._Result;
            }
            set
            {
                this._Result = value;
                this.OnPropertyChanged("Result");
            }
        }
        
        /// <summary>
        /// There are no comments for Property ErrorMessage in the schema.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string ErrorMessage
        {
            get
            {
                return this._ErrorMessage;
            }
            set
            {
                this._ErrorMessage = value;
                this.OnPropertyChanged("ErrorMessage");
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
