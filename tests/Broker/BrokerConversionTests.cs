/*
 * Tests how the broker connector turns SDK records into console values and how it turns return
 * values and channel failures into exceptions. Each handler answers every call the same way,
 * whatever its name, unless it has to tell two queries apart. Return values and failures are read
 * from captured variables, so one connector can be driven through several outcomes in turn. The
 * expected numbers, such as load 2500 becoming 25.0, record the conversions the connector has to
 * keep.
 */
namespace Obrotro.Dmc.Tests.Broker
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Connector.Broker;
    using Xunit;
    using Bkr = Obrotro.Dmc.Connector.Broker.Wcf;

    /// <summary>
    /// How SDK records and values become console values, and how broker return values become errors.
    /// </summary>
    [Collection("Broker")]
    public class BrokerConversionTests
    {
        /// <summary>
        /// The record has no delivery group, so the machine is expected to have a null group id and
        /// an empty group UUID. The load index of 2500 is expected as a total load of 25.0, a
        /// hundredth of the raw value.
        /// </summary>
        [Fact]
        public void MachineRecordBecomesConsoleMachine()
        {
            var broker = new FakeBroker(call =>
            {
                call["records"] = new object[]
                {
                    new Bkr.Machine { Uid = 42, SID = "S-1-5-21-42", LoadIndex = 2500, PowerState = Bkr.PowerState.TurningOn, SessionSupport = Bkr.SessionSupport.MultiSession },
                };
                return null;
            });

            var machine = broker.Connect(BrokerVersions.PostArthur).GetMachine("S-1-5-21-42");

            // The machine is looked up by passing the SID as a query argument.
            Assert.Equal("S-1-5-21-42", broker.Calls.Single().Arguments["SID"]);
            Assert.Equal("42", machine.Id);
            Assert.Equal(25.0, machine.TotalLoad);
            Assert.Null(machine.DeliveryGroupId);
            Assert.Equal(Guid.Empty, machine.DeliveryGroupUUID);
            Assert.Equal(MachinePowerState.TurningOn, machine.PowerState);
            Assert.Equal(SessionSupport.MultiSession, machine.SessionSupport);
        }

        /// <summary>
        /// The cases fix the mapping: the log-on flag turns Active into LoggingOn, the log-off flag
        /// turns Disconnected into LoggingOff, and with neither flag Active gives Connected. The
        /// Unknown state stays Unknown even when the log-on flag is set.
        /// </summary>
        [Theory]
        [InlineData(Bkr.SessionState.Active, true, false, UserConnectionState.LoggingOn)]
        [InlineData(Bkr.SessionState.Disconnected, false, true, UserConnectionState.LoggingOff)]
        [InlineData(Bkr.SessionState.Disconnected, false, false, UserConnectionState.Disconnected)]
        [InlineData(Bkr.SessionState.Unknown, true, false, UserConnectionState.Unknown)]
        [InlineData(Bkr.SessionState.Active, false, false, UserConnectionState.Connected)]
        public void SessionConnectionStateFollowsStateAndLogOnOffFlags(Bkr.SessionState state, bool logOn, bool logOff, UserConnectionState expected)
        {
            var broker = new FakeBroker(call =>
            {
                call["records"] = new object[] { new Bkr.Session { SessionState = state, LogonInProgress = logOn, LogoffInProgress = logOff } };
                return null;
            });

            Assert.Equal(expected, broker.Connect(BrokerVersions.PostArthur).GetSessionBySessionKey(Guid.NewGuid().ToString()).UserConnectionState);
        }

        [Fact]
        public void MissingSessionIsNotFound()
        {
            // The handler sets no records, and an empty answer to a single-session lookup is
            // expected to raise NotFoundException.
            var broker = new FakeBroker(call => null);

            Assert.Throws<NotFoundException>(() => broker.Connect(BrokerVersions.PostArthur).GetSessionBySessionKey(Guid.NewGuid().ToString()));
        }

        [Fact]
        public void ServiceStatusIsMatchedExactly()
        {
            // The status string is captured by the handler, so changing it changes what the next
            // call returns.
            string status = "OK";
            var broker = new FakeBroker(call =>
            {
                call["status"] = status;
                return null;
            });
            var connector = broker.Connect(BrokerVersions.PostArthur);

            Assert.Equal(ServiceStatus.Ok, connector.GetServiceStatus());
            status = "Ok";
            // "Ok" differs from "OK" only by case, yet it is expected to throw, so the status
            // lookup is an exact, case-sensitive match.
            Assert.Throws<KeyNotFoundException>(() => connector.GetServiceStatus());
        }

        [Fact]
        public void ResourcesAreSortedByKindAndApplicationsWithoutIconTakeTheSiteIcon()
        {
            var broker = new FakeBroker(call =>
            {
                if (call.Name == "GetChbResource")
                {
                    // Three resources are returned, but only the desktop and the application
                    // count; the icon entry is left out of the result.
                    call["resources"] = new object[]
                    {
                        new Bkr.PrivateDesktop { Uid = 5, DesktopGroupUid = 2 },
                        new Bkr.Application { Name = "calc", PublishedName = "Calculator" },
                        new Bkr.Icon(),
                    };
                }
                else
                {
                    // Any call other than the resource call is the site lookup. The application's
                    // missing icon falls back to this site's group icon Uid, 8.
                    call["records"] = new object[] { new Bkr.Site { DesktopGroupIconUid = 8 } };
                }

                return null;
            });
            var connector = broker.Connect(BrokerVersions.PostArthur);

            var resources = connector.GetResources("S-1-5-21-1", new[] { "S-1-5-32-545" });

            Assert.Equal(2, resources.Count);
            var desktop = Assert.IsType<PrivateDesktop>(resources[0]);
            // The desktop group Uid 2 comes back as the string "2", while the machine Uid stays
            // the integer 5.
            Assert.Equal(new object[] { 5, "2" }, new object[] { desktop.MachineUid, desktop.DeliveryGroupId });
            var application = Assert.IsType<Application>(resources[1]);
            Assert.Equal(new object[] { "calc", 8, "Calculator" }, new object[] { application.Name, application.IconUid, application.PublishedName });
            Assert.Equal(new[] { "S-1-5-32-545" }, (string[])broker.Named("GetChbResource").First()["groups"]);
            // The count is expected to follow the same rules as the list, giving 2 even when no
            // group SIDs are passed.
            Assert.Equal(2, connector.GetResourcesCount("S-1-5-21-1", new string[0]));
        }

        [Fact]
        public void BrokerReturnValuesBecomeTheMatchingErrors()
        {
            // Each return value below is set before the next call, because the handler reads the
            // variable only when that call is made.
            string returnValue = null;
            var broker = new FakeBroker(call =>
            {
                call["records"] = new object[] { new Bkr.Site { Name = "Site1" } };
                return new Bkr.ReturnRecord { ReturnValue = returnValue, ErrorData = new Dictionary<string, string> { { "OperationsFailedCount", "2" }, { "OperationsSucceededCount", "3" } } };
            });
            var connector = broker.Connect(BrokerVersions.PostArthur);

            // PartialData is not treated as an error: the site name is still returned.
            returnValue = "PartialData";
            Assert.Equal("Site1", connector.GetSiteName());
            returnValue = "AccessDenied";
            Assert.Throws<UnauthorizedAccessException>(() => connector.GetSiteName());
            returnValue = "UnknownDesktop";
            Assert.Throws<NotFoundException>(() => connector.GetSiteName());
            returnValue = "SiteUnconfigured";
            Assert.Throws<SourceUnavailableException>(() => connector.GetSiteName());
            returnValue = "DatabaseError";
            var error = Assert.Throws<DataSourceException>(() => connector.GetSiteName());
            // DatabaseError has no dedicated exception, so it falls through to
            // DataSourceException. Its counts are parsed from the error data strings: failed "2"
            // becomes 2 and succeeded "3" becomes 3.
            Assert.Equal(new object[] { "DatabaseError", 2, 3 }, new object[] { error.StatusName, error.NumberOfFailures, error.NumberOfSuccesses });
        }

        [Fact]
        public void ChannelFailuresBecomeCommunicationErrors()
        {
            // A name-resolution failure wrapped in EndpointNotFoundException stands for a host
            // that cannot be reached.
            var unresolved = new System.Net.WebException("no such host", System.Net.WebExceptionStatus.NameResolutionFailure);
            Exception failure = new System.ServiceModel.EndpointNotFoundException("no endpoint", unresolved);
            var broker = new FakeBroker(call => { throw failure; });
            var connector = broker.Connect(BrokerVersions.PostArthur);

            // The wrapped WebException, not the endpoint exception, is expected to become the
            // inner exception, so one level of wrapping is removed.
            Assert.Same(unresolved, Assert.Throws<CommunicationException>(() => connector.GetSiteName()).InnerException);
            // A timeout has nothing inside it, so it is expected to become the inner exception
            // itself, here on a different operation.
            failure = new TimeoutException("slow");
            Assert.Same(failure, Assert.Throws<CommunicationException>(() => connector.GetSdkDetails(out int major, out Version version)).InnerException);
        }
    }
}
