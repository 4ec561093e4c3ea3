namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    /// <summary>
    /// Constants specific to security endpoints on the control system
    /// </summary>
    public enum SecurityConstants
    {
        /// <summary>
        /// Values start at 1 and are positional; the zone update was appended last.
        /// </summary>
        AreaStateUpdate = 1,
        AlarmStateUpdate,
        KpDirectionalButton,
        KpFunctionButton,
        KpAdditionalButton,
        KpLedUpdate,
        PasscodeResult,
        KpDigitButtons,
        SecKpTextUpdate,
        KpLeftAdditionalButton,
        KpRightAdditionalButton,
        ZoneStateUpdate
    }
}
