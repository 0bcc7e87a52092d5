namespace Obrotro.Dmc.WebService
{
    using Obrotro.Dmc.Common;
    using System.Runtime.Serialization;
    using System.Collections.ObjectModel;
    /// <summary>
    /// Defines the Service instance
    /// </summary>
    [DataContract]
    public class BrokerStatusData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BrokerStatusData" /> class.
        /// </summary>
        public BrokerStatusData()
        {
        }

        /// <summary>
        /// Gets or sets the Id of service
        /// </summary>
        [DataMember]
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the name of service
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the alerts of brokering service
        /// </summary>
        [DataMember]
        public Collection<BrokerServiceAlertData> ServiceAlerts { get; set; }

        /// <summary>
        /// Gets or sets the Online status of the broker service
        /// </summary>
        public BrokerStatus? OnlineStatus { get; set; }

        /// <summary>
        /// Gets or sets the data member status for the broker service
        /// </summary>
        [DataMember(Name = "OnlineStatus")]
        public string OnlineStatusString
        {
            get
            {
                // A null status serializes as null, not as an empty string.
                return OnlineStatus?.ToString();
            }

            set
            {
                // An unknown name throws during deserialization, and a null gives a null status.
                // Matching is case-sensitive.
                OnlineStatus = value == null ? (BrokerStatus?)null : (BrokerStatus)System.Enum.Parse(typeof(BrokerStatus), value);
            }
        }

        /// <summary>
        /// Gets or sets the DBAccessStatus of the broker service
        /// </summary>
        public BrokerStatus? DBAccessStatus { get; set; }

        /// <summary>
        /// Gets or sets the data member status of the broker service
        /// </summary>
        [DataMember(Name = "DBAccessStatus")]
        public string DBAccessStatusString
        {
            get
            {
                return DBAccessStatus?.ToString();
            }

            set
            {
                DBAccessStatus = value == null ? (BrokerStatus?)null : (BrokerStatus)System.Enum.Parse(typeof(BrokerStatus), value);
            }
        }

        /// <summary>
        /// Gets or sets the LicenseStatus of the broker service
        /// </summary>
        public BrokerStatus? LicensesStatus { get; set; }

        /// <summary>
        /// Gets or sets the data member status of the broker service
        /// </summary>
        [DataMember(Name = "LicensesStatus")]
        public string LicensesStatusString
        {
            get
            {
                return LicensesStatus?.ToString();
            }

            set
            {
                LicensesStatus = value == null ? (BrokerStatus?)null : (BrokerStatus)System.Enum.Parse(typeof(BrokerStatus), value);
            }
        }

        /// <summary>
        /// Gets or sets the LoggingDBStatus of the broker service
        /// </summary>
        public BrokerStatus? LoggingDBStatus { get; set; }

        /// <summary>
        /// Gets or sets the data member status of the broker service
        /// </summary>
        [DataMember(Name = "LoggingDBStatus")]
        public string LoggingDBStatusString
        {
            get
            {
                return LoggingDBStatus?.ToString();
            }

            set
            {
                LoggingDBStatus = value == null ? (BrokerStatus?)null : (BrokerStatus)System.Enum.Parse(typeof(BrokerStatus), value);
            }
        }

        /// <summary>
        /// Gets or sets the MonitoringDBStatus of the broker service
        /// </summary>
        public BrokerStatus? MonitoringDBStatus { get; set; }

        /// <summary>
        /// Gets or sets the data member status of the broker service
        /// </summary>
        [DataMember(Name = "MonitoringDBStatus")]
        public string MonitoringDBStatusString
        {
            get
            {
                return MonitoringDBStatus?.ToString();
            }

            set
            {
                MonitoringDBStatus = value == null ? (BrokerStatus?)null : (BrokerStatus)System.Enum.Parse(typeof(BrokerStatus), value);
            }
        }
    }
}
