/*
 * Tests the broker connector's machine and session actions against a fake broker that records each
 * call and lets a handler answer it by name, either by setting output values on the call or by
 * returning a return record. Each test connects at a broker version, runs one action, and then
 * checks the recorded calls through Named or Calls. The records that a grouping or lookup call
 * returns decide which ids the later action sends, so every handler shapes what gets checked
 * afterwards. Tests that compare both broker versions use one fake, so its call list holds the
 * calls from both connects.
 */
namespace Obrotro.Dmc.Tests.Broker
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Connector.Broker;
    using Xunit;
    using Bkr = Obrotro.Dmc.Connector.Broker.Wcf;

    /// <summary>
    /// Machine and session actions: the grouped look-ups they start from, the object references
    /// they send, batching and failure counting.
    /// </summary>
    [Collection("Broker")]
    public class BrokerActionTests
    {
        /// <summary>
        /// 1001 machine SIDs are one more than a batch of 1000, so the grouping lookup must run
        /// twice and each run must be followed by its own maintenance call.
        /// </summary>
        [Fact]
        public void MaintenanceModeLooksUpUidsBySidInBatchesOfAThousandAndSendsThemAsReferences()
        {
            // Returning null from the handler counts as a plain answer with no return record; this
            // action raises no error in that case.
            var broker = new FakeBroker(call =>
            {
                if (call.Name == "GroupChbCommon")
                {
                    // The SIDs of the current batch reach the broker bound to the $SIDs variable,
                    // not written into the filter text.
                    var sids = (string[])((Dictionary<string, object>)call["variables"])["$SIDs"];
                    // The first group's name is set to the batch size, so the Uid later parsed
                    // from it shows how many SIDs that batch held: 1001 SIDs give "1000" and then
                    // "1". The second group, with an empty name, must not become a reference,
                    // because each maintenance call carries exactly one.
                    call["records"] = new[] { new Bkr.GroupInfo { Name = sids.Length.ToString(), Count = 1 }, new Bkr.GroupInfo { Name = string.Empty, Count = 1 } };
                }

                return null;
            });
            var machineIds = Enumerable.Range(0, 1001).Select(i => "S-1-5-21-" + i).ToArray();

            broker.Connect(BrokerVersions.PostArthur).SetMaintenanceMode(machineIds, true, Guid.Empty);

            var groups = broker.Named("GroupChbCommon").ToList();
            Assert.Equal(2, groups.Count);
            Assert.All(groups, g => Assert.Equal("GroupMachine", g["name"]));
            Assert.All(groups, g => Assert.Equal("Uid", g["groupByProperty"]));
            // The filter names the variable, so one filter string serves every batch whatever its
            // size.
            Assert.All(groups, g => Assert.Equal("{  ( ( SID -in $SIDs ) ) }", g.Arguments["Filter"]));
            var sets = broker.Named("SetBrokerMachineMaintenanceMode").ToList();
            // The group name "1000" is expected back as the integer Uid 1000 in the first
            // reference, and "1" in the second.
            Assert.Equal(new[] { 1000, 1 }, sets.Select(s => (int)((Bkr.SdkObjectReference[])s["objRefs"]).Single().PropertyValue));
            var reference = ((Bkr.SdkObjectReference[])sets[0]["objRefs"]).Single();
            // Machines are sent as unique-id references on their Uid property, not by SID.
            Assert.True(reference.IsUniqueId);
            Assert.Equal("Machine", reference.TypeName);
            Assert.Equal("Uid", reference.PropertyName);
            Assert.All(sets, s => Assert.Equal(true, s["MaintenanceMode"]));
        }

        [Fact]
        public void PowerActionIsSentPerMachineNameAndFailuresAreCountedIntoOneError()
        {
            var broker = new FakeBroker(call =>
            {
                if (call.Name == "GroupChbCommon")
                {
                    // Grouping by machine name yields names, and the power action is then sent
                    // once for each name.
                    call["records"] = new[] { new Bkr.GroupInfo { Name = "D\\A", Count = 1 }, new Bkr.GroupInfo { Name = "D\\B", Count = 1 } };
                }
                else if (call.Name == "NewChbHostingPowerAction" && (string)((object[])call["propertyValue"])[0] == "D\\A")
                {
                    // Only machine D\A fails, and its return value stands for the broker's own
                    // failure status.
                    return new Bkr.ReturnRecord { ReturnValue = "InvalidState" };
                }

                return null;
            });

            // The test expects the loop to carry on past D\A's failure and raise one error at the
            // end; actions[1] below shows D\B was still sent.
            var error = Assert.Throws<DataSourceException>(() => broker.Connect(BrokerVersions.PostArthur).InitiatePowerAction(new[] { "S-1-5-21-1", "S-1-5-21-2" }, PowerAction.Start, Guid.Empty));

            // The status name "(multiple)" is expected even though only one machine failed, and
            // the counts split the two machines 1 to 1.
            Assert.Equal("(multiple)", error.StatusName);
            Assert.Equal(1, error.NumberOfSuccesses);
            Assert.Equal(1, error.NumberOfFailures);
            Assert.Equal("MachineName", broker.Named("GroupChbCommon").Single()["groupByProperty"]);
            var actions = broker.Named("NewChbHostingPowerAction").ToList();
            Assert.All(actions, a => Assert.Equal(new[] { "MachineName", "Action" }, (string[])a["propertyName"]));
            // PowerAction.Start travels as the SDK's TurnOn, paired with the machine name in the
            // same order as the property names.
            Assert.Equal(new object[] { "D\\B", Bkr.PowerManagementAction.TurnOn }, (object[])actions[1]["propertyValue"]);
        }

        [Fact]
        public void SessionCountsComeFromGroupingByStateOnNewBrokersAndFromCountingOnOldOnes()
        {
            var broker = new FakeBroker(call =>
            {
                if (call.Name == "GroupChbCommon")
                {
                    // On new brokers the counts are expected to come straight from these groups:
                    // connected takes Active (3), disconnected takes Disconnected (2), and total
                    // sums all three groups (3+2+1=6). The Connected group therefore adds only to
                    // the total.
                    call["records"] = new[]
                    {
                        new Bkr.GroupInfo { Name = "Active", Count = 3 },
                        new Bkr.GroupInfo { Name = "Disconnected", Count = 2 },
                        new Bkr.GroupInfo { Name = "Connected", Count = 1 },
                    };
                }
                else
                {
                    // Only the old broker reaches this branch, because it fetches sessions and
                    // counts them itself. One Active and one Connected session give connected 1,
                    // disconnected 0, total 2.
                    call["records"] = new object[] { new Bkr.Session { SessionState = Bkr.SessionState.Active }, new Bkr.Session { SessionState = Bkr.SessionState.Connected } };
                }

                return null;
            });
            // The counters go in by ref and are reset before the second run, so that run's numbers
            // are judged from zero.
            int connected = 0, disconnected = 0, total = 0;

            broker.Connect(BrokerVersions.PostArthur).GetSessionCountByMachine("S-1-5-21-7", ref connected, ref disconnected, ref total);

            var group = broker.Calls.Single();
            Assert.Equal("GroupSession", group["name"]);
            Assert.Equal("SessionState", group["groupByProperty"]);
            Assert.Equal("S-1-5-21-7", group.Arguments["DesktopSID"]);
            Assert.Equal(new[] { 3, 2, 6 }, new[] { connected, disconnected, total });

            connected = disconnected = total = 0;
            // The call list is cleared so that Single below sees only the old broker's call.
            broker.Calls.Clear();
            broker.Connect(BrokerVersions.PreArthur).GetSessionCountByMachine("S-1-5-21-7", ref connected, ref disconnected, ref total);

            Assert.Equal("GetSession", broker.Calls.Single()["name"]);
            Assert.Equal(new[] { 1, 0, 2 }, new[] { connected, disconnected, total });
        }

        [Fact]
        public void MessagesAndLogOffAddressSessionsByKeyOnNewBrokersAndByUidOnOldOnes()
        {
            var key = Guid.NewGuid();
            var broker = new FakeBroker(call =>
            {
                if (call.Name == "GetChbCommon")
                {
                    // The Uid is only read on the old-broker path, which has to turn the session
                    // key into a Uid before it can send anything.
                    call["records"] = new object[] { new Bkr.Session { Uid = 77 } };
                }

                return null;
            });

            // The same key goes to both broker versions. The new broker is expected to send it as
            // a plain SessionKey reference, and the old one to look up the Uid first.
            broker.Connect(BrokerVersions.PostArthur).SendMessageToSessions(new[] { key.ToString() }, "Title", "Text", Guid.Empty);
            broker.Connect(BrokerVersions.PreArthur).SendMessageToSessions(new[] { key.ToString() }, "Title", "Text", Guid.Empty);
            // A Uid of 77 is passed as well, but on a new broker the test expects the stop call to
            // address the session by its key.
            broker.Connect(BrokerVersions.PostArthur).LogOffSessions(new[] { key.ToString() }, new[] { 77L }, Guid.Empty);

            var messages = broker.Named("SendBrokerSessionMessage").ToList();
            var byKey = ((Bkr.SdkObjectReference[])messages[0]["objRefs"]).Single();
            Assert.Equal(new object[] { "Session", "SessionKey", key, false }, new object[] { byKey.TypeName, byKey.PropertyName, byKey.PropertyValue, byKey.IsUniqueId });
            // No message style is passed to SendMessageToSessions, so Exclamation is the style the
            // connector picks by itself.
            Assert.Equal(Bkr.SendMessageStyle.Exclamation, messages[0]["MessageStyle"]);
            // Only one GetChbCommon call is expected, which comes from the old-broker message
            // path; the new broker sends the key without a lookup.
            Assert.Equal("{ SessionKey -in $0 }", broker.Named("GetChbCommon").Single().Arguments["filter"]);
            var byUid = ((Bkr.SdkObjectReference[])messages[1]["objRefs"]).Single();
            // The old broker's reference uses Uid 77 as a long and is flagged as a unique id,
            // unlike the key reference above it.
            Assert.Equal(new object[] { "Session", "Uid", 77L, true }, new object[] { byUid.TypeName, byUid.PropertyName, byUid.PropertyValue, byUid.IsUniqueId });
            Assert.Equal(key, ((Bkr.SdkObjectReference[])broker.Named("StopBrokerSession").Single()["objRefs"]).Single().PropertyValue);
        }

        [Fact]
        public void AssigningAUserChecksTheIdsThenLinksTheUserToTheMachineByUid()
        {
            var broker = new FakeBroker(call => null);
            var connector = broker.Connect(BrokerVersions.PostArthur);

            // A machine id that is not a number and an empty user SID are both expected to be
            // rejected before any call reaches the broker.
            Assert.Throws<ArgumentException>(() => connector.AssignUserToDesktop("12x", "S-1-5-21-5", Guid.Empty));
            Assert.Throws<ArgumentException>(() => connector.UnassignUserFromDesktop("12", string.Empty, Guid.Empty));
            Assert.Empty(broker.Calls);

            connector.AssignUserToDesktop("12", "S-1-5-21-5", Guid.Empty);
            connector.UnassignUserFromDesktop("12", "S-1-5-21-5", Guid.Empty);

            foreach (var call in new[] { broker.Named("AddChbUserByUniqueId").Single(), broker.Named("RemoveChbUserByUniqueId").Single() })
            {
                Assert.Equal("UserMachine", call["relationshipName"]);
                var machine = (Bkr.SdkObjectReference)call["relatedObject"];
                // The machine id string "12" is expected as the integer 12 inside a unique-id Uid
                // reference, and the user is sent by SID.
                Assert.Equal(new object[] { "Machine", "Uid", 12, true }, new object[] { machine.TypeName, machine.PropertyName, machine.PropertyValue, machine.IsUniqueId });
                Assert.Equal(new[] { "S-1-5-21-5" }, (string[])call["uniqueIDs"]);
            }
        }
    }
}
