/*
 * Tests the configuration logging connector through a FakeChannel whose handler sees the operation
 * name and the argument array. In that array the query dictionary sits at position 3, the result
 * count limit at 7, and the returned operations go into position 1. Events runs the event query
 * against a handler that only returns a given status. That lets the refusal test check how each
 * status maps to an exception or an empty result.
 */
namespace Obrotro.Dmc.Tests.Config
{
    using System;
    using System.Collections.Generic;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Connector.ConfigLogging;
    using Obrotro.Dmc.Tests.DA;
    using Xunit;
    using ClWcf = Obrotro.Dmc.Connector.ConfigLogging.Wcf;

    /// <summary>
    /// The configuration events the console reads from the configuration logging service: the
    /// query it sends and the way the service's refusals and failures reach the console.
    /// </summary>
    public class ConfigLoggingTests
    {
        private static readonly ConnectorAddress Address = new ConnectorAddress(new Uri("http://ddc1.test/Log"));

        [Fact]
        public void ConfigurationEventsAreQueriedByStartTimeNewestFirst()
        {
            var from = new DateTime(2026, 1, 1, 8, 0, 0);
            var to = from.AddHours(2);
            var logged = new ClWcf.HighLevelOperation { Id = Guid.NewGuid(), StartTime = from.AddMinutes(5), Text = "Log off", User = "DOM\\admin" };
            Dictionary<string, object> query = null;

            var events = Connect((name, args) =>
            {
                Assert.Equal("GetHighLevelOperation", args[2]);
                // Captures the query so its filter and parameters can be checked after the call.
                query = (Dictionary<string, object>)args[3];
                Assert.Equal(ConfigLoggingConnector.MaxCLResultCount, args[7]);
                args[1] = new object[] { logged };
                return Record("Success");
            }).GetConfigurationEvents(from, to, "AdminActivity");

            Assert.Same(logged, Assert.Single(events));
            // The filter embeds both times as text. The start time is also passed as a DateTime
            // under "$$date:" plus its text, and "-StartTime" sorts newest first.
            Assert.Equal(string.Format("{{ StartTime -ge \"{0}\" -and StartTime -lt \"{1}\" }}", from, to), query["filter"]);
            Assert.Equal(from, query["$$date:" + from]);
            Assert.Equal("AdminActivity", query["OperationType"]);
            Assert.Equal("-StartTime", query["SortBy"]);
        }

        [Fact]
        public void RefusalsAndFailuresBecomeExceptions()
        {
            // AccessDenied and UnknownDesktop map to their own exceptions. DataStoreUnconfigured
            // becomes a SourceUnavailableException describing the service address, and an
            // unrecognised status becomes a DataSourceException with that name. PartialData still
            // returns results, here none.
            Assert.Throws<UnauthorizedAccessException>(() => Events("AccessDenied"));
            Assert.Throws<NotFoundException>(() => Events("UnknownDesktop"));
            var unavailable = Assert.Throws<SourceUnavailableException>(() => Events("DataStoreUnconfigured"));
            Assert.Equal("http://ddc1.test/Log", unavailable.DataSourceDescription);
            Assert.False(string.IsNullOrEmpty(unavailable.Message));
            Assert.Equal("Busy", Assert.Throws<DataSourceException>(() => Events("Busy")).StatusName);
            Assert.Empty(Events("PartialData"));
        }

        [Fact]
        public void ServiceStatusIsConvertedToTheConsoleValue()
        {
            var status = Connect((name, args) =>
            {
                Assert.Equal("GetServiceStatus", name);
                // The service's OK value is converted to the console enum's Ok.
                args[0] = ClWcf.ServiceStatus.OK;
                return Record("Success");
            }).GetServiceStatus();

            Assert.Equal(ServiceStatus.Ok, status);
        }

        private static ClWcf.HighLevelOperation[] Events(string returnValue)
        {
            return Connect((name, args) => Record(returnValue)).GetConfigurationEvents(DateTime.Today, DateTime.Today.AddDays(1), null);
        }

        private static ConfigLoggingConnector Connect(Func<string, object[], object> handler)
        {
            new FakeChannel<IConfigLoggingContractMockable>(handler).Register();
            return new ConfigLoggingConnector(Address, new VoidImpersonator());
        }

        private static ClWcf.ReturnRecord Record(string returnValue)
        {
            return new ClWcf.ReturnRecord { ReturnValue = returnValue };
        }
    }
}
