/*
 * Serializable session record that adds site, state, routing-host and hosted-app data to the
 * shared session fields. The parameterized constructor first lets the base constructor fill the
 * common fields from the broker Session and Machine. It then copies the site-level values and
 * builds the launch and connection host labels through GetHostName. The two nullable enums are not
 * data members themselves; their string twins carry them over the wire as enum names and parse
 * them back on read.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Runtime.Serialization;
using Obrotro.Dmc.Connector.Broker;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class FMASessionData : SessionData
    {
        public FMASessionData()
        {
        }

        /// <summary>
        /// The session must not be null; the base constructor and this body both read it before any
        /// field here is set.
        /// </summary>
        public FMASessionData(string siteId, string sessionId, Session session, bool sessionControlOperationsAuthorized, bool sendingMessageAuthorized, bool shadowOperationAuthorized, Machine machine)
            : base(sessionId, session, sendingMessageAuthorized, shadowOperationAuthorized, machine)
        {
            SiteId = siteId;
            SessionState = session.SessionState;
            Anonymous = session.IsAnonymousUser;
            ApplicationsState = session.ApplicationState;
            SessionControlOperationsAuthorized = sessionControlOperationsAuthorized;
            LaunchedVia = GetHostName(session.LaunchedViaHostName, session.LaunchedViaIP);
            ConnectedVia = GetHostName(session.ConnectedViaHostName, session.ConnectedViaIP);
            // Only this constructor creates the hosted-app collection; an instance made with the
            // parameterless constructor keeps it null until it is assigned.
            this.RunningHostedApps = new Collection<HostedAppData>();
        }

        [DataMember]
        public string SiteId { get; set; }

        public SessionState? SessionState { get; set; }
        [DataMember(Name = "SessionState")]
        public string SessionStateString
        {
            get { return SessionState == null ? null : SessionState.Value.ToString(); }
            // Null or empty text maps back to no state; any other text must be an exact
            // SessionState member name, since Enum.Parse throws otherwise.
            set { SessionState = string.IsNullOrEmpty(value) ? (SessionState?)null : (SessionState)Enum.Parse(typeof(SessionState), value); }
        }

        [DataMember]
        public string LaunchedVia { get; set; }

        [DataMember]
        public string ConnectedVia { get; set; }

        [DataMember]
        public bool SessionControlOperationsAuthorized { get; set; }

        public ApplicationsState? ApplicationsState { get; set; }
        [DataMember(Name = "ApplicationsState")]
        public string ApplicationsStateString
        {
            get { return ApplicationsState == null ? null : ApplicationsState.Value.ToString(); }
            set { ApplicationsState = string.IsNullOrEmpty(value) ? (ApplicationsState?)null : (ApplicationsState)Enum.Parse(typeof(ApplicationsState), value); }
        }

        [DataMember]
        public bool Anonymous { get; set; }

        [DataMember]
        public Collection<HostedAppData> RunningHostedApps { get; set; }

        private static string GetHostName(string hostName, string ipAddress)
        {
            string result;
            if (!string.IsNullOrEmpty(hostName) && !string.IsNullOrEmpty(ipAddress))
            {
                result = String.Format(CultureInfo.CurrentCulture, "{0} ({1})", hostName, ipAddress);
            }
            else if (!string.IsNullOrEmpty(hostName))
            {
                result = hostName;
            }
            else if (!string.IsNullOrEmpty(ipAddress))
            {
                result = ipAddress;
            }
            else
            {
                result = string.Empty;
            }
            return result;
        }
    }
}
