namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    /// <summary>
    /// Enum of available color themes for text.
    /// </summary>
    public enum UiColours
    {
        /// <summary>
        /// Numbering starts at 1, so 0 names no colour.
        /// </summary>
        DarkGray = 1,
        MidGray,
        Blue,
        LightBlue,
        Red,
        Green,
        Orange,
        Purple,
        Pink,
        Yellow
    }
}
