namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    /// <summary>
    /// Defines possible Modes for a thermostat endpoint
    /// </summary>
    public enum TstatMode
    {
        /// <summary>
        /// Each mode is a single bit, so supported modes can be combined, for example ModeHeat |
        /// ModeCool gives 6.
        /// </summary>
        ModeOff = 1,
        ModeHeat = 0x2,
        ModeCool = 0x4,
        ModeAuto = 0x8,
        ModeDual = 0x10
    }
}
