/*
 * Checks six device modules end to end. Each test connects a loopback client to the shared host
 * and reads the module's entry in the endpoint collection. It then drives a feedback input and
 * waits for the matching value message, or sends a client message and waits for the module output
 * line that message should set. All six modules are loaded once into the program that every test
 * collection shares, so state such as a light's level carries over from one test to the next. Some
 * tests clear the recorded lines first, so only lines produced after that point can match.
 */
using System.Linq;
using System.Threading;
using Crestron.Logos.SplusObjects;
using Xunit;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;

namespace SimplHome.Tests
{
    /// <summary>The device endpoints: Light (018), Lock (019), Entry (015), Display (014), Source (042), Thermostat (043).</summary>
    [Collection("host")]
    public class DeviceEndpointTests
    {
        /// <summary>
        /// Touching Host here runs its own static constructor first, so the host server is already
        /// up before these modules join the program. Each line names a module type, its instance
        /// name and its parameters, and the unique ids 110 to 115 are what the tests match messages
        /// on.
        /// </summary>
        static DeviceEndpointTests()
        {
            Host.Load("SIMPL_HOME_LIGHT_V4_06 S-10 UNIQUEID=110 FRIENDLYNAME=\"I5 Light\" LIGHTTYPE=2 CCTMIN=2700 CCTMAX=6500 RAMPENABLED=1",
                      "SIMPL_HOME_LOCK_V4_06 S-11 UNIQUEID=111 FRIENDLYNAME=\"I5 Lock\" PINSUPPORTSALLCHARACTERS=1",
                      "SIMPL_HOME_ENTRY_V4_06 S-12 UNIQUEID=112 FRIENDLYNAME=\"I5 Gate\" ENTRYTYPE=2",
                      "SIMPL_HOME_DISPLAY_V4_06 S-13 UNIQUEID=113 FRIENDLYNAME=\"I5 TV\" VOLUMESUPPORTED=1",
                      "SIMPL_HOME_SOURCE_V4_06 S-14 UNIQUEID=114 FRIENDLYNAME=\"I5 Cable\" POWERTYPESUPPORTED=34 BACKSUPPORTED=7",
                      "SIMPL_HOME_TSTAT_V4_06 S-15 UNIQUEID=115 FRIENDLYNAME=\"I5 Stat\" UNITSELECT=1 RANGEMIN=500 RANGEMAX=900 STEPSIZEX10=5 MODEHEAT=Heat MODECOOL=Cool");
        }

        /// <summary>
        /// Sends a fresh endpoint query and picks the single entry with this unique id, so Single
        /// fails the test if the id is missing or listed twice. The entity flag must suit the
        /// module, because with true only entity endpoints come back and with false only legacy
        /// ones; light, lock and entry use true here, and display, source and thermostat use false.
        /// </summary>
        private static EndpointInfoMessage Listed(Client client, uint uniqueId, bool entity)
        {
            return client.Query(entity: entity).Endpoints.Single(e => e.UniqueId == uniqueId);
        }

        /// <summary>
        /// Waits for the next integer value message from this endpoint at this index. Any other
        /// message read meanwhile is discarded, so a value that an earlier Receive skipped over is
        /// lost.
        /// </summary>
        private static IntegerValueMessage Integer(Client client, uint uniqueId, uint index)
        {
            return client.Receive<IntegerValueMessage>(m => m.UniqueId == uniqueId && m.IntegerIndex == index);
        }

        [Fact]
        public void LightIsListedWithItsCctRangeSendsAClampedCctAndRampsToAClientLevel()
        {
            using (var client = new Client())
            {
                LightInfoMessage info = Listed(client, 110, true).LightInfo;
                // LIGHTTYPE=2 is expected to list as IntensityWhite, while CCTMIN, CCTMAX and
                // RAMPENABLED come through unchanged.
                Assert.Equal(new object[] { LightDeviceType.IntensityWhite, 2700u, 6500u, true }, new object[] { info.Type, info.TempMin, info.TempMax, info.RampingEnabled });
                // 9000 is above CCTMAX, so the colour temperature sent at integer index 4 is
                // clamped to 6500.
                Host.Drive("S-10 CCTFB 9000");
                Assert.Equal(6500u, Integer(client, 110, 4).Value);
                // Clearing drops the older lines, so the wait below can only be met by the
                // intensity that this ramp request sets.
                Host.Clear();
                client.Send(MessageId.RcbValueMessage, new RcbValueMessage { UniqueId = 110, IntegerIndex = 1, Value = 32768, Time = 30, IsAbsolute = true });
                Host.WaitFor("S-10 INTENSITY = 32768");
            }
        }

        [Fact]
        public void ARampingIntensityFeedbackGoesOutAsOneRampThenItsLevel()
        {
            using (var client = new Client())
            {
                // As in every test of this class that receives feedback, the client queries before
                // anything is driven.
                client.Query(entity: true);
                var info = new RAMP_INFO();
                info.PopulateDefaults();
                info.rampTargetValue = 20000;
                info.rampTransitionTime = 50;
                SplusObject light = Host.Program.Modules["S-10"];
                // Starts a ramp directly on the module's INTENSITYFB input, heading toward 20000
                // over a time of 50.
                light.CreateRamp(light.GetSignal<AnalogInput>("INTENSITYFB"), ref info);
                // The ramp goes out first as one absolute ramp message with the same target and
                // time and no ramp end. The settled level then follows as a plain integer value of
                // 20000 at index 1.
                RcbValueMessage ramp = client.Receive<RcbValueMessage>(m => m.UniqueId == 110);
                Assert.Equal(new object[] { 1u, 20000u, 50u, true, false }, new object[] { ramp.IntegerIndex, ramp.Value, ramp.Time, ramp.IsAbsolute, ramp.IsRampEnd });
                client.Receive<IntegerValueMessage>(m => m.UniqueId == 110 && m.IntegerIndex == 1 && m.Value == 20000);
            }
        }

        [Fact]
        public void ARampEndFromTheClientStopsTheLightsRamp()
        {
            using (var client = new Client())
            {
                Host.Clear();
                client.Send(MessageId.RcbValueMessage, new RcbValueMessage { UniqueId = 110, IntegerIndex = 1, Value = 65535, Time = 300, IsAbsolute = true });
                // Waiting only for the prefix confirms that the ramp toward full level is under
                // way, whatever level it has reached so far.
                Host.WaitFor("S-10 INTENSITY = ");
                client.Send(MessageId.RcbValueMessage, new RcbValueMessage { UniqueId = 110, IntegerIndex = 1, IsRampEnd = true });
                // The pause lets the stop take effect and lets any intensity lines already in
                // flight arrive, so the clear below removes them. After that, only a line from a
                // ramp still running could match.
                Thread.Sleep(1000);
                Host.Clear();
                Assert.False(Host.TryWaitFor("S-10 INTENSITY = ", 500));
            }
        }

        [Fact]
        public void LockIsListedSendsItsStateAndUnlocksOnAnAction()
        {
            using (var client = new Client())
            {
                // PINSUPPORTSALLCHARACTERS=1 is listed as true. The lock state goes out at integer
                // index 10, and action 1 is the unlock.
                Assert.True(Listed(client, 111, true).LockInfo.PinCodeSupportsAllCharacters);
                Host.Drive("S-11 STATE# 1");
                Assert.Equal(1u, Integer(client, 111, 10).Value);
                client.Send(MessageId.ActionTriggerMessage, new ActionTriggerMessage { UniqueId = 111, ActionIndex = 1 });
                Host.WaitFor("S-11 UNLOCKCOMMAND = 1");
            }
        }

        [Fact]
        public void EntryIsListedWithItsTypeSendsItsStateAndOpensOnAnAction()
        {
            using (var client = new Client())
            {
                // The entry state goes out at integer index 0 and action 1 opens the entry; the
                // last test of this class uses action 0 to close it.
                Assert.Equal(2u, Listed(client, 112, true).EntryInfo.EntryType);
                Host.Drive("S-12 STATE# 1");
                Assert.Equal(1u, Integer(client, 112, 0).Value);
                client.Send(MessageId.ActionTriggerMessage, new ActionTriggerMessage { UniqueId = 112, ActionIndex = 1 });
                Host.WaitFor("S-12 OPENCOMMAND = 1");
            }
        }

        [Fact]
        public void DisplayIsListedWithVolumeSendsItsPowerAndSelectsAClientInput()
        {
            using (var client = new Client())
            {
                // The display is a legacy endpoint, and VOLUMESUPPORTED=1 lists the single feature
                // 1.
                Assert.Equal(new[] { 1 }, Listed(client, 113, false).DisplayInfo.SupportedFeatures);
                Host.Drive("S-13 POWERONFB 1");
                // Power-on feedback goes out as binary index 4, and a client integer at index 9
                // selects the video input with that number.
                Assert.True(client.Receive<BinaryStateMessage>(m => m.UniqueId == 113 && m.BinaryIndex == 4).State);
                client.Send(MessageId.IntegerValueMessage, new IntegerValueMessage { UniqueId = 113, IntegerIndex = 9, Value = 3 });
                Host.WaitFor("S-13 VIDEOINPUTSET = 3");
            }
        }

        [Fact]
        public void SourceIsListedWithItsFeaturesSendsItsVolumeInPercentAndPulsesBack()
        {
            using (var client = new Client())
            {
                // With POWERTYPESUPPORTED=34 and BACKSUPPORTED=7, the listed features are expected
                // to be 34, 35 and 7, in that order.
                Assert.Equal(new[] { 34, 35, 7 }, Listed(client, 114, false).SourceInfo.SupportedFeatures);
                Host.Drive("S-14 VOLUMEFB 32768");
                // 32768 is about half of the 0 to 65535 analog range, so the volume at integer
                // index 8 is expected as 50, since 32768 * 100 / 65535 is about 50.0.
                Assert.Equal(50u, Integer(client, 114, 8).Value);
                client.Send(MessageId.BinaryStateMessage, new BinaryStateMessage { UniqueId = 114, BinaryIndex = (uint)SourceConstants.Back, State = true });
                Host.WaitFor("S-14 BACK = 1");
            }
        }

        [Fact]
        public void ThermostatIsListedWithItsModesSendsASetpointAndSelectsAClientMode()
        {
            using (var client = new Client())
            {
                TstatInfoMessage info = Listed(client, 115, false).TstatInfo;
                // MODEHEAT and MODECOOL give both mode flags and their labels in order.
                // UNITSELECT=1 lists as Fahrenheit, and the range and step values pass through
                // unscaled.
                Assert.Equal(TstatMode.ModeHeat | TstatMode.ModeCool, info.ClimateSupportedModes);
                Assert.Equal(new[] { "Heat", "Cool" }, info.ClimateModeLabels);
                Assert.Equal(new object[] { "Fahrenheit", 500, 900, 5 }, new object[] { info.ClimateUnits, info.RangeLowerBounds, info.RangeUpperBounds, info.StepSizeX10 });
                Host.Drive("S-15 SETPOINTHEATX10FB 700");
                // The heat setpoint, already in tenths, goes out unchanged at integer index 10. A
                // client integer at index 3 that carries a mode flag selects that mode.
                Assert.Equal(700u, Integer(client, 115, 10).Value);
                client.Send(MessageId.IntegerValueMessage, new IntegerValueMessage { UniqueId = 115, IntegerIndex = 3, Value = (uint)TstatMode.ModeCool });
                Host.WaitFor("S-15 MODESELECTCOOL = 1");
            }
        }

        [Fact]
        public void TheInfoSnapshotHoldsASourceMuteAndAThermostatToggleWhereTheLiveUpdateSentThem()
        {
            using (var client = new Client())
            {
                client.Query();
                Host.Drive("S-14 MUTEONFB 1");
                Host.Drive("S-15 FLOORONFB 1");
                // Each Receive takes the first binary message from that endpoint, which is
                // expected to be the update just driven. Its index is then looked up in the
                // snapshot.
                BinaryStateMessage mute = client.Receive<BinaryStateMessage>(m => m.UniqueId == 114);
                BinaryStateMessage floor = client.Receive<BinaryStateMessage>(m => m.UniqueId == 115);
                foreach (BinaryStateMessage live in new[] { mute, floor })
                {
                    // An info query answers with a whole-state update for one endpoint. That
                    // update must hold, set true, the same binary index that the live update used.
                    client.Send(MessageId.EndpointInfoQueryMessage, new EndpointInfoQueryMessage { UniqueId = live.UniqueId });
                    GenericUpdateMessage snapshot = client.Receive<GenericUpdateMessage>(u => u.UniqueId == live.UniqueId);
                    Assert.Contains(snapshot.BinaryStates, b => b.BinaryIndex == live.BinaryIndex && b.State);
                }
            }
        }

        [Fact]
        public void AMessageForAnUnknownUniqueIdOrOfATypeTheEndpointDoesNotTakeIsIgnored()
        {
            using (var client = new Client())
            {
                Host.Clear();
                // Unique id 199 belongs to no loaded module and the light takes no string value,
                // so neither of these messages should drive any output.
                client.Send(MessageId.BinaryStateMessage, new BinaryStateMessage { UniqueId = 199, BinaryIndex = 29, State = true });
                client.Send(MessageId.StringValueMessage, new StringValueMessage { UniqueId = 110, StringIndex = 1, StringValue = "5" });
                client.Send(MessageId.ActionTriggerMessage, new ActionTriggerMessage { UniqueId = 112, ActionIndex = 0 });
                // The close command comes from the last message sent, so its line is taken as the
                // point by which the two messages before it have been handled. The test then
                // checks that no light output followed.
                Host.WaitFor("S-12 CLOSECOMMAND = 1");
                Assert.False(Host.TryWaitFor("S-10 ", 300));
            }
        }
    }
}
