/*
 * Checks the modular tile and its UI components end to end. One tile endpoint (350) has a layout
 * whose components, numbered 2 to 10, are a keypad, radial gauge, raise and lower, segmented
 * slider, status button, subheader, text entry, thermostat and toggle slider. Feedback driven on a
 * component reaches the client as a component message addressed by tile id, layout id "36",
 * component number and command number. Client component messages addressed the same way set the
 * component's outputs. Because the program is shared, component state set by one test is still
 * there in the next.
 */
using System.Threading;
using System.Linq;
using Xunit;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;

namespace SimplHome.Tests
{
    /// <summary>The modular UI components 023-031 in a layout (047) of a modular tile (032).</summary>
    [Collection("host")]
    public class ModularComponentTests
    {
        static ModularComponentTests()
        {
            // The layout S-36.1 has the id "36" (its name's digits without the last part); components S-36.n join it as component n.
            Host.Load("SIMPL_HOME_MODULAR_V4_06 S-35 UNIQUEID=350 FRIENDLYNAME=\"I8 Tile\" MAINLAYOUT=I8Main TILELOCATION=3 ACTIONENABLED=1",
                      "SIMPL_HOME_MODULAR___LAYOUT_V4_06 S-36.1 LAYOUTNAME=I8Main PARENTUNIQUEID=350",
                      "SIMPL_HOME_MODULAR___KEYPAD_V4_06 S-36.2 FUNCTIONONELABEL=Clear FUNCTIONTWOLABEL=Enter",
                      "SIMPL_HOME_MODULAR___RADIAL_GAUGE_V4_06 S-36.3 MINVALUE=0 MAXVALUE=100 STEPVALUE=1 ENABLELABEL2=1 ENABLELABEL3=0",
                      "SIMPL_HOME_MODULAR___RAISE_AND_LOWER_V4_06 S-36.4 MINVALUE=0 MAXVALUE=10 STEPVALUE=1",
                      "SIMPL_HOME_MODULAR___SEGMENTED_SLIDER_V4_06 S-36.5 AVAILABLEVALUEONE=Off AVAILABLEVALUETWO=Low AVAILABLEVALUETHREE=Med AVAILABLEVALUEFOUR=High AVAILABLEVALUEFIVE=Max",
                      "SIMPL_HOME_MODULAR___STATUS_BUTTON_V4_06 S-36.6",
                      "SIMPL_HOME_MODULAR___SUBHEADER_V4_06 S-36.7",
                      "SIMPL_HOME_MODULAR___TEXT_ENTRY_V4_06 S-36.8 OBSCUREINPUT=1 NUMERICINPUTONLY=0",
                      "SIMPL_HOME_MODULAR___THERMOSTAT_V4_06 S-36.9 MINVALUE=50 MAXVALUE=90 STEPVALUE=1",
                      "SIMPL_HOME_MODULAR___TOGGLE_SLIDER_V4_06 S-36.10 MINVALUE=0 MAXVALUE=100 STEPVALUE=5");
        }

        /// <summary>A client that has asked for the collection, as a home client does first.</summary>
        private static Client Connected()
        {
            // The caller owns the returned client and must dispose it.
            var client = new Client();
            client.Query();
            return client;
        }

        // Messages are taken in the order the host sends them; the ones passed over are dropped.
        private static string Str(Client c, uint cmp, uint cmd) =>
            c.Receive<ComponentStringMessage>(m => m.UniqueId == 350 && m.LayoutId == "36" && m.ComponentId == cmp && m.CommandId == cmd).Value;

        /// <summary>
        /// Binary and integer messages name their address fields ComponentIndex and CommandIndex,
        /// while string messages use ComponentId and CommandId; these helpers cover both.
        /// </summary>
        private static bool Bin(Client c, uint cmp, uint cmd) =>
            c.Receive<ComponentBinaryMessage>(m => m.UniqueId == 350 && m.LayoutId == "36" && m.ComponentIndex == cmp && m.CommandIndex == cmd).State;

        private static uint Int(Client c, uint cmp, uint cmd) =>
            c.Receive<ComponentIntegerMessage>(m => m.UniqueId == 350 && m.LayoutId == "36" && m.ComponentIndex == cmp && m.CommandIndex == cmd).Value;

        /// <summary>
        /// Client messages to the tile, addressed the same way as the received ones.
        /// </summary>
        private static void SendBin(Client c, uint cmp, uint cmd, bool state) =>
            c.Send(MessageId.ComponentBinaryMessage, new ComponentBinaryMessage { UniqueId = 350, LayoutId = "36", ComponentIndex = cmp, CommandIndex = cmd, State = state });

        private static void SendInt(Client c, uint cmp, uint cmd, uint value) =>
            c.Send(MessageId.ComponentIntegerMessage, new ComponentIntegerMessage { UniqueId = 350, LayoutId = "36", ComponentIndex = cmp, CommandIndex = cmd, Value = value });

        private static void SendStr(Client c, uint cmp, uint cmd, string value) =>
            c.Send(MessageId.ComponentStringMessage, new ComponentStringMessage { UniqueId = 350, LayoutId = "36", ComponentId = cmp, CommandId = cmd, Value = value });

        [Fact]
        public void TheLayoutListsEachComponentWithItsTypeAndSetup()
        {
            using (var client = new Client())
            {
                // The layout is listed with the id "36" taken from its instance name, and with its
                // name I8Main lowercased.
                UiLayoutInfoMessage layout = client.Query().Endpoints.Single(e => e.UniqueId == 350).ModularInfo.Layouts.Single();
                Assert.Equal(("36", "i8main"), (layout.StringId, layout.Name));
                // Components are keyed by id, and ToDictionary fails the test if an id repeats.
                // Range(2, 9) gives ids 2 to 10, which are matched in order to the expected types.
                var cmp = layout.Components.ToDictionary(c => c.UiComponentId);
                Assert.Equal(new[] { UiComponentType.Keypad, UiComponentType.RadialGauge, UiComponentType.RaiseLower, UiComponentType.SegmentedSlider,
                    UiComponentType.StatusButton, UiComponentType.Subheader, UiComponentType.TextEntry, UiComponentType.ThermostatControl, UiComponentType.ToggleSlider },
                    Enumerable.Range(2, 9).Select(i => cmp[(uint)i].UiComponentType));
                Assert.All(cmp.Values, c => Assert.Equal("36", c.GroupId));
                Assert.Equal(new[] { "Clear", "Enter" }, cmp[2].AvailableValues);
                // ENABLELABEL2=1 and ENABLELABEL3=0 are expected as the gauge's first and second
                // features, true and false. On the text entry, OBSCUREINPUT=1 and
                // NUMERICINPUTONLY=0 map the same way.
                Assert.Equal((0, 100, 1, true, false), (cmp[3].ValueMin, cmp[3].ValueMax, cmp[3].ValueStep, cmp[3].EnableFeatureOne, cmp[3].EnableFeatureTwo));
                Assert.Equal((0, 10, 1), (cmp[4].ValueMin, cmp[4].ValueMax, cmp[4].ValueStep));
                Assert.Equal(new[] { "Off", "Low", "Med", "High", "Max" }, cmp[5].AvailableValues);
                Assert.Equal((true, false), (cmp[8].EnableFeatureOne, cmp[8].EnableFeatureTwo));
                Assert.Equal((50, 90, 1), (cmp[9].ValueMin, cmp[9].ValueMax, cmp[9].ValueStep));
                Assert.Equal((0, 100, 5), (cmp[10].ValueMin, cmp[10].ValueMax, cmp[10].ValueStep));
            }
        }

        [Fact]
        public void AnInfoQueryOnTheTileResendsEveryComponentsValues()
        {
            // DISABLE 0 is driven because the keypad test may already have disabled the keypad in
            // this shared program. Everything is driven before the client connects, so only the
            // info query can bring these values.
            Host.Drive("S-36.2 DISABLE 0");
            Host.Drive("S-36.3 LABELONE I8 Low");
            Host.Drive("S-36.4 FORMAT #.#");
            Host.Drive("S-36.5 SEGSLIDERVALUEFB 4");
            Host.Drive("S-36.6 BUTTONLABEL I8 Go");
            Host.Drive("S-36.7 LABEL I8 Info");
            Host.Drive("S-36.8 LABEL I8 Pin");
            Host.Drive("S-36.8 ERRORTEXT I8 Digits only");
            Host.Drive("S-36.9 MODEICON icI8Mode");
            Host.Drive("S-36.10 SECONDARYLABEL I8 Dim");
            using (var client = Connected())
            {
                client.Send(MessageId.EndpointInfoQueryMessage, new EndpointInfoQueryMessage { UniqueId = 350 });
                // Each helper skips the messages before its match, so these reads must follow the
                // order in which the host sends the snapshot: component 2 first through component
                // 10, and command 4 before 29 on the text entry.
                Assert.False(Bin(client, 2, 3));
                Assert.Equal("I8 Low", Str(client, 3, 25));
                Assert.Equal("#.#", Str(client, 4, 12));
                Assert.Equal(4u, Int(client, 5, 8));
                Assert.Equal("I8 Go", Str(client, 6, 28));
                Assert.Equal("I8 Info", Str(client, 7, 4));
                Assert.Equal("I8 Pin", Str(client, 8, 4));
                Assert.Equal("I8 Digits only", Str(client, 8, 29));
                Assert.Equal("icI8Mode", Str(client, 9, 31));
                Assert.Equal("I8 Dim", Str(client, 10, 34));
            }
        }

        [Fact]
        public void KeypadDisableAndHideGoOutAndEachKeyPulsesItsOutput()
        {
            using (var client = Connected())
            {
                Host.Clear();
                // DISABLE goes out as binary command 3 and HIDE as binary command 2.
                Host.Drive("S-36.2 DISABLE 1");
                Host.Drive("S-36.2 HIDE 1");
                Assert.True(Bin(client, 2, 3));
                Assert.True(Bin(client, 2, 2));
                // A press of key 5 pulses KEYPRESS[5] high and then low. Key 0 has its own
                // KEYPRESS0 output, and commands 10 and 11 are the two function keys.
                SendBin(client, 2, 5, true);
                Host.WaitFor("S-36.2 KEYPRESS[5] = 1");
                Host.WaitFor("S-36.2 KEYPRESS[5] = 0");
                SendBin(client, 2, 0, true);
                Host.WaitFor("S-36.2 KEYPRESS0 = 1");
                SendBin(client, 2, 10, true);
                Host.WaitFor("S-36.2 FUNCTIONONEPRESS = 1");
                SendBin(client, 2, 11, true);
                Host.WaitFor("S-36.2 FUNCTIONTWOPRESS = 1");
            }
        }

        [Fact]
        public void AKeyIndexPastTheKeypadIsLoggedAndPulsesNothing()
        {
            using (var client = Connected())
            {
                Host.Clear();
                // Index 12 is past the keypad's keys, so it is logged as an index error. The
                // zero-wait check then looks only at lines recorded by that point for any keypad
                // output. Key 9 still pulses afterwards, so the error left the keypad working.
                SendBin(client, 2, 12, true);
                Host.WaitFor("UpdateComponentBinary: Error Index was outside the bounds");
                Assert.False(Host.TryWaitFor("S-36.2 ", 0));
                SendBin(client, 2, 9, true);
                Host.WaitFor("S-36.2 KEYPRESS[9] = 1");
            }
        }

        [Fact]
        public void RadialGaugeValueLabelsAndOnlyADefinedColourReachTheClient()
        {
            using (var client = Connected())
            {
                Host.Drive("S-36.3 GAUGEVALUEFB 50");
                Host.Drive("S-36.3 LABEL I8 Gauge");
                Host.Drive("S-36.3 LABELTHREE I8 Max");
                Host.Drive("S-36.3 COLOURVALUEFB 42");
                // 42 is not a colour the gauge takes, but 5 is. Int returns the first integer at
                // command 10, so reading 5 shows that 42 never went out.
                Host.Drive("S-36.3 COLOURVALUEFB 5");
                // The gauge value goes out at integer command 8, the main label at string command
                // 4, and LABELTHREE at string command 27.
                Assert.Equal(50u, Int(client, 3, 8));
                Assert.Equal("I8 Gauge", Str(client, 3, 4));
                Assert.Equal("I8 Max", Str(client, 3, 27));
                Assert.Equal(5u, Int(client, 3, 10));
            }
        }

        [Fact]
        public void RaiseLowerLabelFormatAndValueGoOutAndTheClientsValueSetsValueSet()
        {
            using (var client = Connected())
            {
                Host.Drive("S-36.4 LABEL I8 Volume");
                Host.Drive("S-36.4 FORMAT 0.0");
                // Label and format are strings at commands 4 and 12, and the value uses integer
                // command 8 in both directions.
                Host.Drive("S-36.4 VALUEFB 4");
                Assert.Equal("I8 Volume", Str(client, 4, 4));
                Assert.Equal("0.0", Str(client, 4, 12));
                Assert.Equal(4u, Int(client, 4, 8));
                SendInt(client, 4, 8, 7);
                Host.WaitFor("S-36.4 VALUESET = 7");
            }
        }

        [Fact]
        public void RaiseLowerPassesAValueBeyondItsMaximumAndDoesNotEchoItAsFeedback()
        {
            using (var client = Connected())
            {
                // MAXVALUE is 10: the range is the client's setup only, nothing here limits the value.
                SendInt(client, 4, 8, 15);
                Host.WaitFor("S-36.4 VALUESET = 15");
                Thread.Sleep(100);              // the module caches the value just after it sets VALUESET
                // 15 matches the value the client just set, so it is not sent back. Int returns
                // the first integer at command 8, so reading 9 shows that no 15 went out before
                // it.
                Host.Drive("S-36.4 VALUEFB 15");
                Host.Drive("S-36.4 VALUEFB 9");
                Assert.Equal(9u, Int(client, 4, 8));
            }
        }

        [Fact]
        public void SegmentedSliderLabelAndPositionGoOutAndTheClientsPositionSetsValueSet()
        {
            using (var client = Connected())
            {
                Host.Drive("S-36.5 LABEL I8 Fan");
                // The segment position uses integer command 8 in both directions, like the raise
                // and lower value.
                Host.Drive("S-36.5 SEGSLIDERVALUEFB 3");
                Assert.Equal("I8 Fan", Str(client, 5, 4));
                Assert.Equal(3u, Int(client, 5, 8));
                SendInt(client, 5, 8, 2);
                Host.WaitFor("S-36.5 SEGSLIDERVALUESET = 2");
            }
        }

        [Fact]
        public void StatusButtonTextsGoOutAndAClientPressPulsesButtonPress()
        {
            using (var client = Connected())
            {
                Host.Clear();
                Host.Drive("S-36.6 LABEL I8 Garage");
                Host.Drive("S-36.6 STATUS I8 Open");
                Host.Drive("S-36.6 BUTTONLABEL I8 Close");
                Host.Drive("S-36.6 STATUSICON icI8Garage");
                // The label, status, button label and status icon go out at string commands 4, 7,
                // 28 and 5.
                Assert.Equal("I8 Garage", Str(client, 6, 4));
                Assert.Equal("I8 Open", Str(client, 6, 7));
                Assert.Equal("I8 Close", Str(client, 6, 28));
                Assert.Equal("icI8Garage", Str(client, 6, 5));
                // A press at binary command 9 pulses BUTTONPRESS high and then low.
                SendBin(client, 6, 9, true);
                Host.WaitFor("S-36.6 BUTTONPRESS = 1");
                Host.WaitFor("S-36.6 BUTTONPRESS = 0");
                // The release pulses nothing; the info reply comes after the host has handled it.
                SendBin(client, 6, 9, false);
                client.Send(MessageId.EndpointInfoQueryMessage, new EndpointInfoQueryMessage { UniqueId = 350 });
                client.Receive<GenericUpdateMessage>(u => u.UniqueId == 350);
                // The short wait checks that the release brought no new press line.
                Assert.False(Host.TryWaitFor("S-36.6 BUTTONPRESS = 1", 100));
            }
        }

        [Fact]
        public void SubheaderLabelAndHideGoOut()
        {
            using (var client = Connected())
            {
                Host.Drive("S-36.7 LABEL I8 Lights");
                Host.Drive("S-36.7 HIDE 1");
                // The subheader label uses string command 4 and hide uses binary command 2, the
                // same command the keypad uses for hide.
                Assert.Equal("I8 Lights", Str(client, 7, 4));
                Assert.True(Bin(client, 7, 2));
            }
        }

        [Fact]
        public void TextEntryLabelAndErrorGoOutAndTheClientsTextSetsTextEntered()
        {
            using (var client = Connected())
            {
                Host.Drive("S-36.8 LABEL I8 Code");
                Host.Drive("S-36.8 ERRORTEXT I8 Wrong");
                Assert.Equal("I8 Code", Str(client, 8, 4));
                Assert.Equal("I8 Wrong", Str(client, 8, 29));
                // Text from the client arrives at string command 11 and sets TEXTENTERED to the
                // text as sent.
                SendStr(client, 8, 11, "4321");
                Host.WaitFor("S-36.8 TEXTENTERED = 4321");
            }
        }

        [Fact]
        public void ThermostatModeTextsAndSetpointsGoOutAndTheClientsSetpointsSetTheirOutputs()
        {
            using (var client = Connected())
            {
                Host.Drive("S-36.9 HEATMODEFB 1");
                Host.Drive("S-36.9 TITLE I8 Hall");
                Host.Drive("S-36.9 CURRENTTEMPERATURE 71");
                Host.Drive("S-36.9 CURRENTTEMPERATUREUNITS 0");
                Host.Drive("S-36.9 HEATSETPOINTFB 68");
                // With heat mode feedback on, the value at integer command 19 is expected to be
                // 21. The title goes to string command 13, the current temperature to integer
                // command 32, and units 0 to the text Celsius at string command 18.
                Assert.Equal(21u, Int(client, 9, 19));
                Assert.Equal("I8 Hall", Str(client, 9, 13));
                Assert.Equal(71u, Int(client, 9, 32));
                Assert.Equal("Celsius", Str(client, 9, 18));
                // Heat setpoint feedback and the client's heat setpoint share integer command 15,
                // while commands 16 and 17 set the cool and auto setpoints.
                Assert.Equal(68u, Int(client, 9, 15));
                SendInt(client, 9, 15, 66);
                SendInt(client, 9, 16, 74);
                SendInt(client, 9, 17, 70);
                Host.WaitFor("S-36.9 HEATSETPOINT = 66");
                Host.WaitFor("S-36.9 COOLSETPOINT = 74");
                Host.WaitFor("S-36.9 AUTOSETPOINT = 70");
            }
        }

        [Fact]
        public void ThermostatTakesNoOtherCommandAsASetpointAndNamesAnyOtherUnitFahrenheit()
        {
            using (var client = Connected())
            {
                Host.Clear();
                // Command 19 is sent first and is not taken as a setpoint. Once the heat setpoint
                // from command 15 is seen, the zero-wait check finds no other thermostat output
                // recorded.
                SendInt(client, 9, 19, 55);
                SendInt(client, 9, 15, 56);
                Host.WaitFor("S-36.9 HEATSETPOINT = 56");
                Assert.False(Host.TryWaitFor("S-36.9 ", 0));
                // Units 2 reads Fahrenheit at string command 18.
                Host.Drive("S-36.9 CURRENTTEMPERATUREUNITS 2");
                Assert.Equal("Fahrenheit", Str(client, 9, 18));
            }
        }

        [Fact]
        public void ToggleSliderStateLabelsAndValueGoOutAndTheClientDrivesToggledAndValueSet()
        {
            using (var client = Connected())
            {
                Host.Clear();
                Host.Drive("S-36.10 TOGGLEDFB 1");
                Host.Drive("S-36.10 LABEL I8 Dimmer");
                Host.Drive("S-36.10 SLIDERVALUEFB 40");
                // The toggle state uses binary command 1 and the slider value uses integer command
                // 8, both in both directions; a false from the client sets TOGGLED low.
                Assert.True(Bin(client, 10, 1));
                Assert.Equal("I8 Dimmer", Str(client, 10, 4));
                Assert.Equal(40u, Int(client, 10, 8));
                SendBin(client, 10, 1, false);
                Host.WaitFor("S-36.10 TOGGLED = 0");
                SendInt(client, 10, 8, 65);
                Host.WaitFor("S-36.10 SLIDERVALUESET = 65");
            }
        }
    }
}
