/*
 * Checks the static tables the desktop summary and details are built from: the agent version picks
 * one table, and its providers, metadata and detailed metadata must agree in count.
 */
namespace Obrotro.Dmc.Tests.Hdx
{
    using System;
    using Obrotro.Dmc.Hdx;
    using Xunit;

    /// <summary>
    /// Which channel providers and detail sections a desktop session gets for its agent version.
    /// </summary>
    public class ProviderSelectionTests
    {
        [Theory]
        [InlineData(null, 13, true)]
        [InlineData("7.0", 13, true)]
        [InlineData("5.6", 11, false)]
        public void AgentVersionChoosesTheDesktopChannelTable(string agentVersion, int channels, bool hasThinwire)
        {
            // A null version gets the same thirteen-entry table as 7.0; 5.6 gets eleven and no
            // Thinwire entry, so both lookups by that id return null.
            Version version = agentVersion == null ? null : new Version(agentVersion);

            Assert.Equal(channels, ProviderInfo.GetVdiChannelProviders(version).Count);
            Assert.Equal(channels, ProviderInfo.GetVdiChannelsMetadata(version).Count);
            Assert.Equal(channels, DetailedProviderInfo.GetVdiChannelsDetailedMetadata(version).Count);
            Assert.Equal(hasThinwire, ProviderInfo.GetVdiChannelProviderType("ThinwireDataProvider", version) != null);
            Assert.Equal(hasThinwire, DetailedProviderInfo.GetVdiChannelMetadata("ThinwireDataProvider", version) != null);
        }

        [Theory]
        [InlineData("USBDevicesDataProvider", HdxInfoSection.Devices, true)]
        [InlineData("GraphicsDataProvider", HdxInfoSection.Devices, false)]
        [InlineData("GraphicsDataProvider", HdxInfoSection.Errors, true)]
        public void EachChannelShowsOnlyItsOwnDetailSections(string channelId, HdxInfoSection section, bool shown)
        {
            // SectionAvailability is indexed by section: USB shows Devices, while Graphics shows
            // Errors but not Devices.
            Assert.Equal(shown, DetailedProviderInfo.GetVdiChannelMetadata(channelId, new Version(7, 0)).SectionAvailability[section]);
        }
    }
}
