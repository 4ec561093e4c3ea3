namespace Zenvatix.Ccd.SimplProtocol.Commands
{
    /// <summary>
    /// Integer indexes of the AV receiver endpoint, both ways. Each is the feedback feature id the
    /// receiver module registers for the same value, as RecProperties.SurroundMode is.
    /// </summary>
    public enum RecIntProps
    {
        Volume = 27,
        Bass = 37,
        Treble = 39,
        SurroundMode = RecProperties.SurroundMode,
        AudioInput = 61,
        VideoInput = 62
    }
}
