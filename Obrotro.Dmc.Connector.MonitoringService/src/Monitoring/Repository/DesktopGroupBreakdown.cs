using System.ComponentModel;
using System.Data.Services.Client;
using System.Data.Services.Common;
using System.CodeDom.Compiler;

namespace Obrotro.Monitoring.Repository
{
    /// <summary>
    /// Entity type DesktopGroupBreakdown of the monitoring service model (Obrotro.Monitor.Repository.DesktopGroupBreakdown).
    /// </summary>
    [DataServiceKeyAttribute("Id")]
    public class DesktopGroupBreakdown : INotifyPropertyChanged
    {
        #region Properties
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private int _Count;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private global::System.Guid _Id;

        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DesktopGroupDataTransfer _DesktopGroup;

        /// <summary>
        /// Property Count.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public int Count
        {
            get
            {
                return this._Count;
            }
            set
            {
                this._Count = value;
                this.OnPropertyChanged("Count");
            }
        }

        /// <summary>
        /// Property Id.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public global::System.Guid Id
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
        /// Navigation DesktopGroup.
        /// </summary>
        [GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DesktopGroupDataTransfer DesktopGroup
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
