namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    /// <summary>
    /// Type of user interface component.  This can be used to parse out component-specific
    /// data from the <code>UiComponentInfoMessage</code> at the client end.
    /// </summary>
    public enum UiComponentType
    {
        /// <summary>
        /// Unknown is 0, so an unset component type falls back to Unknown.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Values are positional, so new component types must be appended to keep the client parser
        /// aligned.
        /// </summary>
        ActionButton,
        ToggleButton,
        Slider,
        ToggleSlider,
        TextEntry,
        TextDisplay,
        ThermostatControl,
        NavigationControl,
        ButtonGroup,
        Checkbox,
        RadialGauge,
        SegmentedSlider,
        RaiseLower,
        StatusButton,
        StatusNav,
        List,
        Selector,
        Layout,
        Subheader,
        ControlGroup,
        Keypad,
        DirectionalKeypad,
    }
}
