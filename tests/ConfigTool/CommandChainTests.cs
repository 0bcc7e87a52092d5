namespace Obrotro.Dmc.Tests.ConfigTool
{
    using System;
    using System.ComponentModel;
    using Obrotro.Dmc.Config.Tool;
    using Xunit;

    [Collection("ConfigTool")]
    public class CommandChainTests
    {
        [Fact]
        public void ValuesPairWithTheCommandBeforeThemAndSiteAppliesToAll()
        {
            using (var site = new SiteFolder())
            {
                // Names ignore case, the last value wins, a later /SITE still targets the earlier
                // command; DEFAULT (winrm.cmd) is appended and fails on this machine.
                Assert.Throws<Win32Exception>(() => CommandChain.CreateAndExecute(new[] { "/ddc", "a", "b", "-SITE", site.Name }));

                Assert.Equal("b", site.Setting("Service.AutoDiscoveryAddresses"));
            }
        }

        [Theory]
        [InlineData("No arguments supplied!")]
        [InlineData("Invalid command argument x", "x", "/DDC", "y")]
        [InlineData("Invalid command /", "/")]
        [InlineData("Command FOO is not supported", "/DDC", "y", "/foo")]
        [InlineData("command DDC received bad arguments ", "/DDC", "y", "/SITE")]
        public void BadCommandLinesAreRejected(string message, params string[] args)
        {
            var exception = Assert.Throws<CommandException>(() => CommandChain.CreateAndExecute(args));

            Assert.Equal(message, exception.Message);
        }

        [Fact]
        public void RegisterDotNetIsOnlyAppendedAfterTheDefaults()
        {
            // Given explicitly it is dropped, so DEFAULT runs first (and fails here) instead of
            // REGISTERDOTNET's own operating-system check.
            Assert.Throws<Win32Exception>(() => CommandChain.CreateAndExecute(new[] { "/REGISTERDOTNET" }));

            Assert.Throws<CommandException>(() => new RegisterDotNetCommand().Execute("Director"));
        }
    }
}
