/*
 * Tests DAConnector by registering a FakeChannel for the delegated admin contract, whose handler
 * plays the service. The handler sees the operation name and arguments, fills out-parameters
 * through args, and returns a ReturnRecord. That record's ReturnValue and OtherData decide whether
 * the connector succeeds or which exception it throws. Each helper call registers a new channel
 * and then builds a new connector.
 */
namespace Obrotro.Dmc.Tests.DA
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Connector.DA;
    using Xunit;
    using DAWcf = Obrotro.Dmc.Connector.DA.Wcf;

    /// <summary>
    /// The rights the delegated administration connector reads for the console's pages and
    /// actions: one answer per operation asked, in the order asked, and the service's refusals
    /// turned into exceptions.
    /// </summary>
    public class DAConnectorTests
    {
        private static readonly ConnectorAddress Address = new ConnectorAddress(new Uri("http://ddc.test/Admin"));

        [Fact]
        public void EachOperationGetsItsOwnScopesInTheOrderAsked()
        {
            // Captured to check that the connector sends the operations unchanged and in order.
            string[] asked = null;
            var operations = new[] { "Director:GetDashboard", "Broker:StopSession", "Director:GetTrends" };

            var admitted = Connect((name, args) =>
            {
                Assert.Equal("TestAdminAccessMultiple", name);
                // args[1] is the operation list. args[0] receives the out array, which holds one
                // scope array per operation.
                asked = (string[])args[1];
                // The service admits the Director pages only, on the "All" scope.
                args[0] = asked.Select(op => op.StartsWith("Director:", StringComparison.Ordinal)
                    ? new[] { new DAWcf.ScopeReference { ScopeId = Guid.Empty, ScopeName = "All" } }
                    : new DAWcf.ScopeReference[0]).ToArray();
                return Record("Success", null);
            }).TestAdminAccessMultiple(operations);

            Assert.Equal(operations, asked);
            // One scope for each Director operation and none for Broker:StopSession, matched
            // position by position.
            Assert.Equal(new[] { 1, 0, 1 }, admitted.Select(scopes => scopes.Length).ToArray());
            Assert.Equal("All", admitted[2][0].ScopeName);
        }

        [Fact]
        public void RefusalsAndFailuresBecomeExceptions()
        {
            // With Reason set to UnauthorizedAccessException, an ExceptionThrown result is
            // expected as UnauthorizedAccessException. Without a Reason it becomes a
            // DataSourceException whose StatusName is the return value.
            var reason = new Dictionary<string, string> { { "Exception", "denied" }, { "Reason", "UnauthorizedAccessException" } };
            Assert.Throws<UnauthorizedAccessException>(() => Access("ExceptionThrown", reason));
            Assert.Throws<UnauthorizedAccessException>(() => Access("PermissionDenied", null));

            var crash = new Dictionary<string, string> { { "Exception", "database gone" } };
            Assert.Equal("ExceptionThrown", Assert.Throws<DataSourceException>(() => Access("ExceptionThrown", crash)).StatusName);
            // Other non-success return values, such as DBUnconfigured, also become a
            // DataSourceException named after the value.
            Assert.Equal("DBUnconfigured", Assert.Throws<DataSourceException>(() => Access("DBUnconfigured", null)).StatusName);

            // A TimeoutException thrown by the channel itself must come out as
            // CommunicationException, with the timeout as InnerException.
            var timeout = Assert.Throws<CommunicationException>(() => Connect((name, args) => { throw new TimeoutException("slow"); }).TestAdminAccess("Broker:StopSession"));
            Assert.IsType<TimeoutException>(timeout.InnerException);
        }

        [Fact]
        public void ServiceStatusIsConvertedToTheConsoleValue()
        {
            // The service's OK maps to the console's Ok. ServiceNotInSiteDB keeps its name.
            Assert.Equal(ServiceStatus.Ok, Status(DAWcf.ServiceStatus.OK));
            Assert.Equal(ServiceStatus.ServiceNotInSiteDB, Status(DAWcf.ServiceStatus.ServiceNotInSiteDB));
        }

        /// <summary>
        /// Runs the single-operation check for Broker:StopSession against a service that answers
        /// with the given record.
        /// </summary>
        private static DAWcf.ScopeReference[] Access(string returnValue, Dictionary<string, string> otherData)
        {
            return Connect((name, args) => Record(returnValue, otherData)).TestAdminAccess("Broker:StopSession");
        }

        private static ServiceStatus Status(DAWcf.ServiceStatus status)
        {
            return Connect((name, args) =>
            {
                Assert.Equal("GetServiceStatus", name);
                // args[0] is the out status the connector converts.
                args[0] = status;
                return Record("Success", null);
            }).GetServiceStatus();
        }

        /// <summary>
        /// The fake channel is registered before the connector is built.
        /// </summary>
        private static DAConnector Connect(Func<string, object[], object> handler)
        {
            new FakeChannel<IDelegatedAdminContractMockable>(handler).Register();
            return new DAConnector(Address, new VoidImpersonator());
        }

        private static DAWcf.ReturnRecord Record(string returnValue, Dictionary<string, string> otherData)
        {
            return new DAWcf.ReturnRecord { ReturnValue = returnValue, OtherData = otherData };
        }
    }
}
