namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    /// <summary>
    /// Defines the possible state for an Osh blind component
    /// </summary>
    public enum OshBlindStates
    {
        /// <summary>
        /// Unknown is 0, so an uninitialised state reads as Unknown.
        /// </summary>
        Unknown = 0,
        BlindOpen,
        BlindClosed,
        BlindOpening,
        BlindClosing,
        BlindAjar,
        BlindDisabled
    }  
}
