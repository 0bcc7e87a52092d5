using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository
{
    /// <summary>
    /// Entity type GroupedTrendItem of the monitoring service model (Obrotro.Monitor.Repository.GroupedTrendItem).
    /// </summary>
    [DataServiceKeyAttribute("GroupByDate")]
    public class GroupedTrendItem : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private double? _Value;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _GroupByDate;

        /// <summary>
        /// Property Value.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public double? Value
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
        /// Property GroupByDate.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int GroupByDate
        {
            get
            {
                return this._GroupByDate;
            }
            set
            {
                this._GroupByDate = value;
                this.OnPropertyChanged("GroupByDate");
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
