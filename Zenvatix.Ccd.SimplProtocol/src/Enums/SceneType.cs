namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    /// <summary>
    /// Defines the possible types of Scene controller.
    /// </summary>
    public enum SceneType
    {
        /// <summary>
        /// Light is 1, so 0 matches no scene type.
        /// </summary>
        Light = 1,
        Audio,
        Video
    }
}
