/*
 * Tests the configuration service connector through a FakeChannel. Its handler receives the
 * operation name and the argument array, writes outputs into that array by position and returns a
 * ReturnRecord. Discover feeds registrations through CommonGet and runs discovery. Connect
 * registers a new fake channel before each connector, so each connector answers with the handler
 * it was given. Instance builds registrations in one site group with a Kerberos HTTP binding
 * unless told otherwise.
 */
namespace Obrotro.Dmc.Tests.Config
{
    using System;
    using System.Collections.Generic;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Connector.CentralConfiguration;
    using Obrotro.Dmc.Tests.DA;
    using Xunit;
    using CcWcf = Obrotro.Dmc.Connector.CentralConfiguration.Wcf;

    /// <summary>
    /// Site discovery and the site facts the console reads from the configuration service: which
    /// registrations become service addresses, and the edition and licence settings.
    /// </summary>
    public class CentralConfigurationTests
    {
        /// <summary>
        /// Group id of every registration built by Instance; discovery reports it as the site id.
        /// </summary>
        private static readonly Guid SiteGuid = new Guid("11111111-2222-3333-4444-555555555555");

        [Fact]
        public void DiscoveryKeepsKerberosSdkAndODataRegistrationsWithTheHighestVersionPerHost()
        {
            // Only the version-2 Broker at ddc1 is kept: ddc2's registration has a different
            // binding, and ddc3's has a non-SDK, non-OData interface type.
            var data = Discover(
                Instance("Config", "SDK", "http://ddc1.test/Config", 1),
                Instance("Broker", "SDK", "http://ddc1.test/Broker/v1", 1),
                Instance("Broker", "SDK", "http://ddc1.test/Broker/v2", 2),
                Instance("Broker", "SDK", "http://ddc2.test/Broker", 1, "WCF_HTTP"),
                Instance("Admin", "SDK", "http://ddc1.test/Admin", 1),
                Instance("Hyp", "SDK", "http://ddc1.test/Hyp", 1),
                Instance("Monitor", "SDK", "http://ddc1.test/Monitor/Sdk", 1),
                Instance("Monitor", "OData", "http://ddc1.test/Monitor/OData", 1),
                Instance("Broker", "Peer", "http://ddc3.test/Broker", 9));

            Assert.Equal(SiteGuid.ToString(), data.SiteId);
            // Discovered addresses are keyed by host name in upper case.
            Assert.Equal(new[] { "DDC1.TEST" }, data.BrokerAddresses.Keys);
            Assert.Equal(2, data.BrokerAddresses["DDC1.TEST"].SdkVersion);
            Assert.Equal("/Broker/v2", data.BrokerAddresses["DDC1.TEST"].Address.AbsolutePath);
            Assert.Equal("/Admin", data.DasAddresses["DDC1.TEST"].Address.AbsolutePath);
            Assert.Equal("/Hyp", data.HusAddresses["DDC1.TEST"].Address.AbsolutePath);
            Assert.Equal("/Monitor/Sdk", data.MonitoringSdkServiceAddresses["DDC1.TEST"].Address.AbsolutePath);
            Assert.Equal("/Monitor/OData", data.MonitoringServiceAddresses["DDC1.TEST"].Address.AbsolutePath);
            Assert.Empty(data.McsAddresses);
        }

        [Fact]
        public void DiscoveryNeedsExactlyOneConfigurationSite()
        {
            // With no Config registration, discovery throws NotSupportedException.
            Assert.Throws<NotSupportedException>(() => Discover(Instance("Broker", "SDK", "http://ddc1.test/Broker", 1)));

            var other = Instance("Config", "SDK", "http://ddc2.test/Config", 1);
            // A Config registration in a second group gives two sites, which also throws.
            other.ServiceGroupUid = Guid.NewGuid();
            Assert.Throws<NotSupportedException>(() => Discover(Instance("Config", "SDK", "http://ddc1.test/Config", 1), other));
        }

        [Fact]
        public void SiteGivesEditionLicenceSettingsAndTheDiscoveredSiteId()
        {
            var site = new CcWcf.Site
            {
                SiteGuid = SiteGuid,
                ProductCode = "XDT",
                ProductEdition = "ENT",
                LicensingModel = "UserDevice",
                LicenseServerUri = new Uri("https://lic.test:8083/"),
                MetadataMap = new Dictionary<string, string> { { "CertificateHash", "hash" }, { "LicensingAlertThreshold", "80" } }
            };
            // The handler writes the site into the first argument as the operation's output and
            // reports success.
            var connector = Connect((name, args) => { args[0] = site; return Record("Success", null); });

            Assert.False(connector.GetPlatinumLicense());
            Assert.Equal(SiteGuid.ToString(), connector.GetSite().SiteId);
            LicenseInfo licence = connector.GetLicenseInfo();
            // The alert threshold is parsed from the metadata map; a non-numeric value gives null
            // rather than an exception.
            Assert.Equal(80, licence.LicensingAlertThreshold);
            Assert.Equal("hash", licence.CertificateHash);

            site.MetadataMap["LicensingAlertThreshold"] = "soon";
            Assert.Null(connector.GetLicenseInfo().LicensingAlertThreshold);

            var denied = new Dictionary<string, string> { { "Reason", "UnauthorizedAccessException" } };
            // A failed return whose Reason is UnauthorizedAccessException surfaces as that
            // exception. Other non-success values such as PartialData surface as a
            // DataSourceException carrying the status name.
            Assert.Throws<UnauthorizedAccessException>(() => Connect((name, args) => Record("ExceptionThrown", denied)).GetSite());
            Assert.Equal("PartialData", Assert.Throws<DataSourceException>(() => Connect((name, args) => Record("PartialData", null)).GetSite()).StatusName);
        }

        private static CentralConfigurationData Discover(params CcWcf.ServiceInstance[] instances)
        {
            return Connect((name, args) =>
            {
                Assert.Equal("CommonGet", name);
                Assert.Equal("GetRegisteredServiceInstance", args[2]);
                // The count and the instance array fill the first two output positions; the third
                // argument names the query.
                args[0] = instances.Length;
                args[1] = (object[])instances;
                return Record("Success", null);
            }).DiscoverControllerAddresses();
        }

        private static CcWcf.ServiceInstance Instance(string serviceType, string interfaceType, string address, int version, string binding = "WCF_HTTP_KERB")
        {
            return new CcWcf.ServiceInstance
            {
                ServiceType = serviceType,
                InterfaceType = interfaceType,
                Address = address,
                Version = version,
                Binding = binding,
                ServiceGroupUid = SiteGuid
            };
        }

        /// <summary>
        /// Registering the channel before building the connector is what makes this handler the one
        /// the connector talks to.
        /// </summary>
        private static CentralConfigurationConnector Connect(Func<string, object[], object> handler)
        {
            new FakeChannel<IConfigurationServiceMockable>(handler).Register();
            return new CentralConfigurationConnector(new ConnectorAddress(new Uri("http://ddc1.test/Config")), new VoidImpersonator());
        }

        private static CcWcf.ReturnRecord Record(string returnValue, Dictionary<string, string> otherData)
        {
            return new CcWcf.ReturnRecord { ReturnValue = returnValue, OtherData = otherData };
        }
    }
}
