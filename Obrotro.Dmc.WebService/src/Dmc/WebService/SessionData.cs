/*
 * Serializable view of one user session, built either from a broker Session plus its Machine or
 * from an XASession, and used as the base of FMASessionData. Both constructors fill the identity
 * and client fields and pick the offered control operations (disconnect, log off) through one of
 * the two CreateSessionControlMap overloads. They also compute ShadowEnabled and
 * SendMessageEnabled from power and connection state, apart from the authorization flags, which
 * are copied as given. The XASession path derives minutes-in-state through UpdateTimeInstates,
 * which first normalizes its timestamps with GetUtcDateTime.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using Obrotro.Dmc.Connector.Broker;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.XenApp.Commands;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// This class encapsulates user session information
    /// </summary>
    [DataContract]
    public class SessionData
    {
        /// <summary>
        /// Every other field stays at its default, including a null control map; only the tag
        /// collection gets an empty instance.
        /// </summary>
        public SessionData()
        {
            SmartAccessTags = new System.Collections.ObjectModel.Collection<string>();
        }

        /// <summary>
        /// This constructor is only used for Platinum
        /// </summary>
        /// <param name="sessionId">The XenApp user sessionId</param>
        /// <param name="session">The session associated with the session id (SessionId)</param>
        /// <param name="sendingMessageAuthorized">Indicates whether administrator can send a message to this session or not</param>
        /// <param name="shadowOperationAuthorized">Indicates whether the the admin is authorized for shadow operation on this session</param>
        /// <param name="machine">The machine for the session</param>
        public SessionData(string sessionId, Session session, bool sendingMessageAuthorized, bool shadowOperationAuthorized, Machine machine)
        {
            SessionId = sessionId;
            // Whole minutes since the last state change, truncated toward zero, so a change 90
            // seconds ago gives 1. The change time is subtracted from DateTime.UtcNow and so is
            // treated as UTC; with no change time the value is 0.
            NumberOfMinInCurrentState = session.SessionStateChangeTime.HasValue ? (int)(DateTime.UtcNow - session.SessionStateChangeTime.Value).TotalMinutes : 0;
            ClientAddress = session.ClientAddress;
            ClientName = session.ClientName;
            UserName = session.UserName;
            Protocol = session.Protocol;
            ClientVersion = session.ClientVersion;
            SecureIcaActive = session.SecureIcaActive;

            // Tags without the product prefix are kept as they are. Prefixed tags are kept with
            // the prefix cut off, unless their type is in the excluded set.
            this.SmartAccessTags = new System.Collections.ObjectModel.Collection<string>();
            if (session.SmartAccessTags != null)
            {
                foreach (var fullTag in session.SmartAccessTags)
                {
                    if (fullTag.StartsWith("Obrotro.", StringComparison.OrdinalIgnoreCase))
                    {
                        // The type is the text before the first colon, or the whole tag when there
                        // is none. It is upper-cased before the lookup because the excluded set
                        // holds upper-cased names, which makes the match case-insensitive:
                        // "obrotro.sessionproducttype:X" is dropped.
                        var pieces = fullTag.Split(new char[] { ':' });
                        var tagType = pieces[0];
                        if (!excludedSmartFilters.Contains(tagType.ToUpperInvariant()))
                        {
                            // For example, "Obrotro.Farm:Sales" is stored as "Farm:Sales".
                            SmartAccessTags.Add(fullTag.Substring("Obrotro.".Length, fullTag.Length - "Obrotro.".Length));
                        }
                    }
                    else
                    {
                        SmartAccessTags.Add(fullTag);
                    }
                }
            }

            // Control operations are worked out only for a registered machine, which must not be
            // null here. For any other registration state the map stays empty, so neither
            // disconnect nor log-off is offered.
            if (MachineRegistrationState.Registered == machine.RegistrationState)
            {
                SessionControlOperationAvailability = CreateSessionControlMap(session.SessionState, session.PowerState, session.Protocol, session.SessionSupport, session.IsAnonymousUser);
            }
            else
            {
                SessionControlOperationAvailability = new Map<SessionControlOperation, bool>();
            }

            SendingMessageAuthorized = sendingMessageAuthorized;
            ShadowAuthorized = shadowOperationAuthorized;
            // Shadowing needs a registered machine, a non-anonymous user, a power state of On,
            // Suspended, TurningOn or Resuming, and an Active or Disconnected session. When all of
            // these hold, the UI.EnableRemoteAssistance setting decides, with true passed as its
            // default. Otherwise the flag is false whatever shadowOperationAuthorized says.
            ShadowEnabled = ((MachineRegistrationState.Registered == machine.RegistrationState) &&
                                                                          !session.IsAnonymousUser &&
                                                                          ((session.PowerState == MachinePowerState.On) || (session.PowerState == MachinePowerState.Suspended)
                                                                          || (session.PowerState == MachinePowerState.TurningOn) || (session.PowerState == MachinePowerState.Resuming)) &&
                                                                          (session.SessionState == SessionState.Active ||
                                                                           session.SessionState == SessionState.Disconnected)
                                                                          ) ?
                                                                          Common.Utilities.ConfigStore.GetBooleanValue("UI.EnableRemoteAssistance", true)
                                                                          : false;
            // This is the shadowing test without the anonymous-user check and without
            // configuration, so an anonymous Active session on a running registered machine can
            // still get messages.
            SendMessageEnabled = ((MachineRegistrationState.Registered == machine.RegistrationState) &&
                                                                          ((session.PowerState == MachinePowerState.On) || (session.PowerState == MachinePowerState.Suspended)
                                                                          || (session.PowerState == MachinePowerState.TurningOn) || (session.PowerState == MachinePowerState.Resuming)) &&
                                                                          (session.SessionState == SessionState.Active ||
                                                                           session.SessionState == SessionState.Disconnected))
                                                                          ? true
                                                                          : false;
        }


        /// <summary>
        /// This constructor is only used for FMA and Platinum
        /// </summary>
        /// <param name="session">XASession</param>
        /// <param name="fullData">get all the information</param>
        /// <param name="sendingMessageAuthorized">Indicates whether administrator can send a message to this session or not</param>
        /// <param name="shadowOperationAuthorized">Indicates whether the the admin is authorized for shadow operation on this session</param>
        public SessionData(XASession session, bool fullData, bool sendingMessageAuthorized, bool shadowOperationAuthorized)
        {
            // A session with no identifier is reported as "-1".
            SessionId = (session.SessionId ?? -1).ToString(CultureInfo.InvariantCulture);
            ClientName = session.ClientName;
            UserName = session.AccountName;
            // Maps the protocol enum to display text, so Ica becomes "HDX"; a null or unmapped
            // value leaves Protocol null.
            Protocol = ConvertToString(session.Protocol);
            // Filters are copied as given; unlike the broker constructor, no prefix is removed and
            // no type is excluded.
            SmartAccessTags = session.SmartAccessFilters != null ? new System.Collections.ObjectModel.Collection<string>(session.SmartAccessFilters) : new System.Collections.ObjectModel.Collection<string>();
            SessionControlOperationAvailability = CreateSessionControlMap(session.State);

            SendingMessageAuthorized = sendingMessageAuthorized;
            ShadowAuthorized = shadowOperationAuthorized;
            // Shadowing is offered for the seven connected-like states listed, subject to the
            // UI.EnableRemoteAssistance setting. Disconnected, Connecting, Idle and the other
            // remaining states, or a null state, give false.
            ShadowEnabled = ((session.State == SessionConnectionState.Active)
                    || (session.State == SessionConnectionState.Connected)
                    || (session.State == SessionConnectionState.Reconnected)
                    || (session.State == SessionConnectionState.Unknown)
                    || (session.State == SessionConnectionState.Shadowing)
                    || (session.State == SessionConnectionState.Unlicensed)
                    || (session.State == SessionConnectionState.Licensed)) ?
                    Common.Utilities.ConfigStore.GetBooleanValue("UI.EnableRemoteAssistance", true)
                    : false;
            // Uses the same seven states as shadowing but ignores configuration.
            SendMessageEnabled = ((session.State == SessionConnectionState.Active)
                    || (session.State == SessionConnectionState.Connected)
                    || (session.State == SessionConnectionState.Reconnected)
                    || (session.State == SessionConnectionState.Unknown)
                    || (session.State == SessionConnectionState.Shadowing)
                    || (session.State == SessionConnectionState.Unlicensed)
                    || (session.State == SessionConnectionState.Licensed));

            // Without fullData, NumberOfMinInCurrentState stays 0, and ClientAddress,
            // ClientVersion and SecureIcaActive stay null.
            if (fullData)
            {
                NumberOfMinInCurrentState = UpdateTimeInstates(session);
                ClientAddress = session.ClientAddress;
                ClientVersion = session.ClientVersion;
                // True only for 128-bit encryption; every other level gives false rather than
                // null.
                SecureIcaActive = (EncryptionLevel.Bits128 == session.EncryptionLevel);
            }
        }

        /// <summary>
        /// Local-kind values are converted to UTC. UTC and Unspecified values, and null, are
        /// returned unchanged, so an Unspecified time is taken to be UTC already.
        /// </summary>
        private static DateTime? GetUtcDateTime(DateTime? value)
        {
            return value.HasValue && value.Value.Kind == DateTimeKind.Local ? value.Value.ToUniversalTime() : value;
        }

        /// <summary>
        /// This method is used to update time instates
        /// </summary>
        /// <param name="session">session sought for</param>
        /// <returns>time instates</returns>
        private static int UpdateTimeInstates(XASession session)
        {
            // For the sessions which hasn't been connected before, even if logged on or not, I don't want 
            // to display the InState, so just return -1 here
            int timeInConnected = -1;
            int timeInDisconnected = -1;
            int timeInActive = -1;
            int timeInInstate = -1;

            // The following fields are UTC now:
            DateTime? utcNow = GetUtcDateTime(session.CurrentTime);
            DateTime? utcDisconnectTime = GetUtcDateTime(session.DisconnectTime);
            DateTime? utcConnectTime = GetUtcDateTime(session.ConnectTime);
            DateTime? utcLastInputTime = GetUtcDateTime(session.LastInputTime);

            // Elapsed times are measured against the session's own reported current time when
            // present, otherwise against DateTime.UtcNow.
            DateTime utcCurrent = utcNow.HasValue ? utcNow.Value : DateTime.UtcNow;
            // The later of disconnect and connect time decides the state, and a tie counts as
            // disconnected. Example: connect 09:00, disconnect 10:00, current 10:30 and no input
            // time give 30 disconnected minutes.
            if (utcDisconnectTime != null && ((utcConnectTime == null) || (utcDisconnectTime >= utcConnectTime)))
            {
                // Disconnected now
                timeInDisconnected = (int)(utcCurrent - utcDisconnectTime.Value).TotalMinutes;
                if (utcLastInputTime != null)
                {
                    // Input after the disconnect discards the disconnected count in favour of
                    // minutes since last input; with last input at 10:10 in the example above, the
                    // result becomes 20.
                    if (utcLastInputTime > utcDisconnectTime)
                    {
                        timeInDisconnected = -1;

                        timeInActive = (int)(utcCurrent - utcLastInputTime.Value).TotalMinutes;
                    }
                    else
                    {
                        timeInActive = -1;
                    }
                }
            }
            else if (utcConnectTime != null && ((utcDisconnectTime == null) || (utcConnectTime > utcDisconnectTime)))
            {
                // Connected now
                timeInConnected = (int)(utcCurrent - utcConnectTime.Value).TotalMinutes;
                if (utcLastInputTime != null)
                {
                    if (utcLastInputTime > utcConnectTime)
                    {
                        timeInActive = (int)(utcCurrent - utcLastInputTime.Value).TotalMinutes;
                    }
                    else
                    {
                        timeInActive = -1;
                    }
                }
            }
            else if (utcLastInputTime != null)
            {
                // Last input time is supported only for ICA sessions (not for RDP)
                timeInActive = session.State == SessionConnectionState.Disconnected
                    ? -1 : (int)(utcCurrent - utcLastInputTime.Value).TotalMinutes;
            }

            // The preference order is connected, then disconnected, then minutes since last input,
            // falling back to -1.
            timeInInstate = (timeInConnected != -1) ? timeInConnected : ((timeInDisconnected != -1) ? timeInDisconnected : timeInActive);
            return timeInInstate;
        }

        /// <summary>
        /// Create the session control map
        /// </summary>
        /// <param name="sessionState">Session state</param>
        /// <returns>session control map</returns>
        private static Map<SessionControlOperation, bool> CreateSessionControlMap(SessionConnectionState? sessionState)
        {
            // A null state yields an empty map. Connected-like states offer both disconnect and
            // log-off. The listed idle or transitional states, including Disconnected and Unknown,
            // offer log-off only, and any other value offers nothing.
            Map<SessionControlOperation, bool> sessionControlOperationAvail = new Map<SessionControlOperation, bool>();
            if (sessionState.HasValue)
            {
                SessionConnectionState sessionStateValue = sessionState.GetValueOrDefault();
                switch (sessionStateValue)
                {
                    case SessionConnectionState.Active:
                    case SessionConnectionState.Connected:
                    case SessionConnectionState.Shadowing:
                    case SessionConnectionState.Licensed:
                    case SessionConnectionState.Unlicensed:
                    case SessionConnectionState.Reconnected:
                        sessionControlOperationAvail.Add(SessionControlOperation.Disconnect, true);
                        sessionControlOperationAvail.Add(SessionControlOperation.LogOff, true);
                        break;
                    case SessionConnectionState.Unknown:
                    case SessionConnectionState.Connecting:
                    case SessionConnectionState.Disconnected:
                    case SessionConnectionState.Idle:
                    case SessionConnectionState.Listening:
                    case SessionConnectionState.Resetting:
                    case SessionConnectionState.Down:
                    case SessionConnectionState.Initializing:
                    case SessionConnectionState.Stale:
                        sessionControlOperationAvail.Add(SessionControlOperation.LogOff, true);
                        break;
                    default:
                        break;
                }
            }
            return sessionControlOperationAvail;
        }

        private static string ConvertToString(SessionProtocolType? protocolType)
        {
            // Null input and an unlisted enum value both give null, so the two cases look the same
            // to callers.
            if (!protocolType.HasValue)
                return null;

            switch (protocolType.Value)
            {
                case SessionProtocolType.Console:
                    return "Console";
                case SessionProtocolType.Ica:
                    return "HDX";
                case SessionProtocolType.Rdp:
                    return "RDP";
                case SessionProtocolType.Unknown:
                    return "Unknown";
                default:
                    return null;
            }
        }

        [DataMember]
        public string SessionId { get; set; }
        /// <summary>
        /// Can be -1 on the XASession path when no in-state time can be worked out, and 0 when
        /// fullData was not requested.
        /// </summary>
        [DataMember]
        public int NumberOfMinInCurrentState { get; set; }
        [DataMember]
        public string ClientAddress { get; set; }
        [DataMember]
        public string ClientName { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string Protocol { get; set; }
        /// <summary>
        /// Null when the XASession path was taken without fullData; otherwise it holds what the
        /// source reported or computed.
        /// </summary>
        [DataMember]
        public bool? SecureIcaActive { get; set; }
        [DataMember]
        public string ClientVersion { get; set; }
        [DataMember]
        public System.Collections.ObjectModel.Collection<string> SmartAccessTags { get; set; }
        /// <summary>
        /// Holds only the available operations, each mapped to true; an absent key means the
        /// operation is not offered.
        /// </summary>
        [DataMember]
        public Map<SessionControlOperation, bool> SessionControlOperationAvailability { get; set; }
        [DataMember]
        public bool SendingMessageAuthorized { get; set; }
        [DataMember]
        public bool ShadowEnabled { get; set; }
        [DataMember]
        public bool SendMessageEnabled { get; set; }
        [DataMember]
        public bool ShadowAuthorized { get; set; }

        /// <summary>
        /// Create the session control map
        /// </summary>
        /// <param name="sessionState">Session state</param>
        /// <param name="powerState">powerState</param>
        /// <param name="protocol">Session protocol</param>
        /// <param name="sessionSupport">session support of the machine</param>
        /// <returns>session control map</returns>
        private static Map<SessionControlOperation, bool> CreateSessionControlMap(SessionState? sessionState, MachinePowerState powerState, string protocol, SessionSupport sessionSupport, bool isAnonymousUser)
        {
            Map<SessionControlOperation, bool> sessionControlOperationAvailability = new Map<SessionControlOperation, bool>();

            bool isSessionSignOffAvailable = false;
            bool isSessionDisconnectAvailable = false;
            // Nothing is offered unless the machine is On, Resuming, Suspended or TurningOn and
            // the session state is known.
            switch (powerState)
            {
                case MachinePowerState.On:
                case MachinePowerState.Resuming:
                case MachinePowerState.Suspended:
                case MachinePowerState.TurningOn:
                    if (sessionState.HasValue)
                    {
                        SessionState sessionStateValue = sessionState.GetValueOrDefault();
                        // Active, Connected, Disconnected and Reset allow log-off, and disconnect
                        // for named users. Terminated allows only disconnect, and Pending and
                        // PreparingSession allow only log-off.
                        switch (sessionStateValue)
                        {
                            case SessionState.Active:
                            case SessionState.Connected:
                            case SessionState.Disconnected:
                            case SessionState.Reset:
                                isSessionDisconnectAvailable = isAnonymousUser ? false : true;
                                isSessionSignOffAvailable = true;
                                break;
                            case SessionState.Terminated:
                                isSessionDisconnectAvailable = true;
                                break;
                            case SessionState.Pending:
                            case SessionState.PreparingSession:
                                isSessionSignOffAvailable = true;
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                default:
                    // do nothing here
                    break;
            }

            // Disconnect is withheld only on single-session machines whose protocol is "console"
            // in any letter case. A single-session Active session with protocol "Console" ends
            // with LogOff alone. The same session on a multi-session machine, or with a null
            // protocol, also gets Disconnect.
            if (isSessionDisconnectAvailable)
			{
				// Obrotro Receiver in console session cannot be disconnected, but can be logged off.
				if (sessionSupport != SessionSupport.SingleSession
					|| protocol == null
					|| !protocol.Equals("console", StringComparison.OrdinalIgnoreCase))
				{
					sessionControlOperationAvailability.Add(SessionControlOperation.Disconnect, true);
				}
			}
            
            // Log-off is checked apart from disconnect, so the map can hold both, either or
            // neither.
            if (isSessionSignOffAvailable)
                sessionControlOperationAvailability.Add(SessionControlOperation.LogOff, true);

            return sessionControlOperationAvailability;
        }

        /// <summary>
        /// Smart access filter types which should not be shown to UI
        /// </summary>
        private static HashSet<String> excludedSmartFilters = new HashSet<String>()
        {  
            "Obrotro.SessionProductType".ToUpperInvariant(),
            "Obrotro.SessionProductVersion".ToUpperInvariant()
        };

    }
}
