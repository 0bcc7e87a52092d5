namespace Obrotro.Dmc.Connector.Broker
{
    using System;
    using System.Collections.Generic;
    using Obrotro.Dmc.Common.Utilities;
    using BrokerWcf = Wcf;

    /// <summary>
    /// Describes a controller instance.
    /// </summary>
    public class Controller
    {
        /// <summary>
        /// Initializes a new instance of the Controller class.
        /// </summary>
        public Controller()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Controller class.
        /// </summary>
        /// <param name="brokerController">The WCF controller instance to translate.</param>
        public Controller(BrokerWcf.Controller brokerController)
        {
            // Each field is copied from the WCF record as is; only the enum-like values go through
            // the Converters lookup tables, and those yield nullable results.
            this.Sid = brokerController.SID;
            this.DnsName = brokerController.DNSName;
            this.Version = brokerController.ControllerVersion;
            this.LicenseServerState = Converters.LicenseServerStateEnum[brokerController.LicensingServerState];
            this.LicenseGraceState = Converters.LicenseGraceStateEnum[brokerController.LicensingGraceState];

            // unlicensed is in grace, but includes different reasons for getting it, so the grace period reason
            // overrides a little in those cases
            if (this.LicenseGraceState.HasValue && this.LicenseGraceState.Value != Obrotro.Dmc.Connector.Broker.LicenseGraceState.Unlicensed)
            {
                // Only the first grace reason and first remaining time are read, so the broker
                // arrays must hold at least one entry whenever the grace state is set and not
                // Unlicensed, or indexing element zero throws.
                this.LicenseGracePeriodReason = Converters.LicensingGracePeriodReasonEnum[brokerController.LicensingGracePeriodReasons[0]];
                // Stays null when the grace state is null or Unlicensed, because this block is
                // skipped.
                this.LicensingGracePeriodTimeRemaining = brokerController.LicensingGracePeriodTimesRemaining[0];
            }

            this.LastLicenseServerEvent = Converters.LicenseServerEventEnum[brokerController.LastLicensingServerEvent];
            this.LastLicenseServerEventTime = brokerController.LastLicensingServerEventTime;

            // Null means no details were sent; an empty dictionary means details arrived but none
            // had the "key:value" shape.
            this.LastLicenseServerEventDetails = null;
            if (brokerController.LastLicensingServerEventDetails != null && brokerController.LastLicensingServerEventDetails.Length > 0)
            {
                this.LastLicenseServerEventDetails = new Dictionary<string, string>();
                foreach (string pair in brokerController.LastLicensingServerEventDetails)
                {
                    // Splitting on every colon means a value that itself contains a colon gives
                    // more than two parts, so that pair is logged and dropped instead of stored.
                    string[] keyValue = pair.Split(':');
                    if (keyValue.Length == 2)
                    {
                        // Add throws on a repeated key, so two detail entries whose trimmed keys
                        // match would fail the whole constructor.
                        this.LastLicenseServerEventDetails.Add(keyValue[0].Trim(), keyValue[1].Trim());
                    }
                    else
                    {
                        Log.TraceMsg("Incompatible LastLicenseServerEventDetails ({0}) from Broker", pair);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the SID of the controller.
        /// </summary>
        public string Sid { get; private set; }

        /// <summary>
        /// Gets or sets the DNS name, if present.
        /// </summary>
        public string DnsName { get; internal set; }

        /// <summary>
        /// Gets or sets the detected controller version.
        /// </summary>
        public string Version { get; internal set; }

        /// <summary>
        /// Gets or sets the state of the licence server.
        /// </summary>
        public LicenseServerState? LicenseServerState { get; set; }

        /// <summary>
        /// Gets or sets the licence grace period state.
        /// </summary>
        public LicenseGraceState? LicenseGraceState { get; set; }

        /// <summary>
        /// Gets or sets the licence grace period reason.
        /// </summary>
        public LicensingGracePeriodReason? LicenseGracePeriodReason { get; set; }

        /// <summary>
        /// Gets or sets the grace period time remaining.
        /// </summary>
        public TimeSpan? LicensingGracePeriodTimeRemaining { get; set; }

        /// <summary>
        /// Gets or sets last licence server event.
        /// </summary>
        public LicenseServerEvent? LastLicenseServerEvent { get; set; }

        /// <summary>
        /// Gets or sets the time when the lisence server event occurred.
        /// </summary>
        public DateTime? LastLicenseServerEventTime { get; set; }

        /// <summary>
        /// Gets or sets the details of the last licence server. Key is detail, value is value.
        /// e.g. "Event reason:Registration with broker failed" is converted to 
        /// dictionary entry (key: "Event reason", value: "Registration with broker failed")
        /// </summary>
        public Dictionary<string, string> LastLicenseServerEventDetails { get; set; }
    }
}
