/*
 * Numbers thermostat constants from 1 to 24 in declaration order; CoolPoint at 9 comes before
 * HeatPoint at 10, which is the reverse of ModularConstants, where HeatPoint is 15.
 */
namespace Zenvatix.Ccd.SimplProtocol.Enums
{
    public enum TstatConstants
    {
        FloorState = 1,
        HumidityState,
        Mode,
        Fan,
        Schedule,
        BoostState,
        DemandState,
        RoomTemp,
        CoolPoint,
        HeatPoint,
        AutoPoint,
        HumValue,
        TstatStatus,
        TstatIcon,
        TstatSecIcon,
        TileIcon,
        TileStatus,
        BoostIcon,
        ModeLabel,
        FanLabel,
        ScheduleLabel,
        ToggleOneLabel,
        ToggleTwoLabel,
        RaiseLowerLabel
    }
}
