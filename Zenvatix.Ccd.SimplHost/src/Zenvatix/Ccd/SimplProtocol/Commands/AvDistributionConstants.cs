namespace Zenvatix.Ccd.SimplProtocol.Commands
{
    /// <summary>
    /// Command indexes of the AV distribution endpoint. Mute (indexed binary) is 1 and Volume
    /// (indexed integer) is 4, the command indexes the host's update snapshot uses; the others
    /// number on by position.
    /// </summary>
    public enum AvDistributionConstants
    {
        Mute = 1,
        AudioRoute,
        VideoRoute,
        Volume,
        Treble,
        Bass
    }
}
