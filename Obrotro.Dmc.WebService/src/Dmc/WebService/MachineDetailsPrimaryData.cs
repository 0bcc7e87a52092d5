/*
 * Builds the primary details for a broker machine in a site: identity, delivery group, power and
 * summary state, session type, and whether hardware and utilization data can be fetched.
 * Enum-valued properties are serialized by name through string wrapper properties whose setters
 * parse the name back and throw on unknown names. DisplayName and HotfixesDataAvailable are not
 * set by this constructor and keep their defaults unless assigned.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Obrotro.Dmc.Connector.Broker;
using ArgumentNullException = System.ArgumentNullException;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class MachineDetailsPrimaryData
    {
        public MachineDetailsPrimaryData(Machine machine, string siteId)
        {
            MachineId = machine.Sid;
            Name = machine.MachineName;
            SiteId = siteId;
            DeliveryGroupId = machine.DeliveryGroupId;
            DeliveryGroupName = machine.DeliveryGroupName;
            PowerState = machine.PowerState;
            SummaryState = machine.SummaryState;
            // Multi-session machines are reported as RDS; every other session support value gives
            // VDI.
            SessionType = machine.SessionSupport.Equals(SessionSupport.MultiSession)
                ? FMASessionType.RDS
                : FMASessionType.VDI;

            // Data can be read only while the machine is on, suspending or suspended. Any other
            // power state, such as off, makes both availability flags false.
            var isValidPowerState = machine.PowerState == MachinePowerState.On ||
                                    machine.PowerState == MachinePowerState.Suspending ||
                                    machine.PowerState == MachinePowerState.Suspending ||
                                    machine.PowerState == MachinePowerState.Suspended;
            // A functional level of zero or below passes without registration, while a higher
            // level requires the machine to be registered. Example: level 0 and unregistered
            // passes, but a positive level and unregistered fails.
            var isValidFunctionalLevel = (machine.FunctionalLevel <= 0) ||
                                         (machine.RegistrationState ==
                                          MachineRegistrationState.Registered);

            // Both flags get the same combined value, so they are always equal after this
            // constructor.
            HardwareDataAvailable = isValidPowerState && isValidFunctionalLevel;
            UtilizationDataAvailable = isValidPowerState && isValidFunctionalLevel;
        }

        /// <summary>
        /// Leaves every property at its default; strings null, flags false and enums at their zero
        /// value.
        /// </summary>
        public MachineDetailsPrimaryData()
        {
        }

        [DataMember]
        public string MachineId { get; set; }

        [DataMember]
        public string Name { get; set; }

        public FMASessionType SessionType { get; set; }

        //NOTE: Added this to solve issues with Weird pgo auto conversion between camel case and pascal case.
        [DataMember(Name = "SessionType")]
        public string SessionTypeString
        {
            get { return SessionType.ToString(); }
            set { SessionType = (FMASessionType)Enum.Parse(typeof(FMASessionType), value); }
        }

        [DataMember]
        public string SiteId { get; set; }

        [DataMember]
        public string DeliveryGroupId { get; set; }

        [DataMember]
        public string DeliveryGroupName { get; set; }

        public MachineSummaryState SummaryState { get; set; }

        //NOTE: Added this to solve issues with Weird pgo auto conversion between camel case and pascal case.
        [DataMember(Name = "SummaryState")]
        public string SummaryStateString
        {
            get { return SummaryState.ToString(); }
            set { SummaryState = (MachineSummaryState)Enum.Parse(typeof(MachineSummaryState), value); }
        }

        /// <summary>
        /// Serialized only as its name under PowerState; an unknown name makes the setter throw.
        /// </summary>
        public MachinePowerState PowerState { get; set; }

        [DataMember(Name = "PowerState")]
        public string PowerStateString
        {
            get { return PowerState.ToString(); }
            set { PowerState = (MachinePowerState)Enum.Parse(typeof(MachinePowerState), value); }
        }

        [DataMember]
        public bool HardwareDataAvailable { get; set; }

        [DataMember]
        public bool UtilizationDataAvailable { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public bool HotfixesDataAvailable { get; set; }
    }
}
