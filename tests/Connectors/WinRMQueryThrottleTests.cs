/*
 * Tests WinRMQueryThrottle instances, fetched per URL and query through Get. The invoker delegates
 * count their calls and either throw or return numbered results. The tests check which failures
 * are replayed without running the invoker again, and how a refresh interval given by the caller
 * changes reuse of the last result.
 */
namespace Obrotro.Dmc.Tests.Connectors
{
    using System;
    using System.Collections.Generic;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Connector;
    using Xunit;

    public class WinRMQueryThrottleTests
    {
        [Fact]
        public void FailureIsCachedButAccessDeniedIsRetried()
        {
            int calls = 0;
            // Each test uses its own URL and query, so no throttle or stored result is shared with
            // another test.
            var throttle = WinRMQueryThrottle.Get("http://throttle-a:5985/wsman", "SELECT A");
            var failure = new CommunicationException("down");
            WinRMQueryThrottle.WinRMQueryInvoker failing = (q, u) => { calls++; throw failure; };

            Assert.Same(failure, Assert.Throws<CommunicationException>(() => throttle.ExecuteQuery("SELECT A", "u", 1000, null, failing)));
            Assert.Same(failure, Assert.Throws<CommunicationException>(() => throttle.ExecuteQuery("SELECT A", "u", 1000, null, failing)));
            // The second call rethrows the same exception object without running the invoker.
            Assert.Equal(1, calls);

            calls = 0;
            var denied = WinRMQueryThrottle.Get("http://throttle-b:5985/wsman", "SELECT B");
            // Access denied, here a ConnectorException wrapping UnauthorizedAccessException, is
            // not kept: both calls run the invoker, so calls ends at 2.
            WinRMQueryThrottle.WinRMQueryInvoker deniedInvoker = (q, u) => { calls++; throw new ConnectorException("denied", new UnauthorizedAccessException()); };
            Assert.Throws<ConnectorException>(() => denied.ExecuteQuery("SELECT B", "u", 1000, null, deniedInvoker));
            Assert.Throws<ConnectorException>(() => denied.ExecuteQuery("SELECT B", "u", 1000, null, deniedInvoker));
            Assert.Equal(2, calls);
        }

        [Fact]
        public void CallerRefreshIntervalOverridesTheDefault()
        {
            int calls = 0;
            var throttle = WinRMQueryThrottle.Get("http://throttle-c:5985/wsman", "SELECT C");
            WinRMQueryThrottle.WinRMQueryInvoker invoker = (q, u) => { calls++; return new List<string> { "r" + calls }; };

            Assert.Equal("r1", throttle.ExecuteQuery("SELECT C", "u", 1000, null, invoker)[0]);
            // An interval of 60 still returns the stored r1. An interval of 0 after a short sleep
            // runs the invoker again and gives r2.
            Assert.Equal("r1", throttle.ExecuteQuery("SELECT C", "u", 1000, 60, invoker)[0]);
            System.Threading.Thread.Sleep(20);
            Assert.Equal("r2", throttle.ExecuteQuery("SELECT C", "u", 1000, 0, invoker)[0]);
        }
    }
}
