namespace Obrotro.Dmc.Tests.Jobs
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Security.Principal;
    using System.Text;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Tests.Trends;
    using Obrotro.Dmc.WebService;
    using DiscoveredSite = Obrotro.Dmc.WebService.Discovery.Site;

    /// <summary>
    /// The jobs behind the licence checks, reached from behind them: the stand-ins' site is
    /// unlicensed, so the service refuses these operations (102) before its DAO is asked. This is
    /// the DAO the service makes after its checks (new XDConsoleDao over the log-on session), with
    /// the site's connector addresses joined as the log-on joins them from discovery: the
    /// controller stand-in's monitoring service, started with the site.
    /// </summary>
    internal static class ServiceDao
    {
        internal const string SiteId = "6f1d2c9e-3b4a-4f6e-9d1a-2b7c8e5f4a31";

        /// <summary>The monitoring address the controller stand-in registers for the site.</summary>
        private const string MonitoringAddress = "http://127.0.0.1:18088/Obrotro/Monitor/OData/v4";

        internal static XDConsoleDao Create(out LogOnSession session)
        {
            var discovered = new DiscoveredSite { Id = SiteId, Name = "LabSite" };
            discovered.MonitoringServiceAddresses.Add(new ConnectorAddress(new Uri(MonitoringAddress)));
            var site = new SiteInfo { Id = SiteId, Name = discovered.Name };
            Internals.CallOn<object>(site, "SetConnectorAddresses", discovered);
            session = new LogOnSession
            {
                SitesById = new Dictionary<string, SiteInfo> { { SiteId, site } },
                Win32Identity = WindowsIdentity.GetCurrent(),
                Culture = new CultureInfo("en-US"),
            };
            return new XDConsoleDao(session);
        }

        /// <summary>
        /// The lines of an export the DAO left in the session's chart cache, taken as the download
        /// page takes them.
        /// </summary>
        internal static string[] Lines(LogOnSession session, string reportId)
        {
            var export = session.TrendsChartCache.Remove(new Guid(reportId));
            return Encoding.UTF8.GetString(export.ChartStream.ToArray()).TrimStart('\uFEFF').Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
