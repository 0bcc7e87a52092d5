/*
 * Turns a farm session into a serializable session record. It adds farm id, mapped state, start
 * time and the log-off and disconnect permissions to what the base record takes from the session.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Obrotro.XenApp.Commands;
using ArgumentNullException = System.ArgumentNullException;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class IMASessionData : SessionData
    {
        public IMASessionData()
        {
        }

        public IMASessionData(string farmId, XASession session, bool fullData, bool logOffOperationsAuthorized,
            bool disconnectOperationsAuthorized, bool sendingMessageAuthorized, bool shadowOperationAuthorized)
            : base(session, fullData, sendingMessageAuthorized, shadowOperationAuthorized)
        {
            FarmId = farmId;
            // A session with no state is reported as Listening; otherwise the state is mapped
            // through the converter lookup.
            SessionState = session.State.HasValue
                ? IMAConverters.IMASessionStateEnum[session.State.Value]
                : IMASessionState.Listening;
            // Start time is in epoch milliseconds. It is -1 when no connect time is known and 0
            // when the conversion returns null.
            SessionStartTime = session.ConnectTime.HasValue
                ? DateTimeHelper.ConvertToEpochMilliseconds(DateTimeHelper.GetUtcDateTime(session.ConnectTime)) ?? 0L
                : -1L;
            LogOffAuthorized = logOffOperationsAuthorized;
            DisconnectAuthorized = disconnectOperationsAuthorized;
        }

        [DataMember]
        public string FarmId { get; set; }

        /// <summary>
        /// Not serialized directly; it travels by name through SessionStateString, whose setter
        /// throws for a name the enum lacks.
        /// </summary>
        public IMASessionState SessionState { get; set; }

        [DataMember]
        public long SessionStartTime { get; set; }

        [DataMember(Name = "SessionState")]
        public string SessionStateString
        {
            get { return SessionState.ToString(); }
            set { SessionState = (IMASessionState)Enum.Parse(typeof(IMASessionState), value); }
        }

        [DataMember]
        public bool LogOffAuthorized { get; set; }

        [DataMember]
        public bool DisconnectAuthorized { get; set; }
    }
}
