/*
 * Tests XAConnector by registering ScriptedProxy clients for the farm and session SDK interfaces
 * in Dependencies.Current. Each proxy logs its operations as "Name@address", logs its Close calls,
 * and hands the operation's first argument to a per-test delegate. The tests check how WCF and
 * socket exceptions map to the common exceptions, that the client is closed after a failure, and
 * which errors make ConnectorWrapper fail over to a second server. They also check when a full
 * session query drops back to summary data. Dispose puts the real client types back, since the
 * registrations are global.
 */
namespace Obrotro.Dmc.Tests.Connectors
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Connector;
    using Obrotro.XenApp.Service;
    using Unity;
    using Unity.Injection;
    using Xunit;
    using CommunicationException = Obrotro.Dmc.Common.CommunicationException;

    /// <summary>
    /// The XA connector over scripted farm SDK clients, put in through its own seam (the
    /// I*TasksMockable clients resolved from Dependencies.Current).
    /// </summary>
    public class XAConnectorTests : IDisposable
    {
        private const string ServerA = "net.tcp://xa-a:2513/Obrotro/XenAppCommands";
        private const string ServerB = "net.tcp://xa-b:2513/Obrotro/XenAppCommands";

        /// <summary>
        /// Client calls in the order they happen. Close entries carry no address.
        /// </summary>
        private readonly List<string> calls = new List<string>();

        /// <summary>
        /// Restores the real client types after each test. Without this, the scripted proxies would
        /// stay registered for later tests in the same process.
        /// </summary>
        public void Dispose()
        {
            Dependencies.Current.RegisterType<IFarmTasksMockable, FarmTasksClient>(new InjectionConstructor());
            Dependencies.Current.RegisterType<ISessionTasksMockable, SessionTasksClient>(new InjectionConstructor());
        }

        /// <summary>
        /// Registers a client whose service call runs <paramref name="operation"/> with the address
        /// the connector set and the call's input; every call and Close is recorded.
        /// </summary>
        private void Client<T>(Func<string, object, object> operation) where T : class
        {
            // Holds the address the connector assigned, so each operation can be tagged with it
            // and the delegate can tell the servers apart.
            string address = null;
            var proxy = new ScriptedProxy<T>((name, args) =>
            {
                switch (name)
                {
                    // The connector sets Address before calling an operation. The value is
                    // remembered here and null is returned, as for the other setters.
                    case "set_Address": address = (string)args[0]; return null;
                    case "set_AllowedImpersonationLevel": return null;
                    case "get_State": return CommunicationState.Opened;
                    case "Close": this.calls.Add("Close"); return null;
                    // Any other member counts as a service operation that takes one request
                    // argument, args[0], and returns the delegate's result.
                    default: this.calls.Add(name + "@" + address); return operation(address, args[0]);
                }
            });
            // Replaces any earlier registration for T, which is how a test switches behaviour
            // partway through.
            Dependencies.Current.RegisterInstance<T>(proxy.Instance);
        }

        private static XAConnector Connector(string address)
        {
            return new XAConnector(new ConnectorAddress(new Uri(address)), new VoidImpersonator());
        }

        [Theory]
        [InlineData(typeof(TimeoutException), typeof(CommunicationException))]
        [InlineData(typeof(EndpointNotFoundException), typeof(CommunicationException))]
        [InlineData(typeof(System.ServiceModel.CommunicationException), typeof(CommunicationException))]
        [InlineData(typeof(ObjectDisposedException), typeof(CommunicationException))]
        [InlineData(typeof(System.Net.Sockets.SocketException), typeof(CommunicationException))]
        [InlineData(typeof(FaultException), typeof(DataSourceException))]
        public void WcfErrorsBecomeCommonExceptionsAndTheClientIsClosed(Type thrown, Type expected)
        {
            // SocketException is built from an error code because it has no constructor that takes
            // a message. The other types are created with their message constructor.
            var error = thrown == typeof(System.Net.Sockets.SocketException)
                ? new System.Net.Sockets.SocketException(10061)
                : (Exception)Activator.CreateInstance(thrown, "scripted");
            this.Client<IFarmTasksMockable>((address, input) => { throw error; });

            var e = Record.Exception(() => Connector(ServerA).GetFarm());

            Assert.IsType(expected, e);
            // The original exception must be kept as InnerException.
            Assert.Same(error, e.InnerException);
            // The failed call is expected to be followed by exactly one Close.
            Assert.Equal(new[] { "GetFarm@" + ServerA, "Close" }, this.calls);
        }

        [Fact]
        public void UnreachableServerFailsOverButServiceFaultDoesNot()
        {
            var farm = new GetFarmResults();
            this.Client<IFarmTasksMockable>((address, input) =>
            {
                // Only ServerA is unreachable; ServerB answers with farm.
                if (address == ServerA)
                {
                    throw new EndpointNotFoundException("no listener");
                }

                return farm;
            });
            var factory = new TwoServerFactory();

            // ServerA's failure has to be marked failed while the result still comes from ServerB.
            // So an unreachable endpoint makes the wrapper move on to the next address.
            Assert.Same(farm, new ConnectorWrapper<IXAConnector>(factory).Invoke(i => i.GetFarm()));
            Assert.Equal(new[] { ServerA }, factory.Failed);

            // A service fault maps to DataSourceException, which the wrapper does not fail over
            // on. It comes back wrapped in ConnectorException.
            this.Client<IFarmTasksMockable>((address, input) => { throw new FaultException("farm error"); });
            var e = Assert.Throws<ConnectorException>(() => new ConnectorWrapper<IXAConnector>(new TwoServerFactory()).Invoke(i => i.GetFarm()));
            Assert.IsType<DataSourceException>(e.InnerException);
        }

        [Fact]
        public void FullSessionQueryFallsBackToSummaryOnlyOnTimeout()
        {
            var summary = new GetSessionResults();
            this.Client<ISessionTasksMockable>((address, input) =>
            {
                // Only the request with DataLevel 2, the one this test treats as the full query,
                // times out.
                if (((GetSessionParams)input).DataLevel == 2)
                {
                    throw new TimeoutException("full data too slow");
                }

                return summary;
            });
            bool fullData;

            // The timeout must yield the summary results, with fullData set to false.
            Assert.Same(summary, Connector(ServerA).GetSessions("srv1", 3, out fullData));
            Assert.False(fullData);

            this.calls.Clear();
            // An unreachable server is not a timeout, so there is no fallback. Exactly one
            // GetSession call is made, then CommunicationException is thrown.
            this.Client<ISessionTasksMockable>((address, input) => { throw new EndpointNotFoundException("down"); });
            Assert.Throws<CommunicationException>(() => Connector(ServerA).GetSessions("srv1", 3, out fullData));
            Assert.Single(this.calls, c => c.StartsWith("GetSession@", StringComparison.Ordinal));
        }

        /// <summary>
        /// Connector wrapper factory over two farm servers, recording which were marked failed.
        /// </summary>
        private class TwoServerFactory : IConnectorFactory
        {
            /// <summary>
            /// Original address strings of the connectors marked failed, in the order they were
            /// marked.
            /// </summary>
            public List<string> Failed = new List<string>();

            public IConnector GetConnector(ConnectorAddress connectionAddress)
            {
                return new XAConnector(connectionAddress, new VoidImpersonator());
            }

            public void MarkAsFailed(IConnector connector)
            {
                this.Failed.Add(connector.ServiceAddress.Address.OriginalString);
            }

            public void MarkAsActive(IConnector connector)
            {
            }

            public IEnumerable<ConnectorAddress> GetConnectionAddresses()
            {
                // ServerA is listed first, ServerB second.
                return new[] { new ConnectorAddress(new Uri(ServerA)), new ConnectorAddress(new Uri(ServerB)) };
            }
        }
    }
}
