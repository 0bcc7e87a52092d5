/*
 * Drives ConnectorWrapper failover across two fake addresses. FakeFactory builds a FakeConnector
 * for each address, and each connector records its host in called and throws
 * CommunicationException while that host is in down. The shared ConnectionStatusCache holds each
 * address's failure and back-off, and GetConnectionAddresses reads it to decide which addresses to
 * offer. xUnit creates a new class instance for each test, so every test starts with empty down,
 * called and status state.
 */
namespace Obrotro.Dmc.Tests.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Obrotro.Dmc.Common;
    using Xunit;

    public interface IFakeConnector : IConnector
    {
        string Call();
    }

    public class ConnectorFailoverTests
    {
        private static readonly ConnectorAddress A = new ConnectorAddress(new Uri("http://a.example/svc"));
        private static readonly ConnectorAddress B = new ConnectorAddress(new Uri("http://b.example/svc"));

        /// <summary>
        /// Hosts whose calls fail with CommunicationException; tests add and clear hosts to take
        /// addresses down and bring them back.
        /// </summary>
        private readonly HashSet<string> down = new HashSet<string>();
        private readonly List<string> called = new List<string>();
        private readonly ConnectionStatusCache statuses = new ConnectionStatusCache();
        private readonly FakeFactory factory;
        private readonly ConnectorWrapper<IFakeConnector> wrapper;

        public ConnectorFailoverTests()
        {
            factory = new FakeFactory(this, new[] { A, B }, statuses);
            wrapper = new ConnectorWrapper<IFakeConnector>(factory);
        }

        [Fact]
        public void FailedAddressIsSkippedUntilAllHaveFailed()
        {
            // With A down, the wrapper tries A, marks it failed and returns B's answer; A then
            // drops out of the offered addresses.
            down.Add(A.Address.Host);

            Assert.Equal("b.example", wrapper.Invoke(c => c.Call()));
            Assert.Equal(new[] { B }, factory.GetConnectionAddresses().ToArray());

            down.Add(B.Address.Host);
            // With both down, the last failure is wrapped in a ConnectorException that names the
            // connector type and B, the last address tried.
            var ex = Assert.Throws<ConnectorException>(() => wrapper.Invoke(c => c.Call()));
            Assert.IsType<CommunicationException>(ex.InnerException);
            Assert.Equal(typeof(IFakeConnector), ex.ConnectorType);
            Assert.Equal(B.Address.OriginalString, ex.ConnectorAddress);

            // With every address inside its back-off window, all are offered again.
            Assert.Equal(new[] { A, B }, factory.GetConnectionAddresses().ToArray());

            // A success clears the address's failure; the other stays in back-off.
            down.Clear();
            // Both addresses are offered in order, so A is tried first, succeeds, and B is never
            // called.
            wrapper.Invoke(c => { c.Call(); });
            Assert.Equal(new[] { A }, factory.GetConnectionAddresses().ToArray());
        }

        [Fact]
        public void RetryPeriodStartsAtOneMinuteAndDoubles()
        {
            // Ninety seconds lies between the one-minute first retry period and the two-minute
            // second one.
            DateTime ninetySecondsAgo = DateTime.UtcNow.AddSeconds(-90);
            statuses.SetFailed(typeof(IFakeConnector), A, ninetySecondsAgo);
            // After one failure the period is one minute, which has already passed, so A is
            // offered again.
            Assert.Equal(new[] { A, B }, factory.GetConnectionAddresses().ToArray());

            // A second failure doubles the period to two minutes, which has not passed since the
            // failure time, so A is held back.
            statuses.SetFailed(typeof(IFakeConnector), A, ninetySecondsAgo);
            Assert.Equal(TimeSpan.FromMinutes(2), statuses.GetConnectionStatuses(typeof(IFakeConnector))[A].RetryPeriod);
            Assert.Equal(new[] { B }, factory.GetConnectionAddresses().ToArray());
        }

        [Fact]
        public void OtherErrorStopsFailoverWithoutMarkingTheAddress()
        {
            // An exception other than a communication failure is wrapped and rethrown at once: B
            // is never called and A's status stays untouched.
            var ex = Assert.Throws<ConnectorException>(() => wrapper.Invoke<string>(c => { c.Call(); throw new InvalidOperationException("bad"); }));

            Assert.IsType<InvalidOperationException>(ex.InnerException);
            Assert.Equal(new[] { "a.example" }, called);
            Assert.Equal(A.Address.OriginalString, ex.ConnectorAddress);
            Assert.Equal(new[] { A, B }, factory.GetConnectionAddresses().ToArray());
        }

        [Fact]
        public void NoAddressesIsAConfigurationError()
        {
            // A factory with no addresses; the wrapper reports this as a ConfigurationException
            // inside a ConnectorException.
            var empty = new ConnectorWrapper<IFakeConnector>(new FakeFactory(this, new ConnectorAddress[0], statuses));

            var ex = Assert.Throws<ConnectorException>(() => empty.Invoke(c => c.Call()));

            Assert.IsType<ConfigurationException>(ex.InnerException);
            Assert.False(string.IsNullOrEmpty(ex.Message));
        }

        private sealed class FakeFactory : ControllerConnectorFactory<IFakeConnector>
        {
            private readonly ConnectorFailoverTests test;

            /// <summary>
            /// Passes in the test's status cache, so the test seeds and reads the same failure
            /// state the wrapper writes.
            /// </summary>
            public FakeFactory(ConnectorFailoverTests test, ICollection<ConnectorAddress> addresses, ConnectionStatusCache statuses)
                : base("CommonTestsFailover", null, new ConnectorCache(), addresses, statuses)
            {
                this.test = test;
            }

            protected override IFakeConnector CreateConnector(ConnectorAddress connectionAddress)
            {
                return new FakeConnector(test, connectionAddress);
            }
        }

        private sealed class FakeConnector : IFakeConnector
        {
            private readonly ConnectorFailoverTests test;

            public FakeConnector(ConnectorFailoverTests test, ConnectorAddress address)
            {
                this.test = test;
                ServiceAddress = address;
            }

            public ConnectorAddress ServiceAddress { get; private set; }

            /// <summary>
            /// Records the host before checking it, so called lists every attempt, including the
            /// failed ones.
            /// </summary>
            public string Call()
            {
                string host = ServiceAddress.Address.Host;
                test.called.Add(host);
                if (test.down.Contains(host))
                {
                    throw new CommunicationException(host + " is down");
                }

                return host;
            }

            public void Dispose()
            {
            }
        }
    }
}
