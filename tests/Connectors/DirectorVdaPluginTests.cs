/*
 * Drives DirectorVdaPluginDao against a broker built with ScriptedProxy, so each DAO call arrives
 * as an ExecuteSynchronousCommand. The proxy logs that command's arguments in commands and hands
 * its payload to a per-test VDA delegate. The delegate decodes the request with SerializerUtil and
 * returns a serialized reply, so a test can check both the decoded results and the exact command
 * sequence. A second test has the VDA throw, to check which calls absorb the failure and which
 * pass it on wrapped.
 */
namespace Obrotro.Dmc.Tests.Connectors
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Connector.Broker;
    using Obrotro.Dmc.DirectorVdaPlugin;
    using Obrotro.Dmc.Vda.Command;
    using Xunit;

    /// <summary>
    /// The VDA plug-in client over a scripted broker: the broker's synchronous command carries
    /// the SerializerUtil payload to a scripted VDA and brings its reply back.
    /// </summary>
    public class DirectorVdaPluginTests
    {
        /// <summary>
        /// Each broker command as "arg0/arg1/arg2". The first test expects arg0 to be the 7 given
        /// to the DAO, arg1 to be DirectorPlugin and arg2 the command name. xUnit makes a new class
        /// instance per test, so the list starts empty each time.
        /// </summary>
        private readonly List<string> commands = new List<string>();

        /// <summary>
        /// Builds the DAO under test. The vda delegate receives the command name (args[2]) and the
        /// payload (args[3]), and its return value becomes the broker's reply.
        /// </summary>
        private DirectorVdaPluginDao Dao(Func<string, byte[], object> vda)
        {
            var address = new ConnectorAddress(new Uri("http://broker:80/"));
            // Only the ServiceAddress getter and ExecuteSynchronousCommand are answered. Any other
            // member throws NotSupportedException, which ScriptedProxy passes to the caller
            // unchanged.
            var broker = new ScriptedProxy<IBrokerConnector>((name, args) =>
            {
                switch (name)
                {
                    case "get_ServiceAddress": return address;
                    case "ExecuteSynchronousCommand":
                        this.commands.Add(args[0] + "/" + args[1] + "/" + args[2]);
                        return vda((string)args[2], (byte[])args[3]);
                    default: throw new NotSupportedException(name);
                }
            }).Instance;
            // OneBrokerFactory returns the same broker for every address, so the wrapper always
            // ends up on this proxy.
            return new DirectorVdaPluginDao(7, new ConnectorWrapper<IBrokerConnector>(new OneBrokerFactory(broker, address)));
        }

        [Fact]
        public void CommandsRoundTripThroughTheBroker()
        {
            var dao = this.Dao((command, data) =>
            {
                switch (command)
                {
                    case "GetRunningApplications":
                        string session = SerializerUtil.DeserializePayload<EnumerateTasksPayload>(data).SessionId;
                        // Echoes the session id into the title, so the test can see that the "3"
                        // passed to GetRunningApplicationsData reached the VDA: the title is "Word
                        // in 3".
                        return SerializerUtil.SerializePayload(new Collection<RunningApplication> { new RunningApplication { Title = "Word in " + session, ProcessId = 11 } });
                    case "EndProcess":
                        int pid = SerializerUtil.DeserializePayload<EndProcessPayload>(data).ProcessId;
                        // The reply is derived from the request. EndProcess("42") arrives as pid
                        // 42 and comes back as error code 43, which shows the id was parsed and
                        // carried through.
                        return SerializerUtil.SerializePayload(new EndProcessReply { ErrorCode = pid + 1 });
                    case "GetMachineMetricValues":
                        // The metrics command is expected to carry an empty payload.
                        Assert.Empty(data);
                        return SerializerUtil.SerializePayload(new MachineMetrics { PercentageMemoryUsage = 40, PercentageProcessorUsage = 75 });
                    default:
                        throw new NotSupportedException(command);
                }
            });

            Collection<RunningApplication> apps = dao.GetRunningApplicationsData("3");
            int endProcessResult = dao.EndProcess("42");
            int memory, cpu;
            dao.GetMachineMetricValues(out memory, out cpu);

            Assert.Equal("Word in 3", Assert.Single(apps).Title);
            Assert.Equal(43, endProcessResult);
            Assert.Equal(new[] { 40, 75 }, new[] { memory, cpu });
            Assert.Equal(new[] { "7/DirectorPlugin/GetRunningApplications", "7/DirectorPlugin/EndProcess", "7/DirectorPlugin/GetMachineMetricValues" }, this.commands);
        }

        [Fact]
        public void SessionIdLookupFailureGivesZeroWhileOtherCommandsThrow()
        {
            // Every command fails, as if the VDA plug-in never answered.
            var dao = this.Dao((command, data) => { throw new CommunicationException("VDA plug-in did not answer"); });

            // GetWindowsSessionId is expected to absorb the failure and return 0, while
            // GetIcaLatency surfaces a ConnectorException wrapping the original
            // CommunicationException.
            Assert.Equal(0u, dao.GetWindowsSessionId(Guid.NewGuid()));
            var e = Assert.Throws<ConnectorException>(() => dao.GetIcaLatency("alice"));
            Assert.IsType<CommunicationException>(e.InnerException);
        }

        private class OneBrokerFactory : IConnectorFactory
        {
            private readonly IBrokerConnector broker;
            private readonly ConnectorAddress address;

            public OneBrokerFactory(IBrokerConnector broker, ConnectorAddress address)
            {
                this.broker = broker;
                this.address = address;
            }

            public IConnector GetConnector(ConnectorAddress connectionAddress)
            {
                return this.broker;
            }

            /// <summary>
            /// Failure and activity marks are ignored, because this factory offers only one
            /// address.
            /// </summary>
            public void MarkAsFailed(IConnector connector)
            {
            }

            public void MarkAsActive(IConnector connector)
            {
            }

            public IEnumerable<ConnectorAddress> GetConnectionAddresses()
            {
                return new[] { this.address };
            }
        }
    }
}
