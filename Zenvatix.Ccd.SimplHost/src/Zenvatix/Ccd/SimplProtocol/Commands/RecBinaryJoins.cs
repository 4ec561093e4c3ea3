namespace Zenvatix.Ccd.SimplProtocol.Commands
{
    /// <summary>
    /// Binary indexes of the AV receiver endpoint, both ways. A join the receiver module registers
    /// a fixed feature id for takes that id (mute feedback 15, power feedback 18, loudness feedback
    /// 45, surround cycle 49); the other joins number from 1 by position.
    /// </summary>
    public enum RecBinaryJoins
    {
        Behaviours_Mute = 15,
        Behaviours_PowerOn = 18,
        Loudness_LoudnessOn = 45,
        Behaviours_SurroundModeCycle = 49,

        Behaviours_PowerOff = 1,
        Behaviours_PowerToggle,
        Behaviours_MuteOn,
        Behaviours_MuteOff,
        Behaviours_BassUp,
        Behaviours_BassDown,
        Behaviours_TrebleUp,
        Behaviours_TrebleDown,
        Behaviours_ToggleLoudness,
        Loudness_LoudnessOff,
        Volume_VolumeUp,
        Volume_VolumeDown
    }
}
