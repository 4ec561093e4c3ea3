/*
 * Exercises the HOST module through the shared program. It covers starting the server twice, the
 * connected output as clients come and go, endpoint and info queries, refusal of other versions
 * and MDU clients, the periodic heartbeat, console diagnostics and packet framing on the TCP
 * stream. A light (901) and a display (902) are added once for these tests. Because the light is
 * an entity endpoint and the display a legacy one, a single query can check the listing by flag.
 * Other test classes connect clients too, so the test that depends on the client count first waits
 * until none are left.
 */
using System;
using System.Linq;
using System.Threading;
using Xunit;
using Zenvatix.Ccd.SimplProtocol.Messages;

namespace SimplHome.Tests
{
    /// <summary>The HOST module (016): server start, connection state, queries, heartbeat, console, framing.</summary>
    [Collection("host")]
    public class HostTests
    {
        static HostTests()
        {
            Host.Load("SIMPL_HOME_LIGHT_V4_06 S-90 UNIQUEID=901 FRIENDLYNAME=\"Host Test Light\"",
                      "SIMPL_HOME_DISPLAY_V4_06 S-91 UNIQUEID=902 FRIENDLYNAME=\"Host Test Display\"");
        }

        /// <summary>
        /// Asks for the client report up to 30 times, waiting up to 100 ms each time, until it says
        /// no clients are connected. It returns quietly after the last try and leaves any failure
        /// to the test's own waits.
        /// </summary>
        private static void WaitNoClients()
        {
            for (int i = 0; i < 30; i++)
            {
                Host.Drive("S-1 DIAGNOSTICCMD$ clients");
                if (Host.TryWaitFor("No Crestron Home clients", 100))
                    return;
            }
        }

        [Fact]
        public void ASecondReadyTriggerIsRefusedAndTheFirstServerKeepsRunning()
        {
            // The input goes low and then high again to make a new rising edge. The host logs the
            // refusal, and the first server still answers queries.
            Host.Drive("S-1 READYTRIGGER 0");
            Host.Drive("S-1 READYTRIGGER 1");
            Host.WaitFor("already been initialised");
            using (var client = new Client())
                Assert.Contains(client.Query(entity: true).Endpoints, e => e.UniqueId == 901);
        }

        [Fact]
        public void ConnectedFollowsTheFirstClientInAndTheLastClientOut()
        {
            // Clients still closing from other tests are waited out and earlier lines cleared, so
            // the connected line below can only come from this test's first client.
            WaitNoClients();
            Host.Clear();
            var first = new Client();
            Host.WaitFor("S-1 CRESTRONHOMECONNECTED = 1");
            using (new Client())
            {
                first.Query();
                // With the second client still open, closing the first must not drop CONNECTED; it
                // drops once the using block closes the second.
                first.Dispose();
                Assert.False(Host.TryWaitFor("S-1 CRESTRONHOMECONNECTED = 0", 500));
            }
            Host.WaitFor("S-1 CRESTRONHOMECONNECTED = 0");
        }

        [Fact]
        public void EndpointQueryListsEntityOrLegacyEndpointsByItsFlag()
        {
            using (var client = new Client())
            {
                EndpointCollectionMessage entity = client.Query(entity: true);
                // This query leaves entity false, so the legacy endpoints come back.
                EndpointCollectionMessage legacy = client.Query(instanceId: 3);
                Assert.Contains(entity.Endpoints, e => e.UniqueId == 901 && e.FriendlyName == "Host Test Light" && e.LightInfo != null);
                Assert.DoesNotContain(entity.Endpoints, e => e.UniqueId == 902);
                Assert.Contains(legacy.Endpoints, e => e.UniqueId == 902 && e.DisplayInfo != null);
                Assert.DoesNotContain(legacy.Endpoints, e => e.UniqueId == 901);
                // Both replies carry version 4.6 and the same non-zero endpoint hash, so the hash
                // does not change with the entity flag.
                Assert.Equal(new[] { 4, 6 }, new[] { entity.MajorVer, entity.MinorVer });
                Assert.NotEqual(0, entity.EndpointHash);
                Assert.Equal(entity.EndpointHash, legacy.EndpointHash);
            }
        }

        [Fact]
        public void AnotherMajorVersionOrAnMduClientGetsAnErrorCollection()
        {
            using (var client = new Client())
            {
                // Major version 3 differs from the 4 the host lists, so the reply holds no
                // endpoints, only an error message. An MDU flag is refused the same way, with its
                // own message.
                EndpointCollectionMessage other = client.Query(major: 3);
                Assert.Empty(other.Endpoints);
                Assert.StartsWith("Version Conflict", other.Message);
                EndpointCollectionMessage mdu = client.Query(mdu: true);
                Assert.Empty(mdu.Endpoints);
                Assert.Equal("You cannot use SIMPL MDU clients with a SIMPL Home host!", mdu.Message);
            }
        }

        [Fact]
        public void EndpointInfoQueryGetsThatEndpointsState()
        {
            // The feedback is driven before any client connects, and the snapshot still holds it.
            Host.Drive("S-90 INTENSITYFB 4321");
            using (var client = new Client())
            {
                client.Send(MessageId.EndpointInfoQueryMessage, new EndpointInfoQueryMessage { UniqueId = 901 });
                GenericUpdateMessage update = client.Receive<GenericUpdateMessage>(u => u.UniqueId == 901);
                Assert.Contains(update.IntegerValues, v => v.UniqueId == 901 && v.Value == 4321);
            }
        }

        [Fact]
        public void EachClientGetsAHeartbeatWithTheEndpointHashEvery20Seconds()
        {
            using (var client = new Client())
            {
                int hash = client.Query().EndpointHash;
                DateTime start = DateTime.UtcNow;
                // Receive skips everything until the heartbeat and waits up to 25 s for it. An
                // arrival 15 to 25 s after the query fits a 20 s period with some slack.
                Assert.Equal(hash, client.Receive<HeartbeatMessage>(ms: 25000).EndpointHash);
                Assert.InRange((DateTime.UtcNow - start).TotalSeconds, 15, 25);
            }
        }

        [Theory]
        [InlineData("help", "orphans : List the orphanage state.")]
        [InlineData("info", "Listener Port     :")]
        [InlineData("clients", "Listener Port:")]
        [InlineData("ep", "Host Test Display              | Display              | Legacy")]
        [InlineData("orphans", "Orphaned Child Objects:")]
        [InlineData("hash", "The endpoint hash: 0x")]
        [InlineData("Bogus", "Command not recognised 'Bogus'")]
        [InlineData("", "Console command was empty!")]
        public void DiagnosticCommandsPrintTheirReport(string command, string expected)
        {
            // Clearing first means each expected text must come from this command's own report,
            // including the message for an empty command.
            Host.Clear();
            Host.Drive("S-1 DIAGNOSTICCMD$ " + command);
            Host.WaitFor(expected);
        }

        [Fact]
        public void APacketSplitOverTwoReadsAndTwoPacketsInOneReadAreEachHandled()
        {
            byte[] query = new MessageWrapper { InnerType = MessageId.EndpointInfoQueryMessage, InnerMessage = new EndpointInfoQueryMessage { UniqueId = 901 } }.BuildPacket();
            using (var client = new Client())
            {
                // The first three bytes arrive alone and the rest 300 ms later, so the host must
                // hold the partial packet and answer only once it is whole. After that, two
                // packets in one write must give two replies.
                client.SendBytes(query.Take(3).ToArray());
                Thread.Sleep(300);
                client.SendBytes(query.Skip(3).ToArray());
                client.Receive<GenericUpdateMessage>(u => u.UniqueId == 901);
                client.SendBytes(query.Concat(query).ToArray());
                client.Receive<GenericUpdateMessage>(u => u.UniqueId == 901);
                client.Receive<GenericUpdateMessage>(u => u.UniqueId == 901);
                // A packet of over 127 bytes cut inside its two-byte length prefix.
                byte[] text = new MessageWrapper { InnerType = MessageId.StringValueMessage, InnerMessage = new StringValueMessage { UniqueId = 902, StringValue = new string('x', 200) } }.BuildPacket();
                client.SendBytes(text.Take(1).ToArray());
                Thread.Sleep(300);
                // The first byte of the two-byte prefix arrives alone. The rest of that packet and
                // a query then follow in one write, and the query's reply shows that the host read
                // the prefix across both reads and kept its place in the stream.
                client.SendBytes(text.Skip(1).Concat(query).ToArray());
                client.Receive<GenericUpdateMessage>(u => u.UniqueId == 901);
            }
        }
    }
}
