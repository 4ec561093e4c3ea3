/*
 * Numbers source constants from 1 to 55 in declaration order, so single commands such as ChannelUp
 * at 2 sit apart from the press members for the same keys, such as ChannelUpPress at 49.
 */
namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    /// <summary>
    /// Constants specific to source endpoints on the control system
    /// </summary>
    public enum SourceConstants
    {
        MuteSet = 1,
        ChannelUp,
        ChannelDown,
        Power,
        MuteToggled,
        VolumeUpPress,
        VolumeDownPress,
        VolumeSet,
        VolumeRelease,
        ArrowUp,
        ArrowDown,
        ArrowLeft,
        ArrowRight,
        ColourButtonRed,
        ColourButtonGreen,
        ColourButtonYellow,
        ColourButtonBlue,
        Guide,
        Back,
        Enter,
        Exit,
        Home,
        Info,
        KeypadNumber,
        Menu,
        PageDown,
        PageUp,
        Pause,
        Play,
        Record,
        Select,
        Stop,
        ForwardScan,
        ForwardSkip,
        ReverseScan,
        ReverseSkip,
        Clear,
        Dash,
        Last,
        Live,
        Replay,
        DVR,
        PowerToggled,
        /// <summary>
        /// Each group of press members is followed by one release member: ArrowKeyRelease at 48,
        /// ChannelRelease at 51 and PageRelease at 54.
        /// </summary>
        ArrowUpPress,
        ArrowDownPress,
        ArrowLeftPress,
        ArrowRightPress,
        ArrowKeyRelease,
        ChannelUpPress,
        ChannelDownPress,
        ChannelRelease,
        PageDownPress,
        PageUpPress,
        PageRelease,
        SetChannel
    }
}
