/*
 * Initializes a site from fake configuration and broker channels and checks where each registered
 * address lands. It then round-trips a site through the XML cache file. In the first test the
 * configuration fake fills out parameters by position for each call name, while the broker fake
 * supplies only the site name; Initialize combines both sources. The second test writes and reads
 * a one-site collection with XmlHelper and compares the copies with IsEqual.
 */
namespace Obrotro.Dmc.Tests.ServiceMachines
{
    using System;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Security.Principal;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.Connector.CentralConfiguration;
    using Obrotro.Dmc.Tests.Broker;
    using Obrotro.Dmc.Tests.DA;
    using Xunit;
    using Bkr = Obrotro.Dmc.Connector.Broker.Wcf;
    using CcWcf = Obrotro.Dmc.Connector.CentralConfiguration.Wcf;
    using Site = Obrotro.Dmc.WebService.Discovery.Site;

    /// <summary>
    /// Discovery of a delivery site from a controller: which registered service goes to which
    /// connector, the licensing facts, the name, and the site surviving the discovery cache file.
    /// </summary>
    [Collection("Broker")]
    public class SiteDiscoveryTests
    {
        /// <summary>
        /// Used both as the service group of every instance and as the site record's GUID, so the
        /// discovered Id can be checked against it.
        /// </summary>
        private static readonly Guid SiteGuid = new Guid("99999999-2222-3333-4444-555555555555");

        [Fact]
        public void SiteTakesEveryServiceFromTheConfigurationServiceAndItsNameFromTheBroker()
        {
            // The handler gets each call's name and argument array; writing into args sets that
            // call's out parameters, at index 1 for CommonGet and index 0 for the others.
            var config = new FakeChannel<IConfigurationServiceMockable>((name, args) =>
            {
                switch (name)
                {
                    case "CommonGet":
                        args[1] = new object[]
                        {
                            Instance("Config", "SDK", "http://ddc1.test/Config"), Instance("Broker", "SDK", "http://ddc1.test/Broker"),
                            Instance("Admin", "SDK", "http://ddc1.test/Admin"), Instance("Hyp", "SDK", "http://ddc1.test/Hyp"),
                            Instance("Acct", "SDK", "http://ddc1.test/Acct"), Instance("Prov", "SDK", "http://ddc1.test/Prov"),
                            Instance("Log", "SDK", "http://ddc1.test/Log"), Instance("Monitor", "SDK", "http://ddc1.test/MonitorSdk"),
                            Instance("Monitor", "OData", "http://ddc1.test/Monitor")
                        };
                        break;
                    case "GetEnabledFeature":
                        args[0] = new string[0];
                        break;
                    case "GetSite":
                        // With edition "ENT" the site is expected to report IsPlatinumLicense as
                        // false.
                        args[0] = new CcWcf.Site { SiteGuid = SiteGuid, ProductEdition = "ENT" };
                        break;
                }

                // Every call, including any name not matched above, reports success.
                return new CcWcf.ReturnRecord { ReturnValue = "Success" };
            });
            config.Register();
            // Each broker call answers with one site record, and the site takes its name from that
            // record.
            new FakeBroker(call =>
            {
                call["records"] = new object[] { new Bkr.Site { Name = "Lab Site" } };
                return null;
            }).Connect(BrokerVersions.PostArthur);

            var site = new Site();
            // Initialize queries both fakes with the current Windows identity and fresh connector
            // and status caches.
            site.Initialize("ddc1.test", WindowsIdentity.GetCurrent(), new ConnectorCache(), new ConnectionStatusCache());

            Assert.Equal(new object[] { "ddc1.test", SiteGuid.ToString(), "Lab Site", false }, new object[] { site.DiscoveryAddress, site.Id, site.Name, site.IsPlatinumLicense });
            Assert.Empty(site.EnabledFeatures);
            // All instances share one host, so the address lists are told apart by path. The two
            // Monitor instances split by interface type: SDK goes to MonitoringSdkServiceAddresses
            // and OData to MonitoringServiceAddresses.
            Assert.Equal("/Config", site.ConfigServiceAddresses.Single().Address.AbsolutePath);
            Assert.Equal("/Broker", site.BrokerServiceAddresses.Single().Address.AbsolutePath);
            Assert.Equal("/Admin", site.DAAddresses.Single().Address.AbsolutePath);
            Assert.Equal("/Hyp", site.HostingServiceAddresses.Single().Address.AbsolutePath);
            Assert.Equal("/Acct", site.ADIdentityServiceAddresses.Single().Address.AbsolutePath);
            Assert.Equal("/Prov", site.MachineCreationServiceAddress.Single().Address.AbsolutePath);
            Assert.Equal("/Log", site.ConfigLoggingAddresses.Single().Address.AbsolutePath);
            Assert.Equal("/MonitorSdk", site.MonitoringSdkServiceAddresses.Single().Address.AbsolutePath);
            Assert.Equal("/Monitor", site.MonitoringServiceAddresses.Single().Address.AbsolutePath);
        }

        [Fact]
        public void SiteSurvivesTheDiscoveryCacheFileAndIsEqualOnlyWhenUnchanged()
        {
            var site = new Site { DiscoveryAddress = "ddc1.test", Id = SiteGuid.ToString(), Name = "Lab Site" };
            site.BrokerServiceAddresses.Add(new ConnectorAddress(new Uri("http://ddc1.test/Broker")) { ServerName = "DDC1.TEST", SdkVersion = 2 });
            // The unique prefix keeps runs from sharing a file, while the cache file name stays at
            // the end of the path.
            string path = Path.Combine(Path.GetTempPath(), "dmc-sites-" + Guid.NewGuid() + "-" + site.CacheFileName);

            XmlHelper.WriteToXmlFile(new Collection<Site> { site }, path);
            Site loaded = XmlHelper.GetDataFromXml<Collection<Site>>(path).Single();
            // The file is deleted before the assertions, so a failing assertion does not leave it
            // behind.
            File.Delete(path);

            Assert.Equal("sites.xml", site.CacheFileName);
            Assert.True(loaded.IsEqual(site));
            // Dropping the broker address from the loaded copy makes it differ; a site built
            // without that address differs in the same way.
            loaded.BrokerServiceAddresses.Clear();
            Assert.False(loaded.IsEqual(site));
            Assert.False(site.IsEqual(new Site { DiscoveryAddress = "ddc1.test", Id = SiteGuid.ToString(), Name = "Lab Site" }));
        }

        private static CcWcf.ServiceInstance Instance(string serviceType, string interfaceType, string address)
        {
            // Every instance gets version 1, the same binding and the site's GUID as its service
            // group.
            return new CcWcf.ServiceInstance { ServiceType = serviceType, InterfaceType = interfaceType, Address = address, Version = 1, Binding = "WCF_HTTP_KERB", ServiceGroupUid = SiteGuid };
        }
    }
}
