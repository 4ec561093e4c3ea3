/*
 * Numbers light constants in three runs: 1 to 4 for set values, 5 to 10 for intensity ramps and 23
 * onward for colour temperature ramps.
 */
namespace Zenvatix.Ccd.SimplProtocol.Enums.Message_Constants
{
    /// <summary>
    /// Constants specific to control system LightInfoEndpoint endpoint
    /// </summary>
    public enum LightConstants
    {
        IntensityValue = 1,
        HueValue,
        SaturationValue,
        CctValue,
        IntensityRaiseHigh = 0x5,
        IntensityRaiseLow,
        IntensityRaisePulse,
        IntensityLowerHigh,
        IntensityLowerLow,
        IntensityLowerPulse,
        /// <summary>
        /// Set explicitly to 23, which leaves 11 to 22 unused, so CctLowerPulse is 28 and
        /// SwitchValue is 29.
        /// </summary>
        CctRaiseHigh = 23,
        CctRaiseLow,
        CctRaisePulse,
        CctLowerHigh,
        CctLowerLow,
        CctLowerPulse,
        SwitchValue,
    }
}
