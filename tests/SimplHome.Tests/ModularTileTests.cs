/*
 * End-to-end tests for a modular tile, its layout and the UI components under it, run through the
 * shared Host and a protocol Client. The modules are loaded once, in the static constructor, so
 * every test works on the same two tiles, and the xUnit collection "host" keeps these tests from
 * running in parallel with others that share Host. Each test either drives a module input with
 * Host.Drive and reads the resulting client message through Str, Bin or Int, or sends a client
 * message through SendBin, SendInt or SendStr and waits with Host.WaitFor for the module's output
 * line. Layout and group ids come from symbol folders: folder S-30.1 gives layout "301", and the
 * control group in S-30.1.10 gives group "301s10".
 */
using System.Linq;
using Xunit;
using Zenvatix.Ccd.SimplHost;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;

namespace SimplHome.Tests
{
    /// <summary>The modular tile (032), its layout module (047) and the UI components 001-004, 006-008, 020-022.</summary>
    [Collection("host")]
    public class ModularTileTests
    {
        /// <summary>
        /// Runs once, before the first test or static member use, so the load order below is fixed
        /// for the whole class; the second tile checks that adoption works in either registration
        /// order.
        /// </summary>
        static ModularTileTests()
        {
            // Tile, then its layout, then the components of the layout's folder S-30.1 (parents first) ...
            Host.Load("SIMPL_HOME_MODULAR_V4_06 S-30 UNIQUEID=300 FRIENDLYNAME=\"I7 Tile\" MAINLAYOUT=Main TILELOCATION=1 ACTIONENABLED=1",
                      "SIMPL_HOME_MODULAR___LAYOUT_V4_06 S-30.1.1 LAYOUTNAME=Main PARENTUNIQUEID=300",
                      "SIMPL_HOME_MODULAR___LIST_BUTTON___5_VALUES_V4_06 S-30.1.2 NAVIGATION=Home AVAILABLEVALUE[1]=Red AVAILABLEVALUE[2]=Green",
                      "SIMPL_HOME_MODULAR___TOGGLE_BUTTON_V4_06 S-30.1.3",
                      "SIMPL_HOME_MODULAR___LIST_BUTTON___20_VALUES_V4_06 S-30.1.4 NAVIGATION=Back AVAILABLEVALUE[1]=P1 AVAILABLEVALUE[2]=P2 AVAILABLEVALUE[3]=P3",
                      "SIMPL_HOME_MODULAR___SLIDER_V4_06 S-30.1.5 MINVALUE=0 MAXVALUE=100 STEPVALUE=5",
                      "SIMPL_HOME_MODULAR___SELECTOR_BUTTON___20_VALUES_V4_06 S-30.1.6 AVAILABLEVALUE[1]=A AVAILABLEVALUE[2]=B AVAILABLEVALUE[3]=C",
                      "SIMPL_HOME_MODULAR___STATUS_AND_NAVIGATION_V4_06 S-30.1.7 LINKEDLAYOUTNAME=Lights",
                      "SIMPL_HOME_MODULAR___ACTION_BUTTON_V4_06 S-30.1.8 LINKEDLAYOUTNAME=Popup1",
                      "SIMPL_HOME_MODULAR___CHECKBOX_V4_06 S-30.1.9",
                      "SIMPL_HOME_MODULAR___CONTROL_GROUP_V4_06 S-30.1.10.1",
                      "SIMPL_HOME_MODULAR___TOGGLE_BUTTON_V4_06 S-30.1.10.2",
                      "SIMPL_HOME_MODULAR___LIST_BUTTON___5_VALUES_V4_06 S-30.1.10.3 NAVIGATION=Up AVAILABLEVALUE[1]=Blue",
                      "SIMPL_HOME_MODULAR___SLIDER_V4_06 S-30.1.10.4 MINVALUE=0 MAXVALUE=100 STEPVALUE=1",
                      "SIMPL_HOME_MODULAR___DIRECTIONAL_KEYPAD_V4_06 S-30.1.11",
                      // ... and a component before its layout, the layout before its tile (children first).
                      "SIMPL_HOME_MODULAR___CHECKBOX_V4_06 S-30.2.2",
                      "SIMPL_HOME_MODULAR___LAYOUT_V4_06 S-30.2.1 LAYOUTNAME=Late PARENTUNIQUEID=310",
                      "SIMPL_HOME_MODULAR_V4_06 S-31 UNIQUEID=310 FRIENDLYNAME=\"I7 Late Tile\" MAINLAYOUT=Late TILELOCATION=2 ACTIONENABLED=1");
        }

        /// <summary>A client that has asked for the collection, as a home client does first.</summary>
        private static Client Connected()
        {
            // Every test that wants live updates starts from this helper, so the client has
            // queried the collection before any module is driven.
            var client = new Client();
            // The returned collection is dropped; only the act of querying matters here.
            client.Query();
            return client;
        }

        /// <summary>
        /// Matches on UniqueId, LayoutId, ComponentId and CommandId and returns the Value; layout
        /// and uid have defaults of "301" and 300, so the same helper can read tile 310's layout
        /// "302".
        /// </summary>
        private static string Str(Client c, uint cmp, uint cmd, string layout = "301", uint uid = 300) =>
            c.Receive<ComponentStringMessage>(m => m.UniqueId == uid && m.LayoutId == layout && m.ComponentId == cmp && m.CommandId == cmd).Value;

        /// <summary>
        /// Unlike Str, this matches on ComponentIndex and CommandIndex and is fixed to tile 300,
        /// layout "301".
        /// </summary>
        private static bool Bin(Client c, uint cmp, uint cmd) =>
            c.Receive<ComponentBinaryMessage>(m => m.UniqueId == 300 && m.LayoutId == "301" && m.ComponentIndex == cmp && m.CommandIndex == cmd).State;

        /// <summary>
        /// Same fixed tile and layout as Bin; the slider and selector values are read with command
        /// 8.
        /// </summary>
        private static uint Int(Client c, uint cmp, uint cmd) =>
            c.Receive<ComponentIntegerMessage>(m => m.UniqueId == 300 && m.LayoutId == "301" && m.ComponentIndex == cmp && m.CommandIndex == cmd).Value;

        /// <summary>
        /// Always addresses tile 300; only the layout id can be switched, for example to "301s10"
        /// to reach a component inside the control group.
        /// </summary>
        private static void SendBin(Client c, uint cmp, uint cmd, bool state, string layout = "301") =>
            c.Send(MessageId.ComponentBinaryMessage, new ComponentBinaryMessage { UniqueId = 300, LayoutId = layout, ComponentIndex = cmp, CommandIndex = cmd, State = state });

        /// <summary>
        /// The command index is always 8, the same command Int reads back for slider and selector
        /// values.
        /// </summary>
        private static void SendInt(Client c, uint cmp, uint value, string layout = "301") =>
            c.Send(MessageId.ComponentIntegerMessage, new ComponentIntegerMessage { UniqueId = 300, LayoutId = layout, ComponentIndex = cmp, CommandIndex = 8, Value = value });

        /// <summary>
        /// No command id is set; the component is chosen by id and the value by its text.
        /// </summary>
        private static void SendStr(Client c, uint cmp, string value, string layout = "301") =>
            c.Send(MessageId.ComponentStringMessage, new ComponentStringMessage { UniqueId = 300, LayoutId = layout, ComponentId = cmp, Value = value });

        /// <summary>
        /// Single throws unless exactly one endpoint has the uid and that endpoint has exactly one
        /// layout.
        /// </summary>
        private static UiLayoutInfoMessage Layout(EndpointCollectionMessage collection, uint uid) =>
            collection.Endpoints.Single(e => e.UniqueId == uid).ModularInfo.Layouts.Single();

        [Fact]
        public void TheCollectionHoldsTheTileWithItsLayoutAndEachComponentsSetup()
        {
            // Queries without Connected, since the collection itself is what this test inspects.
            using (var client = new Client())
            {
                EndpointInfoMessage tile = client.Query().Endpoints.Single(e => e.UniqueId == 300);
                // Names are lowercased: MAINLAYOUT=Main arrives as "main".
                Assert.Equal(("I7 Tile", 1, "main", true), (tile.FriendlyName, tile.ModularInfo.TileLocation, tile.ModularInfo.MainLayout, tile.ModularInfo.ActionEnabled));
                UiLayoutInfoMessage layout = tile.ModularInfo.Layouts.Single();
                Assert.Equal(("301", "main"), (layout.StringId, layout.Name));
                // Ids start at 2 because S-30.1.1 is the layout itself; the last folder segment of
                // each component symbol becomes its id, and 10.x collapses into group 10.
                var cmp = layout.Components.ToDictionary(c => c.UiComponentId);
                Assert.Equal(new uint[] { 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 }, cmp.Keys.OrderBy(k => k));
                Assert.All(cmp.Values, c => Assert.Equal("301", c.GroupId));
                // Slot 4 is left out of this type list and checked by its values alone below.
                Assert.Equal(new[] { UiComponentType.List, UiComponentType.ToggleButton, UiComponentType.Slider, UiComponentType.Selector, UiComponentType.StatusNav,
                    UiComponentType.ActionButton, UiComponentType.Checkbox, UiComponentType.ControlGroup, UiComponentType.DirectionalKeypad },
                    new uint[] { 2, 3, 5, 6, 7, 8, 9, 10, 11 }.Select(i => cmp[i].UiComponentType));
                // NAVIGATION=Home puts "navHome" ahead of the AVAILABLEVALUE entries;
                // NAVIGATION=Back gives "navBack" the same way.
                Assert.Equal(new[] { "navHome", "Red", "Green" }, cmp[2].AvailableValues);
                Assert.Equal(new[] { "navBack", "P1", "P2", "P3" }, cmp[4].AvailableValues);
                Assert.Equal((0, 100, 5), (cmp[5].ValueMin, cmp[5].ValueMax, cmp[5].ValueStep));
                Assert.Equal(new[] { "A", "B", "C" }, cmp[6].AvailableValues);
                // A linked layout name is lowercased and becomes the single available value.
                Assert.Equal(new[] { "lights" }, cmp[7].AvailableValues);
                Assert.Equal(new[] { "popup1" }, cmp[8].AvailableValues);
                Assert.Equal(new uint[] { 2, 3, 4 }, cmp[10].SubComponents.Select(s => s.UiComponentId));
                Assert.All(cmp[10].SubComponents, s => Assert.Equal("301s10", s.GroupId));
            }
        }

        [Fact]
        public void OrphansAreAdoptedWhicheverRegistersFirst()
        {
            using (var client = Connected())
            {
                // Tile 300 was loaded parents first and tile 310 children first; both must end up
                // complete.
                EndpointCollectionMessage collection = client.Query();
                Assert.Contains(Layout(collection, 300).Components, c => c.UiComponentId == 9);
                UiLayoutInfoMessage late = Layout(collection, 310);
                // Folder S-30.2 gives layout id "302", and LAYOUTNAME=Late arrives lowercased.
                Assert.Equal(("302", "late"), (late.StringId, late.Name));
                Assert.Equal(UiComponentType.Checkbox, late.Components.Single(c => c.UiComponentId == 2).UiComponentType);
                // The label reaches the client under tile 310 and layout "302", showing that the
                // late tile adopted the checkbox registered before it.
                Host.Drive("S-30.2.2 LABEL I7 Late");
                Assert.Equal("I7 Late", Str(client, 2, 4, "302", 310));
            }
        }

        [Fact]
        public void SymbolNamesGiveTheComponentIdAndTheFolderThatJoinsItToItsLayout()
        {
            // Builds the objects directly, without Host, so only the symbol-name parsing and the
            // joining of components to layouts are tested.
            var layout = new UiLayout();
            layout.RegisterLayout("S-30.5.1", "Parse", 349);
            // Folder 30.51's layout id "3051" starts with "305", but the groups of folder 30.5 stay with its layout.
            new UiLayout().RegisterLayout("S-30.51.1", "Other", 349);
            var component = new CheckboxUiComponent();
            // The lowercase "s-" prefix is accepted as well.
            component.RegisterModule("s-30.5.12");
            var group = new UiControlGroup();
            group.RegisterControlGroup("S-30.5.13.1");
            var buttons = new UiButtonGroup();
            buttons.RegisterButtonGroup("S-30.5.14.1");
            // "S-30.5.1" drops the prefix and the last segment, giving folder 30.5 and id "305";
            // 349 becomes the string "349" and "Parse" becomes "parse".
            Assert.Equal(("305", "349", "parse"), (layout.ParentId, layout.ParentIdRef, layout.Name));
            Assert.Equal((12u, "305"), (component.UiComponentId, component.ParentIdRef));
            Assert.Equal((13u, "30513", "305"), (group.UiComponentId, group.ParentId, group.ParentIdRef));
            // Assert.Same shows the layout's Components dictionary holds the registered instance
            // under its id, although the component registered after the layout.
            Assert.Same(component, layout.Components[12]);
            Assert.Same(group, layout.Components[13]);
            Assert.Same(buttons, layout.Components[14]);
        }

        [Fact]
        public void LayoutTitleAndSubtitleReachTheClient()
        {
            using (var client = Connected())
            {
                Host.Drive("S-30.1.1 TITLE$ I7 Living");
                Host.Drive("S-30.1.1 SUBTITLE$ I7 Ground");
                // The test expects the title on component 0, command 13, and the subtitle on
                // command 14 of layout "301".
                Assert.Equal("I7 Living", Str(client, 0, 13));
                Assert.Equal("I7 Ground", Str(client, 0, 14));
            }
        }

        [Fact]
        public void TileInputsReachTheClientAndItsPressesDriveTheOutputs()
        {
            using (var client = Connected())
            {
                Host.Clear();
                // ICON is expected on string index 5, STATUS on index 7, and TRIGGEREVENT[3] on
                // binary index 3 of tile 300.
                Host.Drive("S-30 ICON icI7");
                Host.Drive("S-30 STATUS I7 Ready");
                Host.Drive("S-30 TRIGGEREVENT[3] 1");
                Assert.Equal("icI7", client.Receive<StringValueMessage>(m => m.UniqueId == 300 && m.StringIndex == 5).StringValue);
                Assert.Equal("I7 Ready", client.Receive<StringValueMessage>(m => m.UniqueId == 300 && m.StringIndex == 7).StringValue);
                Assert.True(client.Receive<BinaryStateMessage>(m => m.UniqueId == 300 && m.BinaryIndex == 3).State);
                // A client press on binary index 0 must show up as TILEPRESSED; index 4 maps to
                // TILEOUTPUT[4].
                client.Send(MessageId.BinaryStateMessage, new BinaryStateMessage { UniqueId = 300, BinaryIndex = 0, State = true });
                Host.WaitFor("S-30 TILEPRESSED = 1");
                client.Send(MessageId.BinaryStateMessage, new BinaryStateMessage { UniqueId = 300, BinaryIndex = 4, State = true });
                Host.WaitFor("S-30 TILEOUTPUT[4] = 1");
            }
        }

        [Fact]
        public void AnInfoQueryOnTheTileResendsItsLayoutAndComponentValues()
        {
            // All values are driven before the client connects, so they can only reach it through
            // the reply to the info query below.
            Host.Drive("S-30 SECONDARYICON icI7Sec");
            Host.Drive("S-30.1.1 TITLE$ I7 Info");
            Host.Drive("S-30.1.5 SLIDERVALUEFB 33");
            Host.Drive("S-30.1.6 SELECTORBUTTONVALUEFB 2");
            Host.Drive("S-30.1.7 STATUS I7 Refresh");
            Host.Drive("S-30.1.9 SECONDARYLABEL I7 Rain delay");
            using (var client = Connected())
            {
                client.Send(MessageId.EndpointInfoQueryMessage, new EndpointInfoQueryMessage { UniqueId = 300 });
                GenericUpdateMessage update = client.Receive<GenericUpdateMessage>(u => u.UniqueId == 300);
                // The secondary icon comes back inside a GenericUpdateMessage, on string index 6.
                Assert.Contains(update.StringValues, v => v.StringIndex == 6 && v.StringValue == "icI7Sec");
                Assert.Equal("I7 Info", Str(client, 0, 13));
                Assert.Equal(33u, Int(client, 5, 8));
                // Selector feedback 2 is sent as text: AVAILABLEVALUE[2] of S-30.1.6 is "B", so
                // the value index is 1-based.
                Assert.Equal("B", Str(client, 6, 11));
                Assert.Equal("I7 Refresh", Str(client, 7, 8));
                Assert.Equal("I7 Rain delay", Str(client, 9, 34));
            }
        }

        [Fact]
        public void ListButtonLabelAndDisableGoOutAndAChosenValuePulsesItsOutput()
        {
            using (var client = Connected())
            {
                Host.Drive("S-30.1.2 LABEL I7 Colour");
                Host.Drive("S-30.1.2 DISABLE 1");
                Assert.Equal("I7 Colour", Str(client, 2, 4));
                // DISABLE 1 is expected as binary command 3 of component 2.
                Assert.True(Bin(client, 2, 3));
                // "Green" is AVAILABLEVALUE[2], so the chosen text must pulse BUTTONPRESS[2]; the
                // "navHome" entry in the values list does not shift that index.
                SendStr(client, 2, "Green");
                Host.WaitFor("S-30.1.2 BUTTONPRESS[2] = 1");
            }
        }

        [Fact]
        public void ToggleButtonStateGoesOutAndAClientToggleSetsToggled()
        {
            using (var client = Connected())
            {
                Host.Drive("S-30.1.3 TOGGLEDFB 1");
                Assert.True(Bin(client, 3, 1));
                SendBin(client, 3, 1, false);
                Host.WaitFor("S-30.1.3 TOGGLED = 0");
            }
        }

        [Fact]
        public void TwentyValueListButtonPulsesTheChosenValuesOutput()
        {
            using (var client = Connected())
            {
                Host.Drive("S-30.1.4 LABEL I7 Presets");
                Assert.Equal("I7 Presets", Str(client, 4, 4));
                // "P3" is AVAILABLEVALUE[3] of the 20-value list, so BUTTONPRESS[3] is expected.
                SendStr(client, 4, "P3");
                Host.WaitFor("S-30.1.4 BUTTONPRESS[3] = 1");
            }
        }

        [Fact]
        public void SliderValueGoesOutAndAClientValueSetsTheSlider()
        {
            using (var client = Connected())
            {
                Host.Drive("S-30.1.5 SLIDERVALUEFB 40");
                Assert.Equal(40u, Int(client, 5, 8));
                // SendInt uses command 8, and 70 must arrive unchanged as SLIDERVALUESET.
                SendInt(client, 5, 70);
                Host.WaitFor("S-30.1.5 SLIDERVALUESET = 70");
            }
        }

        [Fact]
        public void SelectorValueGoesOutAndAClientChoiceSetsTheSelector()
        {
            using (var client = Connected())
            {
                Host.Drive("S-30.1.6 SELECTORBUTTONVALUEFB 3");
                Assert.Equal(3u, Int(client, 6, 8));
                // The selector takes the 1-based index, so 2 means value "B".
                SendInt(client, 6, 2);
                Host.WaitFor("S-30.1.6 SELECTORBUTTONVALUESET = 2");
            }
        }

        [Fact]
        public void StatusAndNavigationIconLabelAndStatusGoOut()
        {
            using (var client = Connected())
            {
                Host.Drive("S-30.1.7 ICON icI7Light");
                Host.Drive("S-30.1.7 LABEL I7 Lights");
                Host.Drive("S-30.1.7 STATUS I7 2 on");
                // Icon, label and status are expected on commands 5, 4 and 8 of component 7.
                Assert.Equal("icI7Light", Str(client, 7, 5));
                Assert.Equal("I7 Lights", Str(client, 7, 4));
                Assert.Equal("I7 2 on", Str(client, 7, 8));
            }
        }

        [Fact]
        public void ActionButtonLabelAndIconGoOutAndAClientPressPulsesIt()
        {
            using (var client = Connected())
            {
                Host.Drive("S-30.1.8 LABEL I7 Go");
                Host.Drive("S-30.1.8 ICON icI7Go");
                Assert.Equal("I7 Go", Str(client, 8, 4));
                Assert.Equal("icI7Go", Str(client, 8, 5));
                // A press on binary command 9 of component 8 pulses the single BUTTONPRESS output.
                SendBin(client, 8, 9, true);
                Host.WaitFor("S-30.1.8 BUTTONPRESS = 1");
            }
        }

        [Fact]
        public void CheckboxStateAndSecondaryLabelGoOutAndAClientTapSetsToggled()
        {
            using (var client = Connected())
            {
                Host.Drive("S-30.1.9 TOGGLEDFB 1");
                Host.Drive("S-30.1.9 SECONDARYLABEL I7 Sec");
                Assert.True(Bin(client, 9, 1));
                // The secondary label is expected on string command 34.
                Assert.Equal("I7 Sec", Str(client, 9, 34));
                SendBin(client, 9, 1, false);
                Host.WaitFor("S-30.1.9 TOGGLED = 0");
            }
        }

        [Fact]
        public void ControlGroupHiddenGoesOutAsTheGroupsVisibility()
        {
            using (var client = Connected())
            {
                Host.Drive("S-30.1.10.1 HIDDEN 1");
                Assert.True(Bin(client, 10, (uint)ModularConstants.VisibilityState));
            }
        }

        [Fact]
        public void GroupedComponentsReportUnderTheGroupIdAndClientMessagesToThatIdReachThem()
        {
            using (var client = Connected())
            {
                Host.Drive("S-30.1.10.2 LABEL I7 Inner");
                Assert.Equal("I7 Inner", Str(client, 2, 4, "301s10"));
                SendBin(client, 2, 1, true, "301s10");
                Host.WaitFor("S-30.1.10.2 TOGGLED = 1");
                SendStr(client, 3, "Blue", "301s10");
                Host.WaitFor("S-30.1.10.3 BUTTONPRESS[1] = 1");
                SendInt(client, 4, 55, "301s10");
                Host.WaitFor("S-30.1.10.4 SLIDERVALUESET = 55");
            }
        }

        [Fact]
        public void DirectionalKeypadPressesPulseTheirDirection()
        {
            using (var client = Connected())
            {
                // Each directional command on component 11 maps to its own press output: DpadLeft
                // to LEFTPRESS and DpadCenter to CENTERPRESS.
                SendBin(client, 11, (uint)ModularConstants.DpadLeft, true);
                Host.WaitFor("S-30.1.11 LEFTPRESS = 1");
                SendBin(client, 11, (uint)ModularConstants.DpadCenter, true);
                Host.WaitFor("S-30.1.11 CENTERPRESS = 1");
            }
        }
    }
}
