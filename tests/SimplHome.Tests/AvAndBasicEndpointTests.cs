/*
 * Checks six device endpoint modules end to end through a shared host. Each test opens a Client
 * and reads the endpoint list or an info snapshot. It then either drives a module input with
 * Host.Drive and waits for the matching message on the client, or sends a client message and waits
 * with Host.WaitFor for the module output line it should produce. Listed and Info are the two read
 * paths: the legacy query and the per-endpoint info query. The modules are loaded by the static
 * constructor, once, before any test of the class runs.
 */
using System.Linq;
using Xunit;
using Zenvatix.Ccd.SimplProtocol.Commands;
using Zenvatix.Ccd.SimplProtocol.Messages;

namespace SimplHome.Tests
{
    /// <summary>The device endpoints: basic (013), advanced (010), keypad (017), AV receiver (012), AV distribution (011),
    /// NVX multiview (033): listed in the collection, feedback to every client, client messages to the module outputs.</summary>
    [Collection("host")]
    public class AvAndBasicEndpointTests
    {
        /// <summary>
        /// One Load call carries all six definition lines. Each line names the module, its signal
        /// prefix (S-20 to S-25) and its parameters. The unique ids 201 to 207 set here are the
        /// ones the tests look up, and the NVX line gives two of them: 206 for the switcher and 207
        /// for the layout.
        /// </summary>
        static AvAndBasicEndpointTests()
        {
            Host.Load("SIMPL_HOME_BASIC_V4_06 S-20 UNIQUEID=201 FRIENDLYNAME=\"I6 Garden\" TITLE=Garden ACTIONLABEL[1]=Sprinkler BUTTONLABEL[2]=Lights VALUELABEL[1]=Pump TOGGLESELECT[1]=1",
                      "SIMPL_HOME_ADVANCED_V4_06 S-21 UNIQUEID=202 FRIENDLYNAME=\"I6 Pool\" ACTIONSNEEDED=2 BUTTONSNEEDED=2 VALUESNEEDED=2 TOGGLESELECT[1]=1",
                      "SIMPL_HOME_KEYPAD_V4_06 S-22 UNIQUEID=203 FRIENDLYNAME=\"I6 Sky\" TITLE=Sky KEYPADLABELBL=Red BUTTONLABEL[1]=Guide",
                      "SIMPL_HOME_AVRECEIVER_V4_06 S-23 UNIQUEID=204 FRIENDLYNAME=\"I6 AVR\" POWERTYPESUPPORTED=3 MUTEFEEDBACKSUPPORTED=1",
                      "SIMPL_HOME_AV_DISTRIBUTION_V4_06 S-24 UNIQUEID=205 FRIENDLYNAME=\"I6 Matrix\"",
                      "SIMPL_HOME_NVX_MULTIVIEW_V4_06 S-25 SWITCHERUNIQUEID=206 SWITCHERFRIENDLYNAME=\"I6 NVX Switcher\" LAYOUTUNIQUEID=207 LAYOUTFRIENDLYNAME=\"I6 NVX Layout\"");
        }

        /// <summary>The client's endpoint with that unique id from a legacy query (which also registers the client).</summary>
        private static EndpointInfoMessage Listed(Client client, uint uniqueId) => client.Query().Endpoints.Single(e => e.UniqueId == uniqueId);

        /// <summary>
        /// The reply is picked by unique id, so the tests use it as the asked endpoint's current
        /// state.
        /// </summary>
        private static GenericUpdateMessage Info(Client client, uint uniqueId)
        {
            client.Send(MessageId.EndpointInfoQueryMessage, new EndpointInfoQueryMessage { UniqueId = uniqueId });
            return client.Receive<GenericUpdateMessage>(u => u.UniqueId == uniqueId);
        }

        /// <summary>
        /// A bool last argument picks this overload and an IndexedBinaryStateMessage, and a uint
        /// picks the next one and an IndexedIntegerValueMessage. Both put the command in
        /// CommandIndex and the item in BinaryIndex or IntegerIndex.
        /// </summary>
        private static void Send(Client client, uint uid, uint cmd, uint index, bool state) =>
            client.Send(MessageId.IndexedBinaryStateMessage, new IndexedBinaryStateMessage { UniqueId = uid, CommandIndex = cmd, BinaryIndex = index, State = state });

        private static void Send(Client client, uint uid, uint cmd, uint index, uint value) =>
            client.Send(MessageId.IndexedIntegerValueMessage, new IndexedIntegerValueMessage { UniqueId = uid, CommandIndex = cmd, IntegerIndex = index, Value = value });

        [Fact]
        public void BasicTileListsItsLabelsSendsButtonFeedbackAndTakesActionTileAndValuePresses()
        {
            using (var client = new Client())
            {
                BasicInfoMessage info = Listed(client, 201).BasicInfo;
                Assert.Equal(new[] { "Sprinkler" }, info.ActionLabels);
                // Only BUTTONLABEL[2] is set, so the list still has two entries and the first is
                // expected as "Undefined".
                Assert.Equal(new[] { "Undefined", "Lights" }, info.ButtonLabels);
                // TOGGLESELECT[1]=1 gives the one value a toggle.
                Assert.Equal(new[] { true }, info.ValueHasToggles);
                // Button 2's feedback is expected on command 2 with binary index 1. Module items
                // count from one and the client's indexes from zero.
                Host.Drive("S-20 BUTTONFB[2] 1");
                client.Receive<IndexedBinaryStateMessage>(m => m.UniqueId == 201 && m.CommandIndex == 2 && m.BinaryIndex == 1 && m.State);
                // Command 1 with index 0 is action 1, so the same one-down shift holds from client
                // to module.
                Send(client, 201, 1, 0, true);
                Host.WaitFor("S-20 ACTIONPRESS[1] = 1");
                Send(client, 201, 7, 0, true);
                Host.WaitFor("S-20 TILEPRESSED = 1");
                // Command 8 carries value 1, and 77 comes through unchanged.
                Send(client, 201, 8, 0, 77u);
                Host.WaitFor("S-20 VALUESET[1] = 77");
            }
        }

        [Fact]
        public void AdvancedTileSendsDynamicLabelsDisablesAndTextBoxesAndTakesToggles()
        {
            using (var client = new Client())
            {
                // ACTIONSNEEDED=2 sets the count of action labels, although the definition names
                // none.
                Assert.Equal(2, Listed(client, 202).BasicInfo.ActionLabels.Count);
                // Dynamic button label 2 is expected on command 15, string index 1.
                Host.Drive("S-21 DYNAMICBUTTONLABEL[2] Jets");
                client.Receive<IndexedStringValueMessage>(m => m.UniqueId == 202 && m.CommandIndex == 15 && m.StringIndex == 1 && m.StringValue == "Jets");
                // Action 2's disable flag goes out on command 4, binary index 1.
                Host.Drive("S-21 ACTIONDISABLE[2] 1");
                client.Receive<IndexedBinaryStateMessage>(m => m.UniqueId == 202 && m.CommandIndex == 4 && m.BinaryIndex == 1 && m.State);
                // Text box two at position 3 goes out on command 13 with string index 2.
                Host.Drive("S-21 TEXTBOXTWO[3] Hello");
                client.Receive<IndexedStringValueMessage>(m => m.UniqueId == 202 && m.CommandIndex == 13 && m.StringIndex == 2 && m.StringValue == "Hello");
                // Command 3 with index 0 sets the toggle of value 1.
                Send(client, 202, 3, 0, true);
                Host.WaitFor("S-21 TOGGLESTATE[1] = 1");
            }
        }

        [Fact]
        public void AdvancedTileSendsNothingForItemsPastItsCountsOrTogglesOfValuesWithoutOne()
        {
            using (var client = new Client())
            {
                client.Query();
                // Action 3 is past ACTIONSNEEDED=2, and value 2 has no toggle because only
                // TOGGLESELECT[1]=1 is set, so neither of these two drives should reach the
                // client.
                Host.Drive("S-21 DYNAMICACTIONLABEL[3] Extra");
                Host.Drive("S-21 TOGGLEFB[2] 1");
                Host.Drive("S-21 TOGGLEFB[1] 1");
                // The predicate takes the first indexed string or binary message for 202. If
                // either earlier drive had sent one, it would be returned here and the type or
                // index check would fail, so the toggle of value 1 must come first, on command 3,
                // index 0.
                MessageBase next = client.Receive<MessageBase>(m => (m as IndexedStringValueMessage)?.UniqueId == 202 || (m as IndexedBinaryStateMessage)?.UniqueId == 202);
                var toggle = Assert.IsType<IndexedBinaryStateMessage>(next);
                Assert.Equal(new uint[] { 3, 0 }, new[] { toggle.CommandIndex, toggle.BinaryIndex });
            }
        }

        [Fact]
        public void KeypadListsItsButtonsSendsVisibilityAndTakesDpadKeysAndButtons()
        {
            using (var client = new Client())
            {
                KeypadInfoMessage info = Listed(client, 203).KeypadInfo;
                // BUTTONLABEL[1] fills button label 0, TITLE fills Title, and KEYPADLABELBL is
                // expected in KeypadLabelOne.
                Assert.Equal(new[] { "Guide", "Sky", "Red" }, new[] { info.ButtonLabels[0], info.Title, info.KeypadLabelOne });
                Host.Drive("S-22 HIDEKEYPADVIS 1");
                // The hide flag arrives as a plain binary state on index 7, not as an indexed one.
                client.Receive<BinaryStateMessage>(m => m.UniqueId == 203 && m.BinaryIndex == 7 && m.State);
                // Plain binary index 5 maps to the back button.
                client.Send(MessageId.BinaryStateMessage, new BinaryStateMessage { UniqueId = 203, BinaryIndex = 5, State = true });
                Host.WaitFor("S-22 BACKBUTTON = 1");
                // Command 2 with index 2 is expected as DPADUP, and command 3 with index 7 as
                // KEYPAD7. Here the index names the key directly, with no shift.
                Send(client, 203, 2, 2, true);
                Host.WaitFor("S-22 DPADUP = 1");
                Send(client, 203, 3, 7, true);
                Host.WaitFor("S-22 KEYPAD7 = 1");
                // Command 6 with index 0 is button 1, with the one-down shift again.
                Send(client, 203, 6, 0, true);
                Host.WaitFor("S-22 BUTTONPRESS[1] = 1");
            }
        }

        [Fact]
        public void KeypadSecondaryIconAndTextLinesReachTheClientOnceAndStayInItsSnapshot()
        {
            using (var client = new Client())
            {
                client.Query();
                Host.Drive("S-22 TILEICON icTile");
                Host.Drive("S-22 SECONDARYTILEICON icSec");
                // The tile icon arrives on string index 8.
                client.Receive<StringValueMessage>(m => m.UniqueId == 203 && m.StringIndex == 8 && m.StringValue == "icTile");
                // This takes the next string message for 203 whatever its index. A repeat of the
                // tile icon between the two drives would fail the check, so the secondary icon
                // must come next, on index 10.
                StringValueMessage next = client.Receive<StringValueMessage>(m => m.UniqueId == 203);
                Assert.Equal(new object[] { 10u, "icSec" }, new object[] { next.StringIndex, next.StringValue });
                Host.Drive("S-22 TEXTDISPLAYTWO Line two");
                client.Receive<StringValueMessage>(m => m.UniqueId == 203 && m.StringIndex == 15);
                // The snapshot taken after the live updates must still hold the secondary icon and
                // line two.
                GenericUpdateMessage update = Info(client, 203);
                Assert.Contains(update.StringValues, v => v.StringIndex == 10 && v.StringValue == "icSec");
                Assert.Contains(update.StringValues, v => v.StringIndex == 15 && v.StringValue == "Line two");
            }
        }

        [Fact]
        public void AvReceiverListsItsFeaturesSendsFeedbackAndTakesPowerVolumeAndLevels()
        {
            using (var client = new Client())
            {
                // POWERTYPESUPPORTED=3 is expected to list both power features, followed by one
                // more entry, 15.
                Assert.Equal(new[] { (int)RecProperties.Power_Off, (int)RecProperties.Power_On, 15 }, Listed(client, 204).AvReceiverInfo.SupportedFeatures);
                Host.Drive("S-23 POWERFB 1");
                // Power feedback arrives as a plain binary state on the PowerOn join.
                client.Receive<BinaryStateMessage>(m => m.UniqueId == 204 && m.BinaryIndex == (uint)RecBinaryJoins.Behaviours_PowerOn && m.State);
                Host.Drive("S-23 VOLUMEFB# 33");
                // Volume feedback passes through unchanged, unlike bass and treble in the next
                // test.
                client.Receive<IntegerValueMessage>(m => m.UniqueId == 204 && m.IntegerIndex == (uint)RecIntProps.Volume && m.Value == 33);
                client.Send(MessageId.BinaryStateMessage, new BinaryStateMessage { UniqueId = 204, BinaryIndex = (uint)RecBinaryJoins.Behaviours_PowerOff, State = true });
                Host.WaitFor("S-23 POWEROFF = 1");
                // The power toggle pulses on the press only; the info reply comes after the release is handled.
                client.Send(MessageId.BinaryStateMessage, new BinaryStateMessage { UniqueId = 204, BinaryIndex = (uint)RecBinaryJoins.Behaviours_PowerToggle, State = true });
                Host.WaitFor("S-23 POWERTOGGLE = 1");
                client.Send(MessageId.BinaryStateMessage, new BinaryStateMessage { UniqueId = 204, BinaryIndex = (uint)RecBinaryJoins.Behaviours_PowerToggle, State = false });
                Info(client, 204);
                // False here means no second pulse came within 100 ms, so the release sent no
                // press.
                Assert.False(Host.TryWaitFor("S-23 POWERTOGGLE = 1", 100));
                client.Send(MessageId.BinaryStateMessage, new BinaryStateMessage { UniqueId = 204, BinaryIndex = (uint)RecBinaryJoins.Volume_VolumeUp, State = true });
                // Volume up follows both edges: the press gives 1 and the release gives 0, unlike
                // the power toggle.
                Host.WaitFor("S-23 VOLUMEUP = 1");
                client.Send(MessageId.BinaryStateMessage, new BinaryStateMessage { UniqueId = 204, BinaryIndex = (uint)RecBinaryJoins.Volume_VolumeUp, State = false });
                Host.WaitFor("S-23 VOLUMEUP = 0");
                client.Send(MessageId.IntegerValueMessage, new IntegerValueMessage { UniqueId = 204, IntegerIndex = (uint)RecIntProps.AudioInput, Value = 4 });
                Host.WaitFor("S-23 AUDIOINPUTSOURCE# = 4");
            }
        }

        [Fact]
        public void AvReceiverBassAndTrebleAreShiftedBy50AndClampedAndSurroundModesSpread50Apart()
        {
            using (var client = new Client())
            {
                client.Query();
                // Bass -60 plus 50 gives -10, which is clamped up to 0.
                Host.Drive("S-23 BASSFB# -60");
                client.Receive<IntegerValueMessage>(m => m.UniqueId == 204 && m.IntegerIndex == (uint)RecIntProps.Bass && m.Value == 0);
                // Treble 70 plus 50 gives 120, which is clamped down to 100.
                Host.Drive("S-23 TREBLEFB# 70");
                client.Receive<IntegerValueMessage>(m => m.UniqueId == 204 && m.IntegerIndex == (uint)RecIntProps.Treble && m.Value == 100);
                // With modes 50 apart, mode 3 becomes (3 − 1) × 50 + 1 = 101.
                Host.Drive("S-23 SURROUNDMODEFB# 3");
                client.Receive<IntegerValueMessage>(m => m.UniqueId == 204 && m.IntegerIndex == (uint)RecIntProps.SurroundMode && m.Value == 101);
            }
        }

        [Fact]
        public void InfoQueryAnswersTheAvReceiverWithItsLastFeedbackAndTheNvxSwitcherWithNoState()
        {
            // Both drives happen before the client exists, so these values can reach it only
            // through the info snapshot and not as live updates.
            Host.Drive("S-23 MUTEFB 1");
            Host.Drive("S-23 VIDEOINPUTSOURCEFB# 5");
            using (var client = new Client())
            {
                GenericUpdateMessage receiver = Info(client, 204);
                Assert.Contains(receiver.BinaryStates, s => s.BinaryIndex == (uint)RecBinaryJoins.Behaviours_Mute && s.State);
                Assert.Contains(receiver.IntegerValues, v => v.IntegerIndex == (uint)RecIntProps.VideoInput && v.Value == 5);
                // The switcher, 206, answers the info query with no binary states.
                Assert.Empty(Info(client, 206).BinaryStates);
            }
        }

        [Fact]
        public void AvDistributionSendsMuteAndVolumePerOutputAndTakesRoutesVolumeAndMute()
        {
            using (var client = new Client())
            {
                Assert.NotNull(Listed(client, 205).AvDistInfo);
                // Output 3's mute arrives with binary index 3. Unlike the basic tile, outputs keep
                // their module number.
                Host.Drive("S-24 MUTEFB[3] 1");
                client.Receive<IndexedBinaryStateMessage>(m => m.UniqueId == 205 && m.CommandIndex == (uint)AvDistributionConstants.Mute && m.BinaryIndex == 3 && m.State);
                Host.Drive("S-24 VOLUMEFB[3] 40");
                client.Receive<IndexedIntegerValueMessage>(m => m.UniqueId == 205 && m.CommandIndex == (uint)AvDistributionConstants.Volume && m.IntegerIndex == 3 && m.Value == 40);
                // Route, volume and mute requests for outputs 3 and 4 reach module outputs 3 and
                // 4, with no shift in this direction either.
                Send(client, 205, (uint)AvDistributionConstants.VideoRoute, 3, 5u);
                Host.WaitFor("S-24 VIDEOOUTPUT[3] = 5");
                Send(client, 205, (uint)AvDistributionConstants.AudioRoute, 3, 7u);
                Host.WaitFor("S-24 AUDIOOUTPUT[3] = 7");
                Send(client, 205, (uint)AvDistributionConstants.Volume, 3, 66u);
                Host.WaitFor("S-24 VOLUME[3] = 66");
                Send(client, 205, (uint)AvDistributionConstants.Mute, 4, true);
                Host.WaitFor("S-24 MUTED[4] = 1");
            }
        }

        [Fact]
        public void AvDistributionSnapshotNumbersOutputsFromOneAsTheLiveUpdatesDo()
        {
            // Output 5 is driven before the client connects, and the snapshot must number it 5, as
            // the live feedback in the test above does.
            Host.Drive("S-24 MUTEFB[5] 1");
            Host.Drive("S-24 VOLUMEFB[5] 44");
            using (var client = new Client())
            {
                GenericUpdateMessage update = Info(client, 205);
                Assert.Contains(update.IndexedBinaryStates, s => s.BinaryIndex == 5 && s.State);
                Assert.Contains(update.IndexedIntegerValues, v => v.IntegerIndex == 5 && v.Value == 44);
            }
        }

        [Fact]
        public void NvxListsItsWindowSourcesSendsLayoutFeedbackAndTakesLayoutAndSwitcherRequests()
        {
            using (var client = new Client())
            {
                client.Query();
                // Window B's source comes on command 6, index 2, and windows C and F show up below
                // as indexes 3 and 6.
                Host.Drive("S-25 WINDOWBSOURCEFB# 3");
                client.Receive<IndexedIntegerValueMessage>(m => m.UniqueId == 207 && m.CommandIndex == 6 && m.IntegerIndex == 2 && m.Value == 3);
                // The layout listed after the feedback holds six window sources in a zero-based
                // list, with window B's 3 in the second place.
                Assert.Equal(new uint[] { 0, 3, 0, 0, 0, 0 }, Listed(client, 207).NvxMultiViewLayoutInfo.WindowSources);
                Host.Drive("S-25 WINDOWFTEXTFB$ Cam6");
                client.Receive<IndexedStringValueMessage>(m => m.UniqueId == 207 && m.CommandIndex == 10 && m.StringIndex == 6 && m.StringValue == "Cam6");
                // A plain integer on index 3 of the layout sets the layout number.
                client.Send(MessageId.IntegerValueMessage, new IntegerValueMessage { UniqueId = 207, IntegerIndex = 3, Value = 4 });
                Host.WaitFor("S-25 LAYOUT# = 4");
                Send(client, 207, 7, 2, 5u);
                Host.WaitFor("S-25 WINDOWBTRANSITION# = 5");
                // Window text goes both ways on command 10, and index 3 is window C.
                client.Send(MessageId.IndexedStringValueMessage, new IndexedStringValueMessage { UniqueId = 207, CommandIndex = 10, StringIndex = 3, StringValue = "Lobby" });
                Host.WaitFor("S-25 WINDOWCTEXT$ = Lobby");
                // The switcher, 206, also takes window sources on command 6, and the result comes
                // out of the same S-25 module as the layout's requests.
                Send(client, 206, 6, 2, 5u);
                Host.WaitFor("S-25 WINDOWBSOURCE# = 5");
                Send(client, 206, 4, 2, 7u);
                Host.WaitFor("S-25 AUDIOSELECTEDSOURCE# = 7");
                // Binary index 1 on the switcher raises TVREQUIRED.
                client.Send(MessageId.BinaryStateMessage, new BinaryStateMessage { UniqueId = 206, BinaryIndex = 1, State = true });
                Host.WaitFor("S-25 TVREQUIRED = 1");
            }
        }
    }
}
