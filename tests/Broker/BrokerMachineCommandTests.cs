/*
 * Tests commands that the broker connector sends to machines. A synchronous plug-in command has to
 * travel gzip-compressed, and its reply is unzipped only when the status is "ok". A profile reset
 * is queued as one machine command covering every delivery group. The fake's handler plays the
 * broker side of the gzip round trip with this file's Gzip and Gunzip helpers. The synchronous
 * test reuses one connector and changes a captured status between calls to reach each outcome.
 */
namespace Obrotro.Dmc.Tests.Broker
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Text;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Connector.Broker;
    using Obrotro.Dmc.Vda.Command;
    using Xunit;
    using Bkr = Obrotro.Dmc.Connector.Broker.Wcf;

    /// <summary>
    /// Commands sent to machines through the broker: the synchronous plug-in command round trip
    /// (gzip both ways, status parsing) and the queued profile reset.
    /// </summary>
    [Collection("Broker")]
    public class BrokerMachineCommandTests
    {
        [Fact]
        public void SynchronousCommandPayloadTravelsZippedAndTheReplyIsUnzippedOnlyWhenOk()
        {
            var sessionKey = Guid.NewGuid();
            GetWindowsSessionIdPayload received = null;
            // Because the status is captured, each of the later calls in the test gets a different
            // reply status from the same handler.
            string status = "ok";
            var broker = new FakeBroker(call =>
            {
                var command = ((Dictionary<string, object>[])call["commandList"]).Single();
                // The handler unzips and deserializes the command data, which proves the connector
                // compressed the serialized payload before sending it.
                received = SerializerUtil.DeserializePayload<GetWindowsSessionIdPayload>(Gunzip((byte[])command["CommandData"]));
                // The reply is built the way a broker would build it: the serialized reply is
                // gzipped, and the command name is echoed so the response can be matched to its
                // command.
                call["sdkObject"] = new[]
                {
                    new Bkr.MachineSynchronousCommandResponse
                    {
                        CommandName = (string)command["CommandName"],
                        Status = status,
                        CommandResponseData = Gzip(SerializerUtil.SerializePayload(new GetWindowsSessionIdReply { WindowsSessionId = 3 })),
                    },
                };
                return null;
            });
            var connector = broker.Connect(BrokerVersions.PostArthur);
            var payload = SerializerUtil.SerializePayload(new GetWindowsSessionIdPayload { BrokerSessionKey = sessionKey });

            var reply = connector.ExecuteSynchronousCommand(42, "DirectorPlugin", "GetWindowsSessionId", payload, Guid.Empty);

            var call = broker.Calls.Single();
            Assert.Equal(42, call["machineUid"]);
            Assert.Equal("DirectorPlugin", call["category"]);
            Assert.Equal("GetWindowsSessionId", ((Dictionary<string, object>[])call["commandList"]).Single()["CommandName"]);
            Assert.Equal(sessionKey, received.BrokerSessionKey);
            // The reply that comes back is expected to be unzipped already, so it deserializes
            // directly, giving session id 3.
            Assert.Equal(3u, SerializerUtil.DeserializePayload<GetWindowsSessionIdReply>(reply).WindowsSessionId);

            status = "Fail";
            // Any status other than "ok" or a recognised one, here "Fail", is expected to raise
            // CommunicationException from the single-command form.
            Assert.Throws<CommunicationException>(() => connector.ExecuteSynchronousCommand(42, "DirectorPlugin", "GetWindowsSessionId", payload, Guid.Empty));
            status = "InvalidCommand";
            // The dictionary form reports per-command status rather than throwing. With
            // InvalidCommand, the response is left null and is not unzipped.
            var results = connector.ExecuteSynchronousCommand(42, "DirectorPlugin", new Dictionary<string, byte[]> { { "GetWindowsSessionId", payload } }, Guid.Empty);
            Assert.Equal(PluginSynchronousMessageSuccessStatus.InvalidCommand, results.Single().CommandStatus);
            Assert.Null(results.Single().CommandResponse);
        }

        [Fact]
        public void ProfileResetIsQueuedForEveryDeliveryGroupOnLogOnWithTheSidAsAsciiData()
        {
            var broker = new FakeBroker(call =>
            {
                if (call.Name == "GetChbCommon")
                {
                    // Both delivery groups, 4 and 9, are expected in one queued command instead of
                    // one command per group.
                    call["records"] = new object[] { new Bkr.DesktopGroup { Uid = 4 }, new Bkr.DesktopGroup { Uid = 9 } };
                }

                return null;
            });

            broker.Connect(BrokerVersions.PostArthur).QueueResetUserProfile("S-1-5-21-5", "D\\ann", "ResetProfile", Guid.Empty);

            Assert.Equal("GetDesktopGroup", broker.Named("GetChbCommon").Single()["name"]);
            var command = broker.Named("NewChbMachineCommand").Single();
            var values = (object[])command["propertyValue"];
            Assert.Equal(new[] { "Category", "CommandName", "User", "CommandData", "SendTrigger", "DesktopGroups" }, (string[])command["propertyName"]);
            Assert.Equal(new object[] { "UserProfileManager", "ResetProfile", "D\\ann" }, values.Take(3));
            // The user's SID travels as its ASCII bytes, while the user name goes in the separate
            // User property.
            Assert.Equal(Encoding.ASCII.GetBytes("S-1-5-21-5"), (byte[])values[3]);
            Assert.Equal(Bkr.MachineCommandTrigger.LogOn, values[4]);
            var groups = (Bkr.SdkObjectReference[])values[5];
            Assert.Equal(new object[] { 4, 9 }, groups.Select(g => g.PropertyValue));
            Assert.All(groups, g => Assert.Equal("DesktopGroup", g.TypeName));
        }

        /// <summary>
        /// The GZipStream has to be disposed before the buffer is read, because disposing it writes
        /// the gzip footer. MemoryStream.ToArray still works after the disposal closes the buffer.
        /// </summary>
        private static byte[] Gzip(byte[] data)
        {
            using (var buffer = new MemoryStream())
            {
                using (var zip = new GZipStream(buffer, CompressionMode.Compress))
                {
                    zip.Write(data, 0, data.Length);
                }

                return buffer.ToArray();
            }
        }

        /// <summary>
        /// CopyTo reads until the end of the gzip stream, so the whole payload is returned whatever
        /// its size.
        /// </summary>
        private static byte[] Gunzip(byte[] data)
        {
            using (var zip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (var buffer = new MemoryStream())
            {
                zip.CopyTo(buffer);
                return buffer.ToArray();
            }
        }
    }
}
