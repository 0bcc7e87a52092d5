/*
 * Tests WinRMConnector by registering a FakeWSMan as the IWSManEx2 in Dependencies.Current. Every
 * session the connector opens is recorded, and it fails or succeeds according to a per-test Fail
 * delegate keyed by the session URL. The tests cover falling back to another port, mapping COM
 * HRESULTs to the common exception types, and the connector's query cache. Connector registers the
 * fake before it builds the connector, and each test uses its own host name.
 */
namespace Obrotro.Dmc.Tests.Connectors
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using Interop.WSManAutomation;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Connector;
    using Unity;
    using Xunit;

    /// <summary>
    /// The WinRM connector over a scripted WS-Management transport, put in through the
    /// connector's own seam (IWSManEx2 resolved from Dependencies.Current).
    /// </summary>
    public class WinRMConnectorTests
    {
        /// <summary>
        /// HRESULT the fake raises on port 5985 in the fallback test. The test expects the
        /// connector to treat it as a wrong port and try the next one.
        /// </summary>
        private const int ConnectionRefused = unchecked((int)0x80338112);

        /// <summary>
        /// Replaces the globally registered IWSManEx2 with transport. Nothing here removes that
        /// registration, so the next call to this method is what replaces it. The connector targets
        /// port 5985 on the given host.
        /// </summary>
        private static WinRMConnector Connector(string host, FakeWSMan transport)
        {
            Dependencies.Current.RegisterInstance<IWSManEx2>(transport);
            return new WinRMConnector(new ConnectorAddress(new Uri("http://" + host + ":5985/wsman")), new VoidImpersonator(), 5000, false);
        }

        [Fact]
        public void RefusedPortFallsBackToNextPortAndKeepsIt()
        {
            var transport = new FakeWSMan { Fail = url => url.Contains(":5985/") ? ConnectionRefused : 0 };
            var connector = Connector("vda-ports", transport);

            var first = connector.WinRMWqlQuery("SELECT * FROM Win32_Process");
            connector.WinRMWqlQuery("SELECT * FROM Win32_Service");

            Assert.Equal(new[] { "item from http://vda-ports:80/wsman" }, first);
            // Three sessions are expected: the refused one on 5985, then port 80 for the first
            // query, then port 80 again for the second query. The second query makes no new
            // attempt on 5985, so the working port has been kept.
            Assert.Equal(new[] { "http://vda-ports:5985/wsman", "http://vda-ports:80/wsman", "http://vda-ports:80/wsman" }, transport.Sessions);
        }

        [Fact]
        public void ErrorOtherThanWrongPortIsNotRetriedOnAnotherPort()
        {
            // Every URL fails with an HRESULT that the theory below expects to become
            // UnauthorizedAccessException.
            var transport = new FakeWSMan { Fail = url => unchecked((int)0x80338104) };
            var connector = Connector("vda-denied", transport);

            Assert.Throws<UnauthorizedAccessException>(() => connector.WinRMInvoke("http://x/Win32_Service?Name=a", "StopService", "<p/>", 0));
            // A single session shows that no other port was tried.
            Assert.Single(transport.Sessions);
        }

        [Theory]
        [InlineData(unchecked((int)0x80338126), typeof(CommunicationException))]
        [InlineData(unchecked((int)0x80338012), typeof(CommunicationException))]
        [InlineData(unchecked((int)0x80338173), typeof(CommunicationException))]
        [InlineData(unchecked((int)0x8033801A), typeof(NotFoundException))]
        [InlineData(unchecked((int)0x80338000), typeof(NotFoundException))]
        [InlineData(unchecked((int)0x80338104), typeof(UnauthorizedAccessException))]
        [InlineData(unchecked((int)0x80338048), typeof(DataSourceException))]
        [InlineData(unchecked((int)0x80004005), typeof(DataSourceException))]
        public void WSManFaultsBecomeCommonExceptions(int hresult, Type expected)
        {
            // The host name includes the HRESULT, so each case gets its own address.
            var connector = Connector("vda-fault-" + hresult, new FakeWSMan { Fail = url => hresult });

            var e = Record.Exception(() => connector.WinRMInvoke("http://x/Win32_Service", "StopService", "<p/>", 0));

            Assert.IsType(expected, e);
            // Only DataSourceException is checked for a status code. For 0x80338048 and 0x80004005
            // the HRESULT must come through unchanged in StatusCode.
            var dataSource = e as DataSourceException;
            if (dataSource != null)
            {
                Assert.Equal(hresult, dataSource.StatusCode);
            }
        }

        [Fact]
        public void QueryResultIsCachedUntilInvalidated()
        {
            var transport = new FakeWSMan { Fail = url => 0 };
            var connector = Connector("vda-cache", transport);
            const string Query = "SELECT * FROM Win32_OperatingSystem";

            connector.WinRMWqlQuery(Query);
            // The lower-cased query is expected to hit the same cache entry, so Enumerations stays
            // at 1.
            connector.WinRMWqlQuery(Query.ToLowerInvariant());
            Assert.Equal(1, transport.Enumerations);

            // Invalidating the entry makes the next identical query enumerate again, raising the
            // count to 2.
            connector.InvalidateWinRMQueryCache(Query);
            connector.WinRMWqlQuery(Query);
            Assert.Equal(2, transport.Enumerations);
        }

        /// <summary>
        /// Scripted transport: each session fails with the HRESULT Fail gives for its URL (0 for
        /// none) and otherwise yields one item naming the URL.
        /// </summary>
        internal class FakeWSMan : IWSManEx2
        {
            /// <summary>
            /// Returns the HRESULT to throw for a session URL, or 0 to succeed. It is checked on
            /// every Invoke and Enumerate.
            /// </summary>
            public Func<string, int> Fail;
            public List<string> Sessions = new List<string>();
            /// <summary>
            /// Incremented before the failure check, so failed enumerations are counted too.
            /// </summary>
            public int Enumerations;

            public object CreateConnectionOptions()
            {
                // Throws, so any call to this method from the connector shows up as an exception.
                throw new NotSupportedException();
            }

            public object CreateSession(string connection, int flags, object connectionOptions)
            {
                this.Sessions.Add(connection);
                // One Session object serves as both the session and its enumerator.
                return new Session(this, connection);
            }

            private class Session : IWSManSession, IWSManEnumerator
            {
                private readonly FakeWSMan owner;
                private readonly string url;
                /// <summary>
                /// Set by the first ReadItem, so each enumeration yields exactly one item before
                /// AtEndOfStream turns true.
                /// </summary>
                private bool read;

                public Session(FakeWSMan owner, string url)
                {
                    this.owner = owner;
                    this.url = url;
                }

                /// <summary>
                /// The timeout is accepted and ignored.
                /// </summary>
                public int Timeout { set { } }

                public bool AtEndOfStream => this.read;

                public string Invoke(string actionUri, object resourceUri, string parameters, int flags)
                {
                    this.ThrowIfFailing();
                    return "<p:" + actionUri + "_OUTPUT/>";
                }

                public object Enumerate(object resourceUri, string filter, string dialect, int flags)
                {
                    this.owner.Enumerations++;
                    this.ThrowIfFailing();
                    return this;
                }

                public string ReadItem()
                {
                    this.read = true;
                    return "item from " + this.url;
                }

                private void ThrowIfFailing()
                {
                    int hresult = this.owner.Fail(this.url);
                    if (hresult != 0)
                    {
                        throw new COMException("scripted failure", hresult);
                    }
                }
            }
        }
    }
}
