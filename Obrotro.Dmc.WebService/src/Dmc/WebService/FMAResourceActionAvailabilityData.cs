/*
 * Works out which actions on a machine and its session can be offered: restart, log off, shadow,
 * profile reset and vDisk reset. The constructor combines the power state, the session state,
 * authorization flags and a configuration switch; everything else is a plain serialized property.
 */
using System.Runtime.Serialization;
using Obrotro.Dmc.Connector.Broker;
using Obrotro.Dmc.Common.Utilities;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class FMAResourceActionAvailabilityData
    {
        /// <summary>
        /// Leaves every action flag false.
        /// </summary>
        public FMAResourceActionAvailabilityData()
        {
        }

        public FMAResourceActionAvailabilityData(string siteId, string machineId,
            string deliveryGroupId, string sessionId,
            Session session, Machine machine, bool isResetPvDEnable, bool shadowOperationAuthorized, 
            bool resetProfileOperationAuthorized)
        {
            SiteId = siteId;
            MachineId = machineId;
            DeliveryGroupId = deliveryGroupId;
            SessionId = sessionId;

            // Restart depends only on the machine being On. machine is dereferenced here, so it
            // must not be null.
            RestartEnabled = machine.PowerState == MachinePowerState.On;
            ResetVDiskEnabled = isResetPvDEnable;
            // Shadow and log off stay false when there is no session or its state is unknown.
            ShadowEnabled = false;
            LogOffEnabled = false;

            if (session != null)
            {
                if (session.SessionState != null)
                {
                    // Log off is allowed for every known session state except Pending.
                    LogOffEnabled = session.SessionState.Value != SessionState.Pending;

                    // Shadow needs a non-anonymous user, a machine that is On, Unmanaged,
                    // Unavailable or TurningOff, an Active or Disconnected session and the
                    // UI.EnableRemoteAssistance switch. Only when all of these hold does
                    // shadowOperationAuthorized decide the result. Because of short-circuiting,
                    // the switch is read only after the earlier tests pass. For example, an Active
                    // session on a TurningOff machine with the switch on yields
                    // shadowOperationAuthorized.
                    ShadowEnabled = (!session.IsAnonymousUser &&
                        (machine.PowerState == MachinePowerState.On ||
                        machine.PowerState == MachinePowerState.Unmanaged ||
                        machine.PowerState == MachinePowerState.Unavailable ||
                        machine.PowerState == MachinePowerState.TurningOff) &&
                        (session.SessionState.Value == SessionState.Active ||
                        session.SessionState.Value == SessionState.Disconnected) &&
                        ConfigStore.GetBooleanValue("UI.EnableRemoteAssistance", true)) ? shadowOperationAuthorized : false;
                }
            }

            ResetProfileEnabled = resetProfileOperationAuthorized;
        }

        [DataMember]
        public string SiteId
        {
            get;
            set;
        }

        [DataMember]
        public string MachineId
        {
            get;
            set;
        }

        [DataMember]
        public string SessionId
        {
            get;
            set;
        }

        [DataMember]
        public string DeliveryGroupId
        {
            get;
            set;
        }

        [DataMember]
        public bool RestartEnabled
        {
            get;
            set;
        }

        [DataMember]
        public bool LogOffEnabled
        {
            get;
            set;
        }

        [DataMember]
        public bool ResetProfileEnabled
        {
            get;
            set;
        }

        [DataMember]
        public bool ResetVDiskEnabled
        {
            get;
            set;
        }

        [DataMember]
        public bool ShadowEnabled
        {
            get;
            set;
        }
    }
}
