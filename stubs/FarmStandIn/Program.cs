// Stands in for the farm SDK service host of a farm server (the WCF service the XA connector
// reaches at net.tcp://<server>:2513/Obrotro/XenAppCommands): hosts the eight service contracts
// at one address of this machine (basicHttp or net.tcp, security None) over the farm model until
// SIGTERM or SIGINT.
namespace FarmStandIn
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using Mono.Unix;
    using Mono.Unix.Native;

    /// <summary>
    /// The stand-in program.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Gets the time the program started (UTC); model times given as "-hh:mm:ss" count back from it.
        /// </summary>
        public static DateTime Started { get; } = DateTime.UtcNow;

        /// <summary>
        /// Reads the model, opens the service and waits for SIGTERM or SIGINT.
        /// </summary>
        /// <returns>The exit code.</returns>
        public static int Main()
        {
            string host = Setting("Host", "127.0.0.1");
            string port = Setting("Port", "2513");
            string path = Setting("Path", "Obrotro/XenAppCommands");
            bool http = string.Equals(Setting("Binding", "basicHttp"), "basicHttp", StringComparison.OrdinalIgnoreCase);
            string dataFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Setting("DataFile", "../../../FarmModel.xml")));

            FarmModel model = FarmModel.Load(dataFile);
            Binding binding = http
                ? (Binding)new BasicHttpBinding(BasicHttpSecurityMode.None) { MaxReceivedMessageSize = 16 * 1024 * 1024 }
                : new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = 16 * 1024 * 1024 };
            Uri address = new Uri(string.Format("{0}://{1}:{2}/{3}", http ? "http" : "net.tcp", host, port, path));

            // One endpoint serves the eight contracts and answers requests naming any host (each farm
            // server has its own name). Mono's HTTP listener then listens on every address of the
            // machine; net.tcp listens on the Host address only.
            // STANDIN_ADMINISTRATOR, when set, names the current administrator in place of the setting.
            string administrator = Environment.GetEnvironmentVariable("STANDIN_ADMINISTRATOR");
            ServiceHost serviceHost = new ServiceHost(new FarmService(model, string.IsNullOrEmpty(administrator) ? Setting("CurrentAdministrator", string.Empty) : administrator), address);
            serviceHost.AddServiceEndpoint(typeof(IXenAppCommands), binding, string.Empty);
            serviceHost.Open();
            Console.WriteLine("Farm SDK stand-in: farm {0} ({1} servers, {2} sessions) from {3}", model.Farm.FarmName, model.Servers.Count, model.Servers.Sum(s => s.Sessions.Count), dataFile);
            Console.WriteLine("Listening on {0} ({1}, security None)", address, http ? "basicHttp" : "netTcp");

            UnixSignal.WaitAny(new[] { new UnixSignal(Signum.SIGTERM), new UnixSignal(Signum.SIGINT) });
            Console.WriteLine("Stopping");
            try
            {
                serviceHost.Close(TimeSpan.FromSeconds(5));
            }
            catch (Exception e)
            {
                Console.WriteLine("Close: {0}", e.Message);
                serviceHost.Abort();
            }

            return 0;
        }

        /// <summary>
        /// Reads a setting of the program's configuration file.
        /// </summary>
        /// <param name="key">The setting's key.</param>
        /// <param name="defaultValue">The value when the setting is absent or empty.</param>
        /// <returns>The value.</returns>
        private static string Setting(string key, string defaultValue)
        {
            string value = ConfigurationManager.AppSettings[key];
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }
    }
}
