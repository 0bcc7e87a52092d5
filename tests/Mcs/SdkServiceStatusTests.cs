/*
 * Checks GetServiceStatus on the hosting unit, machine creation and AD identity connectors, each
 * against a FakeSdkService for its channel interface. Reply builds the fake's handler: it fills
 * the status and data out arguments and returns a ReturnRecord of the service's own type. Each
 * helper registers the fake and then builds its connector, so that connector gets the fake
 * channel. AssertFailuresAreMapped runs one table of failed replies and failing channels against
 * all three connectors.
 */
namespace Obrotro.Dmc.Tests.Mcs
{
    using System;
    using System.Collections.Generic;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Connector.ADIdentityService;
    using Obrotro.Dmc.Connector.HostingUnitService;
    using Obrotro.Dmc.Connector.McsService;
    using Xunit;
    using AdSdk = Obrotro.AdIdentity.Sdk;
    using HusWcf = Obrotro.Dmc.Connector.HostingUnitService.Wcf;
    using McsSdk = Obrotro.MachineCreation.Sdk;

    /// <summary>
    /// The service status the hosting unit, machine creation and AD identity connectors read from
    /// their SDK service, and the way each maps a failed reply or a failed channel to an exception.
    /// </summary>
    public class SdkServiceStatusTests
    {
        private static readonly ConnectorAddress Address = new ConnectorAddress(new Uri("http://ddc.test/sdk"));

        [Fact]
        public void HostingUnitStatusIsConvertedToTheConsoleValue()
        {
            // The hosting unit connector converts its WCF enum to the console's ServiceStatus; for
            // example, OK becomes Ok.
            Assert.Equal(ServiceStatus.Ok, HostingUnitStatus(Reply(HusWcf.ServiceStatus.OK, "Success", null, Hus)));
            Assert.Equal(ServiceStatus.DBUnconfigured, HostingUnitStatus(Reply(HusWcf.ServiceStatus.DBUnconfigured, "Success", null, Hus)));
        }

        [Fact]
        public void MachineCreationAndIdentityStatusesArePassedOnAsTheSdkValue()
        {
            // These two connectors return their SDK's own enum value unchanged.
            Assert.Equal(McsSdk.ServiceStatus.DBNotFound, MachineCreationStatus(Reply(McsSdk.ServiceStatus.DBNotFound, "Success", null, Mcs)));
            Assert.Equal(AdSdk.ServiceStatus.InvalidDBConnectionString, IdentityStatus(Reply(AdSdk.ServiceStatus.InvalidDBConnectionString, "Success", null, Ad)));
        }

        [Fact]
        public void HostingUnitFailuresBecomeExceptions()
        {
            // The status is set to Unknown and plays no part, because each case in the table
            // expects an exception.
            AssertFailuresAreMapped(h => HostingUnitStatus(h), (value, data) => Reply(HusWcf.ServiceStatus.Unknown, value, data, Hus));
        }

        [Fact]
        public void MachineCreationFailuresBecomeExceptions()
        {
            AssertFailuresAreMapped(h => MachineCreationStatus(h), (value, data) => Reply(McsSdk.ServiceStatus.Unknown, value, data, Mcs));
        }

        [Fact]
        public void IdentityFailuresBecomeExceptions()
        {
            AssertFailuresAreMapped(h => IdentityStatus(h), (value, data) => Reply(AdSdk.ServiceStatus.Unknown, value, data, Ad));
        }

        private static void AssertFailuresAreMapped(
            Func<Func<string, object[], object>, object> getStatus,
            Func<string, Dictionary<string, string>, Func<string, object[], object>> reply)
        {
            // This ReturnValue is reported as NotFoundException.
            Assert.Throws<NotFoundException>(() => getStatus(reply("HypervisorConnectionObjectNotFound", null)));

            // When ExceptionThrown comes with a Reason of "UnauthorizedAccessException", that
            // exception type is thrown instead of a generic error.
            var denied = new Dictionary<string, string> { { "Exception", "denied" }, { "Reason", "UnauthorizedAccessException" } };
            Assert.Throws<UnauthorizedAccessException>(() => getStatus(reply("ExceptionThrown", denied)));

            // Without a Reason, ExceptionThrown becomes a DataSourceException that carries the
            // ReturnValue as StatusName.
            var failed = new Dictionary<string, string> { { "Exception", "database gone" } };
            var error = Assert.Throws<DataSourceException>(() => getStatus(reply("ExceptionThrown", failed)));
            Assert.Equal("ExceptionThrown", error.StatusName);

            // A channel timeout is wrapped in a CommunicationException. An unreachable endpoint is
            // also reported as a CommunicationException.
            var timeout = Assert.Throws<CommunicationException>(() => getStatus((name, args) => { throw new TimeoutException("slow"); }));
            Assert.IsType<TimeoutException>(timeout.InnerException);
            Assert.Throws<CommunicationException>(() => getStatus((name, args) => { throw new System.ServiceModel.EndpointNotFoundException("gone"); }));
        }

        /// <summary>
        /// Works for all three services: record builds the ReturnRecord type that matches the
        /// connector, and the handler asserts that only GetServiceStatus is called.
        /// </summary>
        private static Func<string, object[], object> Reply<TStatus>(TStatus status, string returnValue, Dictionary<string, string> otherData, Func<string, Dictionary<string, string>, object> record)
        {
            return (name, args) =>
            {
                Assert.Equal("GetServiceStatus", name);
                // FakeSdkService returns the args array as out values, so filling args[0] and
                // args[1] here is how the connector receives the status and the data dictionary.
                args[0] = status;
                args[1] = new Dictionary<string, string>();
                return record(returnValue, otherData);
            };
        }

        private static object Hus(string value, Dictionary<string, string> data)
        {
            return new HusWcf.ReturnRecord { ReturnValue = value, OtherData = data };
        }

        private static object Mcs(string value, Dictionary<string, string> data)
        {
            return new McsSdk.ReturnRecord { ReturnValue = value, OtherData = data };
        }

        private static object Ad(string value, Dictionary<string, string> data)
        {
            return new AdSdk.ReturnRecord { ReturnValue = value, OtherData = data };
        }

        private static ServiceStatus HostingUnitStatus(Func<string, object[], object> handler)
        {
            // Registration must come before the connector is constructed, because the registered
            // factory serves the connector built next.
            new FakeSdkService<HusWcf.ISdkHostingUnitServiceMockable>(handler).Register();
            using (var connector = new HostingUnitServiceConnector(Address, new NoImpersonation()))
            {
                return connector.GetServiceStatus();
            }
        }

        private static McsSdk.ServiceStatus MachineCreationStatus(Func<string, object[], object> handler)
        {
            new FakeSdkService<IMachineCreationServiceMockable>(handler).Register();
            using (var connector = new MachineCreationServiceConnector(Address, new NoImpersonation()))
            {
                return connector.GetServiceStatus();
            }
        }

        private static AdSdk.ServiceStatus IdentityStatus(Func<string, object[], object> handler)
        {
            new FakeSdkService<ISdkAdIdentityServiceMockable>(handler).Register();
            using (var connector = new AdIdentityServiceConnector(Address, new NoImpersonation()))
            {
                return connector.GetServiceStatus();
            }
        }
    }
}
