using System.Collections.Generic;

using Obrotro.Dmc.Common;
using Obrotro.XenApp.Commands;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Static value maps from legacy session and authorization values to console values. These maps
    /// are not one to one. Active and Connected both become IMASessionState.Active and
    /// UserConnectionState.Connected. Idle counts as Connected. Down counts as Disconnected.
    /// Connecting and Initializing count as NotConnected, and every other state counts as Unknown.
    /// For authorization, session disconnection stands for the whole SessionControl action, which
    /// covers disconnect, reset and connect. When adding an enum value, add an entry to each
    /// relevant map, because only listed keys are mapped.
    /// </summary>
    public static class IMAConverters
    {
        /// <summary>
        /// Converter from <see cref="SessionConnectionState"/> to <see cref="IMASessionState"/>
        /// </summary>
        public static readonly SdkValueConverter<SessionConnectionState, IMASessionState> IMASessionStateEnum = new SdkValueConverter<SessionConnectionState, IMASessionState>
        {
            Mapping = new Dictionary<SessionConnectionState, IMASessionState>
            {
                // Active: Session is currently active and connected to any client.
                { SessionConnectionState.Active, IMASessionState.Active },

                // Connected: Session is currently connected to a client.
                { SessionConnectionState.Connected, IMASessionState.Active },

                // Connecting: Session is in the process of connecting to a client.
                { SessionConnectionState.Connecting, IMASessionState.Connecting },

                // Disconnected: Session is active but not connected to an end user.
                { SessionConnectionState.Disconnected, IMASessionState.Disconnected },

                // Down: Session is down.
                { SessionConnectionState.Down, IMASessionState.Down },

                // Idle: Session is waiting for a client to connect.
                { SessionConnectionState.Idle, IMASessionState.Idle },

                // Initializing: Session is initializing.
                { SessionConnectionState.Initializing, IMASessionState.Initializing },
            
                // Licensed: Session has licensing.
                { SessionConnectionState.Licensed, IMASessionState.Licensed },
            
                // Listening: Session is waiting for a client to connect.
                { SessionConnectionState.Listening, IMASessionState.Listening },
            
                // Reconnected: Session has reconnected successfully.
                { SessionConnectionState.Reconnected, IMASessionState.Reconnected },
            
                // Resetting: Session is resetting.
                { SessionConnectionState.Resetting, IMASessionState.Resetting },
            
                // Shadowing: Session is shadowing another session.
                { SessionConnectionState.Shadowing, IMASessionState.Shadowing },
            
                // Stale: Session is in the process of reconnecting to a client.
                { SessionConnectionState.Stale, IMASessionState.Stale },
            
                // Unknown: Session state is unknown.
                { SessionConnectionState.Unknown, IMASessionState.Unknown },
            
                // Unlicensed: Session is waiting for licensing.
                { SessionConnectionState.Unlicensed, IMASessionState.Unlicensed },
            }
        };

        /// <summary>
        /// Converter from <see cref="SessionConnectionState"/> to <see cref="UserConnectionState"/>
        /// </summary>
        public static readonly SdkValueConverter<SessionConnectionState, UserConnectionState> IMAConnectionStateEnum = new SdkValueConverter<SessionConnectionState, UserConnectionState>
        {
            Mapping = new Dictionary<SessionConnectionState, UserConnectionState>
            {
                // Active: Session is currently active and connected to any client.
                { SessionConnectionState.Active, UserConnectionState.Connected },

                // Connected: Session is currently connected to a client.
                { SessionConnectionState.Connected, UserConnectionState.Connected },

                // Connecting: Session is in the process of connecting to a client.
                { SessionConnectionState.Connecting, UserConnectionState.NotConnected },

                // Disconnected: Session is active but not connected to an end user.
                { SessionConnectionState.Disconnected, UserConnectionState.Disconnected },

                // Down: Session is down.
                { SessionConnectionState.Down, UserConnectionState.Disconnected },

                // Idle: Session is waiting for a client to connect.
                { SessionConnectionState.Idle, UserConnectionState.Connected },

                // Initializing: Session is initializing.
                { SessionConnectionState.Initializing, UserConnectionState.NotConnected },
            
                // Licensed: Session has licensing.
                { SessionConnectionState.Licensed, UserConnectionState.Unknown },
            
                // Listening: Session is waiting for a client to connect.
                { SessionConnectionState.Listening, UserConnectionState.Unknown },
            
                // Reconnected: Session has reconnected successfully.
                { SessionConnectionState.Reconnected, UserConnectionState.Unknown },
            
                // Resetting: Session is resetting.
                { SessionConnectionState.Resetting, UserConnectionState.Unknown },
            
                // Shadowing: Session is shadowing another session.
                { SessionConnectionState.Shadowing, UserConnectionState.Unknown },
            
                // Stale: Session is in the process of reconnecting to a client.
                { SessionConnectionState.Stale, UserConnectionState.Unknown },
            
                // Unknown: Session state is unknown.
                { SessionConnectionState.Unknown, UserConnectionState.Unknown },
            
                // Unlicensed: Session is waiting for licensing.
                { SessionConnectionState.Unlicensed, UserConnectionState.Unknown },
            }
            
        };

        /// <summary>
        /// Converter from <see cref="XAAuthorizationType"/> to <see cref="AuthorizableAction"/>
        /// </summary>
        public static readonly SdkValueConverter<XAAuthorizationType, AuthorizableAction> IMAAuthorizationTypeEnum = new SdkValueConverter<XAAuthorizationType, AuthorizableAction>
        {
            Mapping = new Dictionary<XAAuthorizationType, AuthorizableAction>
            {
                // End application
                { XAAuthorizationType.XATerminateApplication, AuthorizableAction.EndingApplication },

                // End process
                { XAAuthorizationType.XATerminateProcess, AuthorizableAction.EndingProcess },

                // Send  message
                { XAAuthorizationType.XASendingMessage, AuthorizableAction.SendingMessage },

                // Session control: disconnect, reset session, connect
                { XAAuthorizationType.XASessionDisconnection, AuthorizableAction.SessionControl },
                // Shadowing
                { XAAuthorizationType.XAShadowing, AuthorizableAction.Shadowing }
            }
        };
    }
}
