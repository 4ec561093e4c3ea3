/*
 * Passes indexed audio/video distribution updates between the host and the program, keyed by a
 * command index and an output index. Host updates arrive through the two UpdateIndexed methods,
 * which switch on the command index and forward the output index and value to the matching
 * delegate, or drop the update if that delegate is unset. In the other direction, SetMute and
 * SetVolume record the value in a 32-slot array and send it to the host returned by
 * EndpointRegistry.GetHost().
 */
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplProtocol.Commands;
using Zenvatix.Ccd.SimplProtocol.Enums;
using midaLio;

namespace Zenvatix.Ccd.SimplHost
{
    public class AvDistributionEndpoint : AEndpoint , IIndexedBinaryUpdateable, IIndexedIntegerUpdateable
    {
        // ReSharper disable InconsistentNaming
        public SPlusIndexIntegerDelegate AudioOutputRouteChanged { get; set; }
        /// <summary>
        /// Each delegate gets the output index and the new value, both truncated to ushort.
        /// </summary>
        public SPlusIndexIntegerDelegate VideoOutputRouteChanged { get; set; }
        public SPlusIndexIntegerDelegate OutputVolumeChanged { get; set; }
        public SPlusIndexIntegerDelegate OutputTrebleChanged { get; set; }
        public SPlusIndexIntegerDelegate OutputBassChanged { get; set; }
        public SPlusIndexIntegerDelegate OutputMuteChanged { get; set; }
        // ReSharper restore InconsistentNaming

        public uint[] VolumeLevels;
        public bool[] MuteStates;

        public AvDistributionEndpoint()
        {
            // SetMute and SetVolume write slot outputIdx - 1, so outputs are numbered 1 to 32.
            VolumeLevels = new uint[32];
            MuteStates = new bool[32];
        }

        internal override EndpointType GetEndpointType()
        {
            return EndpointType.AvDistribution;
        }

        public void UpdateIndexedBinaryState(uint cmdIndex, uint index, bool state)
        {
            // Only Mute is handled, and any other command index on a binary update is ignored.
            switch ((AvDistributionConstants)cmdIndex)
            {
                case AvDistributionConstants.Mute:
                    UpdateRouteMute(index, state);
                    break;
            }
        }

        public void UpdateIndexedIntegerValue(uint cmdIndex, uint index, uint value)
        {
            // Unknown command indexes do nothing, and Mute only comes in through the binary path.
            switch ((AvDistributionConstants)cmdIndex)
            {
                case AvDistributionConstants.AudioRoute:
                    UpdateAudioRoute(index, value);
                    break; ;
                case AvDistributionConstants.VideoRoute:
                    UpdateVideoRoute(index, value);
                    break;
                case AvDistributionConstants.Volume:
                    UpdateOutputVolume(index, value);
                    break;
                case AvDistributionConstants.Treble:
                    UpdateOutputTreble(index, value);
                    break;
                case AvDistributionConstants.Bass:
                    UpdateOutputBass(index, value);
                    break;
            }
        }

        void UpdateAudioRoute(uint idx, uint route)
        {
            if (AudioOutputRouteChanged != null)
            {
                AudioOutputRouteChanged((ushort)idx, (ushort)route);
            }
        }

        void UpdateVideoRoute(uint idx, uint route)
        {
            if (VideoOutputRouteChanged != null)
            {

                VideoOutputRouteChanged((ushort)idx, (ushort)route);
            }
        }

        void UpdateOutputVolume(uint idx, uint vol)
        {
            if (OutputVolumeChanged != null)
            {
                OutputVolumeChanged((ushort)idx, (ushort)vol);
            }
        }

        void UpdateOutputTreble(uint idx, uint tre)
        {
            if (OutputTrebleChanged != null)
            {
                // Re-centres the host value on 32768 as a signed level: 32778 gives 10, and 32758
                // gives -10, which the ushort cast carries as 65526, the same bits as -10 in
                // 16-bit signed form.
                var smplTre = ((int)tre) - 32768;
                OutputTrebleChanged((ushort)idx, (ushort)smplTre);
            }
        }

        void UpdateOutputBass(uint idx, uint bass)
        {
            if (OutputBassChanged != null)
            {
                // Same re-centring as treble, so 32868 becomes 100 and 32768 becomes 0.
                var smplBass = ((int)bass) - 32768;
                OutputBassChanged((ushort)idx, (ushort)smplBass);
            }
        }

        void UpdateRouteMute(uint idx, bool mute)
        {
            if (OutputMuteChanged != null)
            {
                OutputMuteChanged((ushort)idx, (ushort)(mute ? 1 : 0));
            }
        }

        public void SetMute(ushort outputIdx, ushort muteOn)
        {
            // outputIdx is 1-based, so 0 or anything above 32 throws before anything is sent. Only
            // exactly 1 counts as on.
            MuteStates[outputIdx - 1] = muteOn == 1;
            EndpointRegistry.GetHost().SendIndexedBinaryState(InstanceId, UniqueId, (uint)AvDistributionConstants.Mute, outputIdx, muteOn == 1);
        }

        public void SetVolume(ushort outputIdx, ushort vol)
        {
            VolumeLevels[outputIdx - 1] = vol;
            // The host gets the 1-based outputIdx, not the array slot.
            EndpointRegistry.GetHost().SendIndexedIntegerValue(InstanceId, UniqueId, (uint)AvDistributionConstants.Volume, outputIdx, vol);
        }
    }
}
