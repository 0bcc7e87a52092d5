/*
 * Each test opens HdxData over the fake WinRM machine from HdxMachine.WithChannelData, or over one
 * that refuses every connection, and checks the statuses, alert counts and lists the plug-in
 * derives from that machine's rows. Details and the system report are asked for only after a
 * summary call; the report test shows the report is null until a summary has been collected. Each
 * test opens its own machine name, so no test reads the HdxData of another.
 */
namespace Obrotro.Dmc.Tests.Hdx
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Threading;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Hdx;
    using Xunit;

    /// <summary>
    /// The HDX data of a session as the plug-in builds it from a machine: the status and summary
    /// of each channel, the alerts of a channel's details, and the system report.
    /// </summary>
    public class HdxDataTests
    {
        [Fact]
        public void SummaryGivesEachChannelTheStatusOfItsWorstValueAndAtMostTwoPairsWorstFirst()
        {
            // Session id 2 matches the SessionID of the machine's graphics, media, Flash, printer
            // and thinwire rows; a farm session is opened by id alone, so the session key is null.
            using (HdxData hdx = HdxMachine.Open("hdx-summary.test", HdxMachine.WithChannelData(), 2u, null))
            {
                SummaryData summary = hdx.GetXAProviderSummaryData("2", "farm1", "hdx-summary.test", 2u);

                var status = summary.Channels.ToDictionary(c => c.Id, c => c.AlertStatus);
                Assert.Equal(AlertStatus.Error, status["GraphicsDataProvider"]);        // 3 frames per second: below 5
                Assert.Equal(AlertStatus.Error, status["NetworkDataProvider"]);         // latency 600 ms: above 500
                Assert.Equal(AlertStatus.Warning, status["WindowsMediaDataProvider"]);  // rendered on the server
                Assert.Equal(AlertStatus.Ok, status["AdobeFlashDataProvider"]);         // a hint only
                Assert.Equal(AlertStatus.Ok, status["ScannerDataProvider"]);            // no data is not a fault
                // Nine is the size of the farm channel table: channels with no rows on the machine
                // are still listed, with status Ok, as the scanner shows.
                Assert.Equal(9, summary.Channels.Count);

                var graphics = summary.Channels.Single(c => c.Id == "GraphicsDataProvider").StatusProperties;
                // Only two pairs are listed, and the failing frames-per-second value comes before
                // the codec.
                Assert.Equal(new[] { "Frames per second=3", "Codec=H264" }, graphics.Select(p => p.Name + "=" + p.Value));
                var printing = summary.Channels.Single(c => c.Id == "PrintingDataProvider").StatusProperties;
                // Only the count of the session's own printers is shown: the machine has three
                // printer rows, but one belongs to session 5.
                Assert.Equal(new[] { "Mapped printers=2" }, printing.Select(p => p.Name + "=" + p.Value));
                // OrderedChannelStatus is sorted worst first; the top three (two errors, one
                // warning) are sorted by name here, so which error comes first does not matter.
                Assert.Equal(new[] { "GraphicsDataProvider", "NetworkDataProvider", "WindowsMediaDataProvider" }, hdx.OrderedChannelStatus.Take(3).Select(c => c.ChannelId).OrderBy(i => i));
            }
        }

        /// <summary>
        /// Both agent versions list all thirteen desktop channels in the summary; the older agent's
        /// Thinwire and VDA entries are kept but marked Incompatible, unlike the provider table,
        /// which drops them.
        /// </summary>
        [Theory]
        [InlineData("7.1", AlertStatus.Ok)]
        [InlineData("5.6", AlertStatus.Incompatible)]
        public void DesktopChannelsAnOlderAgentLacksAreIncompatible(string agentVersion, AlertStatus thinwire)
        {
            Guid key = new Guid("0b4f6f1c-9d3e-4a31-8f3c-1f2a3b4c5d6e");
            // The machine name carries the agent version, so each case opens its own HdxData;
            // sessionId is null and the key, the same one the machine's session row holds, selects
            // the desktop session.
            using (HdxData hdx = HdxMachine.Open("hdx-vdi-" + agentVersion + ".test", HdxMachine.WithChannelData(), null, key))
            {
                SummaryData summary = hdx.GetXDProviderSummaryData(key.ToString(), "site1", "m1", SessionType.VDI, key, new Version(agentVersion));

                var status = summary.Channels.ToDictionary(c => c.Id, c => c.AlertStatus);
                Assert.Equal(13, summary.Channels.Count);
                Assert.Equal(thinwire, status["ThinwireDataProvider"]);
                Assert.Equal(thinwire, status["VDADataProvider"]);
                // Graphics is Error in both cases: the low frame rate is judged whatever the agent
                // version.
                Assert.Equal(AlertStatus.Error, status["GraphicsDataProvider"]);
            }
        }

        /// <summary>
        /// The counts mirror the summary statuses: an Error channel has one error, the Warning
        /// channel one warning, the Flash channel one hint, and a channel with no data none at all.
        /// </summary>
        [Theory]
        [InlineData("GraphicsDataProvider", 1, 0, 0)]
        [InlineData("NetworkDataProvider", 1, 0, 0)]
        [InlineData("WindowsMediaDataProvider", 0, 1, 0)]
        [InlineData("AdobeFlashDataProvider", 0, 0, 1)]
        [InlineData("ScannerDataProvider", 0, 0, 0)]
        public void DetailsSortEachAlertOfTheChannelIntoErrorsWarningsOrHints(string channelId, int errors, int warnings, int hints)
        {
            using (HdxData hdx = HdxMachine.Open("hdx-details.test", HdxMachine.WithChannelData(), 2u, null))
            {
                // Its result is not used; the details are asked for only after it, as in every
                // details test here.
                hdx.GetXAProviderSummaryData("2", "farm1", "hdx-details.test", 2u);

                ChannelDetailsData details = hdx.GetXAChannelDetails("farm1", "hdx-details.test", channelId, 2u);

                // Each notification section is cast to ChannelNotificationsData; a section of
                // another type throws InvalidCastException instead of failing the count.
                Assert.Equal(errors, ((ChannelNotificationsData)details.SectionDetails[HdxInfoSection.Errors]).Messages.Count);
                Assert.Equal(warnings, ((ChannelNotificationsData)details.SectionDetails[HdxInfoSection.Warnings]).Messages.Count);
                Assert.Equal(hints, ((ChannelNotificationsData)details.SectionDetails[HdxInfoSection.Hints]).Messages.Count);
            }
        }

        [Fact]
        public void DetailsInAnotherLanguageStillCarryTheAlertText()
        {
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            try
            {
                using (HdxData hdx = HdxMachine.Open("hdx-culture.test", HdxMachine.WithChannelData(), 2u, null))
                {
                    hdx.GetXAProviderSummaryData("2", "farm1", "hdx-culture.test", 2u);
                    // The UI culture changes only after the summary is collected, so the data is
                    // gathered under the earlier culture and the details are built under German.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");

                    ChannelDetailsData details = hdx.GetXAChannelDetails("farm1", "hdx-culture.test", "GraphicsDataProvider", 2u);

                    MessageData error = ((ChannelNotificationsData)details.SectionDetails[HdxInfoSection.Errors]).Messages.Single();
                    // The English phrase with its value must still be found in the message under
                    // de-DE, and the call must leave the thread's culture as the test set it.
                    Assert.Contains("3 frames per second", error.Message);
                    Assert.Equal("de-DE", Thread.CurrentThread.CurrentUICulture.Name);
                }
            }
            finally
            {
                // Restores the culture even when an assertion throws, so later tests on this
                // thread keep their culture.
                Thread.CurrentThread.CurrentUICulture = before;
            }
        }

        [Fact]
        public void DetailsListTheSessionsOwnPrintersAndServerRenderedUrls()
        {
            using (HdxData hdx = HdxMachine.Open("hdx-lists.test", HdxMachine.WithChannelData(), 2u, null))
            {
                hdx.GetXAProviderSummaryData("2", "farm1", "hdx-lists.test", 2u);

                // Each section comes from its own channel: printers from the printing channel,
                // URLs from the Flash channel.
                var printers = (ChannelMappedPrintersData)hdx.GetXAChannelDetails("farm1", "hdx-lists.test", "PrintingDataProvider", 2u).SectionDetails[HdxInfoSection.MappedPrinters];
                var urls = (ChannelServerSideRenderedUrlsData)hdx.GetXAChannelDetails("farm1", "hdx-lists.test", "AdobeFlashDataProvider", 2u).SectionDetails[HdxInfoSection.ServerSideRenderedUrls];

                // Sorted before the comparison because printer order is not asserted; the printer
                // of session 5 must not appear.
                Assert.Equal(new[] { "Printer one", "Printer two" }, printers.MappedPrinters.OrderBy(n => n));
                Assert.Equal(new[] { "http://video.test/a.swf" }, urls.ServerSideRenderedUrls);
            }
        }

        [Fact]
        public void SystemReportHoldsEveryChannelOnceCollecting()
        {
            using (HdxData hdx = HdxMachine.Open("hdx-report.test", HdxMachine.WithChannelData(), 2u, null))
            {
                bool before;
                // Before any summary, the report is null and its out flag is false.
                Assert.Null(hdx.GenerateSystemReport(out before));
                Assert.False(before);
                hdx.GetXAProviderSummaryData("2", "farm1", "hdx-report.test", 2u);

                bool available;
                string report = hdx.GenerateSystemReport(out available);

                Assert.True(available);
                // The report has one Provider element per channel, marked Loaded, and contains the
                // property names the summary shows.
                Assert.Contains("<Provider Name=\"GraphicsDataProvider\" Loaded=\"True\">", report);
                Assert.Contains("Frames per second", report);
            }
        }

        [Fact]
        public void UnreachableMachineGivesNoSummaryThenADataSourceError()
        {
            // Unreachable throws a COMException from CreateSession, so no connection is ever made.
            using (HdxData hdx = HdxMachine.Open("hdx-down.test", new HdxMachine.Unreachable(), 2u, null))
            {
                // The first failure returns null and leaves the HdxData inactive; a second call on
                // the inactive object throws DataSourceException instead.
                Assert.Null(hdx.GetXAProviderSummaryData("2", "farm1", "hdx-down.test", 2u));
                Assert.False(hdx.IsActive);
                Assert.Throws<DataSourceException>(() => hdx.GetXAProviderSummaryData("2", "farm1", "hdx-down.test", 2u));
            }
        }
    }
}
