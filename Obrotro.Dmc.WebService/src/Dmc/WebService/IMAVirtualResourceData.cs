/*
 * Describes a farm session as the virtual resource a user is on: farm id, the server name used as
 * both machine id and name, connection state and session id. The running-app and
 * plugin-authorization containers start empty. Enum state is serialized by name through a string
 * wrapper.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
using Obrotro.XenApp.Commands;
using ArgumentNullException = System.ArgumentNullException;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class IMAVirtualResourceData
    {
        public IMAVirtualResourceData()
        {
        }

        public IMAVirtualResourceData(string farmId, XASession session)
        {
            FarmId = farmId;
            MachineId = session.ServerName;
            MachineName = session.ServerName;
            // A missing state maps to Unknown; otherwise the state goes through the converter
            // lookup.
            UserConnectionState = session.State.HasValue
                ? IMAConverters.IMAConnectionStateEnum[session.State.Value]
                : UserConnectionState.Unknown;
            // A numeric session id is written with the invariant culture, so 42 becomes "42". No
            // id gives an empty string, and the display id copies whichever value results.
            SessionId = session.SessionId.HasValue
                ? session.SessionId.Value.ToString(CultureInfo.InvariantCulture)
                : string.Empty;
            SessionDisplayId = SessionId;
            RunningApps = new Collection<XAApplicationData>();
            LicensedPluginsAuthorizationData = new Map<string, bool>();
        }

        [DataMember]
        public string FarmId { get; set; }

        [DataMember]
        public string MachineId { get; set; }

        [DataMember]
        public string MachineName { get; set; }

        /// <summary>
        /// Serialized by name through UserConnectionStateString; its setter parses the name back
        /// and throws on an unknown one.
        /// </summary>
        public UserConnectionState UserConnectionState { get; set; }

        [DataMember(Name = "UserConnectionState")]
        public string UserConnectionStateString
        {
            get { return UserConnectionState.ToString(); }
            set { UserConnectionState = (UserConnectionState)Enum.Parse(typeof(UserConnectionState), value); }
        }

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public string SessionDisplayId { get; set; }

        [DataMember]
        public Collection<XAApplicationData> RunningApps { get; set; }

        [DataMember]
        public Map<string, bool> LicensedPluginsAuthorizationData { get; set; }
    }
}
