namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    /// <summary>
    /// Options determining the behavior of directional buttons on a supported Security device interface.
    /// </summary>
    public enum SecurityArrowKeys
    {
        /// <summary>
        /// NotSupported is 0, so an unset option disables the arrow keys.
        /// </summary>
        NotSupported = 0,
        UpDown,
        LeftRight,
        FullSupport
    }
}
