using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository
{
    /// <summary>
    /// Entity type LoadIndexTrendItem of the monitoring service model (Obrotro.Monitor.Repository.LoadIndexTrendItem).
    /// </summary>
    [DataServiceKeyAttribute("Date")]
    public class LoadIndexTrendItem : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Collections.ObjectModel.Collection<KeyValuePair> _Breakdown = new global::System.Collections.ObjectModel.Collection<KeyValuePair>();

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int? _EffectiveLoadIndex;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.DateTime _Date;

        /// <summary>
        /// Property Breakdown.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.Collections.ObjectModel.Collection<KeyValuePair> Breakdown
        {
            get
            {
                return this._Breakdown;
            }
            set
            {
                this._Breakdown = value;
                this.OnPropertyChanged("Breakdown");
            }
        }

        /// <summary>
        /// Property EffectiveLoadIndex.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int? EffectiveLoadIndex
        {
            get
            {
                return this._EffectiveLoadIndex;
            }
            set
            {
                this._EffectiveLoadIndex = value;
                this.OnPropertyChanged("EffectiveLoadIndex");
            }
        }

        /// <summary>
        /// Property Date.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.DateTime Date
        {
            get
            {
                return this._Date;
            }
            set
            {
                this._Date = value;
                this.OnPropertyChanged("Date");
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
