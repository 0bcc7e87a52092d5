// Stands in for a delivery controller (and its licence server): one program that hosts, on
// 127.0.0.1, the controller's services over one site model read from stubs/ControllerSite.xml,
// prints the address of each and runs until SIGTERM or Ctrl-C.
namespace ControllerStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Text;
    using Mono.Unix;
    using Mono.Unix.Native;

    /// <summary>
    /// A part of the stand-in that listens: started at the program's start, stopped at its end.
    /// </summary>
    internal interface IStandInPart
    {
        string Name { get; }

        IEnumerable<Uri> Addresses { get; }

        void Start();

        void Stop();
    }

    /// <summary>
    /// A WCF service host as a part.
    /// </summary>
    internal sealed class WcfPart : IStandInPart
    {
        private readonly ServiceHost host;

        public WcfPart(string name, ServiceHost host)
        {
            this.Name = name;
            this.host = host;
        }

        public string Name { get; private set; }

        public IEnumerable<Uri> Addresses
        {
            get { return this.host.Description.Endpoints.Select(e => e.Address.Uri); }
        }

        public void Start()
        {
            this.host.Open();
        }

        public void Stop()
        {
            try
            {
                this.host.Close(TimeSpan.FromSeconds(2));
            }
            catch (Exception)
            {
                this.host.Abort();
            }
        }
    }

    internal static class Program
    {
        private static string Setting(string key)
        {
            string value = ConfigurationManager.AppSettings[key];
            if (value == null)
            {
                throw new ConfigurationErrorsException("The setting " + key + " is missing from ControllerStandIn.exe.config");
            }

            return value;
        }

        private static string PathSetting(string key)
        {
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Setting(key)));
        }

        private static Uri Address(string portKey, string path)
        {
            return new Uri(string.Format(CultureInfo.InvariantCulture, "http://{0}:{1}/{2}", Setting("Host"), int.Parse(Setting(portKey), CultureInfo.InvariantCulture), path));
        }

        /// <summary>SOAP 1.2 with WS-Addressing 1.0 over HTTP, no security: what the connectors' endpoints use here.</summary>
        private static Binding SdkBinding()
        {
            return new CustomBinding(
                new TextMessageEncodingBindingElement(MessageVersion.Soap12WSAddressing10, Encoding.UTF8),
                new HttpTransportBindingElement { MaxReceivedMessageSize = 64 * 1024 * 1024, MaxBufferSize = 64 * 1024 * 1024 });
        }

        private static int Main()
        {
            SiteModel model;
            try
            {
                model = SiteModel.Load(PathSetting("SiteFile"));
            }
            catch (Exception e) when (e is IOException || e is InvalidOperationException || e is ConfigurationErrorsException)
            {
                Console.Error.WriteLine("Cannot read the site model: {0}", e.GetBaseException().Message);
                return 1;
            }

            // STANDIN_ADMINISTRATOR, when set, names the administrator in place of the setting.
            string administrator = Environment.GetEnvironmentVariable("STANDIN_ADMINISTRATOR");
            Func<Administrator> caller = () => model.FindAdministrator(string.IsNullOrEmpty(administrator) ? Setting("Administrator") : administrator);
            string wmiProxyConfig = PathSetting("WmiProxyConfig");
            var licenceServer = Address("Port.Licensing", "lic");
            var registrations = new List<Registration>();
            var parts = new List<IStandInPart>();

            // Each SDK service: its part, and its registration with the configuration service.
            Action<string, string, Type, object, Uri, Uri[]> sdk = (serviceType, name, contract, service, address, more) =>
            {
                registrations.Add(new Registration { ServiceType = serviceType, InterfaceType = "SDK", Address = address });
                parts.Add(new WcfPart(name, WcfHosting.Create(contract, service, SdkBinding(), model, new[] { address }.Concat(more).ToArray())));
            };

            sdk("Config", "configuration service", typeof(Obrotro.Dmc.Connector.CentralConfiguration.Wcf.IConfigurationContract),
                new ConfigurationService(model, registrations, licenceServer), Address("Port.Configuration", "Obrotro/ConfigurationContract/v2"), new Uri[0]);
            sdk("Broker", "broker", typeof(Obrotro.Dmc.Connector.Broker.Wcf.IBrokerAdminService),
                new BrokerService(model, caller, wmiProxyConfig, licenceServer), Address("Port.Broker", "Obrotro/Broker/v2"), new Uri[0]);
            var delegatedAdmin = Address("Port.DelegatedAdmin", "Obrotro/DelegatedAdmin/v2");
            sdk("Admin", "delegated administration", typeof(Obrotro.Dmc.Connector.DA.Wcf.IDelegatedAdminContract),
                new DelegatedAdminService(model, caller), delegatedAdmin,
                model.Administrators.Select(a => new Uri(delegatedAdmin + "/as/" + Uri.EscapeDataString(a.Name.Split('\\').Last()))).ToArray());
            sdk("Log", "configuration logging", typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.IConfigurationLoggingService),
                new ConfigurationLoggingService(model, caller), Address("Port.ConfigurationLogging", "Obrotro/ConfigurationLogging/v2"), new Uri[0]);
            sdk("Hyp", "hosting unit service", typeof(Obrotro.Dmc.Connector.HostingUnitService.Wcf.ISdkHostingUnitService),
                new HostingUnitService(model), Address("Port.HostingUnit", "Obrotro/HostingUnitService/v2"), new Uri[0]);
            sdk("Prov", "machine creation service", typeof(Obrotro.MachineCreation.Sdk.IMachineCreationService),
                new MachineCreationService(model), Address("Port.MachineCreation", "Obrotro/MachineCreation/v2"), new Uri[0]);
            sdk("Acct", "identity service", typeof(Obrotro.AdIdentity.Sdk.IAdIdentityService),
                new IdentityService(model), Address("Port.Identity", "Obrotro/AdIdentity/v2"), new Uri[0]);
            sdk("Monitor", "monitoring SDK", typeof(Obrotro.Dmc.Connector.MonitoringService.Wcf.IMonitor),
                new MonitoringSdkService(model), Address("Port.MonitoringSdk", "Obrotro/Monitor/v2"), new Uri[0]);

            // The monitoring OData service: its data and methods endpoints under one address.
            var monitoring = Address("Port.Monitoring", "Obrotro/Monitor/OData/v4");
            registrations.Add(new Registration { ServiceType = "Monitor", InterfaceType = "OData", Address = monitoring });
            parts.Add(new MonitoringService(model, monitoring));

            // The licence server: SOAP 1.1, its information service and its alerts service.
            parts.Add(new WcfPart("licence server (information)", WcfHosting.Create(typeof(Obrotro.Dmc.Connector.Licensing.Wcf.ISLSUnauthService),
                new LicenceServerInfoService(licenceServer), new BasicHttpBinding(), model, new Uri(licenceServer + "/sls_unauth/services/sls"))));
            parts.Add(new WcfPart("licence server (alerts)", WcfHosting.Create(typeof(Obrotro.Dmc.Connector.Licensing.Wcf.IWSLUnauthService),
                new LicenceAlertsService(), new BasicHttpBinding(), model, new Uri(licenceServer + "/" + LicenceServerInfoService.AlertsPath))));

            var signals = new[] { new UnixSignal(Signum.SIGTERM), new UnixSignal(Signum.SIGINT) };
            var started = new List<IStandInPart>();
            try
            {
                foreach (var part in parts)
                {
                    part.Start();
                    started.Add(part);
                    foreach (var address in part.Addresses)
                    {
                        Console.WriteLine("{0,-32} {1}", part.Name, address);
                    }
                }

                Console.WriteLine("Site {0} ({1} machines, {2} sessions) from {3}; stop with Ctrl-C or SIGTERM.", model.Name, model.Machines.Count, model.Sessions.Count, PathSetting("SiteFile"));
                UnixSignal.WaitAny(signals);
                Console.WriteLine("Stopping.");
                return 0;
            }
            catch (Exception e) when (e is CommunicationException || e is InvalidOperationException || e is System.Net.Sockets.SocketException || e is System.Net.HttpListenerException)
            {
                Console.Error.WriteLine("Cannot start: {0}", e.GetBaseException().Message);
                return 1;
            }
            finally
            {
                foreach (var part in started)
                {
                    part.Stop();
                }
            }
        }
    }
}
