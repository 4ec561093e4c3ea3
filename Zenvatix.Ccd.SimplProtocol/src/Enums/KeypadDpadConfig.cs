namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    /// <summary>
    /// Capabilities of the D-pad in keypad endpoints on the control system
    /// </summary>
    public enum KeypadDpadConfig
    {
        /// <summary>
        /// Supports a full 4-way direction and select control, plus corresponding feedback
        /// </summary>
        FullDirectionalControl = 0,

        /// <summary>
        /// Only supports up/down keys as these are all that are available on the device interface,
        /// meaning the D-pad can only act like a slider
        /// </summary>
        UpandDown,

        /// <summary>
        /// No D-pad available on the device
        /// </summary>
        Disabled
    }
}
