namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    /// <summary>
    /// Defines possible fan settings for a thermostat endpoint
    /// </summary>
    public enum TstatFan
    {
        /// <summary>
        /// Each setting is its own bit, so several can be combined into one mask, for example
        /// FanOff | FanTwo gives 5.
        /// </summary>
        FanOff = 1,
        FanOne = 0x2,
        FanTwo = 0x4,
        FanThree = 0x8,
        FanFour = 0x10
    }
}
