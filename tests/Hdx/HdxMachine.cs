namespace Obrotro.Dmc.Tests.Hdx
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Principal;
    using Interop.WSManAutomation;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Hdx;
    using Obrotro.Dmc.Tests.ServiceMachines;
    using Obrotro.Dmc.WebService;
    using Unity;

    /// <summary>
    /// Builds the plug-in's per-machine data (HdxData) over a machine answered by a WS-Management
    /// transport put in through the WinRM connector's seam (IWSManEx2 from Dependencies.Current).
    /// </summary>
    internal static class HdxMachine
    {
        /// <summary>
        /// A machine with session 2 ("ICA-TCP#1") and the channel data the tests judge.
        /// </summary>
        public static FakeMachineTransport WithChannelData()
        {
            var machine = new FakeMachineTransport();
            machine.Add("Obrotro_Hdx_Session", "SessionID", "2", "SessionKey", "0b4f6f1c-9d3e-4a31-8f3c-1f2a3b4c5d6e", "SessionName", "ICA-TCP#1");
            machine.Add("Win32_PerfFormattedData_ObrotroICA_ICASession", "Name", "ICA-TCP 1 (user1)", "LatencyLastRecorded", "600", "LatencySessionAverage", "120", "InputSessionBandwidth", "300", "OutputSessionBandwidth", "1000");
            machine.Add("Obrotro_Hdx_Graphics", "SessionID", "2", "Component_Codec", "H264", "Component_FramesPerSecond", "3");
            machine.Add("Obrotro_Hdx_WindowsMedia", "SessionID", "2", "Component_State", "Enabled", "Component_Codec", "WMV", "Component_ServerRendering", "true");
            machine.Add("Obrotro_Hdx_Flash", "SessionID", "2", "Component_State", "Disabled", "Component_Version", "11", "ServerSideContentFetching", "http://video.test/a.swf");
            machine.Add("Obrotro_Hdx_Printer", "SessionID", "2", "Name", "P1", "Caption", "Printer one");
            machine.Add("Obrotro_Hdx_Printer", "SessionID", "2", "Name", "P2", "Caption", "Printer two");
            machine.Add("Obrotro_Hdx_Printer", "SessionID", "5", "Name", "P3", "Caption", "Other session's printer");
            machine.Add("Obrotro_Hdx_Thinwire", "SessionID", "2", "Component_MonitorID", "1", "Component_Width", "1920");
            return machine;
        }

        /// <summary>
        /// The data of a farm (XA) session on the machine, read over WinRM.
        /// </summary>
        public static HdxData Open(string machineName, IWSManEx2 transport, uint? sessionId, Guid? sessionKey)
        {
            Dependencies.Current.RegisterInstance<IWSManEx2>(transport);
            var logOn = new LogOnSession { Win32Identity = WindowsIdentity.GetCurrent() };
            var context = new SessionContext { ConnectorFactory = new SessionConnectorFactory(logOn), OSVersion = new Version(6, 1) };
            return new HdxData(machineName, context, sessionId, sessionKey);
        }

        /// <summary>
        /// A machine that refuses every connection.
        /// </summary>
        public sealed class Unreachable : IWSManEx2
        {
            public object CreateConnectionOptions()
            {
                throw new NotSupportedException();
            }

            public object CreateSession(string connection, int flags, object connectionOptions)
            {
                throw new COMException("The connection was refused", unchecked((int)0x80338112));
            }
        }
    }
}
