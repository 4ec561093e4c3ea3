namespace Zenvatix.Ccd.SimplProtocol.Commands
{
    /// <summary>
    /// Supported-feature ids of the AV receiver endpoint. They share the feature list with the
    /// fixed ids the receiver module registers for its feedback and input flags (15, 18, 27, 37,
    /// 39, 45, 48, 49, 59 to 62), so the command features stay below 15.
    /// </summary>
    public enum RecProperties
    {
        Power_On = 1,
        Power_Off,
        Vol_Up,
        Vol_Down,
        Mute_On,
        Mute_Off,
        Bass_Up,
        Bass_Down,
        Treble_Up,
        Treble_Down,
        Loudness_On,
        Loudness_Off,
        /// <summary>
        /// The surround mode feedback id the receiver module registers; the mode is also reported
        /// on it.
        /// </summary>
        SurroundMode = 48
    }
}
