/*
 * Numbers modular control constants from 1 to 40 by implicit steps, so ToggleButtonState is 1 and
 * DpadCenter is 40; inserting or moving a member renumbers every member after it.
 */
namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    public enum ModularConstants
    {
        ToggleButtonState = 1,
        VisibilityState,
        EnableState,
        Label,
        Icon,
        SecIcon,
        Status,
        Value,    
        Action,
        Colour,
        StringValue,
        Format,
        Title,
        Subtitle,
        HeatPoint,
        CoolPoint,
        AutoPoint,
        TempUnits,
        ThermoMode,
        /// <summary>
        /// The five thermostat mode members run from 20 to 24, right after ThermoMode at 19.
        /// </summary>
        ThermoModeOff,
        ThermoModeHeat,
        ThermoModeCool,
        ThermoModeAuto,
        ThermoModeDual,
        Line1Label,
        Line2Label,
        Line3Label,
        ButtonLabel,
        ErrorText,
        TopLeftIcon,
        ModeIcon,
        CurrentTemp,
        ActionParams,
        SecLabel,
        KeypadAction,
        DpadUp,
        DpadDown,
        DpadLeft,
        DpadRight,
        DpadCenter
    }
}
