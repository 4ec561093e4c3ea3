/*
 * Loads a scripted endpoint with its properties and object list, a scene manager with two scenes,
 * and a security endpoint with an area and a zone into the shared Host once. Each test then checks
 * the link in both directions: an input driven on a module reaches a connected Client as a message
 * keyed by the parent's unique id, and a message from the client drives the module's output.
 * Queries made after connecting must report state that was driven earlier. Module state persists
 * between tests, so several tests drive an input back to 0 when they finish.
 */
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Xunit;
using Zenvatix.Ccd.SimplHost;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;

namespace SimplHome.Tests
{
    /// <summary>Scripted endpoint (048) with its properties (005, 036, 037, 038), scenes (034, 035) and security (039, 040, 041).</summary>
    [Collection("host")]
    public class ScriptedSceneSecurityTests
    {
        /// <summary>
        /// The example files sit two folders above this source file's folder,
        /// tests/SimplHome.Tests, so the path resolves to example/scripted at the top of the tree.
        /// </summary>
        static ScriptedSceneSecurityTests()
        {
            string files = Path.Combine(Path.GetDirectoryName(SourceFile()), "..", "..", "example", "scripted");
            // The ids chain together: the three property modules and the list name 400, the object
            // names the list's 401, both scenes name 410, and the zone joins area 421, which names
            // 420.
            Host.Load("SIMPL_HOME_SCRIPTED___ENDPOINT_V4_06 S-40 UNIQUEID=400 FRIENDLYNAME=\"I9 Scripted\" UIDEFINITIONFILE=\"" + Path.Combine(files, "ui.xml") + "\" TRANSLATIONFILE=\"" + Path.Combine(files, "translation.xml") + "\"",
                      "SIMPL_HOME_SCRIPTED___STRING_PROPERTY_V4_06 S-41 PARENTUNIQUEID=400 PROPERTYNAME=Greeting",
                      "SIMPL_HOME_SCRIPTED___LIST_PROPERTY_V4_06___5_VALUES S-42 PARENTUNIQUEID=400 PROPERTYNAME=Input LISTVALUE[1]=HDMI1 LISTVALUE[2]=HDMI2 LISTVALUE[3]=HDMI3",
                      "SIMPL_HOME_SCRIPTED___OBJECT_LIST_PROPERTY_V4_06 S-43 PARENTUNIQUEID=400 LISTUNIQUEID=401 PROPERTYNAME=Rooms",
                      "SIMPL_HOME_SCRIPTED___OBJECT_V4_06 S-44 PARENTUNIQUEID=401 OBJECTID=Kitchen PROPERTYNAME[1]=Power PROPERTYNAME[2]=Level",
                      "SIMPL_HOME_SCENE_MANAGER_V4_06 S-45 UNIQUEID=410 FRIENDLYNAME=\"I9 Scenes\"",
                      "SIMPL_HOME_SCENE_V4_06 S-46 PARENTUNIQUEID=410 SCENENAME=Movie TYPE=3",
                      "SIMPL_HOME_SCENE_V4_06 S-46.2 PARENTUNIQUEID=410 SCENENAME=Dinner TYPE=1",
                      "SIMPL_HOME_SECURITY_V4_06 S-47 UNIQUEID=420 FRIENDLYNAME=\"I9 Alarm\" ARMAWAY=1 DISARM=7",
                      "SIMPL_HOME_SECURITY_AREA_V4_06 S-48 AREANAME=House AREAID=421 PARENTUNIQUEID=420",
                      "SIMPL_HOME_SECURITY_ZONE_V4_06 S-49 ZONENAME=\"Front Door\" SYSTEMID=1 AREAID=421 ZONEID=5 ZONETYPE=1 SUPPORTSBYPASS=1");
        }

        /// <summary>
        /// CallerFilePath fills in the compile-time path of this source file, so the lookup does
        /// not depend on the working directory.
        /// </summary>
        private static string SourceFile([CallerFilePath] string path = "") => path;

        /// <summary>A client that the host has taken in (its query answered), so it gets the broadcasts.</summary>
        private static Client Connected()
        {
            var client = new Client();
            client.Query();
            return client;
        }

        /// <summary>
        /// Each call sends a fresh query and picks the endpoint with that id; Single throws if
        /// there is none or more than one. The scene manager tests pass entity as true.
        /// </summary>
        private static EndpointInfoMessage Endpoint(Client client, uint uniqueId, bool entity = false) =>
            client.Query(entity: entity).Endpoints.Single(e => e.UniqueId == uniqueId);

        // Scripted endpoint and its properties

        [Fact]
        public void ScriptedEndpointListsItsFilesPropertiesAndObjectLists()
        {
            using (var client = Connected())
            {
                // The UI and translation files arrive as their text, and each property module
                // appears as a definition under its PROPERTYNAME. The object list also adds a
                // class named after itself.
                ScriptedInfoMessage info = Endpoint(client, 400).ScriptedInfo;
                Assert.Contains("<ui>", info.UiScript);
                Assert.Contains("<translation", info.TranslationScript);
                Assert.Contains(info.PropertyDefinitions, p => p.PropertyName == "Greeting" && p.PropType == PropertyInfoMessage.PropertyType.String);
                Assert.Contains(info.PropertyDefinitions, p => p.PropertyName == "Input" && p.ListValues.SequenceEqual(new[] { "HDMI1", "HDMI2", "HDMI3" }));
                Assert.Contains(info.PropertyDefinitions, p => p.PropertyName == "Rooms" && p.PropType == PropertyInfoMessage.PropertyType.ObjectList);
                Assert.Contains(info.ClassDefinitions, c => c.ClassName == "Rooms");
            }
        }

        [Fact]
        public void StringPropertyInputReachesTheClientAndAClientValueDrivesItsOutput()
        {
            using (var client = Connected())
            {
                // Properties travel as named values on the parent's id 400, named by PROPERTYNAME,
                // and VALUEIN$ is echoed straight to VALUEOUT$.
                Host.Drive("S-41 VALUEIN$ hello");
                Host.WaitFor("S-41 VALUEOUT$ = hello");
                client.Receive<NamedStringValueMessage>(m => m.UniqueId == 400 && m.StringName == "Greeting" && m.StringValue == "hello");
                client.Send(MessageId.NamedStringValueMessage, new NamedStringValueMessage { UniqueId = 400, StringName = "Greeting", StringValue = "bye" });
                Host.WaitFor("S-41 VALUEOUT$ = bye");
            }
        }

        [Fact]
        public void ListPropertySendsTheIndexOfItsValueAndTakesAnIndexFromTheClient()
        {
            using (var client = Connected())
            {
                // List values go out as their 1-based position: HDMI2 is LISTVALUE[2], so it is
                // sent as 2, and an incoming 3 selects HDMI3.
                Host.Drive("S-42 VALUEIN$ HDMI2");
                client.Receive<NamedIntegerValueMessage>(m => m.UniqueId == 400 && m.IntegerName == "Input" && m.Value == 2);
                client.Send(MessageId.NamedIntegerValueMessage, new NamedIntegerValueMessage { UniqueId = 400, IntegerName = "Input", Value = 3 });
                Host.WaitFor("S-42 VALUEOUT$ = HDMI3");
            }
        }

        [Fact]
        public void ObjectListAddsAndDeletesObjects()
        {
            using (var client = Connected())
            {
                // OBJECTID$ names the object before ADD pulses. The add and the delete are
                // announced as Rooms:add and Rooms:delete, and a query afterwards shows or omits
                // the instance as list@object.
                Host.Drive("S-43 OBJECTID$ Lounge");
                Host.Drive("S-43 ADD 1");
                client.Receive<NamedStringValueMessage>(m => m.UniqueId == 400 && m.StringName == "Rooms:add" && m.StringValue == "Lounge");
                client.Send(MessageId.EndpointInfoQueryMessage, new EndpointInfoQueryMessage { UniqueId = 400 });
                Assert.Contains("Rooms@Lounge", client.Receive<ScriptedUpdateMessage>(u => u.UniqueId == 400).ObjectInstances);
                Host.Drive("S-43 DELETE 1");
                client.Receive<NamedStringValueMessage>(m => m.StringName == "Rooms:delete" && m.StringValue == "Lounge");
                client.Send(MessageId.EndpointInfoQueryMessage, new EndpointInfoQueryMessage { UniqueId = 400 });
                Assert.DoesNotContain("Rooms@Lounge", client.Receive<ScriptedUpdateMessage>(u => u.UniqueId == 400).ObjectInstances);
            }
        }

        [Fact]
        public void ObjectPropertyReachesTheClientAndAClientValueDrivesItsOutput()
        {
            using (var client = Connected())
            {
                // Object properties are named list@object@property; Power is PROPERTYNAME[1], so
                // it pairs with DIGITALPROPIN[1] and DIGITALPROPOUT[1].
                Host.Drive("S-44 DIGITALPROPIN[1] 1");
                Host.WaitFor("S-44 DIGITALPROPOUT[1] = 1");
                client.Receive<NamedBinaryStateMessage>(m => m.UniqueId == 400 && m.BinaryName == "Rooms@Kitchen@Power" && m.State);
                client.Send(MessageId.NamedBinaryStateMessage, new NamedBinaryStateMessage { UniqueId = 400, BinaryName = "Rooms@Kitchen@Power", State = false });
                Host.WaitFor("S-44 DIGITALPROPOUT[1] = 0");
            }
        }

        [Fact]
        public void ScriptedInfoQueryReturnsTheCurrentValuesAndObjects()
        {
            // These values are driven before the client exists, so the query must return stored
            // state. Level is PROPERTYNAME[2], so ANALOGPROPIN[2] reaches it as
            // Rooms@Kitchen@Level.
            Host.Drive("S-41 VALUEIN$ current");
            Host.Drive("S-44 ANALOGPROPIN[2] 55");
            using (var client = Connected())
            {
                client.Send(MessageId.EndpointInfoQueryMessage, new EndpointInfoQueryMessage { UniqueId = 400 });
                ScriptedUpdateMessage update = client.Receive<ScriptedUpdateMessage>(u => u.UniqueId == 400);
                Assert.Contains("Rooms@Kitchen", update.ObjectInstances);
                Assert.Contains(update.PropertyValues.NamedStringValues, v => v.StringName == "Greeting" && v.StringValue == "current");
                Assert.Contains(update.PropertyValues.NamedIntegerValues, v => v.IntegerName == "Rooms@Kitchen@Level" && v.Value == 55);
            }
        }

        // Scene manager and scenes

        [Fact]
        public void SceneManagerIsListedWithItsScenesToEntityClients()
        {
            using (var client = Connected())
            {
                // Both scenes sit under the manager, and TYPE=3 and TYPE=1 come back as Video and
                // Light.
                SceneManagerInfoMessage info = Endpoint(client, 410, entity: true).SceneManagerInfo;
                Assert.Contains(info.Scenes, s => s.Name == "Movie" && s.Type == SceneType.Video);
                Assert.Contains(info.Scenes, s => s.Name == "Dinner" && s.Type == SceneType.Light);
            }
        }

        [Fact]
        public void SceneIsActiveReachesTheClient()
        {
            using (var client = Connected())
            {
                // A scene's state goes out as a string value on the manager's id that holds the
                // scene name, with index 1 when the scene is active and index 2 when it is not.
                Host.Drive("S-46 ISACTIVE 1");
                client.Receive<StringValueMessage>(m => m.UniqueId == 410 && m.StringIndex == 1 && m.StringValue == "Movie");
                Host.Drive("S-46 ISACTIVE 0");
                client.Receive<StringValueMessage>(m => m.UniqueId == 410 && m.StringIndex == 2 && m.StringValue == "Movie");
            }
        }

        [Fact]
        public void ClientActivateAndDeactivatePulseThatScenesOutputs()
        {
            using (var client = Connected())
            {
                // The scene is picked by name: index 1 with Movie pulses ACTIVATE on S-46, and
                // index 2 with Dinner drives DEACTIVATE on S-46.2.
                client.Send(MessageId.StringValueMessage, new StringValueMessage { UniqueId = 410, StringIndex = 1, StringValue = "Movie" });
                Host.WaitFor("S-46 ACTIVATE = 1");
                Host.WaitFor("S-46 ACTIVATE = 0");
                client.Send(MessageId.StringValueMessage, new StringValueMessage { UniqueId = 410, StringIndex = 2, StringValue = "Dinner" });
                Host.WaitFor("S-46.2 DEACTIVATE = 1");
            }
        }

        [Fact]
        public void SceneInfoQueryListsActiveAndInactiveScenes()
        {
            // Movie is made active before connecting, so the query reports it under index 1, while
            // Dinner, which is never driven active, shows under index 2.
            Host.Drive("S-46 ISACTIVE 1");
            using (var client = Connected())
            {
                client.Send(MessageId.EndpointInfoQueryMessage, new EndpointInfoQueryMessage { UniqueId = 410 });
                GenericUpdateMessage update = client.Receive<GenericUpdateMessage>(u => u.UniqueId == 410);
                Assert.Contains(update.StringValues, v => v.StringIndex == 1 && v.StringValue == "Movie");
                Assert.Contains(update.StringValues, v => v.StringIndex == 2 && v.StringValue == "Dinner");
            }
            // Movie is set back to inactive so later tests start from the same scene state.
            Host.Drive("S-46 ISACTIVE 0");
        }

        // Security endpoint, areas and zones

        [Fact]
        public void SecurityEndpointListsItsCommandsAreasAndZones()
        {
            using (var client = Connected())
            {
                SecurityInfoMessage info = Endpoint(client, 420).SecurityInfo;
                // The list has eight entries and ends with the ARMAWAY and DISARM parameter
                // values, 1 and 7, with the other six at 0.
                Assert.Equal(new uint[] { 0, 0, 0, 0, 0, 0, 1, 7 }, info.CommandList.ToArray());
                AreaInfoMessage area = info.Areas.Single(a => a.AreaId == 421 && a.AreaName == "House");
                Assert.Contains(area.Zones, z => z.ZoneId == 5 && z.ZoneName == "Front Door" && z.AreaId == 421 && z.SupportsBypass);
            }
        }

        [Fact]
        public void AreaAlarmAndZoneStatesReachTheClient()
        {
            using (var client = Connected())
            {
                // Area feedback goes out under command index 1 for the area state and 2 for the
                // alarm state, indexed by AREAID 421.
                Host.Drive("S-48 AREASTATEFB 3");
                client.Receive<IndexedIntegerValueMessage>(m => m.UniqueId == 420 && m.CommandIndex == 1 && m.IntegerIndex == 421 && m.Value == 3);
                Host.Drive("S-48 ALARMSTATEFB 2");
                client.Receive<IndexedIntegerValueMessage>(m => m.UniqueId == 420 && m.CommandIndex == 2 && m.IntegerIndex == 421 && m.Value == 2);
                // Zone status uses command index 12 with ZONEID 5: FAULTED 1 gives 10003 and
                // FAULTED 0 gives 3.
                Host.Drive("S-49 FAULTED 1");
                client.Receive<IndexedIntegerValueMessage>(m => m.UniqueId == 420 && m.CommandIndex == 12 && m.IntegerIndex == 5 && m.Value == 10003);
                Host.Drive("S-49 FAULTED 0");
                client.Receive<IndexedIntegerValueMessage>(m => m.UniqueId == 420 && m.CommandIndex == 12 && m.IntegerIndex == 5 && m.Value == 3);
            }
        }

        [Fact]
        public void ClientArmWithPasscodePulsesTheAreaAndAnAcceptedPasscodeIsReported()
        {
            using (var client = Connected())
            {
                // Command 1 matches ARMAWAY=1, so the passcode goes to PASSCODEENTERED$ and
                // ARMAWAYPULSE fires. The accept that follows is answered under command index 7
                // with state true.
                client.Send(MessageId.AreaValueMessage, new AreaValueMessage { UniqueId = 420, AreaIndex = 421, Command = 1, Password = "1234" });
                Host.WaitFor("S-48 PASSCODEENTERED$ = 1234");
                Host.WaitFor("S-48 ARMAWAYPULSE = 1");
                Host.Drive("S-48 PASSCODEACCEPTED 1");
                client.Receive<IndexedBinaryStateMessage>(m => m.UniqueId == 420 && m.CommandIndex == 7 && m.BinaryIndex == 421 && m.State);
                // Accept is lowered again so it starts low in later tests.
                Host.Drive("S-48 PASSCODEACCEPTED 0");
            }
        }

        [Fact]
        public void AWrongPasscodeIsReportedAsDenied()
        {
            using (var client = Connected())
            {
                // Command 7 matches DISARM=7 and drives DISARMPULSE. A denied passcode is reported
                // under the same index 7 as an accept, but with state false.
                client.Send(MessageId.AreaValueMessage, new AreaValueMessage { UniqueId = 420, AreaIndex = 421, Command = 7, Password = "0000" });
                Host.WaitFor("S-48 PASSCODEENTERED$ = 0000");
                Host.WaitFor("S-48 DISARMPULSE = 1");
                Host.Drive("S-48 PASSCODEDENIED 1");
                client.Receive<IndexedBinaryStateMessage>(m => m.UniqueId == 420 && m.CommandIndex == 7 && m.BinaryIndex == 421 && !m.State);
                Host.Drive("S-48 PASSCODEDENIED 0");
            }
        }

        [Fact]
        public void ClientZoneBypassDrivesTheZoneOutput()
        {
            using (var client = Connected())
            {
                // Zone command 1 sets BYPASS and 0 clears it, addressed by area 421 and zone 5.
                client.Send(MessageId.ZoneValueMessage, new ZoneValueMessage { UniqueId = 420, AreaIndex = 421, ZoneIndex = 5, Command = 1 });
                Host.WaitFor("S-49 BYPASS = 1");
                client.Send(MessageId.ZoneValueMessage, new ZoneValueMessage { UniqueId = 420, AreaIndex = 421, ZoneIndex = 5, Command = 0 });
                Host.WaitFor("S-49 BYPASS = 0");
            }
        }

        [Fact]
        public void SecurityInfoQueryReturnsAreaAlarmZoneAndLedStates()
        {
            // These states are driven before connecting, so they must come back from the query
            // itself. TAMPER 1 on the zone gives 10006 under index 12, and the keypad's LED call
            // (1, 5) returns as index 6, integer index 1, value 5.
            Host.Drive("S-48 AREASTATEFB 4");
            Host.Drive("S-48 ALARMSTATEFB 1");
            Host.Drive("S-49 TAMPER 1");
            var keypad = new KeypadInfo();      // no module creates a keypad: the library's own calls
            keypad.RegisterKeypad(420);
            keypad.UpdateLedStates(1, 5);
            using (var client = Connected())
            {
                client.Send(MessageId.EndpointInfoQueryMessage, new EndpointInfoQueryMessage { UniqueId = 420 });
                var values = client.Receive<GenericUpdateMessage>(u => u.UniqueId == 420).IndexedIntegerValues;
                Assert.Contains(values, v => v.CommandIndex == 1 && v.IntegerIndex == 421 && v.Value == 4);
                Assert.Contains(values, v => v.CommandIndex == 2 && v.IntegerIndex == 421 && v.Value == 1);
                Assert.Contains(values, v => v.CommandIndex == 12 && v.IntegerIndex == 5 && v.Value == 10006);
                Assert.Contains(values, v => v.CommandIndex == 6 && v.IntegerIndex == 1 && v.Value == 5);
            }
            // Tamper is lowered so later zone checks start clear.
            Host.Drive("S-49 TAMPER 0");
        }

        [Fact]
        public void AMessageToAnUnknownAreaOrZoneIsLoggedAndTheConnectionGoesOn()
        {
            using (var client = Connected())
            {
                // Area 499 and zone 98 do not exist, so the lookups fail with the dictionary's
                // KeyNotFoundException message, which shows up in the host output. The endpoint
                // query afterwards still succeeds on the same client, so the connection stays
                // open.
                client.Send(MessageId.AreaValueMessage, new AreaValueMessage { UniqueId = 420, AreaIndex = 499, Command = 1, Password = "1234" });
                Host.WaitFor("The given key '499' was not present");
                client.Send(MessageId.ZoneValueMessage, new ZoneValueMessage { UniqueId = 420, AreaIndex = 421, ZoneIndex = 98, Command = 1 });
                Host.WaitFor("The given key '98' was not present");
                Assert.NotNull(Endpoint(client, 420));
            }
        }

        [Fact]
        public void ChildrenAreAdoptedWhenTheyRegisterBeforeTheirParent()
        {
            // Each child is loaded before its parent, using new ids 430, 440, 450 and 451 and .1
            // names so they do not clash with the modules loaded above. The checks below confirm
            // that each child is attached once its parent exists.
            Host.Load("SIMPL_HOME_SECURITY_ZONE_V4_06 S-49.1 ZONENAME=Garage SYSTEMID=1 AREAID=431 ZONEID=6 ZONETYPE=1 SUPPORTSBYPASS=0",
                      "SIMPL_HOME_SECURITY_AREA_V4_06 S-48.1 AREANAME=Outside AREAID=431 PARENTUNIQUEID=430",
                      "SIMPL_HOME_SECURITY_V4_06 S-47.1 UNIQUEID=430 FRIENDLYNAME=\"I9 Late Alarm\"",
                      "SIMPL_HOME_SCENE_V4_06 S-46.1 PARENTUNIQUEID=440 SCENENAME=Late TYPE=2",
                      "SIMPL_HOME_SCENE_MANAGER_V4_06 S-45.1 UNIQUEID=440 FRIENDLYNAME=\"I9 Late Scenes\"",
                      "SIMPL_HOME_SCRIPTED___OBJECT_V4_06 S-44.1 PARENTUNIQUEID=451 OBJECTID=Attic",
                      "SIMPL_HOME_SCRIPTED___OBJECT_LIST_PROPERTY_V4_06 S-43.1 PARENTUNIQUEID=450 LISTUNIQUEID=451 PROPERTYNAME=Floors",
                      "SIMPL_HOME_SCRIPTED___STRING_PROPERTY_V4_06 S-41.1 PARENTUNIQUEID=450 PROPERTYNAME=Late",
                      "SIMPL_HOME_SCRIPTED___ENDPOINT_V4_06 S-40.1 UNIQUEID=450 FRIENDLYNAME=\"I9 Late Scripted\"");
            using (var client = Connected())
            {
                Assert.Contains(Endpoint(client, 430).SecurityInfo.Areas.Single(a => a.AreaId == 431).Zones, z => z.ZoneId == 6);
                Assert.Contains(Endpoint(client, 440, entity: true).SceneManagerInfo.Scenes, s => s.Name == "Late");
                Assert.Contains(Endpoint(client, 450).ScriptedInfo.PropertyDefinitions, p => p.PropertyName == "Late");
                // The object was loaded before both its list and the endpoint, yet it still
                // appears as Floors@Attic.
                client.Send(MessageId.EndpointInfoQueryMessage, new EndpointInfoQueryMessage { UniqueId = 450 });
                Assert.Contains("Floors@Attic", client.Receive<ScriptedUpdateMessage>(u => u.UniqueId == 450).ObjectInstances);
            }
        }
    }
}
