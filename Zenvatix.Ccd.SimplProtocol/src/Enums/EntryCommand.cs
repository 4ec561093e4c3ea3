namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    /// <summary>
    /// Commands specific to the control system <code>CrestronEntry</code> endpoint.
    /// These are intended to be used together with the endpoint's <code>GenericUpdateMessage</code> UID.
    /// </summary>
    public enum EntryCommand
    {
        /// <summary>
        /// Close is 0, so a default or unset command value reads as Close.
        /// </summary>
        Close = 0,
        Open,
        Toggle,
        HoldOpen
    }
}
