namespace Obrotro.Dmc.Connector.Broker
{
    using System;
    using System.Globalization;
    using Obrotro.Dmc.Common.Utilities;
    using BrokerWcf = Wcf;

    /// <summary>
    /// Holds the common Session data.
    /// </summary>
    public class Session
    {
        /// <summary>
        /// Initializes a new instance of the Session class.
        /// </summary>
        /// <param name="brokerSession">The WCF session instance to translate.</param>
        /// <param name="brokerVersion">Version of broker infrastructure to know about supported features.</param>
        public Session(BrokerWcf.Session brokerSession, Version brokerVersion)
        {
            this.AgentVersion = brokerSession.AgentVersion;
            this.ApplicationsInUse = brokerSession.ApplicationsInUse;
            this.BrokeringUserSid = brokerSession.BrokeringUserSID;
            this.ClientAddress = brokerSession.ClientAddress;
            this.ClientName = brokerSession.ClientName;
            this.ClientVersion = brokerSession.ClientVersion;
            this.ConnectedViaHostName = brokerSession.ConnectedViaHostName;
            this.ConnectedViaIP = brokerSession.ConnectedViaIP;
            // Formatted with the invariant culture to match the string delivery group Ids on
            // machines and entitlements.
            this.DeliveryGroupId = brokerSession.DesktopGroupUid.ToString(CultureInfo.InvariantCulture);
            this.IsAnonymousUser = brokerSession.IsAnonymousUser;
            this.MachineSid = brokerSession.DesktopSID;
            this.MachineName = brokerSession.MachineName;
            this.LaunchedViaHostName = brokerSession.LaunchedViaHostName;
            this.LaunchedViaIP = brokerSession.LaunchedViaIP;
            this.DnsName = brokerSession.DNSName;
            this.UserName = brokerSession.UserName;
            this.Protocol = brokerSession.Protocol;
            this.SecureIcaActive = brokerSession.SecureIcaActive;
            this.Uid = brokerSession.Uid;
            this.SessionKey = brokerSession.SessionKey;
            // SessionState can come back null from the converter even though the broker always
            // sends one; GetUserConnectionState below receives that nullable value.
            this.SessionState = Converters.SessionStateEnum[brokerSession.SessionState];
            this.SessionStateChangeTime = brokerSession.SessionStateChangeTime;
            // The converter result is assigned to a non-nullable property, so a session type the
            // converter maps to null would throw here.
            this.SessionType = Converters.SessionTypeEnum[brokerSession.SessionType];       // <-- always available, but because of the way the converters work still nullable
            this.SmartAccessTags = brokerSession.SmartAccessTags;
            this.SessionSupport = Converters.SessionSupportEnum[brokerSession.SessionSupport];
            this.PowerState = Converters.PowerStateEnum[brokerSession.PowerState];
            // Must run after SessionState is set, because it reads this.SessionState together with
            // the logon and logoff progress flags.
            this.UserConnectionState = Converters.GetUserConnectionState(this.SessionState, brokerSession.LogoffInProgress, brokerSession.LogonInProgress);
            // Same test as Machine.IsPvd: MCS or PVS provisioning with user changes persisted on
            // PVD.
            this.VDiskAvailable = brokerSession.PersistUserChanges == BrokerWcf.PersistUserChanges.OnPvd && (brokerSession.ProvisioningType == BrokerWcf.ProvisioningType.MCS || brokerSession.ProvisioningType == BrokerWcf.ProvisioningType.PVS);

            // AppState is only read when the broker version is not below the threshold VersionUtil
            // checks; for older brokers ApplicationState stays null.
            if (!VersionUtil.IsVersionBelowArthur(brokerVersion))
            {
                this.ApplicationState = Converters.SessionAppStateEnum[brokerSession.AppState];
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether virtual disk available or not
        /// </summary>
        public bool VDiskAvailable { get; set; }

        /// <summary>
        /// Gets the Session UserConnectionState
        /// </summary>
        public UserConnectionState UserConnectionState { get; private set; }

        /// <summary>
        /// Gets the session identity.
        /// </summary>
        public long Uid { get; private set; }

        /// <summary>
        /// Gets the session key.
        /// </summary>
        public Guid SessionKey { get; private set; }

        /// <summary>
        /// Gets the version of the agent.
        /// </summary>
        public string AgentVersion { get; private set; }

        /// <summary>
        /// Gets the Uid of the desktop group which the session belongs to.
        /// </summary>
        public string DeliveryGroupId { get; private set; }

        /// <summary>
        /// Gets the VDA's DNS name.
        /// </summary>
        public string DnsName { get; private set; }

        /// <summary>
        /// Gets the DN the user account which is running the session.
        /// </summary>
        public string UserName { get; private set; }

        /// <summary>
        /// Gets the state of this session. Unlike other DC states (e.g. Machine), the session state property is required to be non-null.
        /// </summary>
        public SessionState? SessionState { get; private set; }

        /// <summary>
        /// Gets the address of the client machine as reported by the client device, rather than
        /// the address which the broker observes on the network
        /// </summary>
        public string ClientAddress { get; private set; }

        /// <summary>
        /// Gets the client machine name, as specified by the client.
        /// </summary>
        public string ClientName { get; private set; }

        /// <summary>
        /// Gets the version of the client as specified by the client.
        /// </summary>
        public string ClientVersion { get; private set; }

        /// <summary>
        /// Gets the SID of the VDA that the session is running on.
        /// </summary>
        public string MachineSid { get; private set; }

        /// <summary>
        /// Gets the name of the VDA that the session is running on, as from Active Directory.
        /// </summary>
        public string MachineName { get; private set; }

        /// <summary>
        /// Gets the display protocol that is being used in the session, where "ICA" indicates a native XenApp/XenDesktop session, 
        /// and "RDS" indicates a user connected into an XenApp/XenDesktop OS from an RDS client.
        /// </summary>
        public string Protocol { get; private set; }

        /// <summary>
        /// Gets a value indicating whether a user is connected into an RDS(Remote Desktop Services) desktop OS
        /// with a client that supports secure ICA, the encrypted Obrotro protocol.
        /// </summary>
        public bool? SecureIcaActive { get; private set; }

        /// <summary>
        /// Gets the time at which the state of the Session last changed.
        /// </summary>
        public DateTime? SessionStateChangeTime { get; private set; }

        /// <summary>
        /// Gets the Smart Access Tags associated with a session. 
        /// </summary>
        public string[] SmartAccessTags { get; private set; }

        /// <summary>
        /// Gets the internal IP address of the VDA that the session is running on, 
        /// or of the hypervisor Desktop Controller that is brokering the session.
        /// </summary>
        public string ConnectedViaIP { get; private set; }

        /// <summary>
        /// Gets the IP address through which the session was launched.
        /// </summary>
        public string LaunchedViaIP { get; private set; }

        /// <summary>
        /// Gets as for LaunchedViaIP, but reporting the hostname of the Desktop Controller.
        /// </summary>
        public string LaunchedViaHostName { get; private set; }

        /// <summary>
        /// Gets as for ConnectedViaIP, but reporting the hostname.
        /// </summary>
        public string ConnectedViaHostName { get; private set; }

        /// <summary>
        /// Gets the machine session's power state.
        /// </summary>
        public MachinePowerState PowerState { get; set; }

        /// <summary>
        /// Gets a value indicating whether Desktops are shared multi-user or dedicated single-user.
        /// </summary>
        public SessionSupport SessionSupport { get; private set; }

        /// <summary>
        /// Gets a value indicating session type.
        /// </summary>
        public SessionType SessionType { get; private set; }

        /// <summary>
        /// Gets applications in use in this session
        /// </summary>
        public string[] ApplicationsInUse { get; private set; }

        /// <summary>
        /// Gets application state for HDX App protection sessions.
        /// </summary>
        public ApplicationsState? ApplicationState { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether the session user is anonymous
        /// </summary>
        public bool IsAnonymousUser { get; set; }

        /// <summary>
        /// Gets SID of user owning the license for this session.
        /// The user account to check for License reservation and status.
        /// </summary>
        public string BrokeringUserSid { get; private set; }
    }
}
