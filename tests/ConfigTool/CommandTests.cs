/*
 * Runs the configuration tool's commands against temporary site folders from SiteFolder, whose
 * files and settings the tests write and read. Run swaps console input for scripted answers and
 * discards output, and it restores both even when the command throws. Tests that go through
 * CommandChain end in a Win32Exception when the appended DEFAULT can't start winrm.cmd, so the
 * file changes they assert are the ones made before that point. The "ConfigTool" collection runs
 * these tests one at a time with CommandChainTests, since they change the console, PATH and site
 * folders.
 */
namespace Obrotro.Dmc.Tests.ConfigTool
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Xml.Linq;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.Config.Tool;
    using Xunit;

    [Collection("ConfigTool")]
    public class CommandTests
    {
        /// <summary>
        /// Keys of the two discovery address lists that the commands below edit.
        /// </summary>
        const string XD = "Service.AutoDiscoveryAddresses";
        const string XA = "Service.AutoDiscoveryAddressesXA";

        /// <summary>
        /// Restores the original reader and writer in finally, so a failing command doesn't leave
        /// later tests reading this script or writing nowhere.
        /// </summary>
        static void Run(string input, Action action)
        {
            var (stdin, stdout) = (Console.In, Console.Out);
            Console.SetIn(new StringReader(input));
            Console.SetOut(TextWriter.Null);
            try
            {
                action();
            }
            finally
            {
                Console.SetIn(stdin);
                Console.SetOut(stdout);
            }
        }

        /// <summary>
        /// Folder of this source file at compile time, used to locate the WinRMConfig folder two
        /// levels up.
        /// </summary>
        static string SourceFolder([CallerFilePath] string path = "") => Path.GetDirectoryName(path);

        [Fact]
        public void DdcXenAppAndRemoveEditTheDiscoverySettings()
        {
            using (var site = new SiteFolder())
            {
                // Data is the whole space-separated list, stored as one value exactly as given.
                new BrokerCommand { Data = "ddc1 ddc2" }.Execute(site.Name);
                new XenAppCommand { Data = "xa1" }.Execute(site.Name);
                Assert.Equal("ddc1 ddc2", site.Setting(XD));
                Assert.Equal("xa1", site.Setting(XA));

                // REMOVE is reached from the command line; its option is matched ignoring case.
                Assert.Throws<Win32Exception>(() => CommandChain.CreateAndExecute(new[] { "/SITE", site.Name, "/REMOVE", "xenapp" }));
                Assert.Null(site.Setting(XA));
                Assert.Equal("ddc1 ddc2", site.Setting(XD));

                // The error message shows the option upper-cased.
                var wrong = Assert.Throws<CommandException>(() => new RemoveCommand { Data = "foo" }.Execute(site.Name));
                Assert.Equal("Wrong option FOO for command REMOVE", wrong.Message);
                // Missing data and an unknown site both throw CommandException.
                Assert.Throws<CommandException>(() => new BrokerCommand().Execute(site.Name));
                Assert.Throws<CommandException>(() => new BrokerCommand { Data = "x" }.Execute("NoSuchSite"));
            }
        }

        [Fact]
        public void DefaultSetsTheWinRMNetworkDelayThroughWinrmCmd()
        {
            // The stand-in of winrm.cmd goes on PATH for this test only: the other tests share the
            // process and expect DEFAULT not to find it.
            var folder = Path.GetFullPath(Path.Combine(SourceFolder(), "..", "..", "stubs", "WinRMConfig"));
            // The file the test expects winrm.cmd to write; it is deleted first so the assertion
            // reads only this run's output.
            var record = Path.Combine(folder, "winrm.settings");
            File.Delete(record);
            var (path, stdout, output) = (Environment.GetEnvironmentVariable("PATH"), Console.Out, new StringWriter());
            // Putting the folder first on PATH lets DEFAULT find the winrm.cmd there; the old PATH
            // comes back in finally.
            Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + path);
            Console.SetOut(output);
            try
            {
                new DefaultCommand().Execute("Director");
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Console.SetOut(stdout);
            }

            Assert.Contains("winrm default configuration set successfully!", output.ToString());
            // DEFAULT is expected to pass exactly one setting: the client network delay of 6000
            // ms.
            Assert.Equal(new[] { "winrm/config/Client NetworkDelayms=6000" }, File.ReadAllLines(record));
        }

        [Fact]
        public void UpgradeKeepsCustomerSettingsOverTheShippedConfig()
        {
            using (var site = new SiteFolder())
            {
                // The customer's web.config sets a discovery address and overrides a shipped key;
                // the shipped original has a different value for that key and adds a new key.
                site.Write("web.config", "<configuration><appSettings><add key=\"" + XD + "\" value=\"ddc1\" /><add key=\"UI.GlobalSearchMaxResults\" value=\"99\" /></appSettings></configuration>");
                site.Write("web.config.original", "<configuration><appSettings><add key=\"UI.GlobalSearchMaxResults\" value=\"20\" /><add key=\"New.Key\" value=\"n\" /></appSettings></configuration>");
                site.Write("State/Controllers.xml", "<x/>");
                site.Write("Config/PredefinedViews.xml", "<x/>");
                site.Write("Config/predefinedViews_ja.xml", "<x/>");
                site.Write("Config/Other.xml", "<x/>");
                site.Write("UserData/Sample-CustomViews.xml", "<x/>");

                // Afterwards the customer file survives as web.config.customer. web.config takes
                // the shipped values plus the customer's discovery address. Predefined views,
                // controller state and sample custom views are deleted, while other config files
                // stay.
                new UpgradeCommand().Execute(site.Name);

                Assert.Equal("99", site.Setting("UI.GlobalSearchMaxResults", "web.config.customer"));
                Assert.Equal("ddc1", site.Setting(XD));
                Assert.Equal("20", site.Setting("UI.GlobalSearchMaxResults"));
                Assert.Equal("n", site.Setting("New.Key"));
                Assert.False(File.Exists(site.File("State/Controllers.xml")));
                Assert.False(File.Exists(site.File("Config/PredefinedViews.xml")));
                Assert.False(File.Exists(site.File("Config/predefinedViews_ja.xml")));
                Assert.False(File.Exists(site.File("UserData/Sample-CustomViews.xml")));
                Assert.True(File.Exists(site.File("Config/Other.xml")));
            }
        }

        [Fact]
        public void UninstallClearsTheDirectorSiteWhateverSiteIsNamed()
        {
            // The folder is named Director while the command line names Other, so UNINSTALL clears
            // Director whatever /SITE says.
            using (var site = new SiteFolder("Director"))
            {
                site.Write("Config/a.xml", "<x/>");
                site.Write("State/b.xml", "<x/>");
                site.Write("UserData/c.xml", "<x/>");
                site.Write("bin/keep.txt", "k");

                // No DEFAULT is appended after UNINSTALL, so the chain ends without error.
                CommandChain.CreateAndExecute(new[] { "/SITE", "Other", "/UNINSTALL" });

                Assert.False(File.Exists(site.File("web.config")));
                Assert.False(Directory.Exists(site.File("Config")) || Directory.Exists(site.File("State")) || Directory.Exists(site.File("UserData")));
                // Files outside Config, State and UserData survive.
                Assert.True(File.Exists(site.File("bin/keep.txt")));
            }
        }

        [Fact]
        public void DisableHdxRewritesOnlyAnExistingSessionDetailsPage()
        {
            using (var site = new SiteFolder())
            {
                // Without the page file the command does nothing and creates no folder.
                new DisableHdxCommand().Execute(site.Name);
                Assert.False(Directory.Exists(site.File("DisplayConfig")));

                site.Write("DisplayConfig/XASessionDetailsPageConfig.xml", "<page id=\"XASessionDetails\"><column><panel pluginId=\"hdx\"/></column></page>");
                new DisableHdxCommand().Execute(site.Name);

                // The page ends up with a fixed set of four typed panels in place of the original
                // plugin panel.
                var panels = XDocument.Load(site.File("DisplayConfig/XASessionDetailsPageConfig.xml")).Descendants("panel").Select(p => (string)p.Attribute("type"));
                Assert.Equal(new[] { "Applications", "XAServerDetails", "XASessionDetails", "Activity" }, panels);
            }
        }

        [Fact]
        public void CreateSiteGroupsValidatesAddressesAndMergesIntoTheFile()
        {
            using (var site = new SiteFolder())
            {
                site.Write("Config/SiteGroups.xml", "<ArrayOfSiteGroupsData xmlns=\"http://schemas.datacontract.org/2004/07/Obrotro.Dmc.WebService\" xmlns:a=\"http://schemas.microsoft.com/2003/10/Serialization/Arrays\"><SiteGroupsData><GroupName>East</GroupName><SiteAddresses><a:string>10.0.0.1</a:string></SiteAddresses></SiteGroupsData></ArrayOfSiteGroupsData>");

                // An empty group name is asked again; "10.0.0" (three octets) and "bad name!" are
                // refused, a repeated address is kept once.
                Run("\nEast\n10.0.0\nbad name!\n10.0.0.2\nddc.example.com\n10.0.0.1\nexit\nN", () =>
                    CommandChain.CreateAndExecute(new[] { "/SITE", site.Name, "/CREATESITEGROUPS" }));

                // Written in the data contract the web service reads (Obrotro.Dmc.WebService.SiteGroupsData).
                XNamespace ns = "http://schemas.datacontract.org/2004/07/Obrotro.Dmc.WebService";
                var group = XDocument.Load(site.File("Config/SiteGroups.xml")).Root.Elements(ns + "SiteGroupsData").Single();
                Assert.Equal("East", (string)group.Element(ns + "GroupName"));
                // Newly accepted addresses follow the existing one in the order they were typed.
                Assert.Equal(new[] { "10.0.0.1", "10.0.0.2", "ddc.example.com" }, group.Element(ns + "SiteAddresses").Elements().Select(e => e.Value));
            }
        }

        [Fact]
        public void ConfigNetScalerWritesTheEncryptedSettingsAndUnconfigRemovesThem()
        {
            using (var site = new SiteFolder())
            {
                // The invalid host is refused and asked again. The accepted host, user name and
                // password go into the file, with a password containing '=' stored as typed.
                Run("not valid!\nnsic.example.com\nadmin\npa=ss\ny\n", () =>
                    new ConfigureNetScalerInsightCommand(CommandConstant.ConfigureNetScalerInsightCommand).Execute(site.Name));

                var file = site.File("Config/" + ConfigureNetScalerInsightCommand.ConfigurationFileName);
                // The file is encrypted; CryptoHelper decrypts it to ASCII key=value lines.
                var text = Encoding.ASCII.GetString(CryptoHelper.DecryptData(File.ReadAllBytes(file)));
                Assert.Equal(new[] { "machinename=nsic.example.com", "secureconnection=1", "username=admin", "password=pa=ss" }, text.Split(new[] { Environment.NewLine }, StringSplitOptions.None));

                // The file is removed before the appended DEFAULT fails.
                Assert.Throws<Win32Exception>(() => CommandChain.CreateAndExecute(new[] { "/SITE", site.Name, "/UNCONFIGNETSCALER" }));
                Assert.False(File.Exists(file));
            }
        }
    }
}
