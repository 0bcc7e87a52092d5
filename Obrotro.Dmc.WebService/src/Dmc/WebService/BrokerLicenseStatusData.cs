/*
 * Describes one broker's licensing state for the web service's data contract. Each enum-valued
 * property is kept off the wire and paired with a string property whose DataMember name is the
 * enum property's own name, so clients see and send enum names as text. Reading a string property
 * calls ToString on the enum. Writing it runs Enum.Parse, which needs an exact, case-sensitive
 * member name and throws ArgumentException otherwise.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using Obrotro.Dmc.Connector.Broker;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class BrokerLicenseStatusData
    {
        public BrokerLicenseStatusData()
        {
        }

        [DataMember]
        public string BrokerId
        {
            get;
            set;
        }

        [DataMember]
        public string BrokerName
        {
            get;
            set;
        }

        /// <summary>
        /// Not a DataMember; it travels through LicensesStatusString, which is serialized under the
        /// name LicensesStatus.
        /// </summary>
        public BrokerLicensesStatus LicensesStatus
        {
            get;
            set;
        }

        [DataMember(Name="LicensesStatus")]
        public string LicensesStatusString
        {
            get
            {
                return LicensesStatus.ToString();
            }
            set
            {
                LicensesStatus = (BrokerLicensesStatus)System.Enum.Parse(typeof(BrokerLicensesStatus), value);
            }
        }

        public LicenseGraceState GraceState
        {
            get;
            set;
        }

        [DataMember(Name = "GraceState")]
        public string GraceStateString
        {
            get
            {
                return GraceState.ToString();
            }
            set
            {
                GraceState = (LicenseGraceState)System.Enum.Parse(typeof(LicenseGraceState), value);
            }
        }

        /// <summary>
        /// Plain int carried unchanged; the class does not derive it from GraceState.
        /// </summary>
        [DataMember]
        public int HoursUntilGracePeriodExpires
        {
            get;
            set;
        }

        public LicenseServerState ServerState
        {
            get;
            set;
        }

        [DataMember(Name = "ServerState")]
        public string ServerStateString
        {
            get
            {
                return ServerState.ToString();
            }
            set
            {
                ServerState = (LicenseServerState)System.Enum.Parse(typeof(LicenseServerState), value);
            }
        }

        /// <summary>
        /// Nullable so that the absence of any server event can be represented; in that case
        /// LastLicenseServerEventString writes null instead of an enum name.
        /// </summary>
        public LicenseServerEvent? LastLicenseServerEvent
        {
            get;
            set;
        }

        [DataMember(Name = "LastLicenseServerEvent")]
        public string LastLicenseServerEventString
        {
            get
            {
                return LastLicenseServerEvent == null ? null : LastLicenseServerEvent.ToString();
            }
            set
            {
                LastLicenseServerEvent = (LicenseServerEvent)System.Enum.Parse(typeof(LicenseServerEvent), value);
            }
        }

        /// <summary>
        /// Serialized as a raw long; this class applies no time conversion.
        /// </summary>
        [DataMember]
        public long LastLicenseServerEventTime
        {
            get;
            set;
        }

        [DataMember]
        public Collection<LicenseServerEventDetail> LastLicenseServerEventDetails
        {
            get;
            set;
        }

        [DataMember]
        public bool LegacyBroker
        {
            get;
            set;
        }
    }
}
