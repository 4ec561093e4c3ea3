/*
 * Numbers source features from 1 to 36 in declaration order. This numbering is separate from
 * SourceConstants, so Back is 7 here but 19 there, and casting a value of one enum to the other
 * gives a different member.
 */
namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    /// <summary>
    /// Supported features for source endpoints on the control system
    /// </summary>
    public enum SourceFeatures
    {
        MuteToggle = 1,
        MuteDiscrete,
        MuteFeedback,
        VolumeRelative,
        VolumeDiscrete,
        VolumePercentFeedback,
        Back,
        Menu,
        Exit,
        Home,
        PageControls,
        ArrowKeys,
        ChannelControls,
        ScanReverse,
        Play,
        ScanForward,
        SkipReverse,
        Pause,
        SkipForward,
        Stop,
        Replay,
        Record,
        Live,
        DVR,
        Guide,
        Info,
        Last,
        ColourButtons,
        NumberKeyPad,
        Dash,
        Clear,
        Enter,
        PowerToggle,
        PowerDiscrete,
        PowerFeedback,
        SetChannel
    }
}
