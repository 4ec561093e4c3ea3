namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    /// <summary>
    /// Constants specific to the control system <code>CrestronEntry</code> endpoint.
    /// </summary>
    public enum EntryConstant
    {
        /// <summary>
        /// State is 0, so an unset constant value reads as State.
        /// </summary>
        State = 0,
        Error
    }
}
