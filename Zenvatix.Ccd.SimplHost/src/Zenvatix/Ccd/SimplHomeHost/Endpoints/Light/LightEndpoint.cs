/*
 * Mirrors one light's intensity, hue, saturation, colour temperature and on/off state, and relays
 * changes in both directions with the host returned by EndpointRegistry. Each Update… or Ramp…
 * method stores the value locally and then sends it under a fixed value index: 1 intensity, 2 hue,
 * 3 saturation, 4 colour temperature, and binary 29 for on/off. Commands from the host arrive
 * through the four interface methods, which use the same indices to choose which delegate to
 * invoke. Colour temperature is clamped against a range that SetCctRange must set first, and hue
 * is capped at 3600.
 */
using System;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplHost;
using midaLio;
using Enums = Zenvatix.Ccd.SimplProtocol.Enums;

namespace Zenvatix.Ccd.SimplHomeHost.Endpoints.Light
{
    public class LightEndpoint : AEndpoint, IIntegerUpdateable, IRcbUpdateable, IActionUpdateable, IBinaryUpdateable
    {
        private bool _isDebugOn;
        #region Properties
        /// <summary>
        /// Called when the light intensity has been changed.
        /// </summary>
        public SPlusIntegerDelegate IntensityChanged { get; set; }

        /// <summary>
        /// Called when the light's colour temperature has been changed.
        /// </summary>
        public SPlusIntegerDelegate CctChanged { get; set; }

        /// <summary>
        /// Called when the light's hue has been changed.
        /// </summary>
        public SPlusIntegerDelegate HueChanged { get; set; }

        /// <summary>
        /// Called when the light's saturation has been changed.
        /// </summary>
        public SPlusIntegerDelegate SaturationChanged { get; set; }

        /// <summary>
        /// Called when the light has been ramped.
        /// </summary>
        public SPlusRcbDelegate IntensityRamped { get; set; }

        /// <summary>
        /// Called when the lights colour temperature has been ramped.
        /// </summary>
        public SPlusRcbDelegate CctRamped { get; set; }

        /// <summary>
        /// Called when the light's hue has been ramped.
        /// </summary>
        public SPlusRcbDelegate HueRamped { get; set; }

        /// <summary>
        /// Called when the light's saturation has been ramped.
        /// </summary>
        public SPlusRcbDelegate SaturationRamped { get; set; }

        /// <summary>
        /// Called to lower the intensity.
        /// </summary>
        public SPlusIntegerDelegate IntensityLower { get; set; }

        /// <summary>
        /// Called to lower the colour temperature.
        /// </summary>
        public SPlusIntegerDelegate CctLower { get; set; }

        /// <summary>
        /// Called to raise the intensity.
        /// </summary>
        public SPlusIntegerDelegate IntensityRaise { get; set; }

        /// <summary>
        /// Called to raise the colour temperature.
        /// </summary>
        public SPlusIntegerDelegate CctRaise { get; set; }

        /// <summary>
        /// Called when the on/off state has been changed.
        /// </summary>
        public SPlusIntegerDelegate SwitchChanged { get; set; }

        /// <summary>
        /// The <see cref="Enums.LightDeviceType"/> of this endpoint.
        /// </summary>
        private Enums.LightDeviceType _type;
        internal Enums.LightDeviceType GetDeviceType()
        {
            return _type;
        }
        internal void SetDeviceType(Enums.LightDeviceType value)
        {
            _type = value;
        }

        /// <summary>
        /// Whether ramping is enabled for this light.
        /// </summary>
        private bool _rampingEnabled;
        internal bool IsRampingEnabled()
        {
            return _rampingEnabled;
        }
        internal void SetRampingEnabled(bool value)
        {
            _rampingEnabled = value;
        }

        /// <summary>
        /// The lower limit for the colour temperature of this light.
        /// </summary>
        private uint _cctLower;
        internal uint GetCctMin()
        {
            return _cctLower;
        }
        internal void SetCctMin(uint value)
        {
            _cctLower = value;
        }

        /// <summary>
        /// The upper limit for the colour temperature of this light.
        /// </summary>
        private uint _cctUpper;
        internal uint GetCctMax()
        {
            return _cctUpper;
        }
        internal void SetCctMax(uint value)
        {
            _cctUpper = value;
        }

        /// <summary>
        /// The current intensity of this light.
        /// </summary>
        private uint _intensity;
        internal uint GetIntensity()
        {
            return _intensity;
        }
        internal void SetIntensity(uint value)
        {
            _intensity = value;
        }

        /// <summary>
        /// The current hue of this light.
        /// </summary>
        private uint _hue;
        internal uint GetHue()
        {
            return _hue;
        }
        internal void SetHue(uint value)
        {
            _hue = value;
        }

        /// <summary>
        /// The current saturation of this light.
        /// </summary>
        private uint _saturation;
        internal uint GetSaturation()
        {
            return _saturation;
        }
        internal void SetSaturation(uint value)
        {
            _saturation = value;
        }

        /// <summary>
        /// The current colour temperature of this light.
        /// </summary>
        private uint _cct;
        internal uint GetCct()
        {
            return _cct;
        }
        internal void SetCct(uint value)
        {
            _cct = value;
        }

        /// <summary>
        /// Whether this light is on or off.
        /// </summary>
        private bool _isOn;
        internal bool GetIsOn()
        {
            return _isOn;
        }
        internal void SetIsOn(bool value)
        {
            _isOn = value;
        }
        #endregion

        /// <inheritdoc />
        internal override Enums.EndpointType GetEndpointType() => Enums.EndpointType.Light;

        /// <inheritdoc />
        internal override bool IsManager() => true;

        /// <inheritdoc />
        public void SetType(ushort type)
        {
            SetDeviceType((Enums.LightDeviceType)type);
        }

        /// <summary>
        /// Clamps the configured range to 1000–20000 before storing it; for example
        /// SetCctRange(500, 25000) stores 1000 and 20000, while SetCctRange(2700, 6500) stores the
        /// values unchanged.
        /// </summary>
        public void SetCctRange(ushort minValue, ushort maxValue)
        {
            SetCctMin(Math.Max(minValue, (ushort) 1000));
            SetCctMax(Math.Min(maxValue, (ushort) 20000));
        }

        /// <inheritdoc />
        public void SetRampingState(ushort enabled)
        {
            // Only exactly 1 enables ramping; 2 or any other value disables it, unlike Debug,
            // which treats any nonzero value as on.
            SetRampingEnabled(enabled == 1);
        }

        /// <inheritdoc />
        public void Debug(ushort isOn)
        {
            // Any nonzero value turns the flag on.
            _isDebugOn = isOn > 0;
        }

        /// <inheritdoc />
        public void UpdateIntensityValue(ushort value)
        {
            SetIntensity(value);
            // Intensity is sent as is, with no clamping, under value index 1.
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 1, value);
        }

        /// <inheritdoc />
        public void RampIntensityValue(int value, uint time, uint isAbsolute, uint isRampEnd)
        {
            // The int value is cast to ushort for both the stored intensity and the ramp sent to
            // the host; the two uint flags count as true only when exactly 1.
            SetIntensity((ushort)value);
            EndpointRegistry.GetHost().SendRcbValue(InstanceId, UniqueId, 1, (ushort)value, time, isAbsolute == 1, isRampEnd == 1);
        }

        /// <inheritdoc />
        public void UpdateHueValue(ushort value)
        {
            // Caps hue at 3600 before storing and sending; 4000 becomes 3600 and 1800 passes
            // unchanged.
            var saturateValue = Math.Min(value, (ushort) 3600);
            SetHue(saturateValue);
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 2, saturateValue);
        }

        /// <inheritdoc />
        public void RampHueValue(int value, uint time, uint isAbsolute, uint isRampEnd)
        {
            // Casts to ushort before capping, so the cap applies to the cast value rather than to
            // the original int.
            var saturateValue = Math.Min((ushort) value, (ushort) 3600);
            SetHue(saturateValue);
            EndpointRegistry.GetHost().SendRcbValue(InstanceId, UniqueId, 2, saturateValue, time, isAbsolute == 1, isRampEnd == 1);
        }

        /// <inheritdoc />
        public void UpdateSaturationValue(ushort value)
        {
            // Saturation has no cap and is sent under value index 3.
            SetSaturation(value);
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 3, value);
        }

        /// <inheritdoc />
        public void RampSaturationValue(int value, uint time, uint isAbsolute, uint isRampEnd)
        {
            SetSaturation((ushort)value);
            EndpointRegistry.GetHost().SendRcbValue(InstanceId, UniqueId, 3, (ushort)value, time, isAbsolute == 1, isRampEnd == 1);
        }

        /// <inheritdoc />
        public void UpdateCctValue(ushort value)
        {
            // Clamps into the range from SetCctRange: Min to the maximum first, then Max to the
            // minimum. With a range of 1000–20000, 25000 becomes 20000 and 800 becomes 1000. Both
            // limits start at 0, so until SetCctRange runs every value clamps to 0. If the minimum
            // were above the maximum, the minimum would win.
            var saturateValue = Math.Max(Math.Min(value, (ushort) GetCctMax()), (ushort) GetCctMin());
            SetCct(saturateValue);
            EndpointRegistry.GetHost().SendIntegerValue(InstanceId, UniqueId, 4, saturateValue);
        }

        /// <inheritdoc />
        public void RampCctValue(int value, uint time, uint isAbsolute, uint isRampEnd)
        {
            // Same clamping as UpdateCctValue, applied after casting the int to ushort, and sent
            // as a ramp under index 4.
            var saturateValue = Math.Max(Math.Min((ushort) value, (ushort) GetCctMax()), (ushort) GetCctMin());
            SetCct(saturateValue);
            EndpointRegistry.GetHost().SendRcbValue(InstanceId, UniqueId, 4, saturateValue, time, isAbsolute == 1, isRampEnd == 1);
        }

        /// <inheritdoc />
        public void UpdateIsOnValue(ushort value)
        {
            // Only exactly 1 counts as on, both for the stored flag and for the binary state sent
            // under index 29.
            SetIsOn(value == 1);
            EndpointRegistry.GetHost().SendBinaryState(InstanceId, UniqueId, 29, value == 1);
        }

        #region IIntegerUpdateable
        /// <inheritdoc />
        public void UpdateIntegerValue(uint index, uint value)
        {
            // Incoming integer commands use the same indices as outgoing updates (1 intensity, 2
            // hue, 3 saturation, 4 colour temperature) and only raise the matching delegate; local
            // state changes only when an Update… method reports feedback. Other indices are
            // ignored.
            switch (index)
            {
                case 1:
                    IntensityChanged?.Invoke((ushort)value);
                    break;

                case 4:
                    CctChanged?.Invoke((ushort)value);
                    break;

                case 2:
                    HueChanged?.Invoke((ushort)value);
                    break;

                case 3:
                    SaturationChanged?.Invoke((ushort)value);
                    break;
            }
        }
        #endregion

        #region IRcbUpdateable
        /// <inheritdoc />
        public void UpdateRcbValue(uint index, uint value, uint time, bool isAbsolute, bool isRampEnd)
        {
            // Narrows value and time to ushort and turns each flag into 1 or 0 before invoking the
            // ramp delegate for the index; unknown indices are ignored.
            switch (index)
            {
                case 1:
                    IntensityRamped?.Invoke((ushort)value, (ushort)time, (ushort)(isAbsolute ? 1 : 0), (ushort)(isRampEnd ? 1 : 0));
                    break;

                case 4:
                    CctRamped?.Invoke((ushort)value, (ushort)time, (ushort)(isAbsolute ? 1 : 0), (ushort)(isRampEnd ? 1 : 0));
                    break;

                case 2:
                    HueRamped?.Invoke((ushort)value, (ushort)time, (ushort)(isAbsolute ? 1 : 0), (ushort)(isRampEnd ? 1 : 0));
                    break;

                case 3:
                    SaturationRamped?.Invoke((ushort)value, (ushort)time, (ushort)(isAbsolute ? 1 : 0), (ushort)(isRampEnd ? 1 : 0));
                    break;
            }
        }
        #endregion

        #region IActionUpdateable
        /// <inheritdoc />
        public void UpdateActionTrigger(uint index)
        {
            // Maps action indices to the raise and lower delegates in groups of three: 5, 6 and 7
            // pass 1, 0 and 2 to IntensityRaise; 8, 9 and 10 pass the same values to
            // IntensityLower; 23–25 go to CctRaise and 26–28 to CctLower. Any other index does
            // nothing.
            switch (index)
            {
                case 8:
                    IntensityLower?.Invoke(1);
                    break;
                case 9:
                    IntensityLower?.Invoke(0);
                    break;
                case 10:
                    IntensityLower?.Invoke(2);
                    break;
                case 5:
                    IntensityRaise?.Invoke(1);
                    break;
                case 6:
                    IntensityRaise?.Invoke(0);
                    break;
                case 7:
                    IntensityRaise?.Invoke(2);
                    break;
                case 26:
                    CctLower?.Invoke(1);
                    break;
                case 27:
                    CctLower?.Invoke(0);
                    break;
                case 28:
                    CctLower?.Invoke(2);
                    break;
                case 23:
                    CctRaise?.Invoke(1);
                    break;
                case 24:
                    CctRaise?.Invoke(0);
                    break;
                case 25:
                    CctRaise?.Invoke(2);
                    break;
            }
        }
        #endregion

        #region IBinaryUpdateable
        /// <inheritdoc />
        public void UpdateBinaryState(uint index, bool state)
        {
            // Binary index 29 is the same one UpdateIsOnValue sends on, passed to SwitchChanged as
            // 1 or 0.
            var value = (ushort)(state ? 1 : 0);
            switch (index)
            {
                case 29:
                    SwitchChanged?.Invoke(value);
                    break;
            }
        }
        #endregion
    }
}
