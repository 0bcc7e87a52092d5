using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository
{
    /// <summary>
    /// Entity type UserApplicationUsage of the monitoring service model (Obrotro.Monitor.Repository.UserApplicationUsage).
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    public class UserApplicationUsage : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _UserName;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _TotalApplicationInstances;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _TotalApplicationLaunches;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private double _ApplicationUsageDurationInHours;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private double _AverageApplicationUsageInHours;

        /// <summary>
        /// Property Id.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime Id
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
        /// Property TotalApplicationInstances.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int TotalApplicationInstances
        {
            get
            {
                return this._TotalApplicationInstances;
            }
            set
            {
                this._TotalApplicationInstances = value;
                this.OnPropertyChanged("TotalApplicationInstances");
            }
        }

        /// <summary>
        /// Property TotalApplicationLaunches.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int TotalApplicationLaunches
        {
            get
            {
                return this._TotalApplicationLaunches;
            }
            set
            {
                this._TotalApplicationLaunches = value;
                this.OnPropertyChanged("TotalApplicationLaunches");
            }
        }

        /// <summary>
        /// Property ApplicationUsageDurationInHours.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public double ApplicationUsageDurationInHours
        {
            get
            {
                return this._ApplicationUsageDurationInHours;
            }
            set
            {
                this._ApplicationUsageDurationInHours = value;
                this.OnPropertyChanged("ApplicationUsageDurationInHours");
            }
        }

        /// <summary>
        /// Property AverageApplicationUsageInHours.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public double AverageApplicationUsageInHours
        {
            get
            {
                return this._AverageApplicationUsageInHours;
            }
            set
            {
                this._AverageApplicationUsageInHours = value;
                this.OnPropertyChanged("AverageApplicationUsageInHours");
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
