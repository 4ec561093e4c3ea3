/*
 * Keeps feedback for a multiview layout of six windows (each window's source, transition and text,
 * plus whether text is shown and its location) and sends each change to the host returned by
 * EndpointRegistry. The …Fb methods are the only code that writes the stored values; they accept
 * window numbers 1 to 6 and send under indices 6, 7, 10 (per window) and 8, 9. Commands from the
 * host come in through the four interface methods and only invoke the delegates held in private
 * backing fields, without touching the stored values.
 */
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplHost;
using midaLio;
using Enums = Zenvatix.Ccd.SimplProtocol.Enums;

namespace Zenvatix.Ccd.SimplHomeHost.Endpoints.NvxMultiView
{
    public class NvxMultiViewLayoutEndpoint : AEndpoint, IIntegerUpdateable, IIndexedIntegerUpdateable, IBinaryUpdateable, IIndexedStringUpdateable
    {
        private SPlusIntegerDelegate _layoutChanged;
        private SPlusIndexIntegerDelegate _transitionChanged;
        private SPlusIntegerDelegate _textChanged;
        private SPlusIntegerDelegate _textLocationChanged;
        private SPlusIndexedStringDelegate _windowTextChanged;

        /// <summary>
        /// Called when the layout has been changed.
        /// </summary>
        public SPlusIntegerDelegate LayoutChanged
        {
            get => _layoutChanged;
            set => _layoutChanged = value;
        }

        /// <summary>
        /// Called when the <see cref="windowTransitions"/> has been changed.
        /// </summary>
        public SPlusIndexIntegerDelegate TransitionChanged
        {
            get => _transitionChanged;
            set => _transitionChanged = value;
        }

        /// <summary>
        /// Called when the <see cref="textEnabled"/> has been changed.
        /// </summary>
        public SPlusIntegerDelegate TextEnabledChanged
        {
            get => _textChanged;
            set => _textChanged = value;
        }

        /// <summary>
        /// Called when the text location has been changed.
        /// </summary>
        public SPlusIntegerDelegate TextLocationChanged
        {
            get => _textLocationChanged;
            set => _textLocationChanged = value;
        }

        /// <summary>
        /// Called when the <see cref="windowTexts"/> value has been changed.
        /// </summary>
        public SPlusIndexedStringDelegate TextChanged
        {
            get => _windowTextChanged;
            set => _windowTextChanged = value;
        }

        /// <summary>
        /// Each array has one slot per window, so window number n is stored at slot n − 1.
        /// </summary>
        internal ushort[] windowSources = new ushort[6];
        internal ushort[] windowTransitions = new ushort[6];
        internal string[] windowTexts = new string[6];

        /// <summary>
        /// textLocation has no explicit initializer and so starts at 0.
        /// </summary>
        internal bool textEnabled = false;
        internal ushort textLocation;

        /// <inheritdoc />
        internal override Enums.EndpointType GetEndpointType() => Enums.EndpointType.NvxMultiViewLayout;

        public void WindowSourceFb(ushort window, ushort source)
        {
            // Rejects window 0 and anything above 6 before indexing, so window - 1 always falls
            // within 0–5; for example window 3 writes slot 2, and window 7 is silently dropped.
            if (window == 0 || window > 6) return;

            windowSources[window - 1] = source;
            // Sends the window number, not the slot, as the index, under value index 6.
            EndpointRegistry.GetHost().SendIndexedIntegerValue(InstanceId, UniqueId, 6, window, windowSources[window - 1]);
        }

        public void WindowTransitionFb(ushort window, ushort transition)
        {
            if (window == 0 || window > 6) return;

            windowTransitions[window - 1] = transition;
            // Transitions go out under index 7, the same index UpdateIndexedIntegerValue routes to
            // TransitionChanged.
            EndpointRegistry.GetHost().SendIndexedIntegerValue(InstanceId, UniqueId, 7, window, windowTransitions[window - 1]);
        }

        public void TextEnabledFb(ushort isEnabled)
        {
            textEnabled = isEnabled == 1;
            // Only exactly 1 enables text; sent as binary state index 8, which UpdateBinaryState
            // also listens on.
            EndpointRegistry.GetHost().SendBinaryState(InstanceId, UniqueId, 8, textEnabled);
        }

        public void TextLocationFb(ushort location)
        {
            textLocation = location;
            // The location is sent as is under index 9, matching the incoming command handled in
            // UpdateIntegerValue.
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 9, textLocation);
        }

        public void WindowTextFb(ushort window, SimplSharpString text)
        {
            if (window == 0 || window > 6) return;

            // Stored as a plain string and sent per window under index 10.
            windowTexts[window - 1] = text.ToString();
            EndpointRegistry.GetHost().SendIndexedStringValue(InstanceId, UniqueId, 10, window, windowTexts[window - 1]);
        }

        #region IIntegerUpdateable
        /// <inheritdoc />
        public void UpdateIntegerValue(uint index, uint value)
        {
            // Index 3 carries a layout change and index 9 a text location change; other indices
            // are ignored.
            switch (index)
            {
                case 3:
                    _layoutChanged?.Invoke((ushort)value);
                    break;
                case 9:
                    _textLocationChanged?.Invoke((ushort)value);
                    break;
            }
        }
        #endregion

        #region IIndexedIntegerUpdateable
        /// <inheritdoc />
        public void UpdateIndexedIntegerValue(uint cmd, uint index, uint value)
        {
            switch (cmd)
            {
                case 7:
                    // The window index comes straight from the host and is not checked against the
                    // 1–6 range used by the feedback methods.
                    _transitionChanged?.Invoke((ushort)index, (ushort)value);
                    break;
            }
        }
        #endregion

        #region IBinaryUpdateable
        /// <inheritdoc />
        public void UpdateBinaryState(uint index, bool state)
        {
            switch (index)
            {
                case 8:
                    // The bool is turned into 1 or 0 for the integer delegate.
                    _textChanged?.Invoke((ushort)(state ? 1 : 0));
                    break;
            }
        }
        #endregion

        #region IIndexedStringUpdateable
        /// <inheritdoc />
        public void UpdateIndexedStringValue(uint cmdIndex, uint stringIndex, string value)
        {
            switch (cmdIndex)
            {
                case 10:
                    // Wraps the string back into a SimplSharpString and passes the window index
                    // from the host unchanged.
                    _windowTextChanged?.Invoke((ushort)stringIndex, new SimplSharpString(value));
                    break;
            }
        }
        #endregion
    }
}
