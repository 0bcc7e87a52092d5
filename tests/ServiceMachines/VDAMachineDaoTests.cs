/*
 * Drives VDAMachineDao against FakeMachineTransport and FakeBroker. Factory registers the fake
 * transport in the dependency container and returns a connector factory for a session whose one
 * site has one broker address. The DAO then either opens a WinRM session to the machine, which the
 * fake records as URL, WQL query or method call, or sends commands through the broker. The test
 * builds the broker's replies as gzip-compressed serialized payloads. Assertions cover both what
 * was sent and how the answers map into the DAO's result types.
 */
namespace Obrotro.Dmc.Tests.ServiceMachines
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Reflection;
    using System.Security.Principal;
    using System.Text;
    using Interop.WSManAutomation;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Connector.Broker;
    using Obrotro.Dmc.Tests.Broker;
    using Obrotro.Dmc.Vda.Command;
    using Obrotro.Dmc.WebService;
    using Obrotro.Dmc.WebService.Wmi;
    using Obrotro.WmiProxyPlugin;
    using Unity;
    using Xunit;
    using Bkr = Obrotro.Dmc.Connector.Broker.Wcf;
    using DiscoveredSite = Obrotro.Dmc.WebService.Discovery.Site;

    /// <summary>
    /// How the console reads a VDA: which path it takes (WinRM on port 5985, or the broker's
    /// "WmiProxy" and "DirectorPlugin" commands), the WQL it sends, and how it maps the answers.
    /// </summary>
    [Collection("Broker")]
    public class VDAMachineDaoTests
    {
        /// <summary>
        /// Resource URI of the root cimv2 namespace; the fake records it in front of each query it
        /// receives.
        /// </summary>
        private const string Cimv2 = "http://schemas.microsoft.com/wbem/wsman/1/wmi/root/cimv2/*";

        [Fact]
        public void FarmServerIsReadOverWinRMOnPort5985AndWmiAnswersAreMapped()
        {
            var machine = new FakeMachineTransport();
            // The fake ignores WHERE, so both disks come back and their sizes add up: 1000 + 24 =
            // 1024 bytes.
            machine.Add("Win32_ComputerSystem", "NumberOfLogicalProcessors", "4", "TotalPhysicalMemory", "8589934592");
            machine.Add("Win32_LogicalDisk", "Size", "1000");
            machine.Add("Win32_LogicalDisk", "Size", "24");
            machine.Add("Win32_PerfFormattedData_PerfDisk_PhysicalDisk", "AvgDisksecPerTransfer", "0.25", "CurrentDiskQueueLength", "3");
            // Constructed from a host name and version rather than from a site's cached machine
            // data.
            var dao = new VDAMachineDao("xa1.test", new Version(6, 1), Factory(machine));

            HardwareSpec spec = dao.GetHardwareSpec(true);
            DiskOperationSpec disk = dao.GetDiskOperationSpec();
            bool useWinRM;
            // This lower-case query shows up below with its keywords in upper case.
            var rows = dao.RunQuery("select * from Win32_ComputerSystem where Name = 'XA1'", Cimv2, out useWinRM);

            Assert.Equal("http://xa1.test:5985/wsman", machine.Urls.First());
            // Order follows the calls: hardware spec (computer system, then disks), disk operation
            // spec, then the free query. The GetHardwareSpec(false) call comes after this check,
            // so its queries are not in the list.
            Assert.Equal(new[]
            {
                Cimv2 + " SELECT NumberOfLogicalProcessors, TotalPhysicalMemory FROM Win32_ComputerSystem",
                Cimv2 + " SELECT Size FROM Win32_LogicalDisk WHERE DriveType = 3",
                Cimv2 + " SELECT AvgDisksecPerTransfer, CurrentDiskQueueLength FROM Win32_PerfFormattedData_PerfDisk_PhysicalDisk WHERE Name = '_Total'",
                Cimv2 + " SELECT * FROM Win32_ComputerSystem WHERE Name = 'XA1'"
            }, machine.Queries);
            // Values are parsed from the fake's strings: 4 processors, 8589934592 bytes of memory
            // and the 1024-byte disk sum.
            Assert.Equal(new object[] { 4, 8589934592UL, 1024UL }, new object[] { spec.NumberOfCpus, spec.MemoryInBytes, spec.DiskInBytes });
            // Without the disk flag, no disk size is filled in.
            Assert.Null(dao.GetHardwareSpec(false).DiskInBytes);
            Assert.Equal(new object[] { 0.25, 3 }, new object[] { disk.AverageDiskTransfersPerSecond, disk.DiskQueueLength });
            Assert.True(useWinRM);
            Assert.Equal("4", rows.Single()["NumberOfLogicalProcessors"]);
        }

        [Fact]
        public void ProfileStatisticsAreTheUsersLatestLogonSinceTheGivenTimeElseNotFound()
        {
            var machine = new FakeMachineTransport();
            // Two logons of one user and one of another, with times given in ISO form and in DMTF
            // form.
            machine.Add("Obrotro_ProfileStatistics", "UserName", "LAB\\ann", "LogOnTime", "2026-12-14T08:00:00Z", "LogOnDurationMS", "2500", "PathToUserStore", "\\\\fs\\old");
            // DMTF 10:00 at offset +060 minutes is 09:00 UTC, later than the 08:00 UTC logon
            // above, so this row is the latest.
            machine.Add("Obrotro_ProfileStatistics", "UserName", "LAB\\ann", "LogOnTime", "20261214100000.000000+060", "LogOnDurationMS", "4100", "PathToUserStore", "\\\\fs\\new");
            machine.Add("Obrotro_ProfileStatistics", "UserName", "LAB\\bob", "LogOnTime", "2026-12-14T11:00:00Z", "LogOnDurationMS", "900", "PathToUserStore", "\\\\fs\\bob");
            var dao = new VDAMachineDao("xa2.test", new Version(6, 1), Factory(machine));

            // From 07:00 UTC both of this user's logons qualify. The other user's row is dropped
            // even though the fake returns it, and the domain-qualified name matches the bare user
            // name.
            ProfileStatistics statistics = dao.GetXAProfileStatistics(new DateTime(2026, 12, 14, 7, 0, 0, DateTimeKind.Utc), "ann", 2);

            Assert.Equal("\\\\fs\\new", statistics.PathToUserStore);
            Assert.Equal(4100, statistics.LogOnDurationMS);
            // Only the session ID goes into the WQL; time and user are filtered after the rows
            // come back.
            Assert.EndsWith("FROM Obrotro_ProfileStatistics WHERE SessionId = 2", machine.Queries.Single());
            Assert.StartsWith("http://schemas.microsoft.com/wbem/wsman/1/wmi/root/obrotro/profiles/*", machine.Queries.Single());
            // From 09:30 UTC neither logon (08:00 and 09:00 UTC) qualifies, so NotFoundException
            // is thrown. This holds only because the DMTF offset is applied, since an unshifted
            // 10:00 would be later.
            Assert.Throws<NotFoundException>(() => dao.GetXAProfileStatistics(new DateTime(2026, 12, 14, 9, 30, 0, DateTimeKind.Utc), "ann", 2));
        }

        [Fact]
        public void PoliciesAreTheWinningSettingsOfTheSessionPolicyProviderPerScope()
        {
            var machine = new FakeMachineTransport();
            machine.Invoke = (uri, method, input) =>
            {
                // The user-scope call is told apart by ">User<" in its input; the computer scope
                // gets the other setting.
                string policy = input.Contains(">User<") ? "Printing" : "Bandwidth";
                // A setting value carries the name as upper-case hex of its UTF-8 bytes after
                // "x_1_", and the DAO turns it back into text.
                string hex = string.Concat(Encoding.UTF8.GetBytes(policy).Select(b => b.ToString("X2")));
                // Each reply repeats its winning setting and adds one item with another attribute
                // name, so a single expected value shows duplicates merged and other attributes
                // ignored.
                return "<p:GetPolicy_OUTPUT xmlns:p=\"" + uri + "\"><Policies>" +
                       "<SettingItem attributeName=\"winningSetting\" attributeValue=\"Setting1/x_1_" + hex + "\" />" +
                       "<SettingItem attributeName=\"winningSetting\" attributeValue=\"Setting1/x_1_" + hex + "\" />" +
                       "<SettingItem attributeName=\"other\" attributeValue=\"Skip/x_1_41\" />" +
                       "</Policies></p:GetPolicy_OUTPUT>";
            };
            var dao = new VDAMachineDao("xa3.test", new Version(6, 1), Factory(machine));

            ObrotroPolicyData policies = dao.GetPolicies(5);

            Assert.Equal(new[] { "Setting1/Printing" }, policies.UserPolicies);
            Assert.Equal(new[] { "Setting1/Bandwidth" }, policies.ComputerPolicies);
            // Both scopes go to the same session-policy resource with the GetPolicy action, and
            // the session number travels as SessionId.
            Assert.All(machine.Invocations, call => Assert.StartsWith(
                "http://schemas.microsoft.com/wbem/wsman/1/wmi/root/obrotro/ica/cimv2/ma_hosting_system/wmiprovider_sessionpolicyservices_masessionpolicy GetPolicy ", call));
            Assert.Contains("<p:SessionId>5</p:SessionId>", machine.Invocations.First());
        }

        [Fact]
        public void SiteMachineBelowLevel7IsReadOverWinRMAndNewerOnesThroughTheBroker()
        {
            var machine = new FakeMachineTransport();
            machine.Add("Win32_ComputerSystem", "NumberOfLogicalProcessors", "2", "TotalPhysicalMemory", "1024");
            var factory = Factory(machine);
            bool useWinRM;
            // A Level5 machine is reached over WinRM at its DNS name on port 5985.
            new VDAMachineDao("site1", new CacheMachineData { MachineId = "41", DnsName = "vda5.test", FunctionalLevel = VdaFunctionalLevel.Level5 }, factory)
                .RunQuery("SELECT * FROM Win32_ComputerSystem", Cimv2, out useWinRM);
            Assert.True(useWinRM);
            Assert.Equal("http://vda5.test:5985/wsman", machine.Urls.Single());

            var broker = new FakeBroker(call =>
            {
                // Each broker call carries one command; the WMI select is answered with a select
                // reply, anything else with a process list.
                var command = ((Dictionary<string, object>[])call["commandList"]).Single();
                byte[] reply = (string)command["CommandName"] == "SELECT_WIN32_COMPUTERSYSTEM"
                    ? WMIProxyQuery.SerializePayload(new List<WmiProxySelectReply> { new WmiProxySelectReply { Result = new Dictionary<string, object> { { "NumberOfLogicalProcessors", 8u }, { "TotalPhysicalMemory", "2048" } } } })
                    : SerializerUtil.SerializePayload(new Collection<RunningProcess> { new RunningProcess { ProcessId = 7, ProcessName = "calc.exe" } });
                call["sdkObject"] = new[] { new Bkr.MachineSynchronousCommandResponse { CommandName = (string)command["CommandName"], Status = "ok", CommandResponseData = Gzip(reply) } };
                return null;
            });
            broker.Connect(BrokerVersions.PostArthur);
            // The command map has to be on disk before the DAO turns the WMI query into a broker
            // command.
            WriteWmiProxyConfig();
            // Built on the same factory, so the same fake stays registered; the single URL
            // asserted below shows this Level7_6 machine opened no WinRM session.
            var dao = new VDAMachineDao("site1", new CacheMachineData { MachineId = "42", DnsName = "vda76.test", FunctionalLevel = VdaFunctionalLevel.Level7_6 }, factory);

            HardwareSpec spec = dao.GetHardwareSpec(false);
            Collection<RunningProcess> processes = dao.GetRunningProcessesData("2");
            dao.RunQuery("SELECT NumberOfLogicalProcessors FROM Win32_ComputerSystem", Cimv2, out useWinRM);

            Assert.False(useWinRM);
            Assert.Single(machine.Urls);
            Assert.Equal(new object[] { 8, 2048UL }, new object[] { spec.NumberOfCpus, spec.MemoryInBytes });
            Assert.Equal("calc.exe", processes.Single().ProcessName);
            // One broker call per DAO call, in order: the hardware spec and the free query go
            // through WmiProxy, the processes through DirectorPlugin.
            Assert.Equal(new[] { "WmiProxy", "DirectorPlugin", "WmiProxy" }, broker.Calls.Select(c => (string)c["category"]));
            // The machine ID string "42" arrives as the integer machine UID on every call.
            Assert.All(broker.Calls, c => Assert.Equal(42, c["machineUid"]));
        }

        /// <summary>
        /// A connector factory for a session whose only site has one broker, over the given machine transport.
        /// </summary>
        private static SessionConnectorFactory Factory(IWSManEx2 transport)
        {
            // Registers the fake as the IWSManEx2 implementation in the shared container, so the
            // WinRM connector gets it in place of a real transport.
            Dependencies.Current.RegisterInstance<IWSManEx2>(transport);
            var session = new LogOnSession { Win32Identity = WindowsIdentity.GetCurrent(), SitesById = new Dictionary<string, SiteInfo>() };
            var site = new SiteInfo { Id = "site1" };
            var discovered = new DiscoveredSite();
            discovered.BrokerServiceAddresses.Add(new ConnectorAddress(new Uri("http://broker.test/")) { ServerName = "BROKER.TEST" });
            // SetConnectorAddresses is non-public, so reflection is used to copy the discovered
            // broker address into the site.
            typeof(SiteInfo).GetMethod("SetConnectorAddresses", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(site, new object[] { discovered });
            session.SitesById.Add("site1", site);
            return new SessionConnectorFactory(session);
        }

        /// <summary>
        /// Puts the WMI proxy command map where the service looks for it, beside its assembly.
        /// </summary>
        private static void WriteWmiProxyConfig()
        {
            // CodeBase is a file URI, and LocalPath turns it into a path. The file goes into a
            // Config folder under the parent of the assembly's folder.
            string path = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(WMIProxyQuery).Assembly.CodeBase).LocalPath), "..", "Config", "WMIProxyConfig.xml"));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Maps the command Select_Win32_ComputerSystem to the Win32_ComputerSystem class in
            // root\cimv2; the broker fake receives the name in upper case.
            File.WriteAllText(path, "<WMIProxyConfig><WMISelect><Command>Select_Win32_ComputerSystem</Command><NameSpace>root\\cimv2</NameSpace><ClassName>Win32_ComputerSystem</ClassName></WMISelect></WMIProxyConfig>");
        }

        private static byte[] Gzip(byte[] data)
        {
            using (var output = new MemoryStream())
            {
                // Disposing the GZipStream before ToArray writes its final block and footer;
                // MemoryStream.ToArray still works after the stream is closed.
                using (var zip = new GZipStream(output, CompressionMode.Compress))
                {
                    zip.Write(data, 0, data.Length);
                }

                return output.ToArray();
            }
        }
    }
}
