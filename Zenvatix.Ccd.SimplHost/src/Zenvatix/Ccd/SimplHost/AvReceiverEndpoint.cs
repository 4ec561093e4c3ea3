/*
 * Bridges a receiver between the program and the host. The program calls the Update methods, which
 * map and clamp values where needed, store them in BinaryStates or IntegerValues and send them
 * through EndpointRegistry.GetHost(). The host calls UpdateBinaryState and UpdateIntegerValue,
 * which switch on the join or property index and fire whichever delegate the program has assigned.
 * The Register methods build the list of supported property codes that GetSupportedProperties
 * returns, and Debug switches logging for the Update methods.
 */
using System.Collections.Generic;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplProtocol.Commands;
using Zenvatix.Ccd.SimplProtocol.Enums;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
    public class AvReceiverEndpoint : AEndpoint, IBinaryUpdateable, IIntegerUpdateable
    {
        // ReSharper disable InconsistentNaming
        public SPlusIntegerDelegate PresetModeChanged { get; set; }
        /// <summary>
        /// Fired from UpdateIntegerValue with the host value truncated to ushort.
        /// </summary>
        public SPlusIntegerDelegate AudioInputSourceChanged { get; set; }
        public SPlusIntegerDelegate BassChanged { get; set; }
        public SPlusIntegerDelegate TrebleChanged { get; set; }
        public SPlusIntegerDelegate VideoInputSourceChanged { get; set; }
        public SPlusIntegerDelegate VolumeChanged { get; set; }

        /// <summary>
        /// Parameterless triggers fired from UpdateBinaryState; an unassigned one is skipped.
        /// </summary>
        public SPlusEmptyDelegate LoudnessOffTriggered { get; set; }
        public SPlusEmptyDelegate LoudnessOnTriggered { get; set; }

        public SPlusEmptyDelegate MuteTriggered { get; set; }

        public SPlusEmptyDelegate MuteOffTriggered { get; set; }
        public SPlusEmptyDelegate MuteOnTriggered { get; set; }

        public SPlusEmptyDelegate PowerOffTriggered { get; set; }
        public SPlusEmptyDelegate PowerOnTriggered { get; set; }
        public SPlusEmptyDelegate PowerToggleTriggered { get; set; }

        public SPlusEmptyDelegate SurroundModeCycleTriggered { get; set; }
        public SPlusEmptyDelegate ToggleLoudnessTriggered { get; set; }

        public SPlusEmptyDelegate TrebleUpTriggered { get; set; }
        public SPlusEmptyDelegate TrebleDownTriggered { get; set; }
        /// <summary>
        /// Each Released trigger is shared by its Up and Down joins, so releasing either one fires
        /// it.
        /// </summary>
        public SPlusEmptyDelegate TrebleReleasedTriggered { get; set; }

        public SPlusEmptyDelegate BassUpTriggered { get; set; }
        public SPlusEmptyDelegate BassDownTriggered { get; set; }
        public SPlusEmptyDelegate BassReleasedTriggered { get; set; }

        public SPlusEmptyDelegate VolumeDownTriggered { get; set; }
        public SPlusEmptyDelegate VolumeUpTriggered { get; set; }
        public SPlusEmptyDelegate VolumeReleasedTriggered { get; set; }
        // ReSharper restore InconsistentNaming

        private bool _debug;
        /// <summary>
        /// Property codes added by the Register methods in call order. Nothing removes entries, and
        /// registering the same code twice keeps both copies.
        /// </summary>
        private List<int> _supportedProperties = new List<int>();
        /// <summary>
        /// The last state sent on each binary join and integer index, for the info query reply.
        /// </summary>
        internal Dictionary<uint, bool> BinaryStates = new Dictionary<uint, bool>();
        /// <summary>
        /// Each Update call overwrites its index, so only the latest value per index is kept.
        /// </summary>
        internal Dictionary<uint, uint> IntegerValues = new Dictionary<uint, uint>();

        public AvReceiverEndpoint()
        {

        }

        internal List<int> GetSupportedProperties()
        {
            // Returns the list itself rather than a copy, so the caller sees later registrations,
            // and any change it makes affects this endpoint.
            return _supportedProperties;
        }

        internal override EndpointType GetEndpointType()
        {
            return EndpointType.AvReceiver;
        }

        public void RegisterSupportedProperty(ushort supValue, ushort isSupported)
        {
            // Any nonzero isSupported counts, and supValue is stored as given, without checking it
            // against the known codes.
            if (isSupported != 0)
                _supportedProperties.Add(supValue);
        }

        public void RegisterPowerSupportedProperties(ushort supValue)
        {
            // 1 adds Power_On, 2 adds Power_Off, and 3 adds both, Off first. Any other value,
            // including 0, adds nothing.
            switch (supValue)
            {
                case 1:
                    _supportedProperties.Add((int)RecProperties.Power_On);
                    break;
                case 2:
                    _supportedProperties.Add((int)RecProperties.Power_Off);
                    break;
                case 3:
                    _supportedProperties.Add((int)RecProperties.Power_Off);
                    _supportedProperties.Add((int)RecProperties.Power_On);
                    break;
            }
        }

        public void RegisterVolumeSupportedProperties(ushort supValue)
        {
            // Same 1/2/3 scheme as power: Vol_Up, Vol_Down, or both.
            switch (supValue)
            {
                case 1:
                    _supportedProperties.Add((int)RecProperties.Vol_Up);
                    break;
                case 2:
                    _supportedProperties.Add((int)RecProperties.Vol_Down);
                    break;
                case 3:
                    _supportedProperties.Add((int)RecProperties.Vol_Up);
                    _supportedProperties.Add((int)RecProperties.Vol_Down);
                    break;
            }
        }

        public void RegisterMuteSupportedProperties(ushort supValue)
        {
            // Same 1/2/3 scheme: Mute_On, Mute_Off, or both.
            switch (supValue)
            {
                case 1:
                    _supportedProperties.Add((int)RecProperties.Mute_On);
                    break;
                case 2:
                    _supportedProperties.Add((int)RecProperties.Mute_Off);
                    break;
                case 3:
                    _supportedProperties.Add((int)RecProperties.Mute_On);
                    _supportedProperties.Add((int)RecProperties.Mute_Off);
                    break;
            }
        }

        public void RegisterBassSupportedProperties(ushort supValue)
        {
            // Same 1/2/3 scheme: Bass_Up, Bass_Down, or both.
            switch (supValue)
            {
                case 1:
                    _supportedProperties.Add((int)RecProperties.Bass_Up);
                    break;
                case 2:
                    _supportedProperties.Add((int)RecProperties.Bass_Down);
                    break;
                case 3:
                    _supportedProperties.Add((int)RecProperties.Bass_Up);
                    _supportedProperties.Add((int)RecProperties.Bass_Down);
                    break;
            }
        }

        public void RegisterTrebleSupportedProperties(ushort supValue)
        {
            // Same 1/2/3 scheme: Treble_Up, Treble_Down, or both.
            switch (supValue)
            {
                case 1:
                    _supportedProperties.Add((int)RecProperties.Treble_Up);
                    break;
                case 2:
                    _supportedProperties.Add((int)RecProperties.Treble_Down);
                    break;
                case 3:
                    _supportedProperties.Add((int)RecProperties.Treble_Up);
                    _supportedProperties.Add((int)RecProperties.Treble_Down);
                    break;
            }
        }

        public void RegisterLoudnessSupportedProperties(ushort supValue)
        {
            // Same 1/2/3 scheme: Loudness_On, Loudness_Off, or both.
            switch (supValue)
            {
                case 1:
                    _supportedProperties.Add((int)RecProperties.Loudness_On);
                    break;
                case 2:
                    _supportedProperties.Add((int)RecProperties.Loudness_Off);
                    break;
                case 3:
                    _supportedProperties.Add((int)RecProperties.Loudness_On);
                    _supportedProperties.Add((int)RecProperties.Loudness_Off);
                    break;
            }
        }

        public void Debug(ushort isOn)
        {
            // Any nonzero value turns debug logging on, and 0 turns it off.
            _debug = isOn > 0;
        }

        public void UpdatePower(ushort state)
        {
            JalriNex.LogDebugIf(_debug, "AvReceiverEndpoint", "UpdatePower", "State {0}", state);
            // Only exactly 1 is on, so 2 or any other nonzero value is stored and sent as off.
            var powerState = state == 1;
            BinaryStates[(uint)RecBinaryJoins.Behaviours_PowerOn] = powerState;
            // Behaviours_PowerOn also comes back inbound, where UpdateBinaryState maps it to
            // PowerOnTriggered.
            EndpointRegistry.GetHost().SendBinaryState(InstanceId, UniqueId, (uint)RecBinaryJoins.Behaviours_PowerOn, powerState);
        }

        public void UpdateMute(ushort state)
        {
            JalriNex.LogDebugIf(_debug, "AvReceiverEndpoint", "UpdateMute", "State {0}", state);
            // Same rule as power: only 1 is on. The Behaviours_Mute join also comes back inbound
            // as MuteTriggered.
            var muteState = state == 1;
            BinaryStates[(uint)RecBinaryJoins.Behaviours_Mute] = muteState;
            EndpointRegistry.GetHost().SendBinaryState(InstanceId, UniqueId, (uint)RecBinaryJoins.Behaviours_Mute, muteState);
        }

        public void UpdateLoudness(ushort state)
        {
            JalriNex.LogDebugIf(_debug, "AvReceiverEndpoint", "UpdateLoudness", "State {0}", state);
            // Only 1 is on, and the state goes out on Loudness_LoudnessOn, the same join that
            // fires LoudnessOnTriggered inbound.
            var muteState = state == 1;
            BinaryStates[(uint)RecBinaryJoins.Loudness_LoudnessOn] = muteState;
            EndpointRegistry.GetHost().SendBinaryState(InstanceId, UniqueId, (uint)RecBinaryJoins.Loudness_LoudnessOn, muteState);
        }

        public void UpdateSurroundMode(ushort value)
        {
            uint smpValue = value;
            // 0 stays 0, and mode n becomes 50(n-1)+1: 1 gives 1, 2 gives 51 and 3 gives 101.
            if (value != 0)
                smpValue = (uint)((value - 1) * 50) + 1;
            JalriNex.LogDebugIf(_debug, "AvReceiverEndpoint", "UpdateSurroundMode", "value {0}", value);
            IntegerValues[(uint)RecIntProps.SurroundMode] = smpValue;
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, (uint)RecIntProps.SurroundMode, smpValue);
        }

        public void UpdateAudioInputSource(ushort value)
        {
            JalriNex.LogDebugIf(_debug, "AvReceiverEndpoint", "UpdateAudioInputSource", "value {0}", value);
            uint smpValue = value;
            IntegerValues[(uint)RecIntProps.AudioInput] = smpValue;
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, (uint)RecIntProps.AudioInput, smpValue);
        }

        public void UpdateVideoInputSource(ushort value)
        {
            JalriNex.LogDebugIf(_debug, "AvReceiverEndpoint", "UpdateVideoInputSource", "value {0}", value);
            uint smpValue = value;
            IntegerValues[(uint)RecIntProps.VideoInput] = smpValue;
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, (uint)RecIntProps.VideoInput, smpValue);
        }

        public void UpdateBass(short value)
        {
            JalriNex.LogDebugIf(_debug, "AvReceiverEndpoint", "UpdateBass", "value {0}", value);
            uint smpValue = 0;
            // Shifts the range -50..50 to 0..100, then clamps: -20 gives 30, 70 gives 120 and is
            // cut to 100, and -80 gives -30 and is raised to 0.
            value += 50;
            if (value > 100)
                value = 100;
            else if (value < 0)
                value = 0;
            smpValue = (uint)value;
            IntegerValues[(uint)RecIntProps.Bass] = smpValue;
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, (uint)RecIntProps.Bass, smpValue);
        }

        public void UpdateTreble(short value)
        {
            JalriNex.LogDebugIf(_debug, "AvReceiverEndpoint", "UpdateTreble", "value {0}", value);
            uint smpValue = 0;
            // Same shift and clamp as bass: 10 gives 60.
            value += 50;
            if (value > 100)
                value = 100;
            else if (value < 0)
                value = 0;
            smpValue = (uint)value;
            IntegerValues[(uint)RecIntProps.Treble] = smpValue;
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, (uint)RecIntProps.Treble, smpValue);
        }

        public void UpdateVolume(ushort value)
        {
            JalriNex.LogDebugIf(_debug, "AvReceiverEndpoint", "UpdateVolume", "value {0}", value);
            // Volume is stored and sent unchanged, with no clamp.
            uint smpValue = value;
            IntegerValues[(uint)RecIntProps.Volume] = smpValue;
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, (uint)RecIntProps.Volume, smpValue);
        }

        /// <summary>
        /// Host-to-program edges. The Up and Down joins fire their Up or Down trigger while true,
        /// and the shared Released trigger when false. The mute, power and loudness toggle joins and
        /// the surround cycle join fire only while true. Every other join fires its trigger whatever
        /// the state is, so a press and a release each fire it. Unknown indexes are ignored.
        /// </summary>
        public void UpdateBinaryState(uint index, bool state)
        {
            // The cast accepts any index, and indexes with no case fall through with no effect.
            switch ((RecBinaryJoins)index)
            {
                case RecBinaryJoins.Loudness_LoudnessOff:
                    DoBoolDelegate(LoudnessOffTriggered);
                    break;
                case RecBinaryJoins.Loudness_LoudnessOn:
                    DoBoolDelegate(LoudnessOnTriggered);
                    break;
                case RecBinaryJoins.Behaviours_Mute:
                    if (state)
                        DoBoolDelegate(MuteTriggered);
                    break;
                case RecBinaryJoins.Behaviours_MuteOff:
                    DoBoolDelegate(MuteOffTriggered);
                    break;
                case RecBinaryJoins.Behaviours_MuteOn:
                    DoBoolDelegate(MuteOnTriggered);
                    break;
                case RecBinaryJoins.Behaviours_PowerOff:
                    DoBoolDelegate(PowerOffTriggered);
                    break;
                case RecBinaryJoins.Behaviours_PowerOn:
                    DoBoolDelegate(PowerOnTriggered);
                    break;
                case RecBinaryJoins.Behaviours_PowerToggle:
                    if (state)
                        DoBoolDelegate(PowerToggleTriggered);
                    break;
                case RecBinaryJoins.Behaviours_SurroundModeCycle:
                    if (state)
                        DoBoolDelegate(SurroundModeCycleTriggered);
                    break;
                case RecBinaryJoins.Behaviours_ToggleLoudness:
                    if (state)
                        DoBoolDelegate(ToggleLoudnessTriggered);
                    break;
                case RecBinaryJoins.Behaviours_TrebleUp:
                    DoBoolDelegate(state ? TrebleUpTriggered : TrebleReleasedTriggered);
                    break;
                case RecBinaryJoins.Behaviours_TrebleDown:
                    DoBoolDelegate(state ? TrebleDownTriggered : TrebleReleasedTriggered);
                    break;
                case RecBinaryJoins.Behaviours_BassUp:
                    DoBoolDelegate(state ? BassUpTriggered : BassReleasedTriggered);
                    break;
                case RecBinaryJoins.Behaviours_BassDown:
                    DoBoolDelegate(state ? BassDownTriggered : BassReleasedTriggered);
                    break;
                case RecBinaryJoins.Volume_VolumeDown:
                    DoBoolDelegate(state ? VolumeDownTriggered : VolumeReleasedTriggered);
                    break;
                case RecBinaryJoins.Volume_VolumeUp:
                    DoBoolDelegate(state ? VolumeUpTriggered : VolumeReleasedTriggered);
                    break;
            }
        }

        public void UpdateIntegerValue(uint index, uint value)
        {
            // Values are passed on as received. The surround, bass and treble mappings in the
            // Update methods are not reversed here, so surround mode 2 sent as 51 comes back as
            // 51.
            switch ((RecIntProps)index)
            {
                case RecIntProps.SurroundMode:
                    DoIntDelegate(PresetModeChanged, value);
                    break;
                case RecIntProps.AudioInput:
                    DoIntDelegate(AudioInputSourceChanged, value);
                    break;
                case RecIntProps.Bass:
                    DoIntDelegate(BassChanged, value);
                    break;
                case RecIntProps.Treble:
                    DoIntDelegate(TrebleChanged, value);
                    break;
                case RecIntProps.VideoInput:
                    DoIntDelegate(VideoInputSourceChanged, value);
                    break;
                case RecIntProps.Volume:
                    DoIntDelegate(VolumeChanged, value);
                    break;
            }
        }

        private void DoIntDelegate(SPlusIntegerDelegate del, uint val)
        {
            // The ushort cast keeps the low 16 bits, so 70000 reaches the delegate as 4464.
            if (del != null)
                del((ushort)val);
        }

        private void DoIntDelegate(SPlusIntegerDelegate del, bool val)
        {
            // true is passed as 1 and false as 0.
            if (del != null)
                del((ushort)(val ? 1 : 0));
        }

        private void DoBoolDelegate(SPlusEmptyDelegate del)
        {
            // Unassigned triggers are skipped, so the program only needs to assign the ones it
            // uses.
            if (del != null)
                del();
        }
    }
}
