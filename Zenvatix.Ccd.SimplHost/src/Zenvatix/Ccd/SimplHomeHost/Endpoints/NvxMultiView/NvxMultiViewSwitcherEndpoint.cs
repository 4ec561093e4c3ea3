/*
 * Relays host updates for a multiview switcher to SIMPL+ callbacks. The host calls the three
 * Update methods with a command index taken from NvxMultiViewConstants. Each method picks the
 * matching delegate property and hands the value to one of the private Call overloads. Those
 * overloads skip unset delegates and narrow values to ushort. Indices with no matching case are
 * dropped without any callback.
 */
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplHost;
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Enums.Message_Constants;

namespace Zenvatix.Ccd.SimplHomeHost.Endpoints.NvxMultiView
{
    public class NvxMultiViewSwitcherEndpoint : AEndpoint, IBinaryUpdateable, IIntegerUpdateable, IIndexedIntegerUpdateable
    {
        public SPlusIntegerDelegate TvRequiredChanged { get; set; }

        public SPlusIntegerDelegate MuteStateChanged { get; set; }

        public SPlusIndexIntegerDelegate AudioChanged { get; set; }

        public SPlusIndexIntegerDelegate WindowChanged { get; set; }

        public SPlusIntegerDelegate VolumeChanged { get; set; }

        internal override EndpointType GetEndpointType()
        {
            return EndpointType.NvxMultiViewSwitcher;
        }

        /// <summary>
        /// Booleans reach SIMPL+ as 1 or 0; any index other than TVRequired or Mute is ignored.
        /// </summary>
        public void UpdateBinaryState(uint index, bool state)
        {            
            switch (index)
            {
                case (uint)NvxMultiViewConstants.TVRequired:
                    Call(TvRequiredChanged, state);
                    break;
                case (uint)NvxMultiViewConstants.Mute:
                    Call(MuteStateChanged, state);
                    break;
            }
        }

        /// <summary>
        /// Only VolumeSet is acted on; the Call overload below cuts the value to 16 bits.
        /// </summary>
        public void UpdateIntegerValue(uint index, uint value)
        {
            if (index == (uint)NvxMultiViewConstants.VolumeSet)
            {
                Call(VolumeChanged, value);
            }
        }

        /// <summary>
        /// cmdIndex selects the command, and index is passed on unchanged as the first callback
        /// argument, so AudioSet with index 3 and value 7 calls AudioChanged(3, 7).
        /// </summary>
        public void UpdateIndexedIntegerValue(uint cmdIndex, uint index, uint value)
        {
            switch (cmdIndex)
            {
                case (uint)NvxMultiViewConstants.AudioSet:
                    Call(AudioChanged, index, value);
                    break;
                case (uint)NvxMultiViewConstants.WindowSet:
                    // Only the WindowSet command is forwarded; the window number travels in index,
                    // as given by the host.
                    Call(WindowChanged, index, value);
                    break;
            }
        }

        private void Call(SPlusIntegerDelegate f, bool state)
        {
            if (f != null)
            {
                f(state ? (ushort)1 : (ushort)0);
            }
        }

        private void Call(SPlusEmptyDelegate f)
        {
            if (f != null)
            {
                f();
            }
        }

        /// <summary>
        /// In the default unchecked context the cast keeps only the low 16 bits, so 70000 arrives
        /// as 4464.
        /// </summary>
        private void Call(SPlusIntegerDelegate f, uint index)
        {
            if (f != null)
            {
                f((ushort)index);
            }
        }

        /// <summary>
        /// Both arguments are narrowed the same way, so values above 65535 wrap instead of failing.
        /// </summary>
        private void Call(SPlusIndexIntegerDelegate f, uint index, uint value)
        {
            if (f != null)
            {
                f((ushort)index, (ushort)value);
            }
        }
    }
}
