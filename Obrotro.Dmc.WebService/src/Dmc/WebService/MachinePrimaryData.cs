/*
 * Builds the primary record for a broker machine and its optional session, on top of the site and
 * delivery group record the base type builds. The constructor derives availability flags from
 * power state, functional level and registration. It then either fills session-based fields from
 * the session or clears them when there is none. The KnownType attributes let the serializer
 * accept the listed derived records where this type is declared, and enum properties travel by
 * name through string wrappers.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Obrotro.Dmc.Connector.Broker;

namespace Obrotro.Dmc.WebService
{
    [KnownType(typeof(RDSMachineData))]
    [KnownType(typeof(VDIMachineData))]
    [KnownType(typeof(RDSPublishedAppsSessionData))]
    [KnownType(typeof(VDIPublishedAppsSessionData))]
    [DataContract]
    public class MachinePrimaryData : FMAVirtualResourceData
    {
        public MachinePrimaryData()
        {
        }

        /// <summary>
        /// The machine is passed to the base as well as being read here.
        /// </summary>
        public MachinePrimaryData(string siteId, Session session, Machine machine, DeliveryGroup deliveryGroup)
            : base(siteId, deliveryGroup, machine)
        {
            MachineId = machine.Sid;
            Name = machine.MachineName;
            PowerState = machine.PowerState;
            // A functional level of zero or below counts as a legacy VDA, which needs no
            // registration for the checks below.
            LegacyVDA = machine.FunctionalLevel <= 0;

            // Only on, suspending or suspended machines can supply data; any other power state
            // makes every availability flag false.
            var isValidPowerState = machine.PowerState == MachinePowerState.On ||
                                    machine.PowerState == MachinePowerState.Suspending ||
                                    machine.PowerState == MachinePowerState.Suspending ||
                                    machine.PowerState == MachinePowerState.Suspended;
            var isValidFunctionalLevel = LegacyVDA || (machine.RegistrationState ==
                                                       MachineRegistrationState.Registered);

            // Policies and hardware availability share this value whether or not a session exists.
            var validHealthStateAndSession = isValidPowerState && isValidFunctionalLevel;
            PoliciesDataAvailable = validHealthStateAndSession;
            HardwareDataAvailable = validHealthStateAndSession;
            SummaryState = machine.SummaryState;

            // With a session, the session-based flags come from it; without one, the code after
            // this block clears them and sets the not-connected state.
            if (session != null)
            {
                // A session qualifies only if it is active or connected and its protocol is hdx or
                // ica, ignoring case; a null or empty protocol fails.
                Func<bool> isValidSession = () =>
                    (session.SessionState == SessionState.Active || session.SessionState == SessionState.Connected) &&
                    (!string.IsNullOrEmpty(session.Protocol) && (session.Protocol.Equals("hdx", StringComparison.OrdinalIgnoreCase) || session.Protocol.Equals("ica", StringComparison.OrdinalIgnoreCase)));

                var isValidSessionAndState = isValidSession();

                UserConnectionState = session.UserConnectionState;
                SessionId = session.SessionKey.ToString();
                VDiskResetEnabled = session.VDiskAvailable;

                // Legacy VDAs never offer task manager data, even when the machine checks pass.
                TaskManagerDataAvailable = LegacyVDA ? false : validHealthStateAndSession;
                PersonalizationDataAvailable = validHealthStateAndSession;
                // Latency needs both the machine checks and the session check. Example: a
                // registered, powered-on machine with a disconnected session gives false.
                LatencyDataAvailable = !validHealthStateAndSession ? false : isValidSessionAndState;
                // Round trip time also needs functional level Level7_6 or higher; below that it is
                // always false.
                RoundTripTimeAvailable = machine.FunctionalLevel < VdaFunctionalLevel.Level7_6
                    ? false
                    : (!validHealthStateAndSession ? false : isValidSessionAndState);
                return;
            }
            // No session: not connected, no session id, and every session-based flag false.
            UserConnectionState = Obrotro.Dmc.Connector.Broker.UserConnectionState.NotConnected;
            SessionId = null;
            TaskManagerDataAvailable = false;
            VDiskResetEnabled = false;
            PersonalizationDataAvailable = false;
            LatencyDataAvailable = false;
            RoundTripTimeAvailable = false;
        }

        [DataMember]
        public string MachineId { get; set; }

        [DataMember]
        public string Name { get; set; }

        public MachineSummaryState SummaryState { get; set; }

        //NOTE: Added this to solve issues with Weird pgo auto conversion between camel case and pascal case.
        [DataMember(Name = "SummaryState")]
        public string SummaryStateString
        {
            get { return SummaryState.ToString(); }
            set { SummaryState = (MachineSummaryState)Enum.Parse(typeof(MachineSummaryState), value); }
        }

        public Obrotro.Dmc.Connector.Broker.UserConnectionState UserConnectionState { get; set; }

        //NOTE: Added this to solve issues with Weird pgo auto conversion between camel case and pascal case.
        [DataMember(Name = "UserConnectionState")]
        public string UserConnectionStateString
        {
            get { return UserConnectionState.ToString(); }
            set { UserConnectionState = (Obrotro.Dmc.Connector.Broker.UserConnectionState)Enum.Parse(typeof(Obrotro.Dmc.Connector.Broker.UserConnectionState), value); }
        }

        public MachinePowerState PowerState { get; set; }

        /// <summary>
        /// Serialized under the name PowerState despite the property's own name; an unknown name
        /// makes the setter throw.
        /// </summary>
        [DataMember(Name = "PowerState")]
        public string DesktopPowerStateString
        {
            get { return PowerState.ToString(); }
            set { PowerState = (MachinePowerState)Enum.Parse(typeof(MachinePowerState), value); }
        }

        [DataMember]
        public bool TaskManagerDataAvailable { get; set; }

        [DataMember]
        public bool PersonalizationDataAvailable { get; set; }

        [DataMember]
        public bool HardwareDataAvailable { get; set; }

        [DataMember]
        public bool LatencyDataAvailable { get; set; }

        [DataMember]
        public bool RoundTripTimeAvailable { get; set; }

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public bool VDiskResetEnabled { get; set; }

        [DataMember]
        public bool PoliciesDataAvailable { get; set; }

        [DataMember]
        public bool LegacyVDA { get; set; }
    }
}
