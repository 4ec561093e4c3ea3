namespace Zenvatix.Ccd.SimplProtocol.Enums.Message_Constants
{
    /// <summary>
    /// Constants specific to control system <code>NvxMultiViewLayoutInfo</code> endpoint
    /// </summary>
    public enum NvxMultiViewConstants
    {
        /// <summary>
        /// Values start at 1 and follow declaration order.
        /// </summary>
        TVRequired = 1,
        Mute,
        LayoutSet,
        AudioSet,
        VolumeSet,
        WindowSet,
        TransitionSet,
        TextEnabled,
        TextLocationSet,
        TextSet
    }
}
