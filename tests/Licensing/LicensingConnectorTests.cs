/*
 * Checks how LicensingConnector asks a licence server for alerts, using fake WCF channels that
 * stand in for the server. Sls registers a fake info service that answers GetLSInfo with a chosen
 * version and capability. Wsl registers a fake alert service that records the request it gets and
 * returns a scripted result. Each test registers its fakes before it creates the connector. A
 * later registration replaces an earlier one, which FailedQueriesAreErrors uses to swap in
 * throwing channels.
 */
namespace Obrotro.Dmc.Tests.Licensing
{
    using System;
    using System.Linq;
    using System.ServiceModel.Security;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Connector.Licensing;
    using Obrotro.Dmc.Connector.Licensing.Wcf;
    using Obrotro.Dmc.Tests.DA;
    using Xunit;

    /// <summary>
    /// The licence-server alerts the console shows: they are asked for only from a licence server
    /// of version 3.0 or later that offers the alert capability, with the product, edition and
    /// licensing model the site is licensed for, and a failed answer is an error.
    /// </summary>
    public class LicensingConnectorTests
    {
        /// <summary>
        /// The tests expect the info service at this base plus "/sls_unauth/services/sls". They
        /// expect the alert service at this base joined with the capability's uri, "alerts/wsl".
        /// </summary>
        private static readonly ConnectorAddress LicenceServer = new ConnectorAddress(new Uri("http://lic.test:8083/ls"));

        /// <summary>
        /// The versions are compared as numbers: "11.16" counts as later than "3.0", though it
        /// would sort before "3.0" as text. A missing capability list and a capability with another
        /// name both stop the alert request.
        /// </summary>
        [Theory]
        [InlineData("2.9", "WSLGetAlertsRequest", false)]
        [InlineData("3.0", null, false)]
        [InlineData("11.16", "SomeOtherRequest", false)]
        [InlineData("3.0", "WSLGetAlertsRequest", true)]
        [InlineData("11.16", "WSLGetAlertsRequest", true)]
        public void AlertsComeOnlyFromAServerOfVersion3OrLaterOfferingTheAlertCapability(string version, string capability, bool asked)
        {
            var sls = Sls(version, capability);
            // Stays null unless the alert service is called, so the test can tell whether alerts
            // were asked for.
            WSLGetAlertsRequest request = null;
            var wsl = Wsl(r => { request = r; return Result("WSL_SUCCESS", "Alarm"); });

            Alerts alerts = GetAlerts(null);

            // The info service is queried exactly once in every case, even when no alerts follow.
            Assert.Equal(new[] { "http://lic.test:8083/ls/sls_unauth/services/sls" }, sls.Addresses);
            Assert.Equal(asked, request != null);
            Assert.Equal(asked ? new[] { "http://lic.test:8083/ls/alerts/wsl" } : new string[0], wsl.Addresses);
            // The level of each returned message comes through unchanged in AlertList.
            Assert.Equal(asked ? new[] { "Alarm" } : new string[0], alerts.AlertList.Select(a => a.level).ToArray());
        }

        /// <summary>
        /// PEM joins product, edition and a model code with underscores. The model code depends on
        /// the exact spelling: "UserDevice" gives UD, "Concurrent" gives CCU and lowercase
        /// "concurrent" gives CCS. A null threshold is sent as 90.
        /// </summary>
        [Theory]
        [InlineData("XDT", "PLT", "UserDevice", null, "XDT_PLT_UD", 90u)]
        [InlineData("MPS", "ENT", "Concurrent", 75, "MPS_ENT_CCU", 75u)]
        [InlineData("XDT", "ENT", "concurrent", 80, "XDT_ENT_CCS", 80u)]
        public void RequestNamesTheSiteProductEditionModelAndThreshold(string product, string edition, string model, int? threshold, string pem, uint expectedThreshold)
        {
            Sls("3.0", "WSLGetAlertsRequest");
            WSLGetAlertsRequest request = null;
            Wsl(r => { request = r; return Result("WSL_SUCCESS"); });

            using (var connector = new LicensingConnector(new VoidImpersonator()))
            {
                connector.GetAlerts(LicenceServer, "en", product, edition, model, "2026.0101", "hash", threshold);
            }

            Assert.Equal(pem, request.PEM);
            Assert.Equal(expectedThreshold, request.usageFilterThreshold);
            Assert.Equal("2026.0101", request.SADate);
            Assert.Equal("en", request.loc);
            // The requester is "admin" whatever the caller passes.
            Assert.Equal("admin", request.annoyanceRequester);
        }

        [Fact]
        public void FailedQueriesAreErrors()
        {
            Sls("3.0", "WSLGetAlertsRequest");
            Wsl(r => Result("WSL_ERR_INVALID_PEM"));
            // A return code other than WSL_SUCCESS becomes a DataSourceException whose StatusName
            // holds that code.
            Assert.Equal("WSL_ERR_INVALID_PEM", Assert.Throws<DataSourceException>(() => GetAlerts(null)).StatusName);

            // A timeout on the info channel reaches the caller as a CommunicationException, with
            // the TimeoutException kept as its inner exception.
            new FakeChannel<ILicenseSecureServiceClientMockable>((name, args) => { throw new TimeoutException("slow"); }).Register();
            Assert.IsType<TimeoutException>(Assert.Throws<CommunicationException>(() => GetAlerts(null)).InnerException);

            // A failed security negotiation is reported as a configuration problem, not a
            // communication one.
            new FakeChannel<ILicenseSecureServiceClientMockable>((name, args) => { throw new SecurityNegotiationException("untrusted"); }).Register();
            Assert.Throws<ConfigurationException>(() => GetAlerts(null));
        }

        /// <summary>
        /// Uses a fixed product, edition and model, so only the fakes decide the outcome.
        /// </summary>
        private static Alerts GetAlerts(int? threshold)
        {
            using (var connector = new LicensingConnector(new VoidImpersonator()))
            {
                return connector.GetAlerts(LicenceServer, "en", "XDT", "PLT", "UserDevice", "2026.0101", "hash", threshold);
            }
        }

        /// <summary>
        /// The fake fails the test if the connector calls any operation other than GetLSInfo. A
        /// null capability gives a null list, not an empty array.
        /// </summary>
        private static FakeChannel<ILicenseSecureServiceClientMockable> Sls(string version, string capability)
        {
            var fake = new FakeChannel<ILicenseSecureServiceClientMockable>((name, args) =>
            {
                Assert.Equal("GetLSInfo", name);
                return new ServerInfo
                {
                    version_sls = version,
                    capabilities = capability == null ? null : new[] { new TypeCapability { name = capability, uri = "alerts/wsl" } }
                };
            });
            fake.Register();
            return fake;
        }

        private static FakeChannel<ILicenseWebServiceClientMockable> Wsl(Func<WSLGetAlertsRequest, WSLGetAlertsResult> answer)
        {
            // The alert request arrives as the first argument of the call.
            var fake = new FakeChannel<ILicenseWebServiceClientMockable>((name, args) => answer((WSLGetAlertsRequest)args[0]));
            fake.Register();
            return fake;
        }

        /// <summary>
        /// Turns each level into one message; the message's other fields are fixed. With no levels,
        /// messages is an empty array.
        /// </summary>
        private static WSLGetAlertsResult Result(string retCode, params string[] levels)
        {
            return new WSLGetAlertsResult
            {
                retCode = retCode,
                messages = levels.Select(level => new TypeMessage { level = level, priority = "1", action = "Renew", details = "Licence expires soon" }).ToArray()
            };
        }
    }
}
