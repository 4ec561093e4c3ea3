namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    /// <summary>
    /// Identifies the Light device features available for control.
    /// </summary>
    public enum LightDeviceType
    {
        /// <summary>
        /// Numbering starts at 1, leaving 0 outside every defined light feature set.
        /// </summary>
        Intensity = 1,
        IntensityWhite,
        IntensityColour,
        IntensityWhiteColour,
        IntensityEmuWhiteColour,
        Switched
    }
}
