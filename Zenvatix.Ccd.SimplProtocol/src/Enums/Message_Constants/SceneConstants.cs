namespace Zenvatix.Ccd.SimplProtocol.Enums.Message_Constants
{
    /// <summary>
    /// Constants specific to control system <code>SceneManagerInfoMessage</code> endpoint
    /// </summary>
    public enum SceneConstants
    {
        /// <summary>
        /// ActivateScene is 1, so 0 is no scene command.
        /// </summary>
        ActivateScene = 1,
        DeactivateScene
    }
}
